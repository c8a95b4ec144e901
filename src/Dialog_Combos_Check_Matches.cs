/*
 * Builds a fixed dialog with a set instruction label, two empty labels, a text box and OK and
 * Cancel buttons whose DialogResult values end a ShowDialog call. Enter maps to OK and Esc to
 * Cancel through AcceptButton and CancelButton.
 */
using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Asks for the numbers that CombosMethods.combosCheck and combosCheck_lm check the found
    /// rows against. It is shown with ShowDialog, again after each bad entry: OK returns
    /// DialogResult.OK, Cancel ends the asking.
    /// </summary>
    public class Dialog_Combos_Check_Matches : Form
    {
        #region Auto generated

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        /// <summary>
        /// label2 and label3 start empty, and they are public along with textBox1, so the code that
        /// shows the dialog can set them and read the entry.
        /// </summary>
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textBox1;

        public Dialog_Combos_Check_Matches()
        {
            InitializeComponent();
        }

        #endregion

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
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(520, 130);
            this.label1.Text = "Enter your numbers to check for matches with the best combinations found.\r\n\r\n" +
                "Make sure there are spaces between the numbers.\r\n\r\n" +
                "For example, enter the last drawn numbers to see the line that matches the most of them.";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(520, 20);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 174);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(520, 20);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 200);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(520, 20);
            // 
            // OK
            // 
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Location = new System.Drawing.Point(376, 234);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 25);
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(457, 234);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 25);
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // Dialog_Combos_Check_Matches
            // 
            this.AcceptButton = this.OK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(544, 271);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_Combos_Check_Matches";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Check Matches";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
