/*
 * Plays a shown xoForm through button clicks and checks the marks, the turn cursor, the scores and
 * the locked cells. Each test gets a fresh form from the constructor, finds cells by their pixel
 * position and reads scores from label text.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tiny_Games.Tests
{
    // One class, so that xunit makes the forms on one thread at a time.
    public class XoFormTests
    {
        private readonly xoForm form = new xoForm();

        public XoFormTests()
        {
            form.Show();
        }

        private Button Cell(int i, int j)
        {
            // Cell (i, j) is the button whose top-left corner sits at 50 + 50·i, 50 + 50·j; Single
            // throws if no button or several buttons match.
            return form.Controls.OfType<Button>().Single(b => b.Location == new Point(50 + 50 * i, 50 + 50 * j));
        }

        // Clicks the cells, given as i, j pairs, one move each.
        private void Play(params int[] cells)
        {
            for (int k = 0; k < cells.Length; k += 2)
                Cell(cells[k], cells[k + 1]).PerformClick();
        }

        private string Score(string label)
        {
            return form.Controls[label].Text;
        }

        [Fact]
        public void ClicksMarkXThenOAndAMarkedCellStays()
        {
            Play(0, 0, 5, 5);
            Assert.Equal("X", Cell(0, 0).Text);
            Assert.Equal("O", Cell(5, 5).Text);
            // The click on the already marked (5, 5) is ignored, so X's turn carries over to (7,
            // 7).
            Play(5, 5, 7, 7);
            Assert.Equal("O", Cell(5, 5).Text);
            Assert.Equal("X", Cell(7, 7).Text);
        }

        [Fact]
        public void ThePointerShowsWhoseTurnItIs()
        {
            Cursor x = form.Cursor;
            Assert.NotNull(x);
            Assert.NotEqual(Cursors.Default, x);
            Play(0, 0);
            Assert.NotEqual(x, form.Cursor);
            Play(1, 1);
            Assert.Equal(x, form.Cursor);
        }

        [Fact]
        public void ALineOfThreeScoresForItsPlayerAndLocks()
        {
            // O plays on row 11 at columns 14 and 12, too far apart for a line, while X fills row
            // 5 at columns 0 to 2.
            Play(0, 5, 14, 11, 1, 5, 12, 11, 2, 5);
            Assert.Equal("X : 3", Score("label1"));
            Assert.False(Cell(0, 5).Enabled || Cell(1, 5).Enabled || Cell(2, 5).Enabled);
            Play(13, 11);
            Assert.Equal("O : 3", Score("label2"));
        }

        [Theory]
        [InlineData(0, 1)]
        [InlineData(1, 0)]
        [InlineData(1, 1)]
        [InlineData(1, -1)]
        public void EachDirectionScoresBothSidesOfTheMark(int di, int dj)
        {
            // X first takes both neighbours of (5, 5) along the direction, for example (4, 6) and
            // (6, 4) for 1, -1, and fills the middle last.
            Play(5 - di, 5 - dj, 14, 11, 5 + di, 5 + dj, 12, 11, 5, 5);
            Assert.Equal("X : 3", Score("label1"));
        }

        [Fact]
        public void TwoLinesAtOnceCountTheSharedCellOnce()
        {
            // X's last mark at (5, 5) closes a vertical and a horizontal line at once: 3 + 3 cells
            // minus the shared one gives 5.
            Play(5, 4, 14, 11, 5, 6, 12, 11, 4, 5, 10, 11, 6, 5, 8, 11, 5, 5);
            Assert.Equal("X : 5", Score("label1"));
        }

        [Fact]
        public void LockedCellsNeverCountAgain()
        {
            // After columns 0 to 2 score, columns 3 and 4 extend the locked cells to five in a row
            // but add nothing.
            Play(0, 8, 14, 11, 1, 8, 12, 11, 2, 8, 10, 11, 3, 8, 8, 11, 4, 8);
            Assert.Equal("X : 3", Score("label1"));
            Assert.True(Cell(4, 8).Enabled);
        }

        [Fact]
        public void ALineAlongTheTopEdgeScores()
        {
            Play(1, 0, 14, 11, 2, 0, 12, 11, 0, 0);
            Assert.Equal("X : 3", Score("label1"));
        }
    }
}
