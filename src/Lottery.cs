/*
 * Drives one lottery game's operations from a game name. The constructor loads a Config for the
 * game. When the game is found, it reads the number history through ProcessNumbers and copies the
 * resulting paths and flags into public fields. Each public operation then builds a helper object
 * around that one shared Config and runs it, either directly or by handing the helper and a
 * method-name string to Utilities.doTaskProgress. For games with 20 numbers per draw, the matches
 * and check operations switch to their Lottomania variants. Callers should check GameFound first,
 * because the ProcessNumbers instance exists only when it is true.
 */
using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    public class Lottery
    {
        public const string Game = "";
        public bool      inputFileFound;
        public bool      badData;
        public string    outputFolderGame = "";
        public string    combosAllFolder;
        public int       GameBalls;
        public bool      GameFound;
        private Form     frm;
        /// <summary>
        /// The single Config shared by every helper created below, so a setting changed on it, such
        /// as seeNoSelectDraws, is seen by all of them.
        /// </summary>
        public Config    c;
        private ProcessNumbers p;
        private Translator t;

        /// <summary>
        /// Config is built first because its GameFound result decides whether history is read at
        /// all, and the option flag is set on it before any helper is created from it.
        /// </summary>
        public Lottery(string game, string option, Form f)
        {
            frm = f;

            c = new Config(game);
            GameFound = c.GameFound;

            // These option numbers plot data and so will not
            // work properly without no AhStandard restrictions
            // being set in the database for the game. This
            // could result in gigantic output with millions
            // of records.

            if (option == "1" || option == "15" || option == "16")
            {
                c.seeNoSelectDraws = true;
            }

            if (GameFound)
            {
                p = new ProcessNumbers(c);

                // The history is read before do_Config so that the inputFileFound and badData
                // flags copied from p are taken after the read.
                p.readNumbersHistory();

                do_Config();
            }
        }
        ~Lottery()
        {
            c = null;
            p = null;
        }
        /// <summary>
        /// Copies values once into this object's fields, so later changes to c or p are not
        /// reflected until it is called again; it reads p, so it needs a found game.
        /// </summary>
        public void do_Config()
        {
            outputFolderGame = c.outputFolderGame;
            combosAllFolder = c.combosAllFolder;

            inputFileFound = p.inputFileFound;
            badData = p.badData;
            GameBalls = c.GameBalls;
        }
        /// <summary>
        /// This and update forward to p, which is null when the constructor did not find the game,
        /// and they report true whatever p does.
        /// </summary>
        public bool dates()
        {
            p.dates();
            return true;
        }
        public bool update()
        {
            p.update();
            return true;
        }
        public bool sorts()
        {
            SortMethods sortMethods = new SortMethods(c);
            sortMethods.sortNumbers();
            return false;
        }
        public bool analysisNumbers()
        {
            AnalysisMethods am = new AnalysisMethods(c);
            bool outputRanks = true;
            return am.numbersAnalysis(outputRanks);
        }
        /// <summary>
        /// The three analysis options here share one pattern: a fresh Utilities gets the method
        /// name string and the AnalysisMethods instance, then doTaskProgress runs with the shared
        /// Config, and the option reports true.
        /// </summary>
        public bool analysisXball()
        {
            Utilities u = new Utilities();
            AnalysisMethods am = new AnalysisMethods(c);
            u.lotteryMethod = "analysisXball";
            u.a = am;
            u.doTaskProgress(c);
            return true;
        }
        public bool analysisNumbersRank()
        {
            Utilities u = new Utilities();
            AnalysisMethods am = new AnalysisMethods(c);
            u.lotteryMethod = "analysisNumbersRank";
            u.a = am;
            u.doTaskProgress(c);
            return true;
        }
        public bool analysisNumbersRankAvg()
        {
            Utilities u = new Utilities();
            AnalysisMethods am = new AnalysisMethods(c);
            u.lotteryMethod = "analysisNumbersRankAvg";
            u.a = am;
            u.doTaskProgress(c);
            return true;
        }
        public bool matches()
        {
            // The number of picks per line do not have to match
            // the number of draw result line numbers, but
            // check matches between the numbers. Say the number
            // of picks are 4 and the draw results is 7, then
            // there will be random numbers generated for
            // 3 extra picks. Then report on matches for
            // those lines, generated numbers and draw results.
            // Also this option will work if there are 0 numbers
            // for the draw result, for Lottomania.

            // Numbers = 20 for Lottomania
            if (c.Numbers != 20)
            {
                MatchesMethods mm = new MatchesMethods(c);
                return mm.matches();
            }
            else
            {
                MatchesMethods_LM mm = new MatchesMethods_LM(c);
                return mm.matches();
            }
        }
        public bool combos()
        {
            bool result;
            CombosMethods cm = new CombosMethods(c);
            result = cm.combos();
            cm = null;
            return result;
        }
        public bool combos_gameballs()
        {
            CombosMethods cm = new CombosMethods(c);
            return cm.gameballs();    
        }
        /// <summary>
        /// Picks the routine by game shape and gives it to CheckMatchesMethods both as a delegate
        /// and as a number, 1 for normal games and 2 for 20-number games, setting both before
        /// check() runs.
        /// </summary>
        public bool checkMatches()
        {
            CheckMatchesMethods cmk = new CheckMatchesMethods(c);
            int methodNumber = 0;
            Func<bool> func = null;
            if (c.Numbers != 20)
            {
                func = cmk.checkMatches;
                methodNumber = 1;
            }
            else
            {
                func = cmk.checkMatches_lm;
                methodNumber = 2;
            }
            cmk.method = func;
            cmk.methodNumber = methodNumber;
            cmk.check();
            cmk = null;
            return true;
        }
        /// <summary>
        /// MessageBox.Show is modal, so each message must be dismissed before the task starts; the
        /// lotteryMethod string chosen per game shape goes to doTaskProgress along with the
        /// CheckMatchesMethods instance.
        /// </summary>
        public bool checkMatchesHistory()
        {
            MessageBox.Show("Please wait for this option to finish.");
            CheckMatchesMethods cmk = new CheckMatchesMethods(c);
            Utilities u = new Utilities();
            // Numbers = 20 for Lottomania
            if (c.Numbers != 20)
            {
                // Check the recently picked random numbers for 
                // number of matches for the sets of previous draws.
                u.lotteryMethod = "checkMatchesHistory";
                MessageBox.Show(
                    "This operation checks each draw date numbers" + 
                    " for the number of matches for previous draws." +
                    "\r\n\r\nPlease wait while the application does this." +
                    " The speed will depend on the speed of" +
                    " your computer.");
            }
            else
            {
                // Numbers = 20 for Lottomania
                MessageBox.Show("Since the number of picks do not" +
                    " match the number of draw results, for the total" +
                    " draws random numbers, sets of 10 for Pick 10 and" +
                    " sets of 50 for LotoMania, were generated for the" +
                    " picks and matched against the draws." +
                    "\r\n\r\nThis will give you an idea of how the recent" +
                    " draws show matches against the history of numbers.");
                u.lotteryMethod = "checkMatchesHistory_lm_task";
            }
            u.cmm = cmk;
            u.doTaskProgress(c);
            cmk = null;
            return true;
        }
        /// <summary>
        /// Same shape as checkMatches, but with numbers 3 and 4 for the normal and 20-number
        /// routines, and it returns false instead of true.
        /// </summary>
        public bool checkNumbers()
        {
            CheckMatchesMethods cmk = new CheckMatchesMethods(c);
            Func<bool> func = null;
            int methodNumber = 0;
            if (c.Numbers != 20)
            {
                func = cmk.checkNumbers;
                methodNumber = 3;
            }
            else
            {
                func = cmk.checkNumbers_lm;
                methodNumber = 4;
            }
            cmk.method = func;
            cmk.methodNumber = methodNumber;
            cmk.check();
            cmk = null;
            return false;
        }
        /// <summary>
        /// Runs directly and returns its own result, whereas randomAnalyze goes through
        /// Utilities.doTaskProgress and reports true.
        /// </summary>
        public bool randomAnalyze2()
        {
            RandomMethods rm = new RandomMethods(c);
            return rm.randomAnalyze2();
        }
        public bool randomAnalyze()
        {
            Utilities u = new Utilities();
            RandomMethods rm = new RandomMethods(c);
            u.lotteryMethod = "randomAnalyze";
            u.rm = rm;
            u.doTaskProgress(c);
            return true;
        }
        /// <summary>
        /// Needs a found game, as p is created only then.
        /// </summary>
        public void openInputFile()
        {
            p.openInputFile();
        }
    }
}
