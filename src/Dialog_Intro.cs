/*
 * Shows fixed help text in a read-only box with a vertical scroll bar, kept out of the tab order.
 * OK, the accept button, ends the form through its DialogResult.
 */
using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Help > Introduction to App: a short introduction to the main window and its options. OK
    /// closes it.
    /// </summary>
    public class Dialog_Intro : Form
    {
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button OK;

        public Dialog_Intro()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 12);
            this.textBox1.Size = new System.Drawing.Size(500, 330);
            this.textBox1.Multiline = true;
            this.textBox1.ReadOnly = true;
            this.textBox1.TabStop = false;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Text =
                "Lottery Analyzer Expert International analyzes the numbers history of 24 lottery games.\r\n\r\n" +
                "Select your region and your game, then your option, and press Start. " +
                "\"Run the option\" runs it, \"Open the last results\" opens the file it wrote last time, " +
                "and \"Open the results folder\" lets you pick any results file of the game.\r\n\r\n" +
                "The options:\r\n" +
                "Dates, Draws, and Numbers - the number of draws, the last date and its numbers.\r\n" +
                "Find Sorted Totals, Find Best Combinations, Find Best Gameballs, " +
                "Find Matching Combinations - the game's numbers, combinations and gameballs sorted and counted over its draws.\r\n" +
                "Check Matches, Check Matches History, Check Numbers - your numbers and the past draws checked against the draws.\r\n" +
                "Numbers Analysis, Gameball Analysis, Numbers Ranks, Numbers Ranks Averages, " +
                "Random Numbers Analysis, Random Numbers Analysis 2 - analyses of the numbers over the draws.\r\n" +
                "Open Numbers History File - the game's draws, to read or edit.\r\n" +
                "Open the Results Folder - pick any results file of the game.\r\n" +
                "Update Numbers - download the history from the web or enter new draws by hand.\r\n\r\n" +
                "When a game is loaded you may choose how many of its most recent draws to include.";
            // 
            // OK
            // 
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Location = new System.Drawing.Point(437, 352);
            this.OK.Size = new System.Drawing.Size(75, 25);
            this.OK.Text = "OK";
            this.OK.Name = "OK";
            // 
            // Dialog_Intro
            // 
            this.AcceptButton = this.OK;
            this.ClientSize = new System.Drawing.Size(524, 389);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Introduction to App";
            this.Name = "Dialog_Intro";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
