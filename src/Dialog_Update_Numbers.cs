/*
 * The form only collects text. OK and Cancel carry DialogResult values and have no click handlers,
 * so either one ends the dialog with its result and nothing is checked here.
 */
using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Asks for one new draw to append to the numbers history file: its date and its numbers,
    /// separated by spaces. ProcessNumbers.update reads textBox2 and textBox1 after OK and
    /// validates them with updateInputValidate.
    /// </summary>
    public class Dialog_Update_Numbers : Form
    {
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.TextBox textBox2;

        public Dialog_Update_Numbers(ProcessNumbers owner)
        {
            InitializeComponent();
            this.Text = "Update Numbers - " + owner.Game;
            // The prompt states how many numbers the draw holds, taken from the owner's
            // UpdateInputSize; the owner itself is not kept.
            label1.Text = "Enter the " + owner.UpdateInputSize + " numbers of the draw, separated by spaces\r\n(the main numbers first, then the gameballs):";
        }

        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 12);
            this.label2.Size = new System.Drawing.Size(400, 20);
            this.label2.Text = "Enter the draw date (for example 12/31/2024):";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(12, 35);
            this.textBox2.Size = new System.Drawing.Size(150, 20);
            this.textBox2.Name = "textBox2";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 68);
            this.label1.Size = new System.Drawing.Size(400, 32);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 103);
            this.textBox1.Size = new System.Drawing.Size(400, 20);
            this.textBox1.Name = "textBox1";
            // 
            // OK
            // 
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Location = new System.Drawing.Point(256, 140);
            this.OK.Size = new System.Drawing.Size(75, 25);
            this.OK.Text = "OK";
            this.OK.Name = "OK";
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(337, 140);
            this.Cancel.Size = new System.Drawing.Size(75, 25);
            this.Cancel.Text = "Cancel";
            this.Cancel.Name = "Cancel";
            // 
            // Dialog_Update_Numbers
            // 
            this.AcceptButton = this.OK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(424, 177);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "Dialog_Update_Numbers";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
