/*
 * Collects the one choice Find Best Gameballs needs and writes it into the CombosMethods it was
 * given. It then runs gameballsTask from that same object. The report path is also read back from
 * that object, as its game output folder joined to its gameballs file name.
 */
using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// The modeless input of Find Best Gameballs: the method ("Averages" or "Offset") goes to
    /// CombosMethods.combosMethod, and OK runs gameballsTask and opens its report in Notepad.
    /// </summary>
    public class Dialog_Combos_Gameballs_Input : Form
    {
        /// <summary>
        /// This is the caller's object, not a copy. The dialog writes the method into it and reads
        /// the report path back from it.
        /// </summary>
        private CombosMethods cm;

        #region Auto generated

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox comboBox1;

        public Dialog_Combos_Gameballs_Input(CombosMethods owner)
        {
            InitializeComponent();
            cm = owner;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OK_Click(object sender, EventArgs e)
        {
            // The DropDownList style limits this text to the two listed items, with "Averages"
            // preselected.
            cm.combosMethod = comboBox1.Text;

            Hide();
            // Notepad opens only when the task returns true, and the form closes either way.
            if (cm.gameballsTask())
            {
                // The path is wrapped in quotes so that spaces in it stay one Notepad argument.
                System.Diagnostics.Process.Start("Notepad.exe", "\"" + cm.outputFolderGame + cm.combosGameballsPath + "\"");
            }
            Close();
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
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "Method";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] { "Averages", "Offset" });
            this.comboBox1.Location = new System.Drawing.Point(120, 15);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(150, 21);
            this.comboBox1.SelectedIndex = 0;
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(114, 56);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 25);
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(195, 56);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 25);
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Dialog_Combos_Gameballs_Input
            // 
            this.AcceptButton = this.OK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(284, 95);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_Combos_Gameballs_Input";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Find Best Gameballs";
            this.ResumeLayout(false);

        }
    }
}
