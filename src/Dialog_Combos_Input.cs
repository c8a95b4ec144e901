/*
 * Gathers every setting of Find Best Combinations into the CombosMethods passed in. The
 * constructor first lends the trim and random-set combo boxes to that object, so its fill methods
 * populate them. OK reads all the controls back into the object's fields, hides the dialog and
 * runs combosTask. If the task succeeds, OK opens the report path the object holds.
 */
using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// The modeless input of Find Best Combinations. It sets what CombosMethods.combosTask reads
    /// (method, trim, random sets, results, average matches and its window, game size, tabs); OK
    /// runs combosTask and opens the report in Notepad.
    /// </summary>
    public class Dialog_Combos_Input : Form
    {
        private CombosMethods cm;

        #region Auto generated

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox comboBox1;
        public System.Windows.Forms.ComboBox comboBox2;
        public System.Windows.Forms.ComboBox comboBox3;
        public System.Windows.Forms.ComboBox comboBox4;
        public System.Windows.Forms.ComboBox comboBox5;
        public System.Windows.Forms.ComboBox comboBox6;
        public System.Windows.Forms.CheckBox checkBox1;
        public System.Windows.Forms.CheckBox checkBox2;

        /// <summary>
        /// cb and cb2 are set before the fill methods run, as they fill whatever combo boxes the
        /// CombosMethods holds.
        /// </summary>
        public Dialog_Combos_Input(CombosMethods owner)
        {
            InitializeComponent();
            cm = owner;

            cm.cb = comboBox1;
            cm.cb2 = comboBox2;
            // These fills run after cb and cb2 are set. Whatever they select becomes the default
            // that OK parses.
            cm.setCombosTrims();
            cm.setCombosRandoms();

            // Only the 20-number game draws rows of another size than its draws.
            checkBox1.Text = "Use the game's pick size (" + cm.GamePickSize.ToString() + " numbers)";
            checkBox1.Visible = cm.Numbers == CombosMethods.COMBOS_LIMIT;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The dialog is hidden while combosTask runs, so it can't be started twice.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            cm.combosMethod = comboBox3.Text;
            // If the text is not a whole number, for example an empty box, TryParse stores 0 in
            // combosTrimInput rather than throwing.
            int.TryParse(comboBox1.Text, out cm.combosTrimInput);
            int.TryParse(comboBox2.Text, out cm.COMBOS_RANDOM_MAX);
            cm.combosResults = comboBox4.Text;
            cm.averageMatches = comboBox5.Text;
            // Convert.ToInt32 is used here because this box offers only the whole numbers 0 to 10,
            // so its text parses.
            cm.averageMatchesWindow = Convert.ToInt32(comboBox6.Text);
            // Visible must be read before Hide() below, since a control reports false once its
            // form is hidden. Requiring Visible also means a ticked but hidden box never sets
            // useGameSize.
            cm.useGameSize = checkBox1.Visible && checkBox1.Checked;
            cm.printTabs = checkBox2.Checked;

            Hide();
            if (cm.combosTask())
            {
                // The report lives in the game's output folder, so the folder and the file name
                // are joined and quoted as one argument.
                System.Diagnostics.Process.Start("Notepad.exe", "\"" + cm.outputFolderGame + cm.combosOutputPath + "\"");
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

        /// <summary>
        /// Labels and boxes are placed in rows 32 pixels apart, so labels[i] sits beside boxes[i].
        /// The boxes array runs method, trim, random sets, results, matches, window, which is not
        /// the order of their names. Reordering either array moves a label off its box.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            System.Windows.Forms.Label[] labels = { label1, label2, label3, label4, label5, label6 };
            string[] texts = { "Method", "Trim", "Random sets", "Results", "Average Matches", "Average Matches Window" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Location = new System.Drawing.Point(12, 18 + i * 32);
                labels[i].Size = new System.Drawing.Size(160, 20);
                labels[i].Text = texts[i];
            }
            // 
            // combo boxes: comboBox3 method, comboBox1 trim, comboBox2 random sets,
            // comboBox4 results, comboBox5 average matches, comboBox6 its window
            // 
            System.Windows.Forms.ComboBox[] boxes = { comboBox3, comboBox1, comboBox2, comboBox4, comboBox5, comboBox6 };
            string[] names = { "comboBox3", "comboBox1", "comboBox2", "comboBox4", "comboBox5", "comboBox6" };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                boxes[i].Location = new System.Drawing.Point(180, 15 + i * 32);
                boxes[i].Size = new System.Drawing.Size(190, 21);
                boxes[i].Name = names[i];
            }
            this.comboBox3.Items.AddRange(new object[] { "Averages", "Predict", "Random", "Offset", "Analysis" });
            this.comboBox3.SelectedIndex = 0;
            this.comboBox4.Items.AddRange(new object[] { "All The Results", "The Top " + CombosMethods.COMBOS_MAX_OUTPUT.ToString() + " Or Less" });
            this.comboBox4.SelectedIndex = 1;
            this.comboBox5.Items.AddRange(new object[] { "No", "Yes", "Predict" });
            this.comboBox5.SelectedIndex = 0;
            for (int i = 0; i <= 10; i++)
            {
                this.comboBox6.Items.Add(i.ToString());
            }
            this.comboBox6.SelectedIndex = 0;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(12, 210);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(358, 22);
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(12, 236);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(358, 22);
            this.checkBox2.Text = "Separate the columns with tabs";
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(214, 272);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 25);
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(295, 272);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 25);
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Dialog_Combos_Input
            // 
            this.AcceptButton = this.OK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(384, 311);
            this.Controls.AddRange(labels);
            this.Controls.AddRange(boxes);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_Combos_Input";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Find Best Combinations";
            this.ResumeLayout(false);

        }
    }
}
