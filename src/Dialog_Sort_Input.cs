/*
 * The constructor shows the valid range from the Config of the SortMethods owner. OK hands an
 * accepted count to that owner through sortsizeInput and then calls sortNumbersTask. A refused
 * entry returns before any of this.
 */
using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Asks how many of the most recent draws Find Sorted Totals counts, then runs the sort, writes
    /// sortnums.txt and opens it in Notepad.
    /// </summary>
    public class Dialog_Sort_Input : Form
    {
        private SortMethods sm;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBox1;

        public Dialog_Sort_Input(SortMethods owner)
        {
            InitializeComponent();
            sm = owner;
            // The range comes from c.draws when the dialog is built, for example "(1 - 35)" for 35
            // draws, and it is the same bound OK_Click checks.
            label1.Text = "How many of the most recent draws do you want to sort?\r\n\r\n(1 - " + sm.c.draws.ToString() + ")";
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A whole number from 1 to the draws read is taken; anything else is refused with a
        /// message and the dialog stays open.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            int size;
            // Trim lets surrounding spaces pass, but TryParse rejects "10.5", an empty box and
            // values beyond int, so each of these shows the message.
            if (!int.TryParse(textBox1.Text.Trim(), out size) || size < 1 || size > sm.c.draws)
            {
                MessageBox.Show("Please enter a whole number from 1 to " + sm.c.draws.ToString() + ".");
                return;
            }

            // sortNumbersTask takes no arguments, so the count is stored on the owner first.
            sm.sortsizeInput = size;
            if (sm.sortNumbersTask())
            {
                // Quoted, so that the spaces and backslashes of the path reach Notepad as they are.
                System.Diagnostics.Process.Start("Notepad.exe", "\"" + sm.c.outputFolderGame + "sortnums.txt\"");
            }
            // This runs after the task finishes, whatever it returned.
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Size = new System.Drawing.Size(300, 60);
            this.label1.Name = "label1";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 80);
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.Name = "textBox1";
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(156, 116);
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.Name = "OK";
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(237, 116);
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.Name = "Cancel";
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Dialog_Sort_Input
            // 
            this.AcceptButton = this.OK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(324, 151);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_Sort_Input";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Find Sorted Totals";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
