/*
 * Runs the main window. The region box refills the game box, and the Start button turns the chosen
 * game, the option index and the follow-up choice into one analysis run. A Lottery object is built
 * for the game named in comboBox1. check_status gates most options on its history file being
 * present and sound, and do_options maps comboBox2's index to a Func<bool> on that object plus an
 * output file name. RunTheMethod then runs it and opens the result in Notepad, opens an earlier
 * result, or lets the user browse the results folder, depending on comboBox4's text. Static fields
 * carry state across these steps: output paths that are reread after a run, a flag that suppresses
 * Notepad once, and an error text that is cleared after display.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Data.SQLite;

namespace Lottery_C_Sharp
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// FormLoad must follow InitializeComponent, because it fills and selects items in combo
        /// boxes that InitializeComponent creates.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            FormLoad();
        }
        public const bool TEST = false;

        public const bool COMBOS_TEST = false;

        /// <summary>
        /// Read and cleared by displayErrorMessage; any non-empty value makes it show its generic
        /// error box.
        /// </summary>
        public static string errorMessage = "";

        /// <summary>
        /// True until the first Start press has checked the input files and shown the bold message
        /// dialog; FormLoad sets it again and do_options clears it on every dispatched option.
        /// </summary>
        public static bool show_intro = true;
        public static bool print_db = true;

        /// <summary>
        /// Each list's length equals the number of entries its set_ method writes. A longer array
        /// would leave null slots, which AddToCombo would hand to Items.Add, and that throws for
        /// null.
        /// </summary>
        public string[] region_list = new string[6];

        /// <summary>
        /// Holds the other five regional lists end to end: 8 American, 4 Canadian, 5 Australian, 3
        /// European and 4 Brazilian give 24.
        /// </summary>
        public string[] intnl_list = new string[24];

        public string[] amer_list = new string[8];

        public string[] austr_list = new string[5];

        public string[] euro_list = new string[3];

        public string[] braz_list = new string[4];

        public string[] can_list = new string[4];

        public string currentLanguage = "English";

        public string targetLanguage = "English";

        /// <summary>
        /// Output file names for the combination and matching runs. do_options reads them when
        /// dispatching, and RunTheMethod reads them again after the run, so a value set during the
        /// run decides which file Notepad opens.
        /// </summary>
        public static string combos_path = "";
        public static string combos_gameballs_path = "";
        public static string matches_path = "";

        /// <summary>
        /// Set back to false at the end of every RunTheMethod call, whether or not the method ran.
        /// </summary>
        public static bool output_OK = false;
        /// <summary>
        /// When true after a run, RunTheMethod skips opening Notepad for that one run and sets it
        /// back to false.
        /// </summary>
        public static bool gridView = false;
        public static bool seeSelectDraws = true;

        /// <summary>
        /// Set by options 2 and 4 in do_options; the Start handler then forces a full collection
        /// and clears it.
        /// </summary>
        public bool gc_Collect = false;

        /// <summary>
        /// Created by startWatch; stopWatch reads it, so calling stopWatch first throws a
        /// NullReferenceException.
        /// </summary>
        public Stopwatch watch = null;

        public const string VERSION_Program = "International";

        public string cb5_Text = "";

        private bool form_load = false;

        public Config c = null;

        private Translator t = null;

        public string func_key = "";

        public string phrase_key = "";

        /// <summary>
        /// Seventeen labels, the same count as comboBox2's items; do_options dispatches on
        /// comboBox2's index, not on this array.
        /// </summary>
        private string[] options_items =
        {
            "Dates, Draws, and Numbers",
                "Update Numbers",
            "Find Sorted Totals",
            "Find Best Combinations",
            "Find Best Gameballs",

            "Find Matching Combinations",
            "Check Matches",

            "Check Matches History",
            "Check Numbers",
            "Numbers Analysis",

              "Gameball Analysis",
              "Numbers Ranks",
              "Numbers Ranks Averages",

           "Random Numbers Analysis",
            "Random Numbers Analysis 2",

           "Open Numbers History File",
           "Open the Results Folder"
        };

        public string class_key = "frm1.";

        public void FormLoad(){
            // On this call comboBox3 has no selection yet, so its index is -1 and no branch in
            // set_combo_games matches.
            set_combo_games();

            comboBox2.SelectedIndex = 0;
            // Going from -1 to 0 raises comboBox3_SelectedIndexChanged, which calls
            // set_combo_games and loads the first region's games into comboBox1.
            comboBox3.SelectedIndex = 0;
            comboBox4.SelectedIndex = 0;

            Form1.show_intro = true;
            Form1.seeSelectDraws = true;

            return;

        }


        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_combo_games();
        }


        public void set_regions()
        {
            set_region_list();

            comboBox3.Items.Clear();
            // Clearing leaves no selection, and setting the index to 0 afterwards raises
            // SelectedIndexChanged, so the game list is reloaded for the first region.
            AddToCombo(comboBox3, this.region_list);
            comboBox3.SelectedIndex = 0;
            this.Text = "Lottery Analyzer Expert Inernational";
            this.Refresh();
            return;
        }


        /// <summary>
        /// The region is compared as the text of comboBox3's index, so comboBox3's item order must
        /// match these branches: 0 international, 1 American, 2 Canadian, 3 Australian, 4 European,
        /// 5 Brazilian. Any other index, such as -1 with no selection, leaves comboBox1 untouched.
        /// </summary>
        public void set_combo_games()
        {
            // Rewrites every list with the same fixed names on each call, so the arrays are filled
            // before one is copied into the box.
            set_lists();

            string reg = comboBox3.SelectedIndex.ToString();

            if (reg == "0")   //international
            {
                // Clearing first keeps the previous region's games from piling up; selecting index
                // 0 makes comboBox1.Text, which the Start button reads, name a game at once.
                comboBox1.Items.Clear();
                AddToCombo(comboBox1, this.intnl_list);
                comboBox1.SelectedIndex = 0;
                this.Text = "Lottery Analyzer Expert Inernational";
            }
            else if (reg == "1")   //American
            {
                comboBox1.Items.Clear();
                AddToCombo(comboBox1, this.amer_list);
                comboBox1.SelectedIndex = 0;
                this.Refresh();
            }
            else if (reg == "2")   //Canada
            {
                comboBox1.Items.Clear();
                AddToCombo(comboBox1, this.can_list);
                comboBox1.SelectedIndex = 0;
                this.Refresh();
            }
            else if (reg == "3") //Australasian
            {
                comboBox1.Items.Clear();
                AddToCombo(comboBox1, this.austr_list);
                comboBox1.SelectedIndex = 0;
                this.Refresh();
            }
            else if (reg == "4") //European
            {
                comboBox1.Items.Clear();
                AddToCombo(comboBox1, this.euro_list);
                comboBox1.SelectedIndex = 0;
                this.Refresh();
            }
            else if (reg == "5") //Brazilian
            {
                comboBox1.Items.Clear();
                AddToCombo(comboBox1, this.braz_list);
                comboBox1.SelectedIndex = 0;
                this.Refresh();
            }
        }

        public void set_lists()
        {
            this.set_intnl_list();
            this.set_amer_list();
            this.set_austr_list();
            this.set_euro_list();
            this.set_braz_list();
            this.set_can_list();
        }

        public void set_region_list()
        {

            this.region_list[0] = "International";
            this.region_list[1] = "American";
            this.region_list[2] = "Canadian";
            this.region_list[3] = "Australian";
            this.region_list[4] = "European";
            this.region_list[5] = "Brazilian";
        }

        public void set_intnl_list()
        {
            this.intnl_list[0] = "USA Powerball";
            this.intnl_list[1] = "USA Mega Millions";
            this.intnl_list[2] = "USA Lucky For Life";
            this.intnl_list[3] = "USA Cash4Life";
            this.intnl_list[4] = "USA Lotto America";
            this.intnl_list[5] = "USA New York Take 5";
            this.intnl_list[6] = "USA New York Pick 10";
            this.intnl_list[7] = "USA Massachusetts Mass Cash";

            this.intnl_list[8] = "Canadian 6/49";
            this.intnl_list[9] = "Canadian Lotto Max";
            this.intnl_list[10] = "Canadian Lottario";
            this.intnl_list[11] = "Canadian Ontario 49";

            this.intnl_list[12] = "Australian Powerball";
            this.intnl_list[13] = "Australian Oz Lotto";
            this.intnl_list[14] = "Australian Monday Lotto";
            this.intnl_list[15] = "Australian Wednesday Lotto";
            this.intnl_list[16] = "Australian Saturday Lotto";

            this.intnl_list[17] = "European EuroMillions";
            this.intnl_list[18] = "European EuroJackpot";
            this.intnl_list[19] = "European Viking Lotto";

            this.intnl_list[20] = "Brazilian Mega Sena";
            this.intnl_list[21] = "Brazilian Quina";
            this.intnl_list[22] = "Brazilian TimeMania";
            this.intnl_list[23] = "Brazilian LotoMania";
        }

        public void set_amer_list()
        {
            this.amer_list[0] = "USA Powerball";
            this.amer_list[1] = "USA Mega Millions";
            this.amer_list[2] = "USA Lucky For Life";
            this.amer_list[3] = "USA Cash4Life";
            this.amer_list[4] = "USA Lotto America";
            this.amer_list[5] = "USA New York Take 5";
            this.amer_list[6] = "USA New York Pick 10";
            this.amer_list[7] = "USA Massachusetts Mass Cash";
        }

        public void set_can_list()
        {
            this.can_list[0] = "Canadian 6/49";
            this.can_list[1] = "Canadian Lotto Max";
            this.can_list[2] = "Canadian Lottario";
            this.can_list[3] = "Canadian Ontario 49";
        }

        public void set_austr_list()
        {
            this.austr_list[0] = "Australian Powerball";
            this.austr_list[1] = "Australian Oz Lotto";
            this.austr_list[2] = "Australian Monday Lotto";
            this.austr_list[3] = "Australian Wednesday Lotto";
            this.austr_list[4] = "Australian Saturday Lotto";
        }

        public void set_euro_list()
        {
            this.euro_list[0] = "European EuroMillions";
            this.euro_list[1] = "European EuroJackpot";
            this.euro_list[2] = "European Viking Lotto";
        }

        public void set_braz_list()
        {
            this.braz_list[0] = "Brazilian Mega Sena";
            this.braz_list[1] = "Brazilian Quina";
            this.braz_list[2] = "Brazilian TimeMania";
            this.braz_list[3] = "Brazilian LotoMania";
        }

        /// <summary>
        /// Appends the elements in array order without clearing the box, so callers clear it first.
        /// </summary>
        public void AddToCombo(ComboBox cb, string[] array)
        {
            foreach (string Item in array){
                cb.Items.Add(Item);
            }
        }

        /// <summary>
        /// Adds one anonymous object with Text and Value per value, and DisplayMember and
        /// ValueMember point the box at those properties. text_array is indexed alongside, so it
        /// must be at least as long as value_array or an IndexOutOfRangeException is thrown.
        /// </summary>
        public void AddToCombo_cb5(ComboBox cb, string[] text_array, string[] value_array, int count)
        {
            int i = 0;
            cb.DisplayMember = "Text";
            cb.ValueMember = "Value";

            foreach (string Item in value_array){
                cb.Items.Add(new { Text = text_array[i], Value = Item });
                i++;
            }
        }




        public static void GoToSite(string url)
        {
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch (Win32Exception)
            {
                // Where the system cannot open a URL itself (Mono), the desktop's opener is asked.
                System.Diagnostics.Process.Start("xdg-open", url);
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GoToSite("https://appsite.example/Help.html");
        }

        private void licenseToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Builds the path from the program's folder with Windows separators; the quotes keep a
            // path with spaces, such as this file name, as one Notepad argument.
            string res = System.Windows.Forms.Application.StartupPath;
            res = res + "\\ProgramFiles\\License\\CC license.txt";

            System.Diagnostics.Process.Start("Notepad.exe", "\"" + res + "\"");
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modeless, so the handler returns at once and the main form stays usable.
            AboutBox1 ab = new AboutBox1();
            ab.Show();
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utilities util = new Utilities();
            util.check_for_updates();
            return;

        }

        private void visitWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GoToSite("https://appsite.example");
        }

        private void howToUseThisAppToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GoToSite("https://appsite.example/HowToUse.html");
        }

        private void introductionToAppToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Dialog_Intro d = new Dialog_Intro();
            DialogResult result = d.ShowDialog();
            // A form shown with ShowDialog is hidden, not disposed, when it closes.
            d.Dispose();
            if (result == DialogResult.OK)
            {
                return;
            }
            else
            {
                return;
            }

        }

        private void downloadAllTheHistoryFIlesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utilities util = new Utilities();
            // A false result is reported only with a retry message.
            bool res = util.downloadAllTheHistoryFIles_db();

            if (!res)
            {
                MessageBox.Show("The update didn't go" + " as planned." + " Please try again.");
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Only on the first Start press since the form loaded, the input files are checked and
            // the bold message dialog is shown before the run.
            if (Form1.show_intro){
                Utilities util = new Utilities();
                util.checkInputFiles();

                Dialog_BoldMessageBox d = new Dialog_BoldMessageBox();
                d.ShowDialog();
                d.Dispose();
                Form1.show_intro = false;
            }

            string game = comboBox1.Text;
            // The option travels as the index in text form, which do_options compares with "0" to
            // "16"; option2 is comboBox4's visible text, which RunTheMethod compares with fixed
            // English phrases.
            string option = comboBox2.SelectedIndex.ToString();
            Console.WriteLine("option = " + option);
            string option2 = comboBox4.Text;

            // The Lottery is built from the game's display name; GameFound false means no run,
            // only a message.
            Lottery g = new Lottery(game, option, this);
            if (g.GameFound)
            {
                string outputFolder = g.c.outputFolderGame;

                do_options(game, option, option2, outputFolder, g);

                // The full collection, with finalizers, runs after the option returns, and the
                // flag is cleared for the next press.
                if (gc_Collect)
                {
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                    gc_Collect = false;
                }
            }
            else
            {
                MessageBox.Show("Game not found.");
            }
            return;
        }

        /// <summary>
        /// Writes Headers.resx, Phrases.resx and Words.resx in the current working directory, each
        /// holding one Init entry, and overwrites an existing file of that name. Disposing the
        /// writer at the end of the using block writes the file out.
        /// </summary>
        public void createResourceFiles()
        {
            string[] filesToCreate = { "Headers", "Phrases", "Words" };

            for (int i = 0; i < filesToCreate.Length; i++)
            {

                string resXFile = @".\" + filesToCreate[i] + ".resx";

                using (ResXResourceWriter resx = new ResXResourceWriter(resXFile))
                {
                    resx.AddResource("Init", "init");
                }
            }

        }


        /// <summary>
        /// Runs option 2 with 'Run the option' for every game now in comboBox1, which is only the
        /// selected region's games, and forces a collection after each game.
        /// </summary>
        public void doCombosTest()
        {

            for (int i = 0; i < comboBox1.Items.Count; i++)
            {
                string game = comboBox1.GetItemText(comboBox1.Items[i]);
                string option = "2";
                string option2 = "Run the option";

                Lottery g = new Lottery(game, option, this);
                if (g.GameFound)
                {
                    Console.WriteLine("Begin " + game);
                    string outputFolder = g.c.outputFolderGame;

                    do_options(game, option, option2, outputFolder, g);

                    Console.WriteLine("Finished " + game);
                    System.GC.Collect();
                }
                else
                {
                    Console.WriteLine("Game not found.");
                }
            }
        }

        /// <summary>
        /// The option arrives as comboBox2's selected index in text form, so "0" to "16" follow the
        /// order of comboBox2's items. Reordering those items changes which method each number
        /// runs.
        /// </summary>
        public void do_options(string game, string option, string option2, string outputFolder, Lottery g)
        {

            Form1.show_intro = false;
            // status_good stays true for options 12, 13 and 14, which do not consult the history
            // file's status here.
            bool status_good = true;
            // check_status may start an update and return false. The chosen method then does not
            // run, but the option is still dispatched. Opening the history file (12), which deals
            // with a missing file itself, the results folder (13) and Update Numbers (14) skip it.
            if (option != "12" && option != "13" && option != "14")
            {
                //Waiting for this to finish, 
                //before the program does something else.
                status_good = check_status(g);
            }

            // Each branch below chooses the method, the file name that is joined to the output
            // folder, and gc; run_it marks that RunTheMethod should be called.
            Func<bool> MethodName = null;
            string file = "";
            bool run_it = false;
            // Never set to true in this method, so RunTheMethod never starts its stopwatch from
            // here.
            bool time_watch = false;
            // gc is passed on as RunTheMethod's option2_valid. Options 0 and 5 leave it false, so
            // choosing 'Open the last results' for them only tells the user to select 'Run the
            // option'.
            bool gc = false;

            if (option == "1")
            {
                MethodName = g.sorts;
                file = "sortnums.txt";
                run_it = true;
                gc = true;
            }

            else if (option == "8")
            {
                MethodName = g.analysisNumbers;
                file = "numbersanalysis.txt";
                run_it = true;
                gc = true;
            }
            else if (option == "9")
            {
                // Option 9, like option 3, runs only when the game has gameballs. Otherwise run_it
                // stays false, and since the option is not 12, 13 or 14, nothing more happens
                // after the message.
                bool s = do_Gameballs(g);
                if (s)
                {
                    MethodName = g.analysisXball;
                    file = "gameballanalysis.txt";
                    run_it = true;
                    gc = true;
                }
            }

            else if (option == "10")
            {
                MethodName = g.analysisNumbersRank;
                file = "numbersranks.txt";
                run_it = true;
                gc = true;
            }

            else if (option == "11")
            {
                MethodName = g.analysisNumbersRankAvg;
                file = "numbersranksaverages.txt";
                run_it = true;
                gc = true;
            }

            else if (option == "6")
            {
                MethodName=g.checkMatchesHistory;
                file = "checkmatcheshistory.txt";
                run_it = true;
                gc = true;
            }

            else if (option == "7")
            {
                MethodName = g.checkNumbers;
                file = "checknumbers.txt";
                run_it = true;
                gc = true;
            }

            else if (option == "4")
            {
                // Asks the Start handler for a forced collection once this option finishes.
                gc_Collect = true;
                MethodName = g.matches;
                // The path read now serves 'Open the last results'; after a fresh run RunTheMethod
                // reads matches_path again.
                file = Form1.matches_path;
                run_it = true;
                gc = true;
            }

            else if (option == "2")
            {
                gc_Collect = true;
                MethodName = g.combos;
                file = Form1.combos_path;
                run_it = true;
                gc = true;
            }

            else if (option == "3")
            {
                bool s = do_Gameballs(g);
                if (s)
                {
                    MethodName = g.combos_gameballs;
                    file = Form1.combos_gameballs_path;
                    run_it = true;
                    gc = true;
                }                           
            }


            else if (option == "0")
            {
                MethodName = g.dates;
                // An empty file name means no file is opened after the run.
                file = "";
                run_it = true;
                gc = false;
            }

            else if (option == "5")
            {
                MethodName = g.checkMatches;
                file = "";
                run_it = true;
                gc = false;
            }

            else if (option == "15")
            {
                MethodName = g.randomAnalyze;
                file = "randomnumbers.txt";
                run_it = true;
                gc = true;
            }

            else if (option == "16")
            {
                // randomAnalyze2 returns false once its dialog is up; the dialog opens
                // randomanalyze.txt itself when the run ends.
                MethodName = g.randomAnalyze2;
                file = "randomanalyze.txt";
                run_it = true;
                gc = true;
            }




            // Options 12, 13 and 14 never set run_it, so they fall through to the branches below.
            if (run_it)
            {
                RunTheMethod(MethodName, status_good, option2, outputFolder, file, g, time_watch, gc);
            }

            else if (option == "12")
            {
                // With comboBox4 on either phrase, the history file opens, or, when it is absent,
                // the update runs after a message; any other choice lets the user browse the
                // results folder.
                if (option2 == "Run the option" || option2 == "Open the last results"){
                    if (g.inputFileFound){
                        g.openInputFile();
                    }
                    else{
                        displayInputFileNotFoundMessage();
                        g.update();
                    }
                }
                else{ //results folder
                    openResultsFolder(outputFolder);
                }
            }
            else if (option == "13"){
                openResultsFolder(outputFolder);
            }
            else if (option == "14"){
                g.update();
            }

            return;
        }


        /// <summary>
        /// Returns false and tells the user when the game's configuration lists zero gameballs; for
        /// any other count it returns true.
        /// </summary>
        public bool do_Gameballs(Lottery g)
        {
            bool result = true;
            if (g.c.GameBalls == 0)
            {
                MessageBox.Show("There are no Gameballs for this game.");
                result = false;
                return result;
            }
            return result;
        }

        /// <summary>
        /// When status_good is false it only resets output_OK. Otherwise option2 picks the action
        /// by exact text: 'Run the option' runs the method and opens its output, 'Open the last
        /// results' opens the existing file through do_Option2, and any other text opens a file
        /// dialog in the results folder. The last parameter receives do_options' gc flag.
        /// </summary>
        public void RunTheMethod(Func<bool> MethodName, bool status_good, string option2, string outputFolder, string file, Lottery g, bool time_watch, bool option2_valid)
        {
            Stop_Watch s = new Stop_Watch();

            if (status_good)
            {
                // Built from the file name as it was at dispatch; this is the path 'Open the last
                // results' uses.
                string path = outputFolder + file;
                if (option2 == "Run the option")
                {
                    if (time_watch)
                    {
                        s.startWatch();
                    }

                    Console.WriteLine("This far 1 Form1 ...");

                    // Runs synchronously on the calling thread, which is the UI thread when
                    // reached from the Start button.
                    bool finished = MethodName();

                    Console.WriteLine("This far 2 Form1 ...");

                    if (time_watch)
                    {
                        s.stopWatch();
                    }

                    // Delegate equality compares target and method, so this g.combos equals the
                    // delegate do_options made. For these three runs the file name is reread from
                    // its static path, which may have changed during the run.
                    if (MethodName == g.combos)
                    { 
                        file = Form1.combos_path;
                    }
                    else if (MethodName == g.combos_gameballs)
                    {
                        file = Form1.combos_gameballs_path;
                    }

                    else if (MethodName == g.matches)
                    { 
                        file = Form1.matches_path;
                    }

                    path = outputFolder + file;

                    // Notepad opens only when the method reports true and a file name exists.
                    if (finished && file != "")
                    {
                        if (!(Form1.gridView))
                        {
                            // Quoted, as openInputFile does, so the path reaches Notepad whole.
                            Process.Start("Notepad.exe", "\"" + path + "\"");
                        }
                        else
                        {
                            Form1.gridView = false;
                        }
                    }
                }
                else if (option2 == "Open the last results")
                {
                    do_Option2(path, option2_valid);
                }
                else
                {
                    openResultsFolder(outputFolder);
                }
            }
            Form1.output_OK = false;
        }

        /// <summary>
        /// When option2_valid is false, as for options 0 and 5, it only shows a hint. Otherwise a
        /// missing file gets the 'not run yet' message. With an empty file name, as combos_path is
        /// before any combination run, the path is the folder itself, which File.Exists reports as
        /// false, so the same message appears.
        /// </summary>
        public void do_Option2(string path, bool option2_valid)
        {
            if (option2_valid)
            {
                if (System.IO.File.Exists(path))
                {
                    if (path != "")
                    {
                        Process.Start("Notepad.exe", "\"" + path + "\"");
                    }
                }
                else
                {
                    MessageBox.Show("This option" + " hasn't been run yet." + "\r\n\r\n" + "Select 'Run the option'.");
                }
            }
            else
            {
                MessageBox.Show("Select 'Run the option'.");
            }
        }


        /// <summary>
        /// g is dynamic, so inputFileFound, badData and outputFolderGame are resolved at run time,
        /// and a missing member throws RuntimeBinderException instead of failing to compile. When
        /// the file is missing and no bad data is flagged, a message is shown, the update runs and
        /// the result is false; bad data shows the folder to check and returns false; otherwise the
        /// result is true. A missing file with badData set takes the bad-data branch.
        /// </summary>
        public bool check_status(dynamic g)
        {
            bool status_good = true;

            if (!(g.inputFileFound)  &&  !(g.badData) )
            {
                displayInputFileNotFoundMessage();
                //Update the file FIRST!!
                g.update();

                status_good = false;                
            }
            else if (g.badData)
            {
                status_good = false;
                displayBadData(g.outputFolderGame);
              
            }
            return status_good;
        }

        public void displayBadData(string folder)
        {
            MessageBox.Show("The game numbers history " + " file has some bad data" + " in it." + "\r\n\r\n" + "Check numbersrangetest.txt in folder" + "\r\n\r\n" + folder + "\r\n\r\n" + "You can fix the errors or run" + "\r\n\r\n" + "'Update Numbers'" + "\r\n\r\n" + "and then download from the web." + "\r\n\r\n" + "You can edit the file with the option" + "\r\n\r\n" + "'Open Numbers History File'" + "\r\n\r\n");
        }

        public void displayInputFileNotFoundMessage()
        {
            MessageBox.Show("The numbers history file for this game wasn't found"
                       + "\r\n" + "in any expected location on this computer."
                       + "\r\n\r\n" + "The update for this game will now run so you can"
                       + "\r\n" + "download the file from the web.");
        }

        /// <summary>
        /// FilterIndex is one-based, so 2 preselects 'All files'. Cancelling does nothing; a chosen
        /// file is rebuilt from its folder and name with a backslash and opened in Notepad, quoted
        /// for spaces.
        /// </summary>
        public void openResultsFolder(string path)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.InitialDirectory = path;

            openFileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog.FilterIndex = 2;

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                string fileName = System.IO.Path.GetFileName(openFileDialog.FileName);
                string folder = System.IO.Path.GetDirectoryName(openFileDialog.FileName);
                string file = folder + "\\" + fileName;
                Process.Start("Notepad.exe", "\"" + file + "\"");


            }
        }

    
        public void startWatch()
        {
            watch = System.Diagnostics.Stopwatch.StartNew();
        }

        /// <summary>
        /// Reports whole minutes and leftover seconds. The cast binds before the division, so
        /// 125,400 ms gives 125.4 s, which is cast to 125; then 125 / 60 = 2 minutes and 125 % 60 =
        /// 5 seconds.
        /// </summary>
        public void stopWatch()
        {
            watch.Stop();
            double timeElapsedInSeconds = watch.ElapsedMilliseconds / 1000.0;

            int min_ = (int)timeElapsedInSeconds / 60;
            int secs = (int)timeElapsedInSeconds % 60;


            System.Windows.Forms.MessageBox.Show("Total time for this operation = "

                                                + min_.ToString() + " minutes and " + secs.ToString() + " seconds");

        }

        /// <summary>
        /// The generic box appears only when errorMessage holds text; that text itself is not
        /// shown, and it is cleared either way so the next run starts empty.
        /// </summary>
        public void displayErrorMessage()
        {
            if (Form1.errorMessage != ""){

                System.Windows.Forms.MessageBox.Show("There was an error in"
                    + " the program." + "\r\n\r\n" + "Your messages may"
                    + " not have displayed with the" + "\r\n"
                    + "full information for the option." + "\r\n\r\n"
                    + "Try this option again");
            }
            Form1.errorMessage = "";
        }

        /// <summary>
        /// Sets fixed English captions; label4, label8 and the combo box items keep what the
        /// resources gave them.
        /// </summary>
        public void setEnglishControls()
        {
            label1.Text = "Selct your region";
            label2.Text = "Select your game";
            label3.Text = "Select your option";
            label5.Text = "Select Language";
            button1.Text = "Start";
            button6.Text = "Exit";
        }

        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Names the games the site lacks, then opens it through GoToSite.
        /// </summary>
        private void websiteForHistoriesNumbersForManuallyUpdatingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("The following website has the latest numbers histories" + " for all 23 games except:"+" Lotto America"  +"; Brazilian Quina, TimeMania, and LotoMania");
            GoToSite("http://www.lotteryextreme.com/");
        }
    }
}
