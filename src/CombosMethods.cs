/*
 * Builds candidate number sets for a lottery game from its draw history, scores them against past
 * draws, optionally keeps only rows near an average match level, and writes them to text files; a
 * second path builds gameball candidate lists. The constructor copies game settings from Config,
 * and combos() or gameballs() opens a dialog that is handed this instance. combosTask clears
 * bestCombos, sets the result column indexes, and fills rows 1..combosTotal with one finder. It
 * then runs Utilities.doTask with this instance and, on success, writes combosOutput. progress
 * trims, scores and analyzes, and must run after a finder; combosOutput reads analyzeNumbers and
 * analyzeCount, so analysis must come before it.
 */
using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Diagnostics;
using System.IO;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Dialogs and Utilities receive this instance, so code outside the class can read and set its
    /// public fields. bestCombos and combosTotal are the central shared state: every finder
    /// overwrites them, and trimming, matching, analysis, checking and output all read them.
    /// </summary>
    public class CombosMethods
    {

        /// <summary>
        /// Caps the rows combosOutput prints when neither "all results" nor average-match filtering
        /// is on.
        /// </summary>
        public const int COMBOS_MAX_OUTPUT = 500;
        /// <summary>
        /// Sets how many rows the random finders generate, and is also a key for
        /// readMaxTimesCombosDB. Rows are written at index 1..COMBOS_RANDOM_MAX, so it must stay at
        /// or below BEST_COMBOS_LIMIT.
        /// </summary>
        public int COMBOS_RANDOM_MAX = 0;
        /// <summary>
        /// bestCombos has BEST_COMBOS_LIMIT + 1 rows so that rows 1..80000 are usable with 1-based
        /// indexing; row 0 is not written by the finders.
        /// </summary>
        public const int BEST_COMBOS_LIMIT = 80000;
        public const int BEST_COMBOS_LIMIT_LM = 1;
        public const int BEST_COMBOS_PICK10_LIMIT = 145000;
        /// <summary>
        /// When Numbers equals this value, the 20-number branch is taken everywhere. It also sizes
        /// combos_lm (20 rows) and, times 3, the 60 sampled entries of randomSet.
        /// </summary>
        public const int COMBOS_LIMIT = 20;

        /// <summary>
        /// Columns 1..Numbers (or GamePickSize) hold a set's numbers; lastBit, matchesBit and
        /// countBit name the result columns. The 53 columns make index 52 valid for the 20-number
        /// layout.
        /// </summary>
        public int[,] bestCombos = new int[BEST_COMBOS_LIMIT + 1, 53];
        /// <summary>
        /// Row 1 is a scratch row: combosOutput copies one bestCombos row into it, then shuffles it
        /// and passes it to the native sort.
        /// </summary>
        public int[,] bestCombosSort = new int[2, 53];
        /// <summary>
        /// Only row 1 is read here, by findMatch and combosOutput_lm_temp.
        /// </summary>
        public int[,] bestCombos_lm = new int[BEST_COMBOS_LIMIT_LM + 1, 23];

        /// <summary>
        /// Entries 1..60 hold 20 rows × 3 columns of combos_lm, flattened by combosFindAll20 and
        /// combosFindAllAnalysis20; combosFindRandom20 samples indices 1..60.
        /// </summary>
        public int[] randomSet = new int[61];
        /// <summary>
        /// One row per block of XBallSortRange draws, plus a spare row for the "total" section in
        /// gameballOutput; columns 1..5 hold candidates.
        /// </summary>
        public int[,] gameballCombos = new int[Config.DRAWS_LIMIT / Config.XBallSortRange + 1, 6];
        /// <summary>
        /// Rows 1..20 by columns 1..3: for each position, the three candidates around its centre
        /// rank.
        /// </summary>
        public int[,] combos_lm = new int[COMBOS_LIMIT + 1, 4];
        public int[,] combos_pick10 = new int[BEST_COMBOS_PICK10_LIMIT, 13];

        /// <summary>
        /// combosAnalyzePredict fills indices 1..t+1 with t up to 160, so 162 entries are needed.
        /// This array holds the match level per draw, and the next one holds the count per draw,
        /// both oldest first.
        /// </summary>
        private int[] check_matches_analyze = new int[162];
        private int[] check_matches_analyze2 = new int[162];

        /// <summary>
        /// Also a key for the stored timing lookup in combosTask.
        /// </summary>
        public string Game = "";
        public string outputFolderGame = "";

        public string[] trim3List = new string[3];
        public string[] trim4List = new string[4];
        public string[] trim5List = new string[5];
        public string[] randomList = new string[4];
        public string[] randomList2 = new string[4];

        public string class_key_common = "common.";
        public string func_key_common = "";

        public string draw_str = "Draw";
        public string draws_str = "Draws";
        public string draw_intnl = "lotto draw";
        public string draws_intl = "lotto drawings";
        public string rank_str = "Rank";
        public string number_str = "Number";
        public string numbers_str = "Numbers";
        public string total_str = "Total";
        public string totals_str = "Totals";

        /// <summary>
        /// Count of numbers per set; the shown branches handle 5, 6, 7 and COMBOS_LIMIT.
        /// </summary>
        public int Numbers = 0;
        public int Numbers_lm = 0;
        public int GameBalls = 0;
        /// <summary>
        /// Highest number in the game's range; it bounds ranks, random draws and entered numbers.
        /// </summary>
        public int NumCurrLimit = 0;
        public int XCurrLimit = 0;
        public int XBallSortRange = 0;
        /// <summary>
        /// gameballOutput stops at blocks that reach past c.draws minus this value.
        /// </summary>
        public int LastChangeDrawNumberPrev = 0;
        public int RandomLimit = 0;
        public int RankRowsToAvg = 0;
        /// <summary>
        /// Selects which trim list fills the combo box, and widens the count band in combosOutput.
        /// </summary>
        public int CombosTrimMax = 0;
        /// <summary>
        /// Number of filled bestCombos rows, 1-based. Finders set it, and combosTrim may reduce it
        /// to the count the native trim returns.
        /// </summary>
        public int combosTotal = 0;
        /// <summary>
        /// When useGameSize is set, this many columns are generated, trimmed, matched and sorted
        /// instead of Numbers.
        /// </summary>
        public int GamePickSize = 0;

        /// <summary>
        /// combosTask sets one of the five combos flags from combosMethod; output paths and headers
        /// are chosen from them.
        /// </summary>
        public bool doCombosAverages = false;
        public bool doCombosPredict = false;
        public bool doCombosRandom = false;
        public bool doCombosOffset = false;
        public bool doCombosAnalysis = false;
        public bool doGameballAverages = false;
        public bool useGameSize = false;
        public bool doGameballOffset = false;

        /// <summary>
        /// Trim threshold passed to combosTrim; -1 skips trimming.
        /// </summary>
        public int combosTrimInput = 0;
        /// <summary>
        /// Compared against "Averages", "Predict", "Random", "Offset" and "Analysis".
        /// </summary>
        public string combosMethod = "";
        public string combosResults = "";

        public bool printTabs = false;

        /// <summary>
        /// Added to count_diff to widen the tolerated count range around analyzeCount.
        /// </summary>
        public int averageMatchesWindow = 0;
        public bool combosOK = false;
        public bool combosOutputAllNumbers = false;
        /// <summary>
        /// When set, combosOutput prints a random half of each set (Numbers / 2 columns) after
        /// shuffling and sorting a copy.
        /// </summary>
        public bool combosTrimOutput = false;

        public string olderCPUS = "";

        public string combosOutputPath = "";
        public string combosGameballsPath = "";

        /// <summary>
        /// "Yes" or "Predict" turns on doAnalysis; "Predict" also sends both analyze methods to
        /// combosAnalyzePredict.
        /// </summary>
        public string averageMatches = "";
        /// <summary>
        /// The target match level and count that combosOutput filters rows by when doAnalysis is
        /// set.
        /// </summary>
        public int analyzeNumbers = 0;
        public int analyzeCount = 0;
        public bool doAnalysis = false;

        /// <summary>
        /// Column indexes into bestCombos for the result values; combosTask sets them before any
        /// finder or scoring runs.
        /// </summary>
        public int lastBit = 0;
        public int matchesBit = 0;
        public int countBit = 0;

        /// <summary>
        /// combosInput assigns cb; cb2 is not assigned in this class and must be set before
        /// setCombosRandomItems runs.
        /// </summary>
        public ComboBox cb;
        public ComboBox cb2;

        /// <summary>
        /// Kept for the draw history (draws, nums, drawdate) read long after construction.
        /// </summary>
        public Config c;

        /// <summary>
        /// Stores the Config, then copies its values, so the fields are ready before any dialog or
        /// task method runs.
        /// </summary>
        public CombosMethods(Config c)
        {
            this.c = c;
            do_Config();
        }

        /// <summary>
        /// Takes a snapshot of the settings: later changes to c are not seen until this runs again.
        /// XBallSortRange is read from the type rather than the instance.
        /// </summary>
        public void do_Config()
        {
            Game = c.Game;
            Numbers = c.Numbers;
            GameBalls = c.GameBalls;
            outputFolderGame = c.outputFolderGame;
            NumCurrLimit = c.NumCurrLimit;
            XCurrLimit = c.XCurrLimit;
            RandomLimit = c.RandomLimit;
            RankRowsToAvg = c.RankRowsToAvg;
            CombosTrimMax = c.CombosTrimMax;
            XBallSortRange = Config.XBallSortRange;
            LastChangeDrawNumberPrev = c.LastChangeDrawNumberPrev;
            Numbers_lm = Numbers;
            GamePickSize = c.GamePickSize;
        }

        /// <summary>
        /// Resets combosTrimOutput, then opens the input dialog. Form.Show does not wait for the
        /// dialog to close, so the value returned is combosOK as it stands right after the dialog
        /// opens, not the user's later choice.
        /// </summary>
        public bool combos()
        {
            combosTrimOutput = false;

            Console.WriteLine("useGameSize = " + useGameSize.ToString());

                combosOK = false;
                combosInput();

                return combosOK;
        }

        /// <summary>
        /// Runs one full combos job: it clears the flags, picks the column layout, fills bestCombos
        /// with the finder for combosMethod, decides doAnalysis, then hands this instance to
        /// Utilities.doTask. On success it offers a winning-numbers check and writes the result
        /// file. combosMethod and combosTrimInput must be set beforehand.
        /// </summary>
        public bool combosTask()
        {

            doCombosAverages 	 = false;
            doCombosPredict  	 = false;
            doCombosRandom   	 = false;
            doCombosOffset       = false; 
            doCombosAnalysis     = false;
            combosOutputAllNumbers = false;
            
            combosOK = true;
            if (combosOK == false) {
                return combosOK;
            }

            // Any other value leaves output capped at COMBOS_MAX_OUTPUT rows.
            if (combosResults == "All The Results") {
                combosOutputAllNumbers = true;
            } else {
                combosOutputAllNumbers = false;
            }

            // Zeroes columns 1..52 so values from an earlier run do not remain in columns that
            // this run's finder leaves unwritten.
            initCombos();

            // For 5–7 number games the result columns are 7, 8 and 9; for the 20-number game they
            // are 50, 51 and 52, past its number columns.
            if (Numbers != CombosMethods.COMBOS_LIMIT) {

                
                lastBit		= 7;
                matchesBit	= 8;
                countBit	= 9;

            } else {

                
                lastBit		= 50;
                matchesBit	= 51;
                countBit	= 52;

            }

            Headers h = new Headers(c);

            if (combosMethod == "Averages") {

                doCombosAverages = true;

                // Form1 and this instance both get the same file name, so the form can find the
                // file that combosOutput writes.
                Form1.combos_path = "combos_averages.txt";
                combosOutputPath = "combos_averages.txt";

                MessageBox.Show(h.combos_averages_intro());

                if (Numbers == CombosMethods.COMBOS_LIMIT) {

                    // For the 20-number game, Averages, Predict and Offset all build candidates
                    // through combosFindAll20, which ends in a random draw from 60 candidates.
                    combosFindAll20();
                    
                } else {

                    combosFindAll();

                }

            } else if (combosMethod == "Predict") {

                doCombosPredict = true;

                Form1.combos_path = "combos_predict.txt";
		        combosOutputPath = "combos_predict.txt";
		
                MessageBox.Show(h.combos_predict_intro());

                if (Numbers == CombosMethods.COMBOS_LIMIT) {

                    combosFindAll20();

                } else {

                    combosFindAll();

                }

            } else if (combosMethod == "Random") {

                // Random skips ranking: combosFindRandom draws each number uniformly from the
                // game's range.
                doCombosRandom = true;

                Form1.combos_path = "combos_random.txt";
		        combosOutputPath = "combos_random.txt";

                if (Numbers != CombosMethods.COMBOS_LIMIT) {

                    MessageBox.Show(h.combos_random_intro());
                    combosFindRandom();

                } else {

                    MessageBox.Show(h.combos_random_intro());
                    combosFindRandom();

                }

            } else if (combosMethod == "Offset") {

                doCombosOffset = true;

                Form1.combos_path = "combos_offset.txt";
		        combosOutputPath = "combos_offset.txt";
		
                MessageBox.Show(h.combos_offset_intro());

                if (Numbers == CombosMethods.COMBOS_LIMIT) {

                    combosFindAll20();
                    
                } else {

                    combosFindAll();

                }


            } else if (combosMethod == "Analysis") {

                doCombosAnalysis = true;

                Form1.combos_path = "combos_analysis.txt";
		        combosOutputPath = "combos_analysis.txt";

                MessageBox.Show(h.combos_analysis_intro());

                if (Numbers == CombosMethods.COMBOS_LIMIT) {

                    // Analysis uses window totals from AnalysisMethods rather than rank averages.
                    combosFindAllAnalysis20();

			    } else {

                    combosFindAllAnalysis();

				}
			}

			// Decided after the finder runs but before doTask, so the later steps see the final
			// choice.
			if (averageMatches == "Yes" || averageMatches == "Predict") {
				doAnalysis = true;
			} else {
                doAnalysis = false;
			}

            Utilities u = new Utilities();

            // The stored maximum time is looked up by game, by whether the method is Random, by
            // trim and by random row count.
            string gameFlag;
            if (combosMethod == "Random") {
                gameFlag = "Random";
			} else {
                gameFlag = "Averages";
			}

			if (combosMethod == "Analysis") {
                u.combosAnalysis = true;
			} else {
                u.combosAnalysis = false;
			}
			u.OlderCPUs = olderCPUS;

            u.maxTime = u.readMaxTimesCombosDB(Game, gameFlag, combosTrimInput, COMBOS_RANDOM_MAX);
            // Utilities needs this instance, and therefore bestCombos and the settings above,
            // before doTask runs.
            u.cm = this;
            combosOK = u.doTask();

            if (combosOK == true) {

                // The check is offered only when no average-match filtering is on; forcing
                // combosOutputAllNumbers true makes the file list every row that was checked.
                if (!doAnalysis) {

                    string Temp1        = "Would you like to check the following results\r\n" +
				    					  "for matches against a winning set of numbers?";
				    string dialogCaption = "Choose operation";

				    if (MessageBox.Show(Temp1,dialogCaption,MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes) {
                        combosOutputAllNumbers = true;
					    if (Numbers != CombosMethods.COMBOS_LIMIT) {
                            combosCheck(); 
					    } else {
                            combosCheck_lm(); 
					    }
				    }

                }

                Console.WriteLine("This far 1 combos ...");
                // Runs after any check so the written file reflects the final
                // combosOutputAllNumbers.
                combosOutput();
                Console.WriteLine("This far 2 combos ...");

            }

            return combosOK;
        }

        /// <summary>
        /// Times each method, trim and random size combination and writes one
        /// "Method;Trim;Random;Time" line per run to Config\Combos_&lt;game&gt;.csv. The game name
        /// has '/' and ' ' replaced by '_', so "Pick 6/49" becomes "Pick_6_49".
        /// </summary>
        public bool combos_test()
        {

            string temp1 = "Method;Trim;Random;Time";

            string[] s_list = { "Averages", "Random" };
            int[] t_list = { 1, 2, 3, 4, 5 };
            int[] r_list = { 5000, 10000, 15000, 20000, 25000, 30000, 35000, 40000, 45000, 50000 };

            int g, h, i;

            string game_str = c.Game;
            game_str = game_str.Replace("/", "_");
            game_str = game_str.Replace(" ", "_");

            StreamWriter file = new StreamWriter(Application.StartupPath + "\\Config\\Combos_" + game_str + ".csv");
            file.WriteLine(temp1);

            combosOK = true;

            Stop_Watch s = new Stop_Watch();

            // g runs over the two methods, h over trims 1..5 and i over ten random sizes from 5000
            // to 50000.
            for (g = 0; g <= 1; g++) 
            {
                combosMethod = s_list[g];

                for (h = 0; h <= 4; h++) 
                {

                    // For this game h jumps to 4, so only trim 5 runs, and the h loop ends after
                    // that single pass.
                    if (c.Game == "Brazilian LotoMania") {
                        h = 4;
                    }
                    combosTrimInput = t_list[h];

                    // Trims above the game's CombosTrimMax are skipped entirely.
                    if (combosTrimInput <= CombosTrimMax) 
                    {
                        for (i = 0; i < 10; i++) 
                        {
                            s.startWatch();

                            COMBOS_RANDOM_MAX = r_list[i];
                        
                            Headers headers = new Headers(c);
                            doCombosAverages 	 = false;
                            doCombosPredict  	 = false;
                            doCombosRandom   	 = false;
                            doCombosOffset       = false;
                            combosOutputAllNumbers = false;

                            combosOK = true;
                            
                            if (combosOK == false) {

                                return combosOK;

                            }

                            if (combosResults == "All The Results") {
                                combosOutputAllNumbers = true;
                            } else {
                                combosOutputAllNumbers = true;
                            }

				            initCombos();

                            if (combosMethod == "Averages") 
                            {

                                doCombosAverages = true;

                                Form1.combos_path = "combos_averages.txt";

                                headers.combos_averages_intro();

                                // In this loop only non-20 games get the Averages, Predict and
                                // Offset finders.
                                if (Numbers != CombosMethods.COMBOS_LIMIT) {

                                    combosFindAll();
                                    
                                }

                            } else if (combosMethod == "Predict") {

                                doCombosPredict = true;

                                Form1.combos_path = "combos_predict.txt";

                                headers.combos_predict_intro();

                                if (Numbers != CombosMethods.COMBOS_LIMIT) {

                                    combosFindAll();
                                    
                                }

                            } else if (combosMethod == "Random") {

                                doCombosRandom = true;

                                Form1.combos_path = "combos_random.txt";

                                headers.combos_random_intro();

                                combosFindRandom();
                                

                            } else if (combosMethod == "Offset") {

                                doCombosOffset = true;

                                Form1.combos_path = "combos_offset.txt";

                                headers.combos_offset_intro();

                                if (Numbers != CombosMethods.COMBOS_LIMIT) {

                                    combosFindAll();
                                    
                                }
                                
                            }

                            Utilities combos_test_u = new Utilities();
                            combos_test_u.total_time = 0;

                            // Lets the form process pending messages before the UI thread blocks
                            // on Wait below.
                            Application.DoEvents();

                            // progress runs on a pool thread, but Wait blocks until it finishes,
                            // so the timed span covers the finder, trimming, matching and
                            // analysis.
                            Task tProgress = Task.Factory.StartNew(() => {
								
                                progress();

                            });
                            tProgress.Wait();

                            string s_time = s.stopWatch_sec();

                            temp1 = combosMethod + ";" + combosTrimInput + ";" + COMBOS_RANDOM_MAX.ToString() + ";" + s_time;
                        
                            file.WriteLine(temp1);

                            // Averages does not use COMBOS_RANDOM_MAX, so it is timed once at the
                            // first size, 5000, and the break leaves the size loop.
                            if (combosMethod == "Averages" && COMBOS_RANDOM_MAX == 5000) 
                            {
                                break;
                            }

                            // Set to true here, so each run after the break check calls
                            // combosAnalyze, outside the timed span.
                            doAnalysis = true;

                            if (!doAnalysis) {

                                if (MessageBox.Show("Would you like to check the following results\r\n" +
                                    "for matches against a winning set of numbers?", "Choose operation",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes) {
                                    combosOutputAllNumbers = true;
                                    combosCheck();
                                }

                            } else {

                                combosAnalyze();

                            }

                        }

                    }

                }

            }
            // The CSV is closed only after every loop finishes, so a run cut short leaves it
            // unflushed.
            file.Close();

            return combosOK;
        }

        /// <summary>
        /// Runs the scoring steps in the order they depend on each other. Trimming first shrinks
        /// combosTotal, so matches are computed only for kept rows. combosMatches fills the result
        /// columns, and only then can combosAnalyzeResults average them. Trimming is skipped for
        /// the 20-number game and for Analysis.
        /// </summary>
        public void progress() 
        {
            if (Numbers != CombosMethods.COMBOS_LIMIT && combosMethod != "Analysis") {
                Console.WriteLine(" This far 1 ... combos progress");
                combosTrim(combosTrimInput);
                Console.WriteLine(" This far 2 ... combos progress");
            }
            Console.WriteLine(" This far 3 ... combos progress");
            combosMatches();
            Console.WriteLine(" This far 4 ... combos progress");

            Console.WriteLine("doAnalysis = " + doAnalysis.ToString() + " useGameSize = " + useGameSize.ToString());
            
            // useGameSize selects the averages over the generated rows; otherwise the averages
            // come from the check-matches history.
            if (doAnalysis) {
                if (useGameSize) {
                    Console.WriteLine("This far before combosAnalyze ...");
                    combosAnalyzeResults();
                    Console.WriteLine("This far after combosAnalyze ...");
                } else {
                    Console.WriteLine("This far before combosAnalyze ...");
                    combosAnalyze();
                    Console.WriteLine("This far after combosAnalyze ...");
                }
            }
        }

     

        /// <summary>
        /// Sets analyzeNumbers to the rounded mean match level of the recent draws in the
        /// check-matches history. It then sets analyzeCount to the rounded mean count over only the
        /// draws at exactly that level. "Predict" hands the work to the ML path instead.
        /// </summary>
        public void combosAnalyze()
        {
            int p;
            int t, t2;
            int an, an2, ac2;

            t = 0;
            t2 = 0;
            an = 0;
            an2 = 0;
            ac2 = 0;

            int an_count = 0;

            if (averageMatches == "Predict") {
                combosAnalyzePredict();
                return;
            }
		    

             // With 50 or more draws the loops read 51 draws, c.draws-50..c.draws; with fewer, t =
             // draws-1 reads draws 1..c.draws. For example, 30 draws gives t = 29 and p runs 30
             // down to 1.
             if (c.draws >= 50) {
                 t = 50;
             } else {
                 t = c.draws - 1;
             }

            // GameBalls is zeroed on the checker before it builds the history that the loops below
            // read.
            CheckMatchesMethods chk = new CheckMatchesMethods(c);
            chk.GameBalls = 0;
		    // The non-20 path also writes the checker's own output file; the 20-number path only
		    // builds its history.
		    if (Numbers != CombosMethods.COMBOS_LIMIT) {
				chk.checkMatchesHistory();
                chk.checkMatchesHistoryOutput();
		    } else {
                Console.WriteLine("This far before checkMatchesHistory_lm ...");
                chk.checkMatchesHistory_lm();
                Console.WriteLine("This far after checkMatchesHistory_lm ...");
		    }

            // Analyze Match Numbers 

            for (p = c.draws; p >= c.draws - t; p--) 
            {
                // Column 1 of checkMatchesHistCombos is the match level for draw p, and column 2,
                // read below, is its count.
                an = an + chk.checkMatchesHistCombos[p, 1];
            }

            // The loop above reads t + 1 draws, so the sum is divided by t + 1. This rounds half
            // away from zero. For example, an = 123 over t + 1 = 51 draws gives 2.41, which
            // becomes 2, and 2.5 would become 3.
            an2 = (int)Math.Round((double)an/(t + 1), MidpointRounding.AwayFromZero);

            analyzeNumbers = an2;

            // Find Avg Count (of Occurances) for Average Match Numbers

            // Sum up total.

            for (p = c.draws; p >= c.draws - t; p--) 
            {
                // Only draws whose level equals the rounded average contribute. For example,
                // levels 2, 3, 2 with counts 40, 9, 44 and an average of 2 give (40 + 44) / 2 =
                // 42.
                if (chk.checkMatchesHistCombos[p, 1] == an2) 
                {
                    t2 = t2 + chk.checkMatchesHistCombos[p, 2];
                    an_count++;
                }
            }

            // No draw at the average level gives an average count of 0.
            ac2 = an_count == 0 ? 0 : (int)Math.Round((double)t2/an_count, MidpointRounding.AwayFromZero);

            analyzeCount = ac2;
            Console.WriteLine("an = " + analyzeNumbers.ToString() + "\n\nac = " + analyzeCount.ToString());

        }

        /// <summary>
        /// Does the same as combosAnalyze, but over the generated rows 1..combosTotal, using the
        /// matchesBit and countBit columns that combosMatches filled. For example, rows with match
        /// levels 2, 3 and 3 average 8 / 3 = 2.67, which becomes 3; the count is then averaged over
        /// the two rows at level 3.
        /// </summary>
        public void combosAnalyzeResults()
        {
            int i;
            int an;
            int an2, ac2;
            int t1, t2;

            t1 = 0;
            t2 = 0;
            an = 0;
            an2 = 0;
            ac2 = 0;
            

            if (averageMatches == "Predict") {
                combosAnalyzePredict();
                return;
            }


            for (i = 1; i <= combosTotal; i++) {
                an = an + bestCombos[i, matchesBit];
            }

            an2 = (int)Math.Round((double)an/combosTotal, MidpointRounding.AwayFromZero);

            analyzeNumbers = an2;
            // Find Avg Count (of Occurances) for Average Match Numbers

            // Sum up total.

            for (i = 1; i <= combosTotal; i++) {
                // t1 counts the rows at the average level. Because of rounding, the average level
                // may not occur in any row, and the average count is then 0.
                if (bestCombos[i, matchesBit] == an2) {
                    t2 += bestCombos[i, countBit];
                    t1++;
                }
            }

            ac2 = t1 == 0 ? 0 : (int)Math.Round((double)t2/t1, MidpointRounding.AwayFromZero);

            analyzeCount = ac2;
            Console.WriteLine("analyzeNumbers = " + analyzeNumbers.ToString() + "   analyzeCount = " + analyzeCount.ToString());
        }

        /// <summary>
        /// Copies up to 161 recent draws of match level and count from the check-matches history
        /// into the two analyze arrays, oldest first. It writes them as windowed CSVs, then lets
        /// the ML routine predict the next level and count.
        /// </summary>
        public void combosAnalyzePredict()
        {
            int i, j;
            int t;
            int count;

            // This caps the window at 160 + 1 draws, matching the 162-entry arrays; with fewer
            // draws every draw is used.
            if (c.draws >= 160) {
                 t = 160;
             } else {
                 t = c.draws - 1;
             }

            CheckMatchesMethods chk = new CheckMatchesMethods(c);
            chk.GameBalls = 0;
		    if (Numbers != CombosMethods.COMBOS_LIMIT) {
				chk.checkMatchesHistory();
                chk.checkMatchesHistoryOutput();
		    } else {
                chk.checkMatchesHistory_lm();
		    }

            

            count = 0;


            // i walks from newest to oldest while j walks down from t+1, so index 1 ends up the
            // oldest draw. With 200 draws and t = 160, draw 200 lands at index 161 and draw 40 at
            // index 1.
            j = t + 1;
            for (i = c.draws; i >= c.draws - t; i--) 
            {
                count++;
                check_matches_analyze[j] = chk.checkMatchesHistCombos[i, 1];
                check_matches_analyze2[j] = chk.checkMatchesHistCombos[i, 2];
                j--;
            }

            // count equals t + 1 here, and t is passed as the split base.
            printCombosAnalyzePrecict(count,t);

            combosAnalyzePredict_ML();

        }

        /// <summary>
        /// Writes four CSVs under the game folder's ML\Data: sliding windows of 10 consecutive
        /// draws, one file pair for match levels and one for counts, split into train and test.
        /// Each row lists the window's newest draw first. The local c hides the Config field inside
        /// this method.
        /// </summary>
        public void printCombosAnalyzePrecict(int count,int analyze_total)
        {

            int i,j;
            string temp1,temp2;
            int c;

            string path_output = outputFolderGame + "ML\\";
            string path_data = path_output + "Data\\";
		    // Both folders are created if absent, since StreamWriter does not create directories.
		    if (!Directory.Exists(path_output)) 
            {
				Directory.CreateDirectory(path_output);
            }
		    if (!Directory.Exists(path_data)) 
            {
				Directory.CreateDirectory(path_data);
            }

            StreamWriter train1 = new StreamWriter(path_data + "combos_analyze_predict_train1.csv");
            StreamWriter test1 = new StreamWriter(path_data + "combos_analyze_predict_test1.csv");

            StreamWriter train2 = new StreamWriter(path_data + "combos_analyze_predict_train2.csv");
            StreamWriter test2 = new StreamWriter(path_data + "combos_analyze_predict_test2.csv");

            int analyze = 10;

            temp1 = "";
            temp2 = "";


            // The header is num1,...,num10, one name per window slot.
            for (i = 1; i <= analyze; i++)
            {
                temp1 = temp1 + "num" + i.ToString();
                if (i < analyze)
                {
                    temp1 = temp1 + ",";
                }
            }
            train1.WriteLine(temp1);
            test1.WriteLine(temp1);
            train2.WriteLine(temp1);
            test2.WriteLine(temp1);

            // Truncates the split point. With analyze_total = 160 it is 128, so windows ending at
            // 10..128 (119 rows) go to train and 129..161 (33 rows) go to test.
            int analyze_train = (int)(analyze_total*0.80);

            for (i = 1; i <= count; i++) 
            {
                // The first full window of 10 ends at i = 10; earlier indices produce no row.
                if (i >= analyze) 
                {
                    temp1 = "";
                    temp2 = "";
                    c = 0;
                    for (j = i; j > i - analyze; j--) 
                    {
                        temp1 = temp1 + check_matches_analyze[j].ToString();
                        temp2 = temp2 + check_matches_analyze2[j].ToString();
                        c++;
                        if (c < analyze) 
                        {
                            temp1 = temp1 + ",";
                            temp2 = temp2 + ",";
                        }
                    }

                    if (i <= analyze_train) 
                    {
                        train1.WriteLine(temp1);
                        train2.WriteLine(temp2);
                    } else {
                        test1.WriteLine(temp1);
                        test2.WriteLine(temp2);
                    }
                }

            }
            train1.Close();
            test1.Close();
            train2.Close();
            test2.Close();
        }

        /// <summary>
        /// The "png" argument is passed to the ML.NET routine together with the game folder, which
        /// is where it reads the CSVs. Its predicted next match level and count become
        /// analyzeNumbers and analyzeCount, rounded as combosAnalyze rounds.
        /// </summary>
        public void combosAnalyzePredict_ML()
        {
            string[] arg_out = { "png" };
            CombosAnalyzePredict_ML m = new CombosAnalyzePredict_ML(outputFolderGame);
            m.MainMethod(arg_out);
            analyzeNumbers = (int)Math.Round(m.Next[1], MidpointRounding.AwayFromZero);
            analyzeCount = (int)Math.Round(m.Next[2], MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Ranks every number by frequency, centres a window of ranks on each position's rank
        /// average, and enumerates every combination of ranks across positions. Each rank maps to
        /// its number through sm.sortnums. Windows span t1 + t2 + 1 ranks, giving 9^5 = 59049 rows
        /// for 5 numbers, 6^6 = 46656 for 6 and 5^7 = 78125 for 7, all within BEST_COMBOS_LIMIT.
        /// </summary>
        public void combosFindAll() 
        {
            int[] sort = new int[8];
            int i, j, k, l, m, n, o;
            bool _flag = true;
            bool _flag2 = true;
            
            int t1, t2, t3;
            t1 = 0;
            t2 = 0;
            t3 = 0;

            AnalysisMethods am = new AnalysisMethods(c);
            SortMethods sm = new SortMethods(c);
            am.analysisNumbersRankAvg();
            sm.sort(c.draws);

            // t1 is the window's reach below the centre rank, t2 its reach above, and t3 the
            // downward shift used by Offset.
            if (Numbers == 5)
            {

                t1 = 4;
                t2 = 4;
                t3 = 3;

            } else if (Numbers == 6){

                t1 = 3;
                t2 = 2;
                t3 = 3;

            } else if (Numbers == 7) {    

                t1 = 2;
                t2 = 2;
                t3 = 3;

            } 

            for (i = 1; i <= Numbers; i++) 
            {
                if (doCombosAverages) {
                    sort[i] = am.combosRankAvg[i];
                } else if (doCombosPredict) {
                    sort[i] = am.combosRankAvgPredict[i];
                } else if (doCombosOffset) {
                    sort[i] = am.combosRankAvg[i] - t3;
                }

                // Keeps the lowest rank in the window at 1 or above. With t1 = 3, a centre of 2 is
                // raised to 4, giving ranks 1..6.
                if (sort[i] - t1 < 1) {
                    sort[i] = 1 + t1;
                }

                // Keeps the last position's window top at or below NumCurrLimit. With limit 49 and
                // t2 = 2, a centre of 48 becomes 47, giving ranks 44..49. The final pass of the
                // loop is the one that decides.
                if (sort[Numbers]  + t2 > NumCurrLimit) {
                    sort[Numbers] = NumCurrLimit - t2;
                }
            }

            // Unused positions copy the last real centre so the deeper loops still run over valid
            // ranks. The flags then choose the loop depth at which combosTotal increments.
            if (Numbers == 5) {

                _flag = false;
                _flag2 = false;
                sort[6] = sort[5];
                sort[7] = sort[5];

            } else if (Numbers == 6) {

                _flag2 = false;
                sort[7] = sort[6];

            }

            combosTotal = 0;

            for (i = (sort[1] - t1); i <= (sort[1] + t2); i++) 
            {
                for (j = (sort[2] - t1); j <= (sort[2] + t2); j++) 
                {
                    for (k = (sort[3] - t1); k <= (sort[3] + t2); k++) 
                    {
                        for (l = (sort[4] - t1); l <= (sort[4] + t2); l++) 
                        {
                            for (m = (sort[5] - t1); m <= (sort[5] + t2); m++) 
                            {
                                // For 5-number games the row index advances here; the n and o
                                // loops then rewrite the same row, and only columns 1..5 are
                                // stored.
                                if ((_flag == false) && (_flag2 == false)) 
                                {
                                    combosTotal++;
                                }

                                for (n = (sort[6] - t1); n <= (sort[6] + t2); n++) 
                                {
                                    if ((_flag == true) && (_flag2 == false)) 
                                    {
                                        combosTotal++;
                                    }

                                    for (o = (sort[7] - t1); o <= (sort[7] + t2); o++) 
                                    {
                                        // Non-short-circuit & on two bools gives the same result
                                        // as && here.
                                        if ((_flag == true) & (_flag2 == true)) 
                                        {
                                            combosTotal++;
                                        }
                                        // Column 1 of sortnums at a rank holds the number with
                                        // that rank.
                                        bestCombos[combosTotal, 1] = sm.sortnums[i, 1];
                                        bestCombos[combosTotal, 2] = sm.sortnums[j, 1];
                                        bestCombos[combosTotal, 3] = sm.sortnums[k, 1];
                                        bestCombos[combosTotal, 4] = sm.sortnums[l, 1];
                                        bestCombos[combosTotal, 5] = sm.sortnums[m, 1];
                                        if (Numbers > 5) 
                                        {
                                            bestCombos[combosTotal, 6] = sm.sortnums[n, 1];
                                        }

                                        if (Numbers > 6) 
                                        {
                                            bestCombos[combosTotal, 7] = sm.sortnums[o, 1];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            string Temp1 = " total combinations were found.\r\n\r\n" +
                           "Please wait while the program trims those numbers " +
					       "to where no more than your selected trim number match between sets of numbers.";
            Temp1 = combosTotal.ToString() + Temp1;

            MessageBox.Show(Temp1);

        }

        /// <summary>
        /// Splits window-total indices into consecutive blocks of t1, one block per position, and
        /// enumerates every pick of one index per block. The stored values come from
        /// am.WindowTotalCombos, not from ranks. For 6 numbers with t1 = 4 the blocks are 1–4, 5–8,
        /// ..., 21–24, giving 4^6 = 4096 rows; 5 numbers gives 3125 rows and 7 numbers 2187.
        /// </summary>
        public void combosFindAllAnalysis() 
        {
            // Indices 1..NumCurrLimit are copied, so the game range must stay below 100.
            int[] countin = new int[100];;
            int[] indi = new int[8];
            int i, j, k, l, m, n, o, s, t, u, v, w, x, y;
            bool _flag = true;
            bool _flag2 = true;

            int t1 = 0;

            AnalysisMethods am = new AnalysisMethods(c);

            bool divideRanges = false;

            am.analysisNumbersWindows(divideRanges);

            if (Numbers == 5) 
            {
                t1 = 5;

            } else if (Numbers == 6) {

                t1 = 4;

            } else if (Numbers == 7) {

                t1 = 3;

            } 

            _flag = true;
            _flag2 = true;

            for (i = 1; i <= NumCurrLimit; i++) 
            {

                countin[i] = am.WindowTotalCombos[i];
            
            }

            int i2 = 0;
            for (i = 1; i <= Numbers; i++) {

                // Block p starts at 1 + (p-1)·t1; for t1 = 5 the starts are 1, 6, 11, 16, 21.
                int id = 1 + (i2 * t1);

                indi[i] = id;
                i2++;
            }
            
            if (Numbers == 5) 
            {

                _flag = false;
                _flag2 = false;
                indi[6] = indi[5];
                indi[7] = indi[5];

            } else if (Numbers == 6) {

                _flag2 = false;
                indi[7] = indi[6];

            }

            combosTotal = 0;

            // Each index variable is reset before its loop and advanced after its inner loop
            // finishes, so it walks t1 consecutive indices from its block start.
            i = indi[1];
            for (s = 1; s <= t1; s++) 
            {
                j = indi[2];
                for (t = 1; t <= t1; t++) 
                {
                    k = indi[3];
                    for (u = 1; u <= t1; u++) 
                    {
                        l = indi[4];
                        for (v = 1; v <= t1; v++) 
                        {
                            m = indi[5];
                            for (w = 1; w <= t1; w++) 
                            {
                                if ((_flag == false) && (_flag2 == false)) 
                                {
                                    combosTotal++;
                                }
                                n = indi[6];
                                for (x = 1; x <= t1; x++) 
                                {
                                    if ((_flag == true) && (_flag2 == false)) 
                                    {
                                        combosTotal++;
                                    }
                                    o = indi[7];
                                    for (y = 1; y <= t1; y++) 
                                    {
                                        if ((_flag == true) & (_flag2 == true)) 
                                        {
                                            combosTotal++;
                                        }

                                        bestCombos[combosTotal, 1] = countin[i];
                                        bestCombos[combosTotal, 2] = countin[j];
                                        bestCombos[combosTotal, 3] = countin[k];
                                        bestCombos[combosTotal, 4] = countin[l];
                                        bestCombos[combosTotal, 5] = countin[m];
                                        if (Numbers > 5) 
                                        {
                                            bestCombos[combosTotal, 6] = countin[n];
                                        }

                                        if (Numbers > 6) 
                                        {
                                            bestCombos[combosTotal, 7] = countin[o];
                                        }
                                        o++;
                                    }
                                    n++;
                                }
                                m++;
                            }
                            l++;
                        }
                        k++;
                    }
                    j++;
                }
                i++;
            }

            string Temp1 = " total combinations were found.";

            Temp1 = combosTotal.ToString() + Temp1;

            MessageBox.Show(Temp1);
        }

        /// <summary>
        /// Prints a console line for every pair of equal numbers among columns 1..Numbers of row
        /// idx.
        /// </summary>
        public void checkRow(int idx) 
        {
            for (int i = 1; i <= Numbers; i++) {

                for (int j = i + 1; j <= Numbers; j++) 
                {
                    if (bestCombos[idx,i] == bestCombos[idx,j]) {
                        Console.WriteLine("error idx = " + idx.ToString() + " num = " + bestCombos[idx,i].ToString() + " i = " + i.ToString());
                    }

                }
            }
        }
 
        /// <summary>
        /// Fills rows 1..COMBOS_RANDOM_MAX with pc distinct uniform numbers from r..NumCurrLimit,
        /// because Random.Next excludes its upper bound f. For the 20-number game with limit 99 the
        /// range starts at 0, and with useGameSize it draws GamePickSize numbers. The range must
        /// hold at least pc values or the redraw loop never ends.
        /// </summary>
        public void combosFindRandom() 
        {
            int n = Numbers;
            int i, j;
            int f = NumCurrLimit + 1;
            int r = 1;

            if (Numbers == CombosMethods.COMBOS_LIMIT) {
                if (NumCurrLimit == 99) {
                    r = 0;
                }
            }

            int pc = n;
            if (Numbers == CombosMethods.COMBOS_LIMIT && useGameSize) {
                pc = GamePickSize;
            }

            combosTotal = 0;
            // Created once per call, so all rows come from one sequence.
            System.Random rnd = new System.Random();

            for (int wk_index = 1; wk_index <= COMBOS_RANDOM_MAX; wk_index++) 
            {
                combosTotal++;

                for (i = 1; i <= pc; i++) 
                {
                    /* fill with random tickets after init or pruning */
                    bestCombos[combosTotal, i] = rnd.Next(r, f);

                    /* make sure number hasn't been previously picked */
                    bool _flag = true;
                    // _flag is never cleared; the loop ends only through the break. A redraw can
                    // collide with a column already passed, so the whole scan repeats until one
                    // full pass changes nothing.
                    while (_flag) 
                    {
                        bool cf = false;
                        for (j = i - 1; j >= 1; j--) 
                        {
                            /* no need to continue cycling, the number is duplicate */
                            while (bestCombos[combosTotal, i] == bestCombos[combosTotal, j]) 
                            {
                                /* ok, force it random for this LINE */
                                bestCombos[combosTotal, i] = rnd.Next(r, f);
                                /* we changed a number, set loop again flag */
                                cf = true;
                            }
                        }
                        /* if nothing changed in loop, exit */
                        if (!cf) 
                        {
                            break;
                        }
                    }
                }
            }

            MessageBox.Show(combosTotal.ToString() + " total combinations were found.");
        }

        /// <summary>
        /// Works like combosFindRandom, but each number is a value drawn from randomSet[1..60]
        /// rather than from the game range. Distinctness is checked by value, so randomSet must
        /// hold at least pc distinct values.
        /// </summary>
        public void combosFindRandom20() {
            int n = Numbers;
            int i, j;
            int f = CombosMethods.COMBOS_LIMIT * 3 + 1;
            int r = 1;

            combosTotal = 0;

            int pc = Numbers;
            if (useGameSize) {
                pc = GamePickSize;
            }

            System.Random rnd = new System.Random();

            for (int wk_index = 1; wk_index <= COMBOS_RANDOM_MAX; wk_index++) 
            {

                combosTotal++;

                for (i = 1; i <= pc; i++) 
                {
                    /* fill with random tickets after init or pruning */
                    bestCombos[combosTotal, i] = randomSet[rnd.Next(r, f)];

                    /* make sure number hasn't been previously picked */
                    bool _flag = true;
                    while (_flag) 
                    {
                        bool cf = false;
                        for (j = i - 1; j >= 1; j--) {
                            /* no need to continue cycling, the number is duplicate */
                            while (bestCombos[combosTotal, i] == bestCombos[combosTotal, j]) 
                            {
                                /* ok, force it random for this LINE */
                                bestCombos[combosTotal, i] = randomSet[rnd.Next(r, f)];
                                /* we changed a number, set loop again flag */
                                cf = true;

                            }
                        }
                        /* if nothing changed in loop, exit */
                        if (!cf) 
                        {
                            break;
                        }
                    }
                }
            }

            MessageBox.Show(combosTotal.ToString() + " total combinations were found.");

            return;
        }

        /// <summary>
        /// Centres each of the 20 positions on a rank, stores the numbers at rank-1, rank and
        /// rank+1 in combos_lm, and flattens them into randomSet. It then draws random rows from
        /// those 60 candidates. For Offset, each centre moves down one rank first.
        /// </summary>
        public void combosFindAll20() 
        {
            int[] sort20 = new int[21];
            int i, j;
            AnalysisMethods am = new AnalysisMethods(c);
            SortMethods sm = new SortMethods(c);
            am.analysisNumbersRankAvg();
            sm.sort(c.draws);

            int t1 = 1;
            int t2 = 1;
            for (i = 1; i <= Numbers; i++) 
            {
                if (doCombosAverages) {
                    sort20[i] = am.combosRankAvg[i];
                } else if (doCombosPredict) {
                    sort20[i] = am.combosRankAvgPredict[i];
                } else if (doCombosOffset) {
                    sort20[i] = am.combosRankAvg[i] - t2;
                }

                // Keeps rank-1 at or above 0: a centre of 0 becomes 1, giving ranks 0, 1 and 2.
                if (sort20[i] - t1 < 0) {
                    sort20[i] = t1;
                }

                // Keeps the last position's rank+1 at or below NumCurrLimit.
                if (sort20[Numbers] + t1 > NumCurrLimit) {
                    sort20[Numbers] = NumCurrLimit - t1;
                }
            }

            i = 1;
            // k takes -1, 0 and +1 as i goes 1..3, so column 1 is the rank below the centre,
            // column 2 the centre and column 3 the rank above, matching the -1 and +1 headers in
            // combosOutput20.
            int k = -t1;
            while (i <= 3) 
            {
                for (j = 1; j <= CombosMethods.COMBOS_LIMIT; j++) 
                {
                    combos_lm[j, i] = sm.sortnums[sort20[j] + k,1];
                }
                i++;
                k++;
            }
            
            // Row j fills randomSet[3j-2..3j]: row 1 fills 1..3 and row 20 fills 58..60.
            int q = 1;
            for (i = 1; i <= CombosMethods.COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 3; j++)
                {
                    randomSet[q] = combos_lm[i, j];

                    q = q + 1;
                }
            }

            combosFindRandom20();

        }

        /// <summary>
        /// Writes rows 1..count, each with 10 number columns and its match result, to
        /// combos_find_all_20.txt, then opens the file in Notepad. The caller owns count, which
        /// must not exceed the filled rows.
        /// </summary>
        public void printCombosPick10(int count)
        {
            int i, j;
            string Temp1 = "";

            string path_output = outputFolderGame + "combos_find_all_20.txt";

            StreamWriter output = new StreamWriter(path_output);

            printTabs = false;

            for (i = 1; i <= count; i++) 
            {
			
                Temp1 = i.ToString();

			    // Each threshold below i adds a space, so indices under 100000 take six
			    // characters. For example, 7 gets five spaces and 12345 gets one.
			    if (i < 10 ) {
			    	Temp1 = Temp1 + " ";
			    }
			    if (i < 100 ) {
			    	Temp1 = Temp1 + " ";
			    }
			    if (i < 1000 ) {
			    	Temp1 = Temp1 + " ";
			    }
			    if (i < 10000 ) {
			    	Temp1 = Temp1 + " ";
			    }
			    if (i < 100000 ) {
			    	Temp1 = Temp1 + " ";
			    }
                    
                if (printTabs) {
			    	Temp1 = Temp1 + "\t\t";
			    } else {
			    	Temp1 = Temp1 + "   ";
                }

                for (j = 1; j <= 10; j++) 
                {
			    	if (!printTabs)
			    	{
			    		// A one-digit number gets an extra space, so every number takes four
			    		// characters, either " " + "  " + "7" or "  " + "12".
			    		if (bestCombos[i, j] < 10 )
			    		{
			    			Temp1 = Temp1 + " ";
			    		}
			    		Temp1 = Temp1 + "  ";
			    	}

                    if (printTabs)
			    	{
			    		Temp1 = Temp1 + bestCombos[i, j].ToString() + "\t";
			    	} else {
			    		Temp1 = Temp1 + bestCombos[i, j].ToString();
			    	}
                }

                if (printTabs)
			    {
			    	Temp1 = Temp1 + "Matches " + bestCombos[i, matchesBit] + " numbers " + bestCombos[i, countBit] + " numbers of times";
			    } else {
			    	Temp1 = Temp1 + "    " +"Matches " + bestCombos[i, matchesBit] + " numbers " + bestCombos[i, countBit] + " numbers of times";
			    }
                output.WriteLine(Temp1);
            }

            output.Close();
            Process.Start("Notepad.exe", "\"" + path_output + "\"");

            return;
        }



        /// <summary>
        /// Returns true only when row 1 of bestCombos_lm has exactly the target match level and
        /// exactly the target count.
        /// </summary>
        public bool findMatch()
        {
            int match = 0;
            int count = 0;
            bool flag = false;

            match = bestCombos_lm[1, matchesBit];
            count = bestCombos_lm[1, countBit];


            if (match == analyzeNumbers && count == analyzeCount)
            {
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// Takes 60 consecutive window totals, starting at 0 when the range is 0..99 and at 1
        /// otherwise, and lays them out three per position in combos_lm. It then draws random rows
        /// from them. With start = 0, position 1 gets indices 0, 1, 2 and position 20 gets 57, 58,
        /// 59, matching the "Least, +1, +2" headers in combosOutput20.
        /// </summary>
        public void combosFindAllAnalysis20()
        {
            int[] countin = new int[100]; ;

            int i, j, k;

            AnalysisMethods am = new AnalysisMethods(c);

            bool divideRanges = false;

            am.analysisNumbersWindows(divideRanges);

            int start = 1;
            if (NumCurrLimit == 99) {
                start = 0;
            }
            
            for (i = start; i <= NumCurrLimit; i++) 
            {

                countin[i] = am.WindowTotalCombos[i];
            
            }

            start = 1;
            if (NumCurrLimit == 99) {
                start = 0;
            }
            k = 0;
            for (j = 1; j <= CombosMethods.COMBOS_LIMIT; j++) 
            {
                for (i = 1; i <= 3; i++) 
                {
                    combos_lm[j, i] = countin[k + (start + i - 1)];
                }
                k = k + 3;
                
            }

            int q = 1;
            for (i = 1; i <= CombosMethods.COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 3; j++)
                {
                    randomSet[q] = combos_lm[i, j];
                    q = q + 1;
                }
            }

            combosFindRandom20();
        }

        /// <summary>
        /// Writes the 20 × 3 combos_lm table, under a method-specific header, to the file for the
        /// active method. With combosTrimOutput set, only rows 1..10 are written.
        /// </summary>
        public void combosOutput20()
        {
            int i, j;
            string temp1 = "";

            string path_output = outputFolderGame + "";

            Headers h = new Headers(c);

            if (doCombosAverages) {
                path_output = outputFolderGame + "combos_averages.txt";
                temp1 = h.combos_lm_all_print(combosMethod);
                temp1 = temp1 + "Number                Avg      Avg      Avg";
                temp1 = temp1 + "\r\n";
                temp1 = temp1 + "Rank                  -1                +1";
                temp1 = temp1 + "\r\n";
            } else if (doCombosPredict) {
                path_output = outputFolderGame + "combos_predict.txt";
                temp1 = h.combos_lm_all_print(combosMethod);
                temp1 = temp1 + "Number              Predict  Predict  Predict";
                temp1 = temp1 + "\r\n";
                temp1 = temp1 + "Rank                  -1                +1";
                temp1 = temp1 + "\r\n";
            } else if (doCombosRandom) {
                path_output = outputFolderGame + "combos_random.txt";
                temp1 = h.combos_random_print();
            } else if (doCombosOffset) {
                path_output = outputFolderGame + "combos_offset.txt";
                 temp1 = h.combos_lm_all_print(combosMethod);
                temp1 = temp1 + "Number              Offset   Offset   Offset";
                temp1 = temp1 + "\r\n";
                temp1 = temp1 + "Rank                  -1                +1";
                temp1 = temp1 + "\r\n";
            } else if (doCombosAnalysis) {
                path_output = outputFolderGame + "combos_analysis.txt";
                 temp1 = h.combos_lm_all_print(combosMethod);
                temp1 = temp1 + "Number               Least    Least    Least";
                temp1 = temp1 + "\r\n";
                temp1 = temp1 + "Rank                           +1       +2";
                temp1 = temp1 + "\r\n";
			}


            // Open the file to write to.
            StreamWriter output = new StreamWriter(path_output);

            // Write the first line.
            output.WriteLine(temp1);

            int count = Numbers;
                        
            if (combosTrimOutput) {
                count = Numbers / 2;
            }

            for (i = 1; i <= count; i++) 
            {
			    temp1 = i.ToString();

			    // The index is padded to two characters, and each value below 10 gets a leading
			    // space so the columns line up.
			    if (i < 10) {
			    	temp1 = temp1 + " ";
			    }
                temp1 = temp1 + "                    ";

                for (j = 1; j <= 3; j++) 
                {
			    	if (combos_lm[i, j] < 10 )
			    	{
			    		temp1 = temp1 + " ";
			    	}
			    	temp1 = temp1 + combos_lm[i, j].ToString() + "       ";
                }
                output.WriteLine(temp1);
            }

            output.Close();
        }

        /// <summary>
        /// Writes bestCombos to the active method's file: header text, a column line, then one line
        /// per printed row. With doAnalysis set, every row is considered but only those at the
        /// target match level with a count inside the tolerance band are written. With
        /// combosTrimOutput set, each row shows a shuffled half of its numbers.
        /// </summary>
        public void combosOutput()
        {
            int i, j;
            string temp1 = "", temp2;

            string path_output = outputFolderGame + "";
            Headers h = new Headers(c);
            if (doCombosAverages) {
                path_output = outputFolderGame + "combos_averages.txt";
                temp1 = h.combos_averages_print();
            } else if (doCombosPredict) {
                path_output = outputFolderGame + "combos_predict.txt";
                temp1 = h.combos_predict_print();
            } else if (doCombosRandom) {
                path_output = outputFolderGame + "combos_random.txt";
                temp1 = h.combos_random_print();
            } else if (doCombosOffset) {
                path_output = outputFolderGame + "combos_offset.txt";
                temp1 = h.combos_offset_print();
			}

			// Checked after the chain, so when doCombosAnalysis is set its path and header replace
			// whatever the chain chose.
			if (doCombosAnalysis) {
                path_output = outputFolderGame + "combos_analysis.txt";
				temp1 =  h.combos_analysis_print(combosTotal);
			}


            if (!doAnalysis)
            {
                if (combosOutputAllNumbers == false) {
			    	temp2 = "Showing the top";
			    	temp1 = temp1 + temp2 + " " + COMBOS_MAX_OUTPUT.ToString() + " " + "or less results." + "\r\n\r\n";
			    } else {
			    	temp1 = temp1 + "Showing all the results.\r\n\r\n";
			    }
            }
            else
            {
                 temp1 = temp1 + "Average Matches was chosen, so showing only the\r\n";
                if (Numbers == CombosMethods.COMBOS_LIMIT)
                {
			    	temp1 = temp1 + "average matches for all the resulting sets of numbers.\r\n";
			    }
			    else
                {
			    	temp1 = temp1 + "average matches for the last 50 draws of the Check Matches History.\r\n";
			    }
			    temp1 = temp1 + "If you got not many results (< 10), try this option again\r\n";
			    temp1 = temp1 + "and increase the 'Average Matches Window' or 'Trim' (if selectable).\r\n\r\n";
            }

            // Open the file to write to.
            StreamWriter output = new StreamWriter(path_output);

            int draw_numbers = Numbers;

            // The printed column count follows GamePickSize when useGameSize is set, because that
            // many columns were generated.
            if (useGameSize) {

                draw_numbers = GamePickSize;

            }

            int count = draw_numbers;
                        
            // The trimmed view prints half of Numbers, for example 10 of 20, whatever draw_numbers
            // was.
            if (combosTrimOutput) {
                count = Numbers / 2;
            }
            
            // Each number column prints as four characters, so these spaces push "Matches" past
            // the numbers. A count of 6 gives 15 spaces, and 10 gives 31.
            int amount = count * 4 - 9;
            int total = Numbers;
            if (printTabs)
            {
                temp1 = temp1 + "Set\t\tNumbers 1-" + count.ToString();
			}
			else
			{
			    temp1 = temp1 + "Set        Numbers 1-" + count.ToString();
			}
                
            if (printTabs)
			{
			    for (i = 1; i < total; i++) 
                {
			    	temp1 = temp1 + "\t";
			    }
			}
			else
			{
			    for (i = 1; i <= amount; i++) 
                {
			    	temp1 = temp1 + " ";
			    }
			}
                temp1 = temp1 + "Matches\r\n\r\n";
                
            // Write the first line.
            output.WriteLine(temp1);

            int amount2 = 0;

            // Prints either every row or at most COMBOS_MAX_OUTPUT rows; analysis overrides this
            // below because the filter then chooses which rows appear.
            if (combosOutputAllNumbers == true) {
                amount2 = combosTotal;
            } else {
                if (combosTotal > COMBOS_MAX_OUTPUT) {
                    amount2 = COMBOS_MAX_OUTPUT;
                } else {
                    amount2 = combosTotal;
                }
            }

            if (doAnalysis) {
                amount2 = combosTotal;
            }

            bool printRow;
            // Smaller trims allow a wider count band. With CombosTrimMax 4, trim 2, window 1 and
            // analyzeCount 10, rows at level analyzeNumbers with counts 7..13 are printed. The
            // difference is dropped for the 20-number game and for Analysis.
            int count_diff = CombosTrimMax - combosTrimInput;
            
            Console.WriteLine("count_diff" + count_diff.ToString());

            if (Numbers ==  CombosMethods.COMBOS_LIMIT) {

                count_diff = 0;

            } else  {

                if (doCombosAnalysis) {
                    count_diff = 0;
                }

            }
            Console.WriteLine("count_diff" + count_diff.ToString());

            // One generator for all rows, so each row's shuffle differs.
            Random rnd = new Random();

            for (i = 1; i <= amount2; i++) 
            {
			    printRow = false;
			    int match = bestCombos[i,matchesBit];
			    int count2 = bestCombos[i,countBit];
			    if (doAnalysis == false) {
			    	printRow = true;
                } else if ((match == analyzeNumbers) && (count2 >= (analyzeCount - (count_diff + averageMatchesWindow))) && (count2 <= (analyzeCount + (count_diff + averageMatchesWindow)))) {
			    	printRow = true;
			    }

                if (printRow == true) {
                    // Row numbers are padded to six characters for indices under 100000.
                    temp1 = i.ToString();

			        if (i < 10) {
			        	temp1 = temp1 + " ";
			        }
			        if (i < 100) {
			        	temp1 = temp1 + " ";
			        }
			        if (i < 1000) {
			        	temp1 = temp1 + " ";
			        }
			        if (i < 10000) {
			        	temp1 = temp1 + " ";
			        }
			        if (i < 100000) {
			        	temp1 = temp1 + " ";
			        }
                    
                    if (printTabs) {
			        	temp1 = temp1 + "\t\t";
			        } else {
			        	temp1 = temp1 + "   ";
                    }

			        if (combosTrimOutput) {

                        // The copy covers every column up to countBit, so the result values travel
                        // with the numbers. pickRandom20 then permutes columns 1..Numbers of the
                        // copy, and combosSort passes row 1 to the native sort before the first
                        // count columns are printed.
                        for (j = 1; j <= countBit; j++) {
                            bestCombosSort[1, j] = bestCombos[i,j];
			            }

                        pickRandom20(1,rnd);
                        combosSort();
			        }

                    for (j = 1; j <= count; j++) 
                    {
			        	if (!printTabs) {
                            if (combosTrimOutput) {
                                if (bestCombosSort[1, j] < 10) {
			        				temp1 = temp1 + " ";
			        			}
			        		} else {
			        			if (bestCombos[i, j] < 10) {
			        				temp1 = temp1 + " ";
			        			}
			        		}
			        		temp1 = temp1 + "  ";
			        	}

                        if (printTabs) {
                            if (combosTrimOutput) {
                                temp1 = temp1 + bestCombosSort[1, j].ToString() + "\t";
			        		} else {
                                temp1 = temp1 + bestCombos[i, j].ToString() + "\t";
			        		}
			        	} else {
                            if (combosTrimOutput) {
                                temp1 = temp1 + bestCombosSort[1,j].ToString();
			        		} else {
                                temp1 = temp1 + bestCombos[i,j].ToString();
			        		}
			        	}
                    }

                    if (printTabs)
			        {
                        if (combosTrimOutput) {
                            temp1= temp1 + "Matches " + bestCombosSort[1,matchesBit] + " numbers " + bestCombosSort[1,countBit] + " numbers of times";
			        	} else {
                            temp1= temp1 + "Matches " + bestCombos[i,matchesBit] + " numbers " + bestCombos[i,countBit] + " numbers of times";
			        	}
			        } else {
                        if (combosTrimOutput) {
                            temp1= temp1 + "    " +"Matches " + bestCombosSort[1,matchesBit] + " numbers " + bestCombosSort[1,countBit] + " numbers of times";
			        	} else {
                            temp1= temp1 + "    " +"Matches " + bestCombos[i,matchesBit] + " numbers " + bestCombos[i,countBit] + " numbers of times";
			        	}
			        }

                    output.WriteLine(temp1);

                }


            }

            output.Close();
        }

        /// <summary>
        /// Builds a random permutation of positions 1..Numbers by redrawing duplicates, then
        /// rewrites row 1 of bestCombosSort with the numbers of row index in that order. lineSet
        /// holds the new order first because the source and target rows are the same when index is
        /// 1. The arrays allow Numbers up to 20.
        /// </summary>
        public void pickRandom20(int index, Random rnd)
        {
            int first = 1;
            int last;
            int j, k;
            int t;
            int[] random_array = new int[23];
            int[] lineSet = new int[21];


            t = Numbers;
	        last = t + 1;
            for (j = 1; j <= t; j++) 
            {
                random_array[j] = rnd.Next(first, last);

                bool _flag = true;

                while (_flag) 
                {
                    bool cf = false;
                    for (k = j - 1; k >= 1; k--) 
                    {
                        // Same redraw-until-clean scan as in combosFindRandom; every value in
                        // 1..Numbers is available, so it finishes once each position holds a
                        // different value.
                        while (random_array[j] == random_array[k]) 
                        {
                            random_array[j] = rnd.Next(first, last);
                            cf = true;
                        }
                    }

                    if (!cf) 
                    {
                        break;
                    }
                }
            }

            for (j = 1; j <= t; j++) 
            {
            	lineSet[j] = bestCombosSort[index, random_array[j]];
            }
            
            for (j = 1; j <= t; j++) 
            {
                bestCombosSort[1, j] = lineSet[j];
            }
        }

        /// <summary>
        /// Writes one line to a writer that the caller opens and closes: total padded to seven
        /// characters, then the numbers of row 1 of bestCombos_lm and its match result. For
        /// example, total 42 gets five spaces, then three more.
        /// </summary>
        public void combosOutput_lm_temp(StreamWriter outputfile, int total)
        {
            int i, j;
            string temp1;

            temp1 = "";

            Headers h = new Headers(c);

            if (doCombosAverages) {
                string path_output = outputFolderGame + "combos_temp.txt";
                temp1 = h.combos_averages_print();
            } else if (doCombosPredict) {
                string path_output = outputFolderGame + "combos_temp.txt";
                temp1 = h.combos_predict_print();
            } else if (doCombosRandom) {
                string path_output = outputFolderGame + "combos_random.txt";
                temp1 = h.combos_random_print();
            } else if (doCombosOffset) {
                string path_output = outputFolderGame + "combos_temp.txt";
                temp1 = h.combos_offset_print();
			}
			if (doCombosAnalysis) {
                string path_output = outputFolderGame + "combos_temp.txt";
				temp1 =  h.combos_analysis_print(combosTotal);
			}
            
                temp1 = temp1 + "Average Matches was chosen, so showing only the\r\n" +
					    "average matches for the last 50 or less draws.\r\n" +
					    "If you got not many results (< 10), try this option again\r\n" +
					    "and increase the 'Average Matches Window' and/or 'Trim'.\r\n\r\n" ;


            if (!doAnalysis)
            {
                if (combosOutputAllNumbers == false) {
			    	temp1 = temp1 + "Showing the top " + COMBOS_MAX_OUTPUT.ToString() + " or less results.\r\n\r\n";
			    } else {
			    	temp1 = temp1 + "Showing all the results.\r\n\r\n";
			    }
            }
            else
            {
                 temp1 = temp1 + "Average Matches was chosen, so showing only the\r\n";
			    temp1 = temp1 + "average matches for the last 50 or less draws.\r\n";
			    temp1 = temp1 + "If you got not many results (< 10), try this option again\r\n";
			    temp1 = temp1 + "and increase the 'Average Matches Window' and/or 'Trim'.\r\n\r\n";
            }

            temp1 = temp1 + "Set        Numbers 1-" + Numbers.ToString();
            int amount = Numbers * 4 - 9;
            for (i = 1; i <= amount; i++) {
                temp1 = temp1 + " ";
            }
            temp1 = temp1 + "Matches\r\n\r\n";

            int amount2 = 0;

            if (combosOutputAllNumbers == true) {
                amount2 = combosTotal;
            } else {
                if (combosTotal > COMBOS_MAX_OUTPUT) {
                    amount2 = COMBOS_MAX_OUTPUT;
                } else {
                    amount2 = combosTotal;
                }
            }

            if (doAnalysis) {
                amount2 = combosTotal;
            }

            // For non-20 games the Analysis method drops the trim difference, as combosOutput
            // does.
            int count_diff = CombosTrimMax-combosTrimInput;
            if (Numbers != CombosMethods.COMBOS_LIMIT) {
                if (doCombosAnalysis == true) {
                    count_diff = 0;
                }
            }

            // Overrides the row count computed above, so only row 1 is written.
            amount2 = 1;

            for (i = 1; i <= amount2; i++)
            {
                // Write the first line.

                temp1 = total.ToString();

                if (total < 10) {
			        temp1 = temp1 + " ";
			    }
			    if (total < 100) {
			    	temp1 = temp1 + " ";
			    }
			    if (total < 1000) {
			    	temp1 = temp1 + " ";
			    }
                if (total < 10000) {
			    	temp1 = temp1 + " ";
			    }
                if (total < 100000) {
			    	temp1 = temp1 + " ";
			    }
                if (total < 1000000) {
			    	temp1 = temp1 + " ";
			    }

			    temp1 = temp1 + "   ";

                // Each number takes four characters, with one-digit values getting an extra space.
                for (j = 1; j <= Numbers; j++) {
                    if (bestCombos_lm[i, j] < 10) {
                        temp1 = temp1 + " ";
                    }
                    temp1 = temp1 + "  ";
                    temp1 = temp1 + bestCombos_lm[i, j].ToString();
                }
                temp1 = temp1 + "    " +"Matches " + bestCombos_lm[i, matchesBit] + " numbers " + bestCombos_lm[i, countBit] + " numbers of times";
                outputfile.WriteLine(temp1);
            }
        }

 

        /// <summary>
        /// Like combos(), it opens a modeless dialog and returns combosOK without waiting, so the
        /// value reflects the moment the dialog opened.
        /// </summary>
        public bool gameballs()
        {
            combosOK = false;

            combosGameballsInput();

            return combosOK;

        }

        /// <summary>
        /// Fills gameballCombos with the finder for combosMethod and writes it. For any method
        /// other than "Averages" or "Offset" both flags stay false, so gameballOutput returns
        /// without writing.
        /// </summary>
        public bool gameballsTask()
        {

            doGameballAverages = false;
            doGameballOffset = false;

            combosOK = true;
            if (combosOK == false) {
                return combosOK;
            }


            if (combosMethod == "Averages") {

                doGameballAverages = true;

                Form1.combos_gameballs_path = "gameball_averages.txt";
                combosGameballsPath = "gameball_averages.txt";

                gameballFindAverages();

            } else if (combosMethod == "Offset") {

                doGameballOffset = true;

                Form1.combos_gameballs_path = "gameball_offset.txt";
                combosGameballsPath = "gameball_offset.txt";

                gameballFindOffset();

            }

            gameballOutput();


            return combosOK;
        }

        /// <summary>
        /// For each range block, sorts that block's draws and takes the gameballs at ranks
        /// centre-t2..centre+t2 around its rank average. Five columns are filled (or three when
        /// XCurrLimit ≤ 10); a centre of 7 with t2 = 2 reads ranks 5..9 into columns 1..5.
        /// </summary>
        public void gameballFindAverages() 
        {
            int t1 = 0;
            int i, j;
            AnalysisMethods am = new AnalysisMethods(c);
            SortMethods sm = new SortMethods(c);

            am.analysisXballRankAvg();

            for (i = 1; i <= am.gameballRangesTotal; i++)
            {
                // sortxball is rebuilt for each block, so the ranks read below belong to block i
                // only.
                sm.sort(am.gameballDrawsToSort[i]); 

                t1 = am.gameballRankAvg[i];

                int t2 = 2;
                if (XCurrLimit <= 10)
                {
			    	t2 = 1;
			    }

                int k2 = 1;
                for (j = (t1-t2); j <= (t1+t2); j++) 
                {
                    gameballCombos[i, k2] = sm.sortxball[j, 1];
                    k2 = k2 + 1;
                }
            }
        }

        /// <summary>
        /// Like gameballFindAverages, but shifts the centre down before reading ranks. The shift is
        /// 5 when XCurrLimit ≥ 15, 3 when it is 10..14 and 2 when it is 6..9, with no shift at 5 or
        /// below. At XCurrLimit 10 the second branch matches first, so the shift is 3 while the
        /// width stays at three columns.
        /// </summary>
        public void gameballFindOffset() 
        {
            int t1 = 0;
            int i, j;
            AnalysisMethods am = new AnalysisMethods(c);
            SortMethods sm = new SortMethods(c);

            am.analysisXballRankAvg();

            for (i = 1; i <= am.gameballRangesTotal; i++)
            {
                sm.sort(am.gameballDrawsToSort[i]); 

                t1 = am.gameballRankAvg[i];

			    if (XCurrLimit >= 15)
			    {
			    	t1 = t1 - 5;
			    } else if (XCurrLimit < 15 && XCurrLimit >= 10){
			    	t1 = t1 - 3;
			    } else if (XCurrLimit <= 10 && XCurrLimit > 5){
			    	t1 = t1 - 2;
			    }

                int t2 = 2;
                if (XCurrLimit <= 10)
                {
			    	t2 = 1;
			    }

                int k2 = 1;
                for (j = (t1-t2); j <= (t1+t2); j++) 
                {
                    gameballCombos[i, k2] = sm.sortxball[j, 1];
                    k2 = k2 + 1;
                }
            }
        }

        /// <summary>
        /// Writes one section per block of XBallSortRange draws, each listing that block's gameball
        /// candidates. With 250 draws and a range of 100 the sections are "last 100" (row 1), "last
        /// 200" (row 2) and "Total 250" (row 3). With 200 draws they are "last 100" and "Total 200"
        /// (row 2). With 40 draws there is a single "Total 40" section read from row 2.
        /// </summary>
        public void gameballOutput()
        {

            int i, j;
            string temp1;

            string path_output = outputFolderGame + "";
            string tempX2;

            if (doGameballAverages) {
                path_output = outputFolderGame + "gameball_averages.txt";
                tempX2 = "Avg";
            } else if (doGameballOffset) {
                path_output = outputFolderGame + "gameball_offset.txt";
                tempX2 = "Offset";
            } else {
                return;
            }


            Headers h = new Headers(c);
            temp1 = h.combos_gameballs_print();
            // Open the file to write to.
            StreamWriter output = new StreamWriter(path_output);

            // Write the first line.

            output.WriteLine(temp1);

            int tem = c.draws / XBallSortRange;

            bool calcTo;
            // calcTo records a partial block at the end, which gets an extra "Total" section.
            if (tem*XBallSortRange < c.draws) {
                calcTo = true;
            } else {
                calcTo = false;
            }

            bool flag = false;
            // A history shorter than one block still gets one section; flag marks it as covering
            // all draws.
            if (tem == 0) {
                tem = 1;
                calcTo = false;
                flag = true;
            }

            int DrawCountLast = c.draws - LastChangeDrawNumberPrev;

            for (i = 1; i <= tem; i++) 
            {
                int n1 = i * XBallSortRange;

                // The single block of a short history covers all its draws.
                if (flag) {
                    n1 = c.draws;
                }

                // Sections reaching past the draws since the last change stop the output, and any
                // later sections are dropped too.
                if (n1 > DrawCountLast) {
                    break;
                }

                if (flag) {
                    temp1 = "The Total " + n1.ToString() + " draws   ";
                } else {
                    if (i == tem && !calcTo) {
				        temp1 = "The Total " + n1.ToString() + " draws   ";
			        } else {
				        temp1 = "The last " + n1.ToString() + " draws    ";
			        }
                }

                output.WriteLine(temp1 + "\r\n");            
                
                int ibNum = 0;
                // Column count matches the finders: five for t2 = 2, three for t2 = 1.
                if (XCurrLimit > 10) {
                    ibNum = 5;
                    if (tempX2 == "Avg") {
                        temp1 = "                   Avg      Avg      Avg      Avg      Avg\r\n";
                    } else {
                        temp1 = "                  Offset   Offset   Offset   Offset   Offset\r\n";
                    }
                    temp1 = temp1 + "                   -2       -1                +1       +2\r\n";
                } else {
                    ibNum = 3;
                    if (tempX2 == "Avg") {
                        temp1 = "                   Avg      Avg      Avg      \r\n";
                    } else {
                        temp1 = "                  Offset   Offset   Offset   \r\n";
                    }
                    temp1 = temp1 + "                   -1                +1       \r\n";
                } 

                output.WriteLine(temp1);

                temp1 = "                   ";

                // A "Total" section always reads the row after the current block.
                int o = i;
                if (flag) {
                    o++;
                }

                for (j = 1; j <= ibNum; j++) 
                {
                
                    if (gameballCombos[o, j] < 10) {
			    		temp1 = temp1 + " ";
                    }
                    temp1 = temp1 + gameballCombos[o, j].ToString() + "       ";
                }
                output.WriteLine(temp1 + "\r\n");

                // After the last full block, stepping i back and setting flag repeats the last
                // iteration once as the "Total" section covering all draws.
                if ((i == tem) && !flag && calcTo) {
                    i--;
                    flag = true;
                }

            }

            output.Close();

        }

        /// <summary>
        /// The native trim rewrites bestCombos and returns the new row count, which replaces
        /// combosTotal; -1 leaves both unchanged.
        /// </summary>
        public void combosTrim(int combo_condition)
        {
            if (combo_condition != -1) {
                int i1 = Numbers;

                if (useGameSize) {
                    i1 = GamePickSize;
                }

                combosTotal = dll_imports.combos_trim_limit(i1, bestCombos,
			    	combosTotal, combo_condition, 0, 0);
            }
        }

        /// <summary>
        /// Same call as combosTrim, but it always uses Numbers columns and passes RandomLimit and 2
        /// as the last two arguments.
        /// </summary>
        public void combosTrim2(int combo_condition)
        {
            if (combo_condition != -1) {
                combosTotal = dll_imports.combos_trim_limit(Numbers, bestCombos,
			    	combosTotal, combo_condition, RandomLimit, 2);
            }
        }

        /// <summary>
        /// Passes both Numbers and the generated column count, the rows 1..combosTotal, the draw
        /// history and the three result column indexes. The analysis and output code later reads
        /// matchesBit and countBit.
        /// </summary>
        public void combosMatches()
        {
            int i1 = Numbers;

            if (useGameSize) {

                i1 = GamePickSize;

            }

            dll_imports.combos_matches_lm(Numbers,i1, bestCombos, combosTotal,
            c.draws, c.nums, lastBit, matchesBit, countBit);
        }

        /// <summary>
        /// Hands row 1 of bestCombosSort and the column count to the native sort.
        /// </summary>
        public void combosSort()
        {
            int i1 = Numbers;

            if (useGameSize) {
                i1 = GamePickSize;
            }

            dll_imports.combos_sort(i1, bestCombosSort, 1);
        }


        /// <summary>
        /// Returns "" when the text holds exactly Numbers distinct integers in range and fills
        /// check_nums[1..Numbers]; otherwise it returns the first failure message. Only spaces
        /// separate tokens: "3  12 25" splits into "3", "", "12", "25", and the empty token is
        /// dropped. The range starts at 0 for the 20-number game.
        /// </summary>
        public string combosCheckInputValidate(string Temp1,ref int[] check_nums) 
        {
            string[] temps = new string[CombosMethods.COMBOS_LIMIT];
            
            char[] stringSeparators = { ' ' };
            
            int j, k;

            string s = "";
            bool badFlag = false;

	        if (Temp1 == "") {

                s = "You must enter the numbers. Please try again.";

                return s;
            }

            temps = Temp1.Split(stringSeparators);

            // Non-empty tokens are moved to the front; temps_count ends as the last index, so it
            // must equal Numbers - 1.
            int temps_count = -1;

            for (j = 0; j < temps.Length; j++)
            {
                if (temps[j] != "")
                {
                    temps_count++;
                    temps[temps_count] = temps[j];
                }
            }

			if (temps_count != (Numbers - 1)) {

                s = "You must enter exactly this amny numbers:" + " " + Numbers.ToString() + "." + "\r\n" +
                    " Please try again.";

                return s;

            }

            k = 0;
            badFlag = false;
            for (j = 0; j <= Numbers - 1; j++) {

                try
                {
                    // A token that does not parse marks the input bad; parsing is checked for
                    // every token before any value is stored.
                    int.Parse(temps[k]);
                }
                catch
                {
                    badFlag = true;
                    break;
                }

                k = k + 1;
            }
            if (badFlag)
            {
                s = "Please enter a valid number. Please try again.";
                return s;
            }

            k = 0;
            for (j = 1; j <= Numbers; j++) {

                // check_nums needs Numbers + 1 entries: the callers pass 8 for games up to 7
                // numbers and 21 for the 20-number game.
                check_nums[j] = Convert.ToInt32(temps[k]);
            
                k = k + 1;
            }

            badFlag = false;

            int p1 = 1;
            if (Numbers == CombosMethods.COMBOS_LIMIT) {
                p1 = 0;
            }

            for (j = 1; j <= Numbers; j++) {
                if (check_nums[j] < p1 || check_nums[j] > NumCurrLimit) {
                    badFlag = true;
                }
            }
            if (badFlag) 
            {
                s = "The entered numbers were out of range. Please try again.";
                return s;
            }

            
            badFlag = false;
            for (j = 1; j <= Numbers; j++) {
                for (k = j + 1; k <= Numbers; k++) {
                    if (check_nums[j] == check_nums[k]) {
                        badFlag = true;
                    }
                }
            }
            if (badFlag) {
                s = "Some of the numbers were equal. Please try again.";
                return s;
            }

            return s;
        }

       


        /// <summary>
        /// Asks for the winning numbers until they validate or the dialog is cancelled, then counts
        /// how many entered numbers each row shares. It reports the first row with the highest
        /// count, when that count is at least 2. Entered numbers are distinct, so each row number
        /// adds at most one to its count.
        /// </summary>
        public void combosCheck()
        {
            string Temp1,Temp2;
            int i, j, k;
            int[] check_nums = new int[8];
            int[] max_nums = new int[8];

            int max_match = 0;
            bool _flag;

            bool b2, b3, b4, b5, b6, b7;
            int c2, c3, c4, c5, c6, c7;
            int t_one, temp_one;

            Dialog_Combos_Check_Matches d = new Dialog_Combos_Check_Matches();

            t_one = 1;

            _flag = true;
            while (_flag) 
            {

                Temp2 = "The last stored date is";
                string str3 = "Enter";

                string str4 = "numbers in the range of" + " " + "1" + " " + "to" + " " + NumCurrLimit.ToString();

                d.label2.Text = Temp2 + " " + c.drawdate[c.draws] + ".";
                d.label3.Text = str3 + " " + Numbers.ToString() + " " + str4 + ".";



                if (d.ShowDialog() != DialogResult.OK) {
                    break;
                }

                Temp2 = d.textBox1.Text;

                Temp1 = combosCheckInputValidate(Temp2, ref check_nums);

                if (Temp1 != "") {

                    MessageBox.Show(Temp1);

                } else {

                    _flag = false;

                    b2 = false;
                    b3 = false;
                    b4 = false;
                    b5 = false;
                    b6 = false;
                    b7 = false;

                    c2 = 0;
                    c3 = 0;
                    c4 = 0;
                    c5 = 0;
                    c6 = 0;
                    c7 = 0;

                    max_match = 0;
                    temp_one = 0;

                    for (i = 1; i <= combosTotal; i++) {

                        temp_one = 0;

                        for (j = 1; j <= Numbers; j++) {
                            for (k = 1; k <= Numbers; k++) {
                                if (bestCombos[i, j] == check_nums[k]) {
                                    temp_one++;
                                }
                            }
                        }

                        if (temp_one > max_match) {
                            max_match = temp_one;
                        }

                        // A level is recorded only for its first row and only when it is not below
                        // the running maximum. Any row at a lower level seen before the highest is
                        // later overwritten, so max_nums and t_one end as the first row at the
                        // highest level.
                        if (temp_one == 2 && c2 == 0 && temp_one >= max_match) {
                            b2 = true;
                            c2++;
                            if (c2 == 1) {

                                t_one = i;
                                // Seven columns are copied whatever Numbers is; the message below
                                // shows only the first Numbers of them.
                                for (k = 1; k <= 7; k++) {
                                    max_nums[k] = bestCombos[i, k];
                                }
                            }
                        } else if (temp_one == 3 && c3 == 0 && temp_one >= max_match) {
                            b3 = true;
                            c3++;
                            if (c3 == 1) {
                                t_one = i;
                                for (k = 1; k <= 7; k++) {
                                    max_nums[k] = bestCombos[i, k];
                                }
                            }
                        } else if (temp_one == 4 && c4 == 0 && temp_one >= max_match) {
                            b4 = true;
                            c4++;
                            if (c4 == 1) {
                                t_one = i;
                                for (k = 1; k <= 7; k++) {
                                    max_nums[k] = bestCombos[i, k];

                                }
                            }
                        } else if (temp_one == 5 && c5 == 0 && temp_one >= max_match) {
                            b5 = true;
                            c5++;
                            if (c5 == 1) {
                                t_one = i;
                                for (k = 1; k <= 7; k++) {

                                    max_nums[k] = bestCombos[i, k];
                                }
                            }
                        } else if (temp_one == 6 && c6 == 0 && temp_one >= max_match) {
                            b6 = true;
                            c6++;

                            if (c6 == 1) {
                                t_one = i;
                                for (k = 1; k <= 7; k++) {
                                    max_nums[k] = bestCombos[i, k];
                                }
                            }
                        } else if (temp_one == 7 && c7 == 0 && temp_one >= max_match) {
                            b7 = true;
                            c7++;
                            if (c7 == 1) {
                                t_one = i;
                                for (k = 1; k <= 7; k++) {
                                    max_nums[k] = bestCombos[i, k];
                                }
                            }
                        }

                    }

                    bool tflag = true;
                    string NC = "Numbers";
                    string NCV = "found";
                    string NCW = "line";

                    // The highest recorded level wins; with a best of 0 or 1 no level was
                    // recorded.
                    if (b7) {
                        Temp1 = NC + " 7 " + NCV + ":  ";
                    } else if (b6) {
                        Temp1 = NC + " 6 " + NCV + ":  ";
                    } else if (b5) {
                        Temp1 = NC + " 5 " + NCV + ":  ";
                    } else if (b4) {
                        Temp1 = NC + " 4 " + NCV + ":  ";
                    } else if (b3) {
                        Temp1 = NC + " 3 " + NCV + ":  ";
                    } else if (b2) {
                        Temp1 = NC + " 2 " + NCV + ":  ";
                    } else {
                        Temp1 = "Your numbers did not have any matches or there was only 1 number matching.";
                        tflag = false;
                    }

                    if (tflag) {
                        Temp1 = Temp1 + max_nums[1].ToString() + "  " + max_nums[2].ToString() + "  " + max_nums[3].ToString() + "  " + max_nums[4].ToString() + "  " + max_nums[5].ToString();
                        if (Numbers > 5) {
                            Temp1 = Temp1 + "  " + max_nums[6].ToString();
                        }
                        if (Numbers > 6) {
                            Temp1 = Temp1 + "  " + max_nums[7].ToString();
                        }

                        Temp1 = Temp1 + "  " + NCW + "  " + t_one.ToString() + ".";
                    }

                    MessageBox.Show(Temp1);

                }
            }
        }


        /// <summary>
        /// Works like combosCheck for the 20-number game, recording levels 0..20 in arrays instead
        /// of separate variables. It returns after the first valid entry. With a best of 0 it shows
        /// a no-match message; any higher best, including 1, lists that row's 20 numbers and its
        /// row number.
        /// </summary>
        public void combosCheck_lm()
        {
            string Temp1, Temp2;
            int i, j, k;
            int[] check_nums = new int[21];
            int[] max_nums = new int[21];

            bool _flag;

            bool[] b_check = new bool[21];
            int[] c_check = new int[21];

            int temp_one = 0;
            int t_one = 1;

            Dialog_Combos_Check_Matches d = new Dialog_Combos_Check_Matches();

            _flag = true;
            while (_flag) 
            {

                string NC = "Enter your numbers to check for matches with the previously predicted numbers.\r\n\r\n";
                NC +="Make sure there are spaces between the numbers.\r\n\r\n";

                NC += "This option will check your numbers against the predicted numbers for the last draw.\r\n\r\n";
                NC += "It will find if the entered numbers have any numbers matching the predicted numbers.\r\n";
                NC += "For example, before you update your numbers, you can enter the last drawn numbers(gotten online).\r\n";
			    NC += "This will check if the last drawn numbers match any of the predicted numbers.";

                string str2 = "The last stored date is";
                string str3 = "Enter";
                string str4 = "numbers in the range of" + " " + "0" + " " + "to" + " " + NumCurrLimit.ToString();

                d.label1.Text = NC;
                d.label2.Text = str2 + " " + c.drawdate[c.draws] + ".";
                d.label3.Text = str3 + " " + Numbers.ToString() + " " + str4 + ".";

                if (d.ShowDialog() != DialogResult.OK) {
                    break;
                }

                Temp2 = d.textBox1.Text;

                Temp1 = combosCheckInputValidate(Temp2, ref check_nums);

                if (Temp1 != "") {

                    MessageBox.Show(Temp1);

                } else {

                    // Levels 0..20 are cleared before each check.
                    for (j = 0; j <= CombosMethods.COMBOS_LIMIT; j++) {
                        b_check[j] = false;
                        c_check[j] = 0;
                    }

                    temp_one = 0;

                    for (i = 1; i <= combosTotal; i++) {

                        int x = 0;

                        for (j = 1; j <= Numbers; j++) {
                            for (k = 1; k <= Numbers; k++) {
                                if (bestCombos[i, j] == check_nums[k]) {
                                    x++;
                                }
                            }
                        }

                        if (x > temp_one) {
                            temp_one = x;
                        }

                        // Same first-row-at-highest-level rule as combosCheck, extended to every
                        // level.
                        if (c_check[x] == 0 && x >= temp_one) {
                            b_check[x] = true;
                            c_check[x]++;

                            if (c_check[x] == 1) {
                                t_one = i;
                                for (k = 1; k <= Numbers; k++) {
                                    max_nums[k] = bestCombos[i, k];
                                }
                            }
                        }
                    }

                    bool tflag = true;
                    string NT = "Numbers";
                    string NTT = "found";
                    string NTTT = "line";

                    Temp1 = "";

                    // Scanning from 20 down, the first recorded level is the highest.
                    for (i = CombosMethods.COMBOS_LIMIT; i >= 0; i--) {
                        if (b_check[i] == true) {
                            if (i != 0) {
                                Temp1 = NT + " " + i.ToString() + " " + NTT + ":  ";
                                break;
                            } else {
                                Temp1 = "Your numbers did not have any numbers matching.";
                                tflag = false;
                                break;
                            }
                        }
                    }

                    if (tflag) {

                        for (i = 1; i <= CombosMethods.COMBOS_LIMIT; i++) {
                            Temp1 = Temp1 + max_nums[i].ToString() + " ";
                        }

                        Temp1 = Temp1 + "\r\n" + NTTT + "  " + t_one.ToString() + ".";
                    }

                    MessageBox.Show(Temp1);

                    return;

                }
            }
        }

        /// <summary>
        /// Fills the size lists, then loads randomList into cb2 with the first entry selected.
        /// </summary>
        public void setCombosRandoms()
        {
            setRandomList();
            setCombosRandomItems();
        }

        public void setRandomList()
        {
            randomList[0] = "5000";
            randomList[1] = "10000";
            randomList[2] = "15000";
            randomList[3] = "20000";

            randomList2[0] = "20000";
            randomList2[1] = "30000";
            randomList2[2] = "45000";
            randomList2[3] = "50000";
        }

        /// <summary>
        /// Fills the trim lists, then loads the one matching CombosTrimMax into cb.
        /// </summary>
        public void setCombosTrims()
        {
            setCombosLists();
            setCombosTrimsItems();
        }

        public void setCombosLists()
        {
            trim3List[0] = "1";
            trim3List[1] = "2";
            trim3List[2] = "3";

            trim4List[0] = "1";
            trim4List[1] = "2";
            trim4List[2] = "3";
            trim4List[3] = "4";

            trim5List[0] = "1";
            trim5List[1] = "2";
            trim5List[2] = "3";
            trim5List[3] = "4";
            trim5List[4] = "5";
        }


        public void setCombosRandomItems()
        {
            cb2.Items.Clear();
            AddToCombo2(randomList);
            cb2.SelectedIndex = 0;
        }

        /// <summary>
        /// Only CombosTrimMax 3, 4 and 5 are handled; other values leave cb as it was.
        /// </summary>
        public void setCombosTrimsItems()
        {

            if (CombosTrimMax == 3) {
                cb.Items.Clear();
                AddToCombo(trim3List);
                cb.SelectedIndex = 0;
            } else if (CombosTrimMax == 4) {
                cb.Items.Clear();
                AddToCombo(trim4List);
                cb.SelectedIndex = 0;
            } else if (CombosTrimMax == 5) {
                cb.Items.Clear();
                AddToCombo(trim5List);
                cb.SelectedIndex = 0;
            } 
        }


        public void AddToCombo(string[] array)
        {
            foreach (var i in array)
            {
                cb.Items.Add(i);
            }
        }

        public void AddToCombo2(string[] array)
        {
            foreach (var i in array)
            {
                cb2.Items.Add(i);
            }
        }

        /// <summary>
        /// The dialog gets this instance; cb is taken from its first combo box after Show, so
        /// setCombosTrimsItems can run only after this call.
        /// </summary>
        public void combosInput()
        {
            Dialog_Combos_Input dlg = new Dialog_Combos_Input(this);
            dlg.Show();
            cb = dlg.comboBox1;
        }

        public void combosGameballsInput()
        {
             Dialog_Combos_Gameballs_Input dlg = new Dialog_Combos_Gameballs_Input(this);
             dlg.Show();
       }

        /// <summary>
        /// Yes sets combosOutputAllNumbers and No clears it; for a mode other than "combos" the
        /// message is empty.
        /// </summary>
        public void view_choice(string mode)
        {
            string Temp1 = "";

            if (mode == "combos") {
                Temp1 =  Temp1 + "Select Yes to save and view all the results.\r\n\r\n" +
			        "Select No to save and view just the top " + COMBOS_MAX_OUTPUT.ToString() + " or less.\r\n\r\n";
            }

		          

            string dialogCaption = "Choose operation";
            if (MessageBox.Show(Temp1, dialogCaption,MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes) {
                combosOutputAllNumbers =  true;
            } else {
                combosOutputAllNumbers = false;
            }
        }


        /// <summary>
        /// Clears rows 1..80000 and columns 1..52, about 4.2 million writes per run. Row 0 and
        /// column 0 are not touched, as all code here indexes from 1.
        /// </summary>
        public void initCombos()
        {
            for (int i = 1; i <= BEST_COMBOS_LIMIT; i++) {
                for (int j = 1; j <= 52; j++) {
                    bestCombos[i, j] = 0;
                }
            }
        }
    }
}
