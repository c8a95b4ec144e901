/*
 * The constructor fills the prompt and the text box from the draw count in the Config of the
 * ProcessNumbers owner. On an accepted entry, OK trims that Config's arrays in place so that only
 * the latest draws remain. Whichever way the form closes, the FormClosed handler raises done for
 * the caller that waits on it.
 */
using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Asks how many of the most recent draws the calculations include. It is shown modeless;
    /// ProcessNumbers.selectDraws waits until closing it sets done.
    /// </summary>
    public class Dialog_Select_Draws : Form
    {
        private ProcessNumbers p;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        public System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// This starts false and is set true only by the FormClosed handler.
        /// </summary>
        public bool done;

        public Dialog_Select_Draws(ProcessNumbers owner)
        {
            InitializeComponent();
            p = owner;
            label1.Text = "How many of the " + p.c.draws + " draws of " + p.Game + " should the calculations include?\r\n" +
                "The most recent draws are kept.";
            // With the full count as the default, pressing OK at once keeps every draw: n equals
            // c.draws, first is 0, and each draw is copied onto itself.
            textBox1.Text = p.c.draws.ToString();
        }

        /// <summary>
        /// Every method counts draws 1..c.draws, so the last n draws are moved down to 1..n and
        /// c.draws becomes n. An entry that is not a whole number from 1 to c.draws keeps the
        /// dialog open.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            Config c = p.c;
            int n;
            if (!int.TryParse(textBox1.Text.Trim(), out n) || n < 1 || n > c.draws)
            {
                MessageBox.Show("Please enter a whole number from 1 to " + c.draws + ".");
                return;
            }

            // With 100 draws and n = 30, first is 70, so draw 71 moves to 1 and draw 100 to 30.
            // Copying upward from 1 never overwrites a source not yet read, because first + i is
            // never below i.
            int first = c.draws - n;
            for (int i = 1; i <= n; i++)
            {
                c.drawdate[i] = c.drawdate[first + i];
                // GetLength(1) makes the copy take every column of the row, whatever count of
                // numbers the game draws.
                for (int j = 0; j < c.nums.GetLength(1); j++)
                {
                    c.nums[i, j] = c.nums[first + i, j];
                }
                c.xball[i] = c.xball[first + i];
                c.xball2[i] = c.xball2[first + i];
            }
            // Entries above n keep their old values; only lowering draws makes the later code stop
            // counting them.
            c.draws = n;

            Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// OK, Cancel and the window's close box all end the wait loop; only OK changes the draws.
        /// </summary>
        private void Dialog_Select_Draws_FormClosed(object sender, FormClosedEventArgs e)
        {
            done = true;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Size = new System.Drawing.Size(400, 48);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 66);
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.Name = "textBox1";
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(256, 100);
            this.OK.Size = new System.Drawing.Size(75, 25);
            this.OK.Text = "OK";
            this.OK.Name = "OK";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(337, 100);
            this.Cancel.Size = new System.Drawing.Size(75, 25);
            this.Cancel.Text = "Cancel";
            this.Cancel.Name = "Cancel";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Dialog_Select_Draws
            // 
            this.AcceptButton = this.OK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(424, 137);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Text = "Select number of draws";
            this.Name = "Dialog_Select_Draws";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Dialog_Select_Draws_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
