/*
 * Shows one bold message with an OK button; under ShowDialog, OK or Enter returns DialogResult.OK
 * and closes the form.
 */
using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// The message shown once, on the first Start click of a session: one bold message and OK.
    /// </summary>
    public class Dialog_BoldMessageBox : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button OK;

        public Dialog_BoldMessageBox()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Size = new System.Drawing.Size(400, 80);
            this.label1.Text = "The program reads the numbers history of the game you choose and analyzes its draws. " +
                "Each option writes its results to a text file in that game's folder under Results Files.";
            // 
            // OK
            // 
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Location = new System.Drawing.Point(175, 100);
            this.OK.Size = new System.Drawing.Size(75, 25);
            this.OK.Text = "OK";
            this.OK.Name = "OK";
            // 
            // Dialog_BoldMessageBox
            // 
            this.AcceptButton = this.OK;
            this.ClientSize = new System.Drawing.Size(424, 137);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lottery Analyzer Expert International";
            this.Name = "Dialog_BoldMessageBox";
            this.ResumeLayout(false);
        }
    }
}
