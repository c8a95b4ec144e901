using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Asks in which order Find Matching Combinations lists the matches (by their totals or by
    /// their numbers), runs the matches and opens the written file.
    /// </summary>
    public class Dialog_Matches_Input : Form
    {
        private MatchesMethods mm;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.RadioButton radioButton1;
        public System.Windows.Forms.RadioButton radioButton2;

        public Dialog_Matches_Input(MatchesMethods owner)
        {
            InitializeComponent();
            mm = owner;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The checked button's text is the matchesOption that progress() reads: "By Totals"
        /// or "By Numbers".
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            mm.matchesOption = radioButton1.Checked ? radioButton1.Text : radioButton2.Text;
            Hide();

            if (mm.matchesTask())
            {
                System.Diagnostics.Process.Start("Notepad.exe", mm.matchesPath);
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
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(300, 32);
            this.label1.Name = "label1";
            this.label1.Text = "List the matching combinations of numbers in which order?";
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(12, 50);
            this.radioButton1.Size = new System.Drawing.Size(140, 20);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Text = "By Totals";
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(12, 75);
            this.radioButton2.Size = new System.Drawing.Size(140, 20);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Text = "By Numbers";
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(156, 110);
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.Name = "OK";
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(237, 110);
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.Name = "Cancel";
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Dialog_Matches_Input
            // 
            this.AcceptButton = this.OK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(324, 145);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_Matches_Input";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Find Matching Combinations";
            this.ResumeLayout(false);

        }
    }
}
