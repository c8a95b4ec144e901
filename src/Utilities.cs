/*
 * Sets up the program's working folders under the user's Documents folder, seeds them from the
 * application's startup folder, and reads and writes stored run-time estimates through DataOps.
 * The read methods look up an estimate and record the game, method and option values in fields.
 * doTask later uses those fields to run the selected worker object on a background task while it
 * drives a progress dialog, and it may write a scaled estimate back through the matching edit
 * method. Other methods download the history database or text files, regenerate each game's text
 * history from the database, and compare a remote version file with VERSION.
 */
using System;
using System.Configuration;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Net;

using System.Security.AccessControl;
using System.Security.Principal;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Instances share state through public fields: the read methods fill Game, maxMethod and the
    /// combos and random fields, doTask reads them, and the edit methods write results back.
    /// Callers therefore need one object per operation, with the read happening before doTask.
    /// </summary>
    public class Utilities
    {
        #region Fields

        /// <summary>
        /// check_for_updates compares the downloaded version number against this value; a larger
        /// remote number counts as a newer release.
        /// </summary>
        public const double VERSION = 12.7;
        public const bool Debug = false;
        /// <summary>
        /// All working paths below derive from the Documents folder and are built with backslash
        /// separators, so each folder constant already ends in a backslash where files are appended
        /// directly.
        /// </summary>
        public static string documents = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public static string appPath = documents + @"\Lottery Analyzer Expert International";
        public static string inputFolder = appPath + @"\Input Files\";
        public static string dbPath = appPath + @"\database\";
        /// <summary>
        /// The startup-folder database directory is the seed source: copyDataBaseFiles copies every
        /// file in it into dbPath.
        /// </summary>
        public static string dbPathStart = Application.StartupPath + @"\database\";
        public static string dbFile = @"Histories.sqlite";
        /// <summary>
        /// Text file holding the last recorded database date, which checkDBFileDate parses and may
        /// overwrite.
        /// </summary>
        public static string dbDate = dbPath + "db_date.txt";
        public static string appStartProgramFilesFolder = Application.StartupPath + @"\ProgramFiles\";
        /// <summary>
        /// Marker file looked for in both database folders; if it is absent from the working copy,
        /// checkForDatabaseUpdate re-copies the whole seed folder.
        /// </summary>
        public static string appStartFileToCheckForDatabaseUpdate = dbPathStart + @"Mass_Cash_Added.txt";
        public static string appPathFileToCheckForDatabaseUpdate = dbPath + @"Mass_Cash_Added.txt";
        /// <summary>
        /// Twenty-four display names filled by set_intnl_list; printTextFiles walks every entry to
        /// build one Config and one text history per game.
        /// </summary>
        public string[] intnl_list = new string[24];
        public string Game;
        /// <summary>
        /// Set to true by every read and edit method; doTask refuses to run while it is false.
        /// </summary>
        public bool maxFound;
        /// <summary>
        /// Chooses which edit method doTask calls at the end: "matches", "rand_check", "Random" or
        /// "Averages", with anything else falling through to the Matches20 update.
        /// </summary>
        public string maxMethod;
        /// <summary>
        /// Estimated duration in seconds; doTask turns it into progress-bar steps of a tenth of a
        /// second each and raises 0 to 1.
        /// </summary>
        public int maxTime;
        /// <summary>
        /// Counts 100 ms ticks while doTask runs; after the loop it is converted to whole seconds
        /// for calc_time.
        /// </summary>
        public int total_time;
        public string totalTime;

        /// <summary>
        /// progressDone, progressStart and progressCancelled are only read in this file; doTask
        /// polls them and hands the dialog this object.
        /// </summary>
        public bool progressDone;
        public bool progressStart;
        public bool progressCancelled;
        /// <summary>
        /// Percentage of the estimate actually used by the last run; it can exceed 100 when the run
        /// outlasts the estimate, and the edit methods scale maxTime by it.
        /// </summary>
        public int maxPercent;
        public int newMaxTime;
        /// <summary>
        /// Table name derived by readMaxTimesCombosDB and used unchanged by editMaxTimesCombosDB,
        /// so the read has to come first.
        /// </summary>
        public string combosTableName = "";
        public int combosTrim;
        public int combosRandom;
        public int combosIndex;        
        public string randOpsTime;
        public bool combosAnalysis;

        public static string appStartConfigFolder = appStartProgramFilesFolder + @"Config\";

        /// <summary>
        /// Each remote base address comes from the app settings key of the same name, with a
        /// built-in default used when the key is missing.
        /// </summary>
        public string remoteSiteNumbers = ConfigurationManager.AppSettings["remoteSiteNumbers"] ?? @"https://lottery.example/numbers/";
        public string remoteSiteDownloads = ConfigurationManager.AppSettings["remoteSiteDownloads"] ?? @"https://lottery.example/downloads/";
        public string remoteSiteVersion = ConfigurationManager.AppSettings["remoteSiteVersion"] ?? @"https://lottery.example/versions/";
        public string versionFile = "LAE_Intnl_version.txt";
        /// <summary>
        /// Eighteen history text file names; downloadAllTheHistoryFIles fetches them and
        /// copyInputFiles copies them, each under the same name.
        /// </summary>
        private string[] files =
        {
            @"australian_powerball_numbers.txt",
            @"australian_ozlotto_numbers.txt",
            @"canadian_lottario_numbers.txt",
            @"canadian_lotto_max_numbers.txt",
            @"canadian_6-49_numbers.txt",
            @"usa_lotto_america_numbers.txt",
            @"usa_cash4life_numbers.txt",
            @"usa_lucky_for_life_numbers.txt",
            @"usa_mega_millions_numbers.txt",
            @"usa_powerball_numbers.txt",
            @"usa_massachusetts_mass_cash_numbers.txt",
            @"brazilian_mega_sena_numbers.txt",
            @"brazilian_quina_numbers.txt",
            @"brazilian_timemania_numbers.txt",
            @"brazilian_lotomania_numbers.txt",
            @"european_viking_lotto_numbers.txt",
            @"european_eurojackpot_numbers.txt",
            @"european_euromillions_numbers.txt",
        };


        string[] maxOptions = new string[9];
        string[] maxOptionsCombos = new string[4];
        /// <summary>
        /// doTask starts the first of these worker objects that is non-null, checked in the order
        /// cm, mm, mm_lm, rm; doTaskProgress checks a, rm and then cmm instead.
        /// </summary>
        public int tries;
        public CombosMethods cm;
        public MatchesMethods mm;
        public MatchesMethods_LM mm_lm;
        public RandomMethods rm;
        public AnalysisMethods a;
        public CheckMatchesMethods cmm;
        /// <summary>
        /// Inclusive range of Begin keys summed in readMaxTimesMatches20DB "All" mode; begin_LM is
        /// also the key used for Time updates. doTask skips its update for other methods unless
        /// both values are equal.
        /// </summary>
        public int begin_LM;
        public int end_LM;
        public string OlderCPUs;
        public string lotteryMethod = "";
        string[] headers = new string[3];

        /// <summary>
        /// Configuration handed to every DataOps instance here; printTextFiles replaces it with
        /// each game's Config in turn, so afterwards it holds the last game's settings.
        /// </summary>
        public Config c;

        private Translator t;




        #endregion Fields

        #region Constructors

        /// <summary>
        /// Builds the folders and the game list as soon as any Utilities is created, so
        /// constructing one can copy files and show a message box.
        /// </summary>
        public Utilities()
        {
            initFolders();
            set_intnl_list();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// The index order here is the order printTextFiles regenerates files in; adding a game
        /// means resizing intnl_list as well.
        /// </summary>
        public void set_intnl_list()
        {
            intnl_list[0] = "USA Powerball";
            intnl_list[1] = "USA Mega Millions";
            intnl_list[2] = "USA Lucky For Life";
            intnl_list[3] = "USA Cash4Life";
            intnl_list[4] = "USA Lotto America";
            intnl_list[5] = "USA New York Take 5";
            intnl_list[6] = "USA New York Pick 10";
            intnl_list[7] = "USA Massachusetts Mass Cash";
            intnl_list[8] = "Canadian 6/49";
            intnl_list[9] = "Canadian Lotto Max";
            intnl_list[10] = "Canadian Lottario";
            intnl_list[11] = "Canadian Ontario 49";
            intnl_list[12] = "Australian Powerball";
            intnl_list[13] = "Australian Oz Lotto";
            intnl_list[14] = "Australian Monday Lotto";
            intnl_list[15] = "Australian Wednesday Lotto";
            intnl_list[16] = "Australian Saturday Lotto";
            intnl_list[17] = "European EuroMillions";
            intnl_list[18] = "European EuroJackpot";
            intnl_list[19] = "European Viking Lotto";
            intnl_list[20] = "Brazilian Mega Sena";
            intnl_list[21] = "Brazilian Quina";
            intnl_list[22] = "Brazilian TimeMania";
            intnl_list[23] = "Brazilian LotoMania";

        }
        /// <summary>
        /// On a fresh profile dbPath is missing, so it is created and seeded, and the marker check
        /// then finds the copied marker, provided the seed folder holds one, and does not copy a
        /// second time.
        /// </summary>
        public void initFolders()
        {
            if (!Directory.Exists(appPath))
            {
                Directory.CreateDirectory(appPath);

            }
            if (!Directory.Exists(dbPath))
            {
                Directory.CreateDirectory(dbPath);
                copyDataBaseFiles();

            }
            checkForDatabaseUpdate();
        }
        public void checkForDatabaseUpdate()
        {
            // A missing marker triggers a full re-copy that overwrites every working database file
            // with the seed version.
            if (!File.Exists(appPathFileToCheckForDatabaseUpdate))
            {
                copyDataBaseFiles();
            }
        }
        public void copyDataBaseFiles()
        {
            // Copies only the top-level files of the seed folder, overwriting existing ones, and
            // shows a message box; if dbPath is missing it writes a console line and copies
            // nothing.
            if (Directory.Exists(dbPath))
            {
                foreach (var srcPath in Directory.GetFiles(dbPathStart))
                {
                    var filename = Path.GetFileName(srcPath);
                    var destPath = Path.Combine(dbPath, filename);
                    File.Copy(srcPath, destPath, true);
                }
                MessageBox.Show("Databases updated ...");
            }
            else
            {
                Console.WriteLine("Source path does not exist!");
            }

        }

        /// <summary>
        /// Unlike doTask, this variant shows elapsed seconds instead of a percentage and writes no
        /// estimates back to the database.
        /// </summary>
        public void doTaskProgress(Config c)
        {
            Task task = null;

            // The first non-null worker decides the task: for analysis, lotteryMethod picks the
            // method by its exact name; for the match checker, c.Numbers equal to 20 selects the
            // other routine.
            if (a != null) // analysis
            {
                if (lotteryMethod == "analysisNumbersRank")
                {
                    task = Task.Factory.StartNew(() => a.analysisNumbersRank());
                } 
                else if (lotteryMethod == "analysisNumbersRankAvg")
                {
                    task = Task.Factory.StartNew(() => a.analysisNumbersRankAvg());
                }
                else if (lotteryMethod == "analysisNumbersWindowsGrid")
                {
                    task = Task.Factory.StartNew(() => a.analysisNumbersWindowsGrid(true, a.windowMethod, a.SortResults, a.ranges, a.RangesSize));
                }
                else if (lotteryMethod == "analysisXball")
                {
                    task = Task.Factory.StartNew(() => a.analysisXball());
                }
            }
            else if (rm != null) // rand
            {
                task = Task.Factory.StartNew(() => rm.random());

            }
            else if (cmm != null) // cmm
            {
                if (c.Numbers != 20)
                    task = Task.Factory.StartNew(() => { cmm.checkMatchesHistory(); cmm.checkMatchesHistoryOutput(); });
                else 
                    task = Task.Factory.StartNew(() => cmm.checkMatchesHistory_lm_task());

            }

            Dialog_Utilities_DoTaskProgress dialog = new Dialog_Utilities_DoTaskProgress();

            dialog.pBar1.Minimum = 0;
            // Sixty steps at one step per second; PerformStep stops at Maximum, so after a minute
            // the bar stays full while the seconds text keeps counting.
            dialog.pBar1.Maximum = 60;
            dialog.pBar1.Value = 0;
            dialog.pBar1.Step = 1;

            dialog.Show();
            int count = 0;
            // The UI thread sleeps one second per pass and only processes messages through
            // DoEvents, so the dialog responds about once a second until the task completes.
            while (!task.IsCompleted)
            {
                dialog.textBox1.Text = " " + count + " seconds";
                dialog.Refresh();
                Application.DoEvents();

                System.Threading.Thread.Sleep(1000);

                count++;
                dialog.textBox1.Text = "  " + count + " seconds";

                dialog.pBar1.PerformStep();
                Application.DoEvents();

                dialog.Refresh();

            } // end while task

            dialog.Close();

        }
        /// <summary>
        /// Three phases: wait for the user to start or cancel, run the worker while ticking the
        /// bar, then possibly store a new estimate and wait for OK or cancel. A false return means
        /// either an unknown game or a cancel in one of the two waits.
        /// </summary>
        public bool doTask()
        {

            bool ok = true;

            if (!maxFound)
            {
                MessageBox.Show("Game not found");
                ok = false;
                return ok;

            }

            // A zero estimate would give a progress bar with no range, so it is raised to one
            // second, which makes ten steps.
            if (maxTime == 0)
                maxTime = 1;

            int maxTimeOriginal = maxTime;

            Application.EnableVisualStyles();


            Dialog_Utilities_DoTask dialog = new Dialog_Utilities_DoTask(this);

            dialog.progressBar1.Minimum = 0;
            // One step per 100 ms tick, so maxTime of 3 seconds gives a bar maximum of 30.
            int progress_bar_max = (maxTimeOriginal * 10);
            dialog.progressBar1.Maximum = progress_bar_max;
            dialog.progressBar1.Value = 0;
            dialog.progressBar1.Step = 1;

            // Set to the estimate only so calc_time can show it before the run; it is reset to 0
            // once the run starts.
            total_time = maxTimeOriginal;

            string timeText = calc_time();
            dialog.textBox1.Text = "This should take a maximum of " + timeText;

            dialog.Show();

            // disable buttons
            dialog.button1.Enabled = false;

            bool isStarted = false;
            bool isCancelled = false;

            // Polls the flags every Config.TASK_SLEEP milliseconds; cancelling here returns false
            // before any worker starts.
            while (!isStarted && !isCancelled)
            {
                Application.DoEvents();
                isStarted = progressStart;
                isCancelled = progressCancelled;

                if (isCancelled)
                {
                    ok = false;
                    return ok;
                }
                System.Threading.Thread.Sleep(Config.TASK_SLEEP);
            }
            total_time = 0;
            Application.DoEvents();

            Task task = null;
            if (cm != null) {
                task = Task.Factory.StartNew(() => cm.progress());

            } 
            else if (mm != null)
                task = Task.Factory.StartNew(() => mm.progress());
            else if (mm_lm != null)
                task = Task.Factory.StartNew(() => mm_lm.progress());
            else if (rm != null)
                task = Task.Factory.StartNew(() => rm.progress());


            dialog.button3.Enabled = false;
            dialog.button2.Enabled = false;

            int prog = 0;
            int perc = 0;
            int maximum = 0;
            string prog_str = "";
            string total_str = "";

            int cycle = 0;
            // Each pass adds one tick of about 100 ms. With a maximum of 30, the pass that reaches
            // 30 gives perc 100, the bar is reset and cycle becomes 1, so the next pass gives 3 +
            // 100 = 103.
            while (!task.IsCompleted)
            {
                System.Threading.Thread.Sleep(100);
                total_time = total_time + 1;
                dialog.progressBar1.PerformStep();
                dialog.progressBar1.Refresh();

                prog = dialog.progressBar1.Value;
                maximum = dialog.progressBar1.Maximum;
                perc = (int)(((double)prog / maximum) * 100) + cycle * 100;

                if (prog == maximum)
                {
                    cycle++;
                    dialog.progressBar1.Value = 0;
                    dialog.progressBar1.Refresh();
                }

                prog_str = perc.ToString() + " % completed";

                // Text boxes change only on every fifth tick, about twice a second; tot_time
                // converts ticks to whole seconds, so 125 ticks show 0 min 12 sec.
                if ((total_time % 5) == 0)
                {
             
                    // calculate minutes
                    int tot_time = total_time / 10;
                    total_str = calc_time_curr(tot_time); 
                    dialog.textBox1.Text = total_str;
                    totalTime = total_str;
                }
                dialog.textBox1.Refresh();
                
                if ((total_time % 5) == 0)
                {
                    dialog.textBox2.Text = perc.ToString() + " %";
                }
                dialog.textBox2.Refresh();

                Application.DoEvents();
            }

            bool updateTimes = true;
            // perc is still 0 when the task finished before the first pass, or when truncation
            // kept it under one percent, for example maxTime 200 (2000 steps) with fewer than 20
            // ticks. Storing 100 % of 1 then records an estimate of one second.
            if (perc == 0) // 100% complete
            {
                perc = 100;
                maxPercent = 100;
                maxTime = 1;
                updateTimes = true;
            }

            // for Matches and Random, update times as time permits, not full amount.
            if (maxMethod != "matches" && 
                maxMethod != "rand_check" && 
                maxMethod != "combos" &&
                 begin_LM != end_LM)
                updateTimes = false;
            if (combosAnalysis)
                updateTimes = false;


            if (updateTimes)
            {
                Console.WriteLine("edit  ...");
                maxPercent = perc;
                Console.WriteLine("doTask edit maxMehtod = " + maxMethod);
                // Each branch relies on fields stored by the matching read method: Game for
                // matches, randOpsTime for random, and combosTableName, combosTrim and
                // combosRandom for combos. Any other maxMethod writes the Matches20 Time row for
                // mm_lm's game.
                if (maxMethod == "matches")
                {
                    editMaxTimesMatchesDB();
                }
                else if (maxMethod == "rand_check")
                {
                    editMaxTimesRandomDB(randOpsTime);
                }
                else if (maxMethod == "Random" ||
                    maxMethod == "Averages")
                {
                        Console.WriteLine("edit combos ...");
                        editMaxTimesCombosDB(maxMethod, combosTrim, combosRandom);

                }
                else //matches 20
                {
                    Console.WriteLine("edit matches_LM ...");
                    editMaxTimesMatches20DB(mm_lm.Game, "Time", 0, 0);
                }

            }

            // Converts ticks to seconds rounded up, so 37 ticks become 3.7 and then 4 seconds.
            double conv = (double)total_time / 10;
            total_time = (int)Math.Ceiling(conv);

            timeText = calc_time();
            if (mm_lm != null)
            {
                // The Pick-style runner receives the finished time text for its own output.
                mm_lm.totalTime = timeText;
            }
            dialog.progressBar1.Value = progress_bar_max;
            dialog.textBox1.Text = "Press OK to finish ... " + timeText;
            dialog.textBox2.Text = "100 %";
            dialog.button1.Enabled = true;
            dialog.button3.Enabled = true;
            isCancelled = false;
            isStarted = false;
            // Second wait: the flag that ends it is progressDone instead of progressStart, and a
            // cancel here still returns false even though the work and any estimate update are
            // finished.
            while (!isStarted && !isCancelled)
            {
                Application.DoEvents();
                isStarted = progressDone;
                isCancelled = progressCancelled;

                if (isCancelled)
                {
                    ok = false;
                    return ok;
                }
                System.Threading.Thread.Sleep(Config.TASK_SLEEP);
            }
            return ok;
        }
        /// <summary>
        /// Doubles every occurrence of the quote character so the value can sit inside that quote
        /// in SQL text: O'Neil becomes O''Neil for a single quote. A null comes back as null and
        /// then concatenates as nothing.
        /// </summary>
        private static string sqlQuote(string value, char quote)
        {
            if (value == null)
                return value;
            return value.Replace(quote.ToString(), new string(quote, 2));
        }
        /// <summary>
        /// Slashes and spaces in the game name become underscores to form the per-game table name,
        /// so "A B/C" reads from Combos_A_B_C; the name itself is not quoted. Method, trim and
        /// random are kept for the later edit.
        /// </summary>
        public int readMaxTimesCombosDB(string game, string method, int trim, int random)
        {
            int maximum = 0;
            DataOps op = new DataOps(c, "Combos");
            Game = game;
            game = game.Replace("/", "_");
            game = game.Replace(" ", "_");
            string game_str = "Combos_" + game;
            combosTableName = game_str;
            maxMethod = method;
            combosTrim = trim;
            combosRandom = random;
                string sql_statement =
                 "SELECT Time FROM " + game_str
                + " WHERE Method = '" + sqlQuote(method, '\'') + "'"
                + " AND Trim = " + trim
                + " AND Random = " + random
                ;
            Console.WriteLine("sql_statement = " + sql_statement);
            maximum = op.dbQueryTimes(sql_statement);
            Console.WriteLine("readMaxTimesCombosDB result = " + maximum);
            maxFound = true;
            return maximum;
        }        
        /// <summary>
        /// The game name is placed in double quotes, which here delimit a string literal compared
        /// against the Game column; sqlQuote doubles any embedded double quote.
        /// </summary>
        public int readMaxTimesMatchesDB(string game)
        {
            int maximum = 0;
            Game = game;
            DataOps op = new DataOps(c, "Matches");
            string sql_statement = "SELECT MatchesTime FROM Matches " + 
                "WHERE Game = \"" + sqlQuote(Game, '"') + "\"";
            maximum = op.dbQueryTimes(sql_statement);
            Console.WriteLine("readMaxTimesMatchesDB result = " + maximum);
            maxFound = true;
            return maximum;
        }
        /// <summary>
        /// rand_time forms part of the column name, so "5" reads column Rand5Time. It is also kept
        /// in randOpsTime so editMaxTimesRandomDB updates the same column.
        /// </summary>
        public int readMaxTimesRandomDB(string game, string rand_time)
        {
            int maximum = 0;
            Game = game;
            DataOps op = new DataOps(c, "Matches");
            randOpsTime = rand_time;
            string sql_statement = "SELECT Rand" + rand_time + "Time FROM Matches " +
                "WHERE Game = \"" + sqlQuote(Game, '"') + "\"";
            maximum = op.dbQueryTimes(sql_statement);
            Console.WriteLine("readMaxTimesRandomDB result = " + maximum);
            maxFound = true;
            return maximum;
        }               
        /// <summary>
        /// Three tables are keyed by Begin, selected by exact game name. "All" sums the Time rows
        /// for begin_LM through end_LM inclusive, so 2 to 4 adds three rows, while "Time" and
        /// "Total" read the single row at matches_int. An unmatched game or mode returns 0 and
        /// still sets maxFound.
        /// </summary>
        public int readMaxTimesMatches20DB(string game, string mode, int matches_int)
        {
            int maximum = 0;
            int i;

            DataOps op = new DataOps(c, "Matches20");
            string sql_statement = "";
            if (game == "USA New York Pick 10" ||
                 game == "Brazilian LotoMania")
            {
                if (mode == "All")
                {
                    for (i = begin_LM; i <= end_LM; i++)
                    {
                        sql_statement = "SELECT Time FROM Matches_20_Times " +
                        "WHERE Begin = " + i;
                        maximum = maximum + op.dbQueryTimes(sql_statement);
                    }
                }
                else if (mode == "Time")
                {
                    sql_statement = "SELECT Time FROM Matches_20_Times " +
                        "WHERE Begin = " + matches_int;
                    maximum = op.dbQueryTimes(sql_statement);
                }
                else if (mode == "Total")
                {
                    sql_statement = "SELECT Total FROM Matches_20_Times " +
                        "WHERE Begin = " + matches_int;
                    maximum = op.dbQueryTimes(sql_statement);
                }
            }
            else if (game == "USA New York Take 5")
            {
                if (mode == "All")
                {
                    for (i = begin_LM; i <= end_LM; i++)
                    {
                        sql_statement = "SELECT Time FROM Matches_Take5_Times " +
                        "WHERE Begin = " + i;
                        maximum = maximum + op.dbQueryTimes(sql_statement);
                    }
                }
                else if (mode == "Time")
                {
                    sql_statement = "SELECT Time FROM Matches_Take5_Times " +
                        "WHERE Begin = " + matches_int;
                    maximum = op.dbQueryTimes(sql_statement);
                }
                else if (mode == "Total")
                {
                    sql_statement = "SELECT Total FROM Matches_Take5_Times " +
                        "WHERE Begin = " + matches_int;
                    maximum = op.dbQueryTimes(sql_statement);
                }
            }
            else if (game == "Brazilian Quina")
            {
                if (mode == "All")
                {
                    for (i = begin_LM; i <= end_LM; i++)
                    {
                        sql_statement = "SELECT Time FROM Matches_Quina_Times " +
                        "WHERE Begin = " + i;
                        maximum = maximum + op.dbQueryTimes(sql_statement);
                    }
                }
                // In this branch "Time" is tested with a plain if instead of else if; because the
                // mode strings differ, "All" still gets only the summed result.
                if (mode == "Time")
                {
                    sql_statement = "SELECT Time FROM Matches_Quina_Times " +
                        "WHERE Begin = " + matches_int;
                    maximum = op.dbQueryTimes(sql_statement);
                }
                else if (mode == "Total")
                {
                    sql_statement = "SELECT Total FROM Matches_Quina_Times " +
                        "WHERE Begin = " + matches_int;
                    maximum = op.dbQueryTimes(sql_statement);
                }
            }
            maxFound = true;
            Console.WriteLine("readMaxTimesMatches20DB result = " + maximum);
            return maximum;
        }
        /// <summary>
        /// Returns the stored PCTLESSTHAN2 figure through the same integer query helper used for
        /// times.
        /// </summary>
        public int readMatchesStatsDB(string game)
        {
            int maximum = 0;
            DataOps op = new DataOps(c, "MatchesStats");
            string sql_statement = "SELECT PCTLESSTHAN2 FROM Matches_Stats " +
                "WHERE Game = \"" + sqlQuote(game, '"') + "\"";
            maximum = op.dbQueryTimes(sql_statement);
            maxFound = true;
            Console.WriteLine("readMaxTimesMatchesStatsDB result = " + maximum);
            return maximum;
        }
        /// <summary>
        /// Writes the scaled estimate: maxTime 40 with maxPercent 137 gives ceiling(54.8) = 55,
        /// stored in newMaxTime and in the row matching method, trim and random of combosTableName.
        /// </summary>
        public int editMaxTimesCombosDB(string method, int trim, int random)
        {
            int res = 0;
            DataOps op = new DataOps(c, "Combos");
            string game_str = combosTableName;
            newMaxTime = (int)Math.Ceiling(maxTime * (maxPercent / 100.0));
            string s = "UPDATE " + game_str +
                " SET Time=" + newMaxTime +
                " WHERE Method = '" + sqlQuote(method, '\'') + "'"
                + " AND Trim = " + trim
                + " AND Random = " + random;
            res = op.Execute(s);
            Console.WriteLine("editMaxTimesCombosDB result = " + res);
            maxFound = true;
            return res;
        }
        /// <summary>
        /// Uses the Game stored by readMaxTimesMatchesDB, not a parameter, so the read must have
        /// happened on this instance.
        /// </summary>
        public int editMaxTimesMatchesDB()
        {
            int res = 0;
            DataOps op = new DataOps(c, "Matches");
            newMaxTime = (int)Math.Ceiling(maxTime *
                    (maxPercent / 100.0));
            string sql_statement = "UPDATE Matches SET MatchesTime = " + newMaxTime +
                    " WHERE Game = \"" + sqlQuote(Game, '"') + "\"";
            res = op.Execute(sql_statement);
            Console.WriteLine("editMaxTimesMatchesDB result = " + res);
            maxFound = true;
            return res;
        }
        /// <summary>
        /// rand_time must match the value used for the read so the same RandNTime column is
        /// updated.
        /// </summary>
        public int editMaxTimesRandomDB(string rand_time)
        {
            int res = 0;
            DataOps op = new DataOps(c, "Matches");
            newMaxTime = (int)Math.Ceiling(maxTime *
                    (maxPercent / 100.0));
            string sql_statement = "UPDATE Matches SET Rand" + rand_time + "Time = " + newMaxTime +
                    " WHERE Game = \"" + sqlQuote(Game, '"') + "\"";
            res = op.Execute(sql_statement);
            Console.WriteLine("editMaxTimesRandomDB result = " + res);
            maxFound = true;
            return res;
        }
        /// <summary>
        /// "Time" writes newMaxTime at Begin = begin_LM and ignores both total and begin, while
        /// "Total" writes total at the begin argument. An unknown game runs nothing and returns 0.
        /// </summary>
        public int editMaxTimesMatches20DB(string game, string mode, int total, int begin)
        {
            int res = 0;
            DataOps op = new DataOps(c, "Matches20");
            newMaxTime = (int)Math.Ceiling(maxTime *
                    (maxPercent / 100.0));
            string sql_statement = "";
            if (game == "USA New York Pick 10" ||
                 game == "Brazilian LotoMania")
            {
                // Time rows are keyed by begin_LM, while Total rows use the begin argument. The
                // Time value is newMaxTime, which is derived from maxTime and maxPercent, not from
                // total.
                if (mode == "Time")
                {
                    sql_statement = "UPDATE Matches_20_Times SET Time = " + newMaxTime +
                                " WHERE Begin = " + begin_LM;
                }
                else if (mode == "Total")
                {
                    sql_statement = "UPDATE Matches_20_Times SET Total = " + total +
                                " WHERE Begin = " + begin;
                }
                res = op.Execute(sql_statement);
            }
            else if (game == "USA New York Take 5")
            {
                if (mode == "Time")
                {
                    sql_statement = "UPDATE Matches_Take5_Times SET Time = " + newMaxTime +
                                " WHERE Begin = " + begin_LM;
                }
                else if (mode == "Total")
                {
                    sql_statement = "UPDATE Matches_Take5_Times SET Total = " + total +
                                " WHERE Begin = " + begin;
                }
                res = op.Execute(sql_statement);
            }
            else if (game == "Brazilian Quina")
            {
                if (mode == "Time")
                {
                    sql_statement = "UPDATE Matches_Quina_Times SET Time = " + newMaxTime +
                                " WHERE Begin = " + begin_LM;
                }
                else if (mode == "Total")
                {
                    sql_statement = "UPDATE Matches_Quina_Times SET Total = " + total +
                                " WHERE Begin = " + begin;
                }
                res = op.Execute(sql_statement);
            }
            Console.WriteLine("editMaxTimesMatches20DB result = " + res);
            maxFound = true;
            return res;
        }
        /// <summary>
        /// Issues five separate updates in the fixed order of fields; resArray[j] holds the Execute
        /// result for fields[j], so index 3 reports the PCTLESSTHAN2 update.
        /// </summary>
        public int[] editMatchesStatsDB(string game, int iterations, int matchesCountTotal, int lessThan2, int pct, int draws)
        {
            int j;
            int[] resArray = new int[5];
            DataOps op = new DataOps(c, "MatchesStats");
            string sql_statement = "";
            string[] fields = { "ITERATIONS", "MATCHESTOTAL", "LESSTHAN2", "PCTLESSTHAN2", "TOTALDRAWS" };
            int[] values = { iterations, matchesCountTotal, lessThan2, pct, draws };
            for (j = 0; j <= 4; j++)
            {
                sql_statement = "UPDATE Matches_Stats SET " + fields[j] + " = " + values[j] +
                    " WHERE Game = \"" + sqlQuote(game, '"') + "\"";
                resArray[j] = op.Execute(sql_statement);
            }
            return resArray;
        }

        /// <summary>
        /// Splits total_time seconds into minutes and seconds: 125 gives "2 min 5 sec".
        /// </summary>
        public string calc_time()
        {
            int min = total_time / 60;
            int sec = total_time % 60;
            return " total time = " + min + " min " + sec + " sec";
        }
        /// <summary>
        /// Same formatting as calc_time, but for the value passed in instead of the field.
        /// </summary>
        public string calc_time_curr(int total_time)
        {
            int min = total_time / 60;
            int sec = total_time % 60;
            return " total time = " + min + " min " + sec + " sec";
        }
        public static void GoToSite(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Where the system cannot open a URL itself (Mono), the desktop's opener is asked.
                Process.Start("xdg-open", url);
            }

        }
        /// <summary>
        /// The version file is saved under appPath and then read back. Any download failure, a
        /// missing or empty first line, a line longer than five characters or a value of 0 ends the
        /// check with a message.
        /// </summary>
        public void check_for_updates()
        {

            string theFile = appPath;

            if (!Directory.Exists(theFile))
            {
                Directory.CreateDirectory(theFile);
            }

            theFile = theFile + @"\" + versionFile;

            // because sometimes it's slow
            string strMsg = "Please give this a little while to complete.";
            MessageBox.Show(strMsg);

            double checkForUpdates;
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(remoteSiteVersion + versionFile, theFile);
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("The version check cannot be completed now. There might be a problem with the website.\r\n\r\n" +
                    "Please check your internet connection, or try again later, or send an email to support@lottery.example."
                    );
                return;
            }

            // open file and read version number
            StreamReader file =
                new StreamReader(theFile);
            strMsg = file.ReadLine();

            file.Close();

            if (strMsg == null)
            {
                MessageBox.Show("Invalid information returned from the website. There might be a problem with the website.\r\n\r\n" +
                    "Please check your internet connection, or try again later, or send an email to support@lottery.example.");
                return;
            }
            // The length limit keeps the parsed text short, for example "12.8"; that value is
            // above VERSION and leads to the website prompt.
            if (strMsg.Length > 5 ||
                strMsg == "")
            {
                MessageBox.Show("Invalid information returned from the website. There might be a problem with the website.\r\n\r\n" +
                    "Please check your internet connection, or try again later, or send an email to support@lottery.example.");
                return;
            }

            // The version text is at most 5 characters and is parsed as a double with a dot as
            // the decimal separator, whatever the culture, then compared with VERSION. Text that
            // is not a number throws here.
            checkForUpdates = Convert.ToDouble(strMsg, System.Globalization.CultureInfo.InvariantCulture);

            if (checkForUpdates == 0)
            {
                MessageBox.Show("New version check not complete. There might be a problem with the website.\r\n\r\n" +
                    "Please check your internet connection, or try again later, or send an email to support@lottery.example.");
                return;
            }

            // check to see if there a new version
            if (checkForUpdates > VERSION)
            {
                if (MessageBox.Show("A new version is available. Would you like to visit the website?",
                        "Check for updates", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    GoToSite("http://lottery.example");
                }
            }
            else
            {
                strMsg = "You have the latest version.";
                MessageBox.Show(strMsg);
            }

        }
        /// <summary>
        /// The file is saved under its own name in path, which has to end with a separator;
        /// exceptions from the download are left to the caller.
        /// </summary>
        public void downloadFile(string inputFile, string path)
        { 

        
            string downloadTo = remoteSiteNumbers + inputFile;
            string saveTo = path + inputFile;

            using (WebClient client = new WebClient())
            {
                client.DownloadFile(downloadTo, saveTo);
            }
            return;

        }
        public void downloadFile_db(string inputFile, string path)
        {
            string downloadTo = remoteSiteDownloads + inputFile;
            string saveTo = path + inputFile;
            using (WebClient client = new WebClient())
            {
                // The file is written only once the whole download has arrived, so a failed
                // download leaves the old database in place (DownloadFile would delete it).
                File.WriteAllBytes(saveTo, client.DownloadData(downloadTo));
            }
            return;
        }
        /// <summary>
        /// Compares the file's last-write time with the date stored in db_date.txt. When the file
        /// is newer, the file's time is written over the stored text and true is returned. Both the
        /// saved text and the parse use the current culture's date format.
        /// </summary>
        public bool checkDBFileDate(string path)
        {

            DateTime dt = File.GetLastWriteTime(path);
            string dt_str = dt.ToString();
            DateTime date1;
            date1 = DateTime.Parse(File.ReadAllText(dbDate));
            string date_str = date1.ToString();
            MessageBox.Show(dt_str + " : " + date_str);
            if (DateTime.Compare(dt, date1) > 0)
            {
                File.WriteAllText(dbDate, dt_str);
                return true;

            }
            return false;

        }
        /// <summary>
        /// After a successful database download, every game's text history is regenerated from it;
        /// a failed download shows an error and skips the regeneration.
        /// </summary>
        public bool downloadAllTheHistoryFIles_db()
        {
            bool ok = true;
            string inputFile = "";

            MessageBox.Show("Please wait while the history files are updated from the web.");

            string fullPath = dbPath;
            if (!Directory.Exists(fullPath))
            {
                Directory.CreateDirectory(fullPath);
            }
            inputFile = dbFile;
            try
            {
                downloadFile_db(inputFile, dbPath);
            }
            catch
            {
                MessageBox.Show("There was an error in downloading the files.\r\n\r\n" +
                    "Check your internet connection, try again, and then contact\r\nsupport@lottery.example if the error persists.");
                ok = false;
                return ok;
            }
            printTextFiles();
            MessageBox.Show("Your files should be updated now.");

            return ok;

        }

        /// <summary>
        /// For each name in intnl_list this builds a Config, reads the table named after the game
        /// with spaces and slashes as underscores, so "X 6/49" uses X_6_49, and overwrites that
        /// game's text file in inputFolder. Nothing here catches exceptions, so a failure in one
        /// game stops the games after it.
        /// </summary>
        public void printTextFiles()
        {
            for (int g = 0; g < intnl_list.Length; g++)
            {

                string name = intnl_list[g];
                c = new Config(name);
                DataOps db = new DataOps(c, "Histories");
                string game_str = name.Replace(" ", "_");
                game_str = game_str.Replace("/", "_");
                DataTable myDataTable = db.GetDataTable(game_str);
                int rowCount = myDataTable.Rows.Count;
                Console.WriteLine("input file = " + c.inputFile);
                string inputFileName = inputFolder + c.inputFile;
                Console.WriteLine("path2 = " + inputFileName);
                StreamWriter oFile = new StreamWriter(inputFileName);
                try
                {
                    printHeader(oFile);
                    foreach (DataRow myRow in myDataTable.Rows)
                    {
                        int col = 0;

                        // Column 0 gets padding after its value, one space for each of 10, 100,
                        // 1000 and 10000 it stays under: 7 is followed by two plus four spaces and
                        // 1234 by two plus one. Columns from 2 on get a leading space when under
                        // 10, so one-digit and two-digit numbers line up.
                        foreach (DataColumn myColumn in myDataTable.Columns)
                        {
                            int myInt = 0;
                        
                            if (col > 1)
                            {
                                string strAdd = "";
                                myInt = Convert.ToInt32(myRow[myColumn]);
                                if (myInt < 10)
                                {
                                    strAdd = strAdd + " ";
                                }
                                oFile.Write(strAdd);
                            }
                            oFile.Write(myRow[myColumn] + "  ");
                            if (col == 0)
                            {
                                string strAdd = "";
                                try
                                {
                                    myInt = Convert.ToInt32(myRow[myColumn]);
                                }
                                catch (Exception)
                                {
                                    // After a failed conversion myInt stays 0, so the row still
                                    // gets the full four-space padding.
                                    MessageBox.Show("row[col]= " + myRow[col]);
                                }
                                if (myInt < 10)
                                {
                                    strAdd = strAdd + " ";
                                }
                                if (myInt < 100)
                                {
                                    strAdd = strAdd + " ";
                                }
                                if (myInt < 1000)
                                {
                                    strAdd = strAdd + " ";
                                }
                                if (myInt < 10000)
                                {
                                    strAdd = strAdd + " ";
                                }
                                oFile.Write(strAdd);
                            }
                            col++;
                        }
                        oFile.Write("\r\n");
                    }
                }
                finally
                {
                    // A cell that does not convert still leaves the file closed.
                    oFile.Close();
                }
            }
        }
        
        /// <summary>
        /// Reads the header settings from the shared c field, so it has to run after printTextFiles
        /// sets c for the current game. Numbers 1 to 9 take four characters, as in "   1", and 10
        /// onward as in "  10".
        /// </summary>
        public void printHeader(StreamWriter outputfile)
        {
            int i;
            string data2Print;
            string HDR = c.Gameball_HDR;
            data2Print = "Draw   Date      ";
            for (i = 1; i <= c.Numbers; i++)
            {
                if (i < 10)
                    data2Print = data2Print + " ";
                data2Print = data2Print + "  " + Convert.ToString(i);
            }
            // One extra-ball column adds HDR; two add HDR and HDR followed by 2.
            if (c.XBalls > 0)
                data2Print = data2Print + "  " + HDR;
            if (c.XBalls > 1)
                data2Print = data2Print + " " + HDR + "2";
            // The explicit line break plus WriteLine's own leaves an empty line between the header
            // and the first draw.
            data2Print = data2Print + "\r\n";
            outputfile.WriteLine(data2Print);
        }

        /// <summary>
        /// Creates the text history folder before copyInputFiles_db, because printTextFiles writes
        /// there without creating it.
        /// </summary>
        public void checkInputFiles()
        {

            if (!Directory.Exists(inputFolder))
            {
                Directory.CreateDirectory(inputFolder);
            }

            copyInputFiles_db();

        }
        public bool downloadAllTheHistoryFIles()
        {
            bool ok = true;
            string inputFile = "";

            MessageBox.Show("Please wait while the history files are updated from the web.");

            string fullPath = inputFolder;
            if (!Directory.Exists(fullPath))
            {
                Directory.CreateDirectory(fullPath);
            }
            // Stops at the first failing file and returns false; files already fetched in this
            // loop stay replaced.
            for (int i = 0; i < files.Length; i++)
            {

                inputFile = files[i];
                try
                {
                    downloadFile(inputFile, inputFolder);
                }
                catch
                {
                    MessageBox.Show("There was an error in downloading the files.\r\n\r\n" +
                        "Check your internet connection, try again, and then contact\r\nsupport@lottery.example if the error persists.");
                    ok = false;
                    return ok;
                }
            }
            MessageBox.Show("Your files should be updated now.");

            return ok;

        }
        /// <summary>
        /// Copies each listed history file from the startup folder's Input Files to the working
        /// folder; a missing source only shows a message and the loop goes on.
        /// </summary>
        public void copyInputFiles()
        {

            string destFolder = "";
            string srcFolder = "";
            string srcFile = "";
            string desFile = "";
            destFolder = inputFolder;
            srcFolder = Application.StartupPath + @"\Input Files\";

            MessageBox.Show("Please wait while the history files are copied to the working folder.");
            for (int i = 0; i < files.Length; i++)
            {

                desFile = destFolder + @"\" + files[i];
                srcFile = srcFolder + files[i];

                copyFile(srcFile, desFile);

            }
            MessageBox.Show("Your files should be updated now.");


        }
        /// <summary>
        /// Adds an allow rule for reading by the current Windows user, inherited by subfolders and
        /// files, to the rules already on the folder.
        /// </summary>
        public static void SetFolderPermission(string folderPath)
        {
            DirectoryInfo folderInfo = new DirectoryInfo(folderPath);
            DirectorySecurity folderSecurity = folderInfo.GetAccessControl();
            FileSystemAccessRule accessRule = new FileSystemAccessRule(WindowsIdentity.GetCurrent().Name,
                    FileSystemRights.Read, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                    PropagationFlags.None, AccessControlType.Allow);
            folderSecurity.AddAccessRule(accessRule);
            folderInfo.SetAccessControl(folderSecurity);
        }
        /// <summary>
        /// On first run the seed database is copied, text files are generated and a download is
        /// offered; initial then skips the second set of prompts. Otherwise the user can choose to
        /// regenerate, and declining that offers a download. A chosen download regenerates the text
        /// files again afterwards.
        /// </summary>
        public void copyInputFiles_db()
        {
            string destFile = dbPath + dbFile;
            string srcFile = Application.StartupPath + @"\database\" + dbFile;
            bool update = false;
            DialogResult res;
            bool initial = false;
            if (!File.Exists(destFile))
            {
                File.Copy(srcFile, destFile, true);
                printTextFiles();
                initial = true;
                res = MessageBox.Show("The history database file was copied from it's application's startup folder to it's working folder. This " +
                    "happens when first running the application or the history file is missing. \r\n\r\nWould you like to update that file" +
                    " from the web?",
                    "Download and update history database file?", MessageBoxButtons.YesNo);

                if (res == DialogResult.Yes)
                {
                    update = true;
                }
                else if (res == DialogResult.No)
                {
                    update = false;
                }
            }
            if (!update && !initial)
            {
                res = MessageBox.Show("The history files can be re-generated from the history database. This is mainly " +
                    "if you have pasted an updated history database to its working folder ('Documents\\Lottery Analyzer Expert International\\database'). " +
                    "Don't do this if you are manually updating the histories' text files in their working folder ('Documents\\Lottery Analyzer Expert" +
                    " International\\Input Files'). \r\n\r\nWould you like to re-generate them now? ",
                "Generate history files?", MessageBoxButtons.YesNo);

                if (res == DialogResult.Yes)
                {
                    update = false;
                    printTextFiles();
                }
                else if (res == DialogResult.No)
                {
                    res = MessageBox.Show("The history database can be updated from the web. It's advised to do this if you updated or initially installed the application, " +
                        "or at least every week, and are not manuallu updating the histories' text files.\r\n\r\nWould you like to download and update that file now?",
                    "Download history database?", MessageBoxButtons.YesNo);

                    if (res == DialogResult.Yes)
                    {
                        update = true;
                    }
                    else if (res == DialogResult.No)
                    {
                        update = false;
                    }
                }
            }

            if (update)
            {
                if (!downloadAllTheHistoryFIles_db())
                {
                    MessageBox.Show("The update didn't go as planned. Please try again.");
                    return;
                }
                printTextFiles();
            }
            return;
        }
        /// <summary>
        /// Copies line by line through ReadLine and WriteLine, so every line, including a last one
        /// without a break, ends with the writer's newline; an existing destination is overwritten.
        /// </summary>
        public void copyFile(string src, string dest)
        {
            if (!File.Exists(src))
            {
                MessageBox.Show("The requested file " + src + " was not found in any expected location.");
                return;
            }
            string line;

            using (StreamReader file = new StreamReader(src))
            using (StreamWriter copyFile = new StreamWriter(dest))
            {
                while ((line = file.ReadLine()) != null)
                {
                    copyFile.WriteLine(line);
                }
            }
        }

        #endregion Methods

    }

}
