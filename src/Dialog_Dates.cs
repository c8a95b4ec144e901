/*
 * Only displays figures. Its heading and three text boxes are public so other code can fill them
 * after construction. OK has no click handler and ends the form only through its DialogResult when
 * it is shown with ShowDialog.
 */
using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Option "Dates, Draws, and Numbers": ProcessNumbers.dates fills in the game, the number of
    /// draws, the last draw's date and its numbers. OK closes it.
    /// </summary>
    public class Dialog_Dates : Form
    {
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button OK;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.TextBox textBox2;
        public System.Windows.Forms.TextBox textBox167;

        public Dialog_Dates(ProcessNumbers owner)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each text box is ReadOnly, so the figures can be selected and copied but not edited.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox167 = new System.Windows.Forms.TextBox();
            this.OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Size = new System.Drawing.Size(400, 22);
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 47);
            this.label2.Size = new System.Drawing.Size(150, 20);
            this.label2.Text = "Number of draws:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(170, 44);
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.ReadOnly = true;
            this.textBox1.Name = "textBox1";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 77);
            this.label3.Size = new System.Drawing.Size(150, 20);
            this.label3.Text = "Last draw date:";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(170, 74);
            this.textBox2.Size = new System.Drawing.Size(100, 20);
            this.textBox2.ReadOnly = true;
            this.textBox2.Name = "textBox2";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 107);
            this.label4.Size = new System.Drawing.Size(150, 20);
            this.label4.Text = "Last draw numbers:";
            // 
            // textBox167
            // 
            this.textBox167.Location = new System.Drawing.Point(170, 104);
            this.textBox167.Size = new System.Drawing.Size(242, 20);
            this.textBox167.ReadOnly = true;
            this.textBox167.Name = "textBox167";
            // 
            // OK
            // 
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Location = new System.Drawing.Point(337, 140);
            this.OK.Size = new System.Drawing.Size(75, 25);
            this.OK.Text = "OK";
            this.OK.Name = "OK";
            // 
            // Dialog_Dates
            // 
            this.AcceptButton = this.OK;
            this.ClientSize = new System.Drawing.Size(424, 177);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox167);
            this.Controls.Add(this.OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dates, Draws, and Numbers";
            this.Name = "Dialog_Dates";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
