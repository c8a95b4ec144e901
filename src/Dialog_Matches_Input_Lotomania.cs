using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Asks the smallest and largest match size that Find Matching Combinations looks for in a
    /// 20-number game (6 to 10 for Pick 10, 11 to 20 for LotoMania) and whether to sort the sets
    /// by their totals, runs the matches and opens the written file.
    /// </summary>
    public class Dialog_Matches_Input_Lotomania : Form
    {
        private MatchesMethods_LM mm;
        private int low;
        private int high;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.TextBox textBox2;
        public System.Windows.Forms.CheckBox checkBox1;

        public Dialog_Matches_Input_Lotomania(MatchesMethods_LM owner)
        {
            InitializeComponent();
            mm = owner;
            // LotoMania's numbers run to 99, Pick 10's to 80.
            low = mm.NumCurrLimit == 99 ? 11 : 6;
            high = mm.NumCurrLimit == 99 ? 20 : 10;
            label1.Text = "Find the sets of numbers that match from " + low + " to " + high + " numbers of the draws.";
            textBox1.Text = low.ToString();
            textBox2.Text = high.ToString();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Refuses an entry that is not a number, lies outside the game's sizes or has its
        /// smallest size above its largest.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            int begin;
            int end;
            if (!int.TryParse(textBox1.Text.Trim(), out begin) || !int.TryParse(textBox2.Text.Trim(), out end))
            {
                MessageBox.Show("Please enter valid numbers. Please try again.");
                return;
            }
            if (begin < low || end > high)
            {
                MessageBox.Show("The entered numbers must be from " + low + " to " + high + ". Please try again.");
                return;
            }
            if (begin > end)
            {
                MessageBox.Show("The first number must not be greater than the second. Please try again.");
                return;
            }

            mm.begin = begin;
            mm.end = end;
            mm.sortResults = checkBox1.Checked;
            Hide();

            if (mm.matchesTask())
            {
                System.Diagnostics.Process.Start("Notepad.exe", mm.outputPath);
            }
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(300, 30);
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 53);
            this.label2.Size = new System.Drawing.Size(130, 20);
            this.label2.Name = "label2";
            this.label2.Text = "Smallest match size:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(150, 50);
            this.textBox1.Size = new System.Drawing.Size(50, 20);
            this.textBox1.Name = "textBox1";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 81);
            this.label3.Size = new System.Drawing.Size(130, 20);
            this.label3.Name = "label3";
            this.label3.Text = "Largest match size:";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(150, 78);
            this.textBox2.Size = new System.Drawing.Size(50, 20);
            this.textBox2.Name = "textBox2";
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(12, 108);
            this.checkBox1.Size = new System.Drawing.Size(200, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Text = "Sort the sets by totals";
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(156, 140);
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.Name = "OK";
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(237, 140);
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.Name = "Cancel";
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Dialog_Matches_Input_Lotomania
            // 
            this.AcceptButton = this.OK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(324, 175);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_Matches_Input_Lotomania";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Find Matching Combinations";
            this.ResumeLayout(false);

        }
    }
}
