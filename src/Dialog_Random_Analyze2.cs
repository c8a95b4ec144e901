/*
 * A drop-down chooser for the random analysis. The constructor fills the list with counts, and OK
 * copies the chosen count into two fields of the RandomMethods owner, once as a number and once as
 * text. It then calls randomAnalyze2Task on that owner. Notepad opens only when the task returns
 * true, and the dialog closes on both outcomes.
 */
using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Asks how many random sets Random Numbers Analysis 2 generates (10,000 to 50,000 in steps of
    /// 5,000, at most BEST_COMBOS_LIMIT), runs the analysis and opens randomanalyze.txt.
    /// </summary>
    public class Dialog_Random_Analyze2 : Form
    {
        private RandomMethods rm;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox comboBox1;

        public Dialog_Random_Analyze2(RandomMethods owner)
        {
            InitializeComponent();
            rm = owner;
            // With a limit of 50000 the loop adds nine entries, 10000, 15000, and so on up to
            // 50000.
            for (int n = 10000; n <= RandomMethods.BEST_COMBOS_LIMIT; n += 5000)
            {
                comboBox1.Items.Add(n.ToString());
            }
            // The first entry is preselected, and the DropDownList style in InitializeComponent
            // keeps the text to a listed value, so Convert.ToInt32 in OK_Click gets a number.
            comboBox1.SelectedIndex = 0;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The chosen count is both the number of sets and the X of the Matches table's
        /// Rand&lt;X&gt;Time column that holds the run's expected time.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            // combosSortsizeInput takes the count as an int and randOpsTrim takes the same text,
            // for example 15000 and "15000".
            rm.combosSortsizeInput = Convert.ToInt32(comboBox1.Text);
            rm.randOpsTrim = comboBox1.Text;
            // The form is hidden while the task runs, so it is off screen but still open; the
            // Close below ends it whatever the task returned.
            Hide();

            if (rm.randomAnalyze2Task())
            {
                System.Diagnostics.Process.Start("Notepad.exe", "\"" + rm.outputFolderGame + "randomanalyze.txt\"");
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
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(300, 30);
            this.label1.Name = "label1";
            this.label1.Text = "How many sets of random numbers should be generated?";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(12, 50);
            this.comboBox1.Size = new System.Drawing.Size(120, 21);
            this.comboBox1.Name = "comboBox1";
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(156, 90);
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.Name = "OK";
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(237, 90);
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.Name = "Cancel";
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Dialog_Random_Analyze2
            // 
            this.AcceptButton = this.OK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(324, 125);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_Random_Analyze2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Random Numbers Analysis 2";
            this.ResumeLayout(false);

        }
    }
}
