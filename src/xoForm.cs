/*
 * Runs a two-player X and O game on a 15 by 12 grid of buttons, scoring runs of three or more.
 * Each click marks a cell and detaches its handler so the cell cannot be played again. It then
 * walks outward along four lines with the recursive Check, which gathers matching enabled
 * neighbours into the shared selArray and count fields. Scored cells are disabled, points go to
 * the current player, and the turn and cursor switch.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Tiny_Games
{
    public class xoForm : Form
    {
        private System.Windows.Forms.Cursor Xcur;
        private System.Windows.Forms.Cursor Ocur;
  
        private XOButton clicked;
        private XOButton[,] B = new XOButton[15, 12];
        /// <summary>
        /// True while it is X's turn; flipped after every click.
        /// </summary>
        private bool XO = true;
        private int xcount = 0;
        private int ocount = 0;
        /// <summary>
        /// Four slots suffice: a run of three matching enabled cells is disabled as soon as it
        /// forms, so at most two lie on each side of a new mark.
        /// </summary>
        private XOButton[] selArray = new XOButton[4];
        private int count = 0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.ComponentModel.IContainer components = null;

        public xoForm()
        {
            InitializeComponent();
            Xcur = new Cursor(GetType(), "X.cur");
            Ocur = new Cursor(GetType(), "O.cur");
            this.Cursor = Xcur;
        }

        private void xoForm_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < 15; i++)
            {
                for (int j = 0; j < 12; j++)
                {
                    // Cell (i, j) sits at (50i + 50, 50j + 50), so neighbours are exactly 50
                    // pixels apart, which the offsets in Check rely on.
                    B[i, j] = new XOButton(new Point((i * 50) + 50, (j * 50) + 50));
                    this.Controls.Add(B[i, j]);
                    B[i, j].Click += new EventHandler(ClickMethod);
                }
            }

        }

        private void ClickMethod(object sender, EventArgs e)
        {
            int n = 0;
            clicked = (XOButton)sender;
            clicked.SetValue(XO);
            clicked.Click -= new EventHandler(ClickMethod);
            // Directions come in opposite pairs (1/2 vertical, 3/4 horizontal, 5/6 and 7/8
            // diagonal), so after each even direction count holds both halves of one line.
            for (int i = 1; i < 9; i++)
            {

                Check(clicked.Location, i);
                if (i % 2 == 0)
                {

                    // Two matching neighbours plus the clicked cell make a run of three; all of
                    // them are disabled so they cannot score again.
                    if (count > 1)
                    {
                        int j;
                        for (j = 0; j < count; j++)
                            selArray[j].Enabled = false;
                        n += j;
                        clicked.Enabled = false;
                    }
                    count = 0;
                    selArray = new XOButton[4];

                }


            }
            // The clicked cell is counted once even when it completes several lines; e.g. two
            // neighbours across and two down give n = 4, scored as 5.
            if (n > 0)
                n++;
            if (XO)
                label1.Text = "X : " + (xcount += n);
            else
                label2.Text = "O : " + (ocount += n);
            if (XO == true)
            {
                XO = false;
                this.Cursor = Ocur;
            }
            else
            {
                XO = true;
                this.Cursor = Xcur;
            }
        }

        private void Check(Point pt, int Dir)
        {

            switch (Dir)
            {
                case 1: pt = new Point(pt.X, pt.Y - 50); break;
                case 2: pt = new Point(pt.X, pt.Y + 50); break;
                case 3: pt = new Point(pt.X - 50, pt.Y); break;
                case 4: pt = new Point(pt.X + 50, pt.Y); break;
                case 5: pt = new Point(pt.X - 50, pt.Y - 50); break;
                case 6: pt = new Point(pt.X + 50, pt.Y + 50); break;
                case 7: pt = new Point(pt.X + 50, pt.Y - 50); break;
                case 8: pt = new Point(pt.X - 50, pt.Y + 50); break;
            }
            // The cell is looked up at its centre, as the labels' lower edge covers some top-row
            // corners. Off the grid, GetChildAtPoint gives null or a non-XOButton; the
            // exception this raises is caught and ends the walk.
            try
            {

                XOButton temp = (XOButton)this.GetChildAtPoint(pt + new Size(25, 25));
                // On a match, recurses one step further in the same direction, stopping at the
                // first cell that differs or is missing.
                if (temp.isSameAs(clicked))
                {
                    selArray[count++] = temp;
                    Check(pt, Dir);

                }
            }
            catch (Exception) { }

        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(136, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "X score";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(552, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 25);
            this.label2.TabIndex = 1;
            this.label2.Text = "Y Score";
            // 
            // xoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1197, 897);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "xoForm";
            this.Text = "xoForm";
            this.Load += new System.EventHandler(this.xoForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
