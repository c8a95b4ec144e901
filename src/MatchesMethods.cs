/*
 * Feeds the game's draw history from the shared Config to a native matches routine, which fills
 * seven tables of matched numbers with their totals, then writes those tables side by side as a
 * text report. matchesInput opens a dialog. matchesTask clears the tables and, once a matches
 * option has been chosen and a stored time limit for the game is found, hands this object to
 * Utilities.doTask. progress runs the native routine in mode 1 or 2, and matchesOutput writes the
 * report and records the run's counts through Utilities.editMatchesStatsDB. The tables, counters
 * and running totals are fields reused across calls.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    using static System.Console;
    
    public class MatchesMethods
    {
        public string Game;
        public string outputFolderGame;
        public int    Numbers;
        public int    GameBalls;

        /// <summary>
        /// Each limit is the most rows its table can hold.
        /// </summary>
        public const
        int MATCHES_2_LIMIT = 30000,
            MATCHES_3_LIMIT = 86000,
            MATCHES_4_LIMIT = 30000,
            MATCHES_5_LIMIT = 500,
            MATCHES_6_LIMIT = 500,
            MATCHES_7_LIMIT = 500,
            MATCHES_8_LIMIT = 100;

        /// <summary>
        /// Table matches_N uses rows 1 to its limit, with columns 1 to N holding numbers and column
        /// N+1 its total, as matchesOutputArray reads them; row 0 and column 0 stay unused, hence
        /// the +1 and the extra width.
        /// </summary>
        public int[,] matches_2
            = new int[MATCHES_2_LIMIT + 1, 5],
            matches_3
            = new int[MATCHES_3_LIMIT + 1, 6],
            matches_4
            = new int[MATCHES_4_LIMIT + 1, 7],
            matches_5
            = new int[MATCHES_5_LIMIT + 1, 8],
            matches_6
            = new int[MATCHES_6_LIMIT + 1, 9],
            matches_7
            = new int[MATCHES_7_LIMIT + 1, 10],
            matches_8
            = new int[MATCHES_8_LIMIT + 1, 11];

        /// <summary>
        /// Count of filled rows in each table, written by the native call through ref and used by
        /// matchesOutput both to print rows and to end its loop.
        /// </summary>
        public int matches_2_draws,
            matches_3_draws,
            matches_4_draws,
            matches_5_draws,
            matches_6_draws,
            matches_7_draws,
            matches_8_draws;

        /// <summary>
        /// Indexed by number count, 2 to 8, each summing the total column of its table as rows are
        /// formatted; slots 0 and 1 stay zero.
        /// </summary>
        public int[] matchesCountsTotals = new int[9];
        public int   matchesCountTotal;
        /// <summary>
        /// Both come back from the native call and feed the percentage stored with the statistics.
        /// </summary>
        public int   lessThan2;
        public int   iterations;
        public bool  outputOK;

        public string outputPath;
        public string outputPath2;
        /// <summary>
        /// A value of "By Totals" selects native mode 1 and the totals file; any other non-empty
        /// value selects mode 2 and the numbers file.
        /// </summary>
        public string matchesOption;
        public string matchesPath;
        
        public Config c;

        public MatchesMethods(Config c)
        {
            this.c = c;
            do_Config();
        }
        /// <summary>
        /// Copies game settings from c once; the paths are plain concatenation, so outputFolderGame
        /// must already end with a directory separator.
        /// </summary>
        public void do_Config()
        {
            Game = c.Game;
            outputFolderGame = c.outputFolderGame;
            Numbers = c.Numbers;
            GameBalls = c.GameBalls;
            outputPath = outputFolderGame + "matchestotals.txt";
            outputPath2 = outputFolderGame + "matchesnumbers.txt";
        }
        public bool matches()
        {
            matchesInput();
            return false;
        }
        public bool matchesTask()
        {
            bool result = false;
            initMatches();
            // Matches Option is "" when the form is open, so that
            // means this task was not executed, just opening the
            // form.
            if (matchesOption != "")
            {
                // A stored maximum time for this game is required, and without one the task stops
                // and returns false before any matching runs.
                Utilities u = new Utilities();
                u.maxMethod = "matches";
                u.maxTime  = u.readMaxTimesMatchesDB(Game);
                if (!u.maxFound)
                {
                    MessageBox.Show("Cannot process the data...");
                    return false;
                }
                u.mm = this;
                result = u.doTask();
            }
            return result;
        }
        /// <summary>
        /// Both branches set the static Form1.matches_path to a bare file name and matchesPath to
        /// the full path before writing, so Form1.matches_path names the file this run wrote.
        /// </summary>
        public void progress()
        {
            if (matchesOption == "By Totals")
            {
                matches_DLL(1);
                WriteLine("matches progress outputPath = " + outputPath);
                Form1.matches_path = "matchestotals.txt";
                matchesPath = outputFolderGame + "matchestotals.txt";
                WriteLine("matches progress before output ... ");
                matchesOutput(matchesPath);
                WriteLine("matches progress after output ... ");
            }
            else
            {
                matches_DLL(2);
                Form1.matches_path = "matchesnumbers.txt";
                matchesPath = outputFolderGame + "matchesnumbers.txt";
                matchesOutput(matchesPath);
            }
        }
        /// <summary>
        /// Resets lessThan2 before the call but leaves iterations as it was; the native routine
        /// gets draws, numbers and extra balls from c and returns the counters through ref along
        /// with the seven tables.
        /// </summary>
        public void matches_DLL(int mode)
        {
            lessThan2 = 0;
            WriteLine("This far matches_DLL ...");
            dll_imports.matches(
            mode,
            c.draws,
            c.nums,
            Numbers,
            GameBalls,
            c.xball,
            c.xball2,
            ref lessThan2,
            ref iterations,
            ref matches_2_draws,
            ref matches_3_draws,
            ref matches_4_draws,
            ref matches_5_draws,
            ref matches_6_draws,
            ref matches_7_draws,
            ref matches_8_draws,
            matches_2,
            matches_3,
            matches_4,
            matches_5,
            matches_6,
            matches_7,
            matches_8);
        }
        /// <summary>
        /// Zeroes columns 1 to N+2 of rows 1 to each limit, plus every row count, so a run starts
        /// from empty tables; matchesTask calls it first, even when only the form is being opened.
        /// </summary>
        public void initMatches()
        {
            int i, j;
            for (i = 1; i <= MATCHES_2_LIMIT; i++)
            {
                for (j = 1; j <= 4; j++)
                {
                    matches_2[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_3_LIMIT; i++)
            {
                for (j = 1; j <= 5; j++)
                {
                    matches_3[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_4_LIMIT; i++)
            {
                for (j = 1; j <= 6; j++)
                {
                    matches_4[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_5_LIMIT; i++)
            {
                for (j = 1; j <= 7; j++)
                {
                    matches_5[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_6_LIMIT; i++)
            {
                for (j = 1; j <= 8; j++)
                {
                    matches_6[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_7_LIMIT; i++)
            {
                for (j = 1; j <= 9; j++)
                {
                    matches_7[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_8_LIMIT; i++)
            {
                for (j = 1; j <= 10; j++)
                {
                    matches_8[i, j] = 0;
                }
            }
            matches_2_draws = 0;
            matches_3_draws = 0;
            matches_4_draws = 0;
            matches_5_draws = 0;
            matches_6_draws = 0;
            matches_7_draws = 0;
            matches_8_draws = 0;
        }
        /// <summary>
        /// Classifies how the extra balls of draws i and j compare. With 5 numbers and 2 game
        /// balls, it returns 0 when no ball of i equals any ball of j, 1 when only i's first ball
        /// matches one of j's, 2 when only i's second ball does, and 3 when both match in the same
        /// positions. A crossed pair such as i = (3, 7) and j = (7, 3) meets none of these and
        /// stays -1. Other games compare the single xball, giving 4 when different and 5 when
        /// equal.
        /// </summary>
        public int checkXballs(int i, int j)
        {
            int ball = -1;
            if (Numbers == 5 && GameBalls == 2)
            {
                if (c.xball[i] != c.xball[j] &&
                    c.xball[i] != c.xball2[j] &&
                    c.xball2[i] != c.xball[j] &&
                    c.xball2[i] != c.xball2[j])
                {
                    ball = 0;
                }
                else if ((c.xball[i] == c.xball[j] ||
                    c.xball[i] == c.xball2[j]) &&
                    c.xball2[i] != c.xball[j] &&
                    c.xball2[i] != c.xball2[j])
                {
                    ball = 1;
                }
                else if ((c.xball[i] != c.xball[j] &&
                    c.xball[i] != c.xball2[j]) &&
                    (c.xball2[i] == c.xball[j] ||
                    c.xball2[i] == c.xball2[j]))
                {
                    ball = 2;
                }
                else if (c.xball[i] == c.xball[j] &&
                    c.xball2[i] == c.xball2[j])
                {
                    ball = 3;
                }
            }
            else
            {
                if (c.xball[i] != c.xball[j])
                {
                    ball = 4;
                }
                if (c.xball[i] == c.xball[j])
                {
                    ball = 5;
                }
            }
            return ball;
        }
        /// <summary>
        /// Blank filler for a table whose rows have run out: 19 spaces plus 4 per extra column, so
        /// add 2 gives 27. The 4 mirrors the four characters each one- or two-digit number takes in
        /// matchesOutputArray.
        /// </summary>
        public string addSpaces(int add)
        {
            string str = "";
            for (int i = 19 + add * 4, counter = 1; counter <= i; counter++)
            {
                str += " ";
            }
            return str;
        }
        /// <summary>
        /// Writes the report to path, replacing any existing file: the Headers line, one summary
        /// line per non-empty table, two column heading lines, then one row per rank until every
        /// table is exhausted. After closing the file, it sums the per-table totals and passes them
        /// with lessThan2, iterations and the percentage to editMatchesStatsDB.
        /// </summary>
        public void matchesOutput(string path)
        {
            string line;
            int counter;
            StreamWriter sw = new StreamWriter(path);
            Headers headers = new Headers(c);
            line = headers.matches();
            WriteLine("matchesOutput path = " + path);
            sw.WriteLine(line);
            // Cleared here because matchesOutputArray adds into these totals on every row it
            // formats.
            for (counter = 0; counter <= 8; counter++)
            {
                matchesCountsTotals[counter] = 0;
            }
            line = "";
            if (matches_2_draws != 0)
            {
                line = line + "Matches 2 = " + matches_2_draws.ToString() + "\r\n";
            }
            if (matches_3_draws != 0)
            {
                line = line + "Matches 3 = " + matches_3_draws.ToString() + "\r\n";
            }
            if (matches_4_draws != 0)
            {
                line = line + "Matches 4 = " + matches_4_draws.ToString() + "\r\n";
            }
            if (matches_5_draws != 0)
            {
                line = line + "Matches 5 = " + matches_5_draws.ToString() + "\r\n";
            }
            if (matches_6_draws != 0)
            {
                line = line + "Matches 6 = " + matches_6_draws.ToString() + "\r\n";
            }
            if (matches_7_draws != 0)
            {
                line = line + "Matches 7 = " + matches_7_draws.ToString() + "\r\n";
            }
            if (matches_8_draws != 0)
            {
                line = line + "Matches 8 = " + matches_8_draws.ToString() + "\r\n";
            }
            sw.WriteLine(line);
            // Headings for the 6, 7 and 8 columns are added only for game shapes that have them;
            // the 7 and 8 conditions are the same ones that gate those columns in the row loop
            // below.
            line = "           2                    3" +
                "                        4                            5";
            if (Numbers > 5 ||
                (Numbers == 5 && GameBalls > 0))
            {
                line += "                              6";
            }
            if (Numbers == 7 ||
                (Numbers == 5 && GameBalls == 2) ||
                (Numbers == 6 && GameBalls == 1))
            {
                line += "                                  7";
            }
            if (Numbers == 7 && GameBalls == 1)
            {
                line += "                                      8";
            }
            sw.WriteLine(line);
            line = "Rank    Matches    Totals    Matches      Totals      Matches        Totals" +
                "        Matches          Totals";
            if (Numbers > 5 ||
                (Numbers == 5 && GameBalls > 0))
            {
                line += "        Matches              Totals";
            }
            if (Numbers == 7 ||
                (Numbers == 5 && GameBalls == 2) ||
                (Numbers == 6 && GameBalls == 1))
            {
                line += "        Matches                  Totals";
            }
            if (Numbers == 7 && GameBalls == 1)
            {
                line += "        Matches                      Totals";
            }
            line += "\r\n\r\n";
            sw.WriteLine(line);
            // MATCHES_3_LIMIT is the largest limit, so it bounds the loop, and the break at the
            // end usually stops it much sooner.
            for (counter = 1; counter <= MATCHES_3_LIMIT; counter++)
            {
                // The rank is padded to at least five characters, then followed by three spaces:
                // rank 7 gets four padding spaces and rank 1234 gets one.
                line = counter.ToString();
                if (counter < 10)
                {
                    line += " ";
                }
                if (counter < 100)
                {
                    line += " ";
                }
                if (counter < 1000)
                {
                    line += " ";
                }
                if (counter < 10000)
                {
                    line += " ";
                }
                line += "   ";
                // Each table contributes its row while the rank is within its row count, otherwise
                // blank filler, so later columns keep their place on the line.
                if (counter <= matches_2_draws)
                {
                    line = line + matchesOutputArray(counter,
                        matches_2_draws, matches_2, 2, 3);
                }
                else
                {
                    line += addSpaces(0);
                }
                if (counter <= matches_3_draws)
                {
                    line = line + matchesOutputArray(counter,
                        matches_3_draws, matches_3, 3, 4);
                }
                else
                {
                    line += addSpaces(1);
                }
                if (counter <= matches_4_draws)
                {
                    line = line + matchesOutputArray(counter,
                        matches_4_draws, matches_4, 4, 5);
                }
                else
                {
                    line += addSpaces(2);
                }
                if (counter <= matches_5_draws)
                {
                    line = line + matchesOutputArray(counter,
                        matches_5_draws, matches_5, 5, 6);
                }
                else
                {
                    line += addSpaces(3);
                }
                if (counter <= matches_6_draws)
                {
                    line = line + matchesOutputArray(counter,
                        matches_6_draws, matches_6, 6, 7);
                }
                else
                {
                    line += addSpaces(4);
                }
                if (Numbers == 7 ||
                    (Numbers == 5 && GameBalls == 2) ||
                    (Numbers == 6 && GameBalls == 1))
                {
                    if (counter <= matches_7_draws)
                    {
                        line = line + matchesOutputArray(counter,
                            matches_7_draws, matches_7, 7, 8);
                    }
                    else
                    {
                        line += addSpaces(5);
                    }
                }
                // The 8 column is last on the line, so no filler is written once its rows run out.
                if (Numbers == 7 && GameBalls == 1)
                {
                    if (counter <= matches_8_draws)
                    {
                        line = line + matchesOutputArray(counter,
                            matches_8_draws, matches_8, 8, 9);
                    }
                }
                sw.WriteLine(line);
                // Stops after the rank that reaches the largest row count among tables 2 to 7;
                // matches_8_draws is not part of this test.
                if (counter >= matches_2_draws
                    && counter >= matches_3_draws
                    && counter >= matches_4_draws
                    && counter >= matches_5_draws
                    && counter >= matches_6_draws
                    && counter >= matches_7_draws)
                {
                    break;
                }
            }
            sw.Close();
            int[] resultStats = new int[5];
            matchesCountTotal = 0;
            for (counter = 1; counter <= 8; counter++)
            {
                matchesCountTotal += matchesCountsTotals[counter];
            }
            // Calculate total percentage from number of draw sets,
            // lessThan2 and iterations.
            int lessThan2Percent = (int)((double)lessThan2 /
                iterations * 100);
            // Write out in database in the Max_Records table
            // in the Counts column.
            Utilities u = new Utilities();
            // The int cast above truncates the percentage: lessThan2 of 37 over 200 iterations
            // gives 18.5, stored as 18. The five returned values are only echoed to the console.
            resultStats = u.editMatchesStatsDB(Game, iterations,
                matchesCountTotal, lessThan2, lessThan2Percent, c.draws);
            for (counter = 0; counter <= 4; counter++)
            {
                WriteLine("matchesOutput editMatchesStatsDB results " + 
                    counter.ToString() + " = " +
                    resultStats[counter].ToString());
            }
        }
        /// <summary>
        /// Formats row i of a table as its numbers, then its total. Each number below 10 gets a
        /// leading space and every number gets two trailing spaces, so each one- or two-digit
        /// number takes four characters. The total follows three spaces and is right-padded to four
        /// characters when under 1000, then five more spaces close the cell.
        /// </summary>
        public string matchesOutputArray(int i, int matches_draws,
            int[,] matches_array, int columns, int totals)
        {
            int j;
            string line = "";
            for (j = 1; j <= columns; j++)
            {
                if (matches_array[i, j] < 10)
                {
                    line += " ";
                }
                line += matches_array[i, j].ToString();
                line += "  ";
            }
            line += "   ";
            line += matches_array[i, totals].ToString();
            // Adds this row's total into the per-table sum that matchesOutput later adds up into
            // matchesCountTotal.
            matchesCountsTotals[columns] += matches_array[i, totals];
            if (matches_array[i, totals] < 10)
            {
                line += " ";
            }
            if (matches_array[i, totals] < 100)
            {
                line += " ";
            }
            if (matches_array[i, totals] < 1000)
            {
                line += " ";
            }
            line += "     ";
            return line;
        }
        /// <summary>
        /// Show is non-modal, so matches returns false at once while the dialog stays open with
        /// this object.
        /// </summary>
        public void matchesInput()
        {
            Dialog_Matches_Input d = new Dialog_Matches_Input(this);
            d.Show();
        }
    }
}
