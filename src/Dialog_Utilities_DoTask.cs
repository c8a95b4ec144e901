using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Show a window with a progress bar, the time and the percent done while
    /// Utilities.doTask runs a job: Start begins it, Cancel gives it up and OK
    /// closes the window when the job is done. doTask enables and disables the buttons.
    /// </summary>
    public class Dialog_Utilities_DoTask : Form
    {
        private Utilities u;

        public ProgressBar progressBar1;
        public TextBox textBox1;
        public TextBox textBox2;
        public Button button1;
        public Button button2;
        public Button button3;

        public Dialog_Utilities_DoTask(Utilities owner)
        {
            InitializeComponent();
            u = owner;
        }

        /// <summary>
        /// OK: the job is done and the window closes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            u.progressDone = true;
            Close();
        }

        /// <summary>
        /// Start: doTask starts the job.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            u.progressStart = true;
        }

        /// <summary>
        /// Cancel: doTask gives up the job and the window closes.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            u.progressCancelled = true;
            Close();
        }

        /// <summary>
        /// Closing the window other than by OK counts as Cancel, so doTask's waits end.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (!u.progressDone)
                u.progressCancelled = true;
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(460, 23);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 46);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(380, 20);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(402, 46);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(70, 20);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(235, 80);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(316, 80);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.Text = "Start";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(397, 80);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.Text = "Cancel";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // Dialog_Utilities_DoTask
            // 
            this.ClientSize = new System.Drawing.Size(484, 115);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_Utilities_DoTask";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Progress";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
