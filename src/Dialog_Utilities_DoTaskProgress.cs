/*
 * The form holds layout only and has no buttons. pBar1 and textBox1 are public so that the code
 * running the job can move the bar and write the seconds.
 */
using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Show a window with a progress bar and the seconds counted while
    /// Utilities.doTaskProgress runs a job. It shows only; doTaskProgress closes it.
    /// </summary>
    public class Dialog_Utilities_DoTaskProgress : Form
    {
        public ProgressBar pBar1;
        public TextBox textBox1;
        private Label label1;

        public Dialog_Utilities_DoTaskProgress()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.pBar1 = new System.Windows.Forms.ProgressBar();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Working, please wait ...";
            // 
            // pBar1
            // 
            this.pBar1.Location = new System.Drawing.Point(12, 36);
            this.pBar1.Name = "pBar1";
            this.pBar1.Size = new System.Drawing.Size(300, 23);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 70);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(300, 20);
            // 
            // Dialog_Utilities_DoTaskProgress
            // 
            this.ClientSize = new System.Drawing.Size(324, 104);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.pBar1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Dialog_Utilities_DoTaskProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Progress";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
