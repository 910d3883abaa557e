/*
 * A 50-pixel square board cell that shows a red X or blue O and can compare its mark with another
 * cell.
 */
namespace Tiny_Games
{
    class XOButton : System.Windows.Forms.Button
    {
        public XOButton(System.Drawing.Point Location)
        {
            this.Size = new System.Drawing.Size(50, 50);
            this.Location = Location;
            this.Font = new System.Drawing.Font("Arial", 21);
        }

        public void SetValue(bool X)
        {
            if (X)
            {
                this.Text = "X";
                this.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                this.Text = "O";
                this.ForeColor = System.Drawing.Color.Blue;
            }

        }

        /// <summary>
        /// Matches only while this cell is enabled and shows the same mark, so cells already scored
        /// in a run never count again.
        /// </summary>
        public bool isSameAs(XOButton b)
        {

            if (this.Enabled && this.Text == b.Text)
                return true;

            return false;
        }
    }
}
