/*
 * Counts number matches over a range of lottery draws and writes them to a text report. The
 * constructor copies the game settings from a Config. matches() fills randomNumbers with distinct
 * random rows for two games and then opens the input dialog. matchesTask() clears the nineteen
 * matches_N tables and their counts, works out a time estimate and passes this object to a
 * Utilities task. progress() runs the native matches_lm routine, which fills the tables and
 * counts, and then matchesOutput2 writes the totals and every filled row, reading totalTime from
 * the Utilities that matchesTask stored in u.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    public class MatchesMethods_LM
    {
        public const bool DEBUG = false;

        /// <summary>
        /// Row capacity of randomNumbers. matchesFindRandom uses c.draws as the last row index, so
        /// c.draws must stay below this value.
        /// </summary>
        public const int RANDOM_LIMIT = 20000;

        /// <summary>
        /// Random.Next is given randomCurrLimit + 1 as its exclusive upper bound, so this value
        /// itself can be drawn.
        /// </summary>
        public int randomCurrLimit; // current random limit from 99 to 80 for battativo_3 and lottomania

        /// <summary>
        /// Number of columns filled in each row of randomNumbers. It can be at most 50, because a
        /// row has 51 slots and column 0 is not used.
        /// </summary>
        public int randomNumbersSize; // how many balls

        public string Game;

        public string outputFolderGame;

        public int Numbers;

        public int GameBalls;

        public int NumCurrLimit;

        /// <summary>
        /// matchesFindRandom writes rows and columns from index 1, so row 0 and column 0 are never
        /// written. The table goes to the native routine only for the LotoMania and Pick 10 games.
        /// </summary>
        public int[,] randomNumbers = new int[RANDOM_LIMIT, 51];

        /// <summary>
        /// Each MATCHES_N_LIMIT is the last usable row of matches_N. The count for size N is used
        /// as the last row printed, so it must not exceed this limit.
        /// </summary>
        public const int MATCHES_2_LIMIT = 30000;

        public const int MATCHES_3_LIMIT = 86000;

        public const int MATCHES_4_LIMIT = 30000;

        public const int MATCHES_5_LIMIT = 500;

        public const int MATCHES_6_LIMIT = 1000000;

        public const int MATCHES_7_LIMIT = 150000;

        public const int MATCHES_8_LIMIT = 20000;

        public const int MATCHES_9_LIMIT = 1000;

        public const int MATCHES_10_LIMIT = 50;

        public const int MATCHES_11_LIMIT = 500000;

        public const int MATCHES_12_LIMIT = 350000;

        public const int MATCHES_13_LIMIT = 200000;

        public const int MATCHES_14_LIMIT = 100000;

        public const int MATCHES_15_LIMIT = 30000;

        public const int MATCHES_16_LIMIT = 10000;

        public const int MATCHES_17_LIMIT = 2000;

        public const int MATCHES_18_LIMIT = 200;

        public const int MATCHES_19_LIMIT = 50;

        public const int MATCHES_20_LIMIT = 50;

        /// <summary>
        /// In row j of matches_N, columns 1 to N are printed as the set and column N + 1 as its
        /// total. Row 0 and column 0 are not read by the output.
        /// </summary>
        public int[,] matches_2 = new int[MATCHES_2_LIMIT + 1, 4 + 1]; // first match

        public int[,] matches_3 = new int[MATCHES_3_LIMIT + 1, 5 + 1];

        public int[,] matches_4 = new int[MATCHES_4_LIMIT + 1, 6 + 1];

        public int[,] matches_5 = new int[MATCHES_5_LIMIT + 1, 7 + 1];

        public int[,] matches_6 = new int[MATCHES_6_LIMIT + 1, 8 + 1];

        public int[,] matches_7 = new int[MATCHES_7_LIMIT + 1, 9 + 1];

        public int[,] matches_8 = new int[MATCHES_8_LIMIT + 1, 10 + 1];

        public int[,] matches_9 = new int[MATCHES_9_LIMIT + 1, 11 + 1];

        public int[,] matches_10 = new int[MATCHES_10_LIMIT + 1, 12 + 1];

        public int[,] matches_11 = new int[MATCHES_11_LIMIT + 1, 13 + 1];

        public int[,] matches_12 = new int[MATCHES_12_LIMIT + 1, 14 + 1];

        public int[,] matches_13 = new int[MATCHES_13_LIMIT + 1, 15 + 1];

        public int[,] matches_14 = new int[MATCHES_14_LIMIT + 1, 16 + 1];

        public int[,] matches_15 = new int[MATCHES_15_LIMIT + 1, 17 + 1];

        public int[,] matches_16 = new int[MATCHES_16_LIMIT + 1, 18 + 1];

        public int[,] matches_17 = new int[MATCHES_17_LIMIT + 1, 19 + 1];

        public int[,] matches_18 = new int[MATCHES_18_LIMIT + 1, 20 + 1];

        public int[,] matches_19 = new int[MATCHES_19_LIMIT + 1, 21 + 1];

        public int[,] matches_20 = new int[MATCHES_20_LIMIT + 1, 22 + 1];// last match

        /// <summary>
        /// The native routine writes these per-size counts through ref. Each count is the number of
        /// filled rows in the matching table, and a zero count leaves that size out of the report.
        /// </summary>
        public int matches_2_draws;

        public int matches_3_draws;

        public int matches_4_draws;

        public int matches_5_draws;

        public int matches_6_draws;

        public int matches_7_draws;

        public int matches_8_draws;

        public int matches_9_draws;

        public int matches_10_draws;

        public int matches_11_draws;

        public int matches_12_draws;

        public int matches_13_draws;

        public int matches_14_draws;

        public int matches_15_draws;

        public int matches_16_draws;

        public int matches_17_draws;

        public int matches_18_draws;

        public int matches_19_draws;

        public int matches_20_draws;

        public int matchesTotal;

        public int[] matches_count_all = new int[21];

        private bool drawsLimitReached;

        public string outputPath;

        public string outputPath2;

        public string matchesOption;

        /// <summary>
        /// Start and end of the draw range. Both go to the native routine and to Utilities, and
        /// their difference also reduces the time estimate in matchesTask.
        /// </summary>
        public int begin;

        public int end;

        public string totalTime;

        /// <summary>
        /// matchesLM turns this into 0 or 1, because the native routine takes an integer flag.
        /// </summary>
        public bool sortResults;

        public Config c;

        //log
        private Utilities u;

        // constructor
        public MatchesMethods_LM(Config c)
        {
            this.c = c;
            // The settings are copied once here. If c changes later, do_Config must be called
            // again, because these fields are plain copies.
            do_Config();
        }

        public void do_Config()
        {
            // we are passing the config c
            //restore info into calling variables
            this.Game = c.Game;
            this.outputFolderGame = c.outputFolderGame;
            this.Numbers = c.Numbers;
            this.GameBalls = c.GameBalls;
            // The file names are appended with no separator, so outputFolderGame must already end
            // with one for the files to land inside that folder.
            outputPath = outputFolderGame + @"matchestotals.txt";
            outputPath2 = outputFolderGame + @"matchesnumbers.txt";
            this.NumCurrLimit = c.NumCurrLimit;
        }

        public bool matches()
        {
            // Only LotoMania and Pick 10 get random rows. For any other game the random table
            // stays as it is and the dialog opens at once. The method always returns false.
            if (this.Game == "Brazilian LotoMania")
            {
                // Example: with these values LotoMania draws 50 distinct values per row from 1 to
                // 99, or from 0 to 99 when Numbers is 20.
                this.randomCurrLimit = 99;
                this.randomNumbersSize = 50;
                this.matchesFindRandom();
            }
            else if (this.Game == "USA New York Pick 10")
            {
                this.randomCurrLimit = 80;
                this.randomNumbersSize = 10;
                this.matchesFindRandom();
            }

            // Runs after the random fill, so the table is ready before the dialog can start
            // anything.
            this.matchesInput();
            return false;
        }

         // task
        public bool matchesTask()
        {
            // Runs before doTask, so the native routine starts from cleared tables and zero
            // counts.
            this.initMatches();
            bool b = false;
            try
            {
                // This instance stays in u. matchesOutput2 later reads totalTime from it before
                // replacing it.
                u = new Utilities();
                u.begin_LM = begin;
                u.end_LM = end;
                // The stored maximum for this game is the base of the time estimate. maxFound is
                // checked below, after this read.
                u.maxTime = u.readMaxTimesMatches20DB(this.Game, "All", 0);
                // calculate estimated total time
                int maxTime = u.maxTime;
                int diff = end - begin;
                // Each step of the range beyond the first takes 3 off the stored maximum. Example:
                // begin 1 and end 11 give diff 10, so (10 - 1) * 3 = 27 is subtracted. A one-step
                // range removes nothing, and if end is not past begin the stored value is used
                // unchanged.
                if (diff > 0)
                {
                    diff = (diff - 1) * 3;
                    maxTime -= diff;
                    u.maxTime = maxTime;
                }
                // Without a stored maximum the task is not started and the method returns false.
                if (u.maxFound == false)
                {
                    MessageBox.Show("Cannot process the data...");
                    return false;
                }
                u.mm_lm = this;
                b = u.doTask();
            }
            catch (Exception e)
            {
                // Any exception here leaves b false, so the method returns false.
                Console.WriteLine("Exception source 1: {0}", e.Source);
            }
            return b;
        }

        // progress
        public void progress()
        {
            // make the file name part of the path
            Form1.matches_path = @"matchestotals.txt";

            try
            {
                // Fills the tables and the counts. The report below reads them, so it must come
                // after this call.
                matchesLM();
            }
            catch (Exception e)
            {
                // The totals were not computed, so no report is written from them.
                Console.WriteLine("Exception source 3: {0}", e.Source);
                return;
            }

            // output value
            try
            {
                // Writes to outputPath, the matchestotals.txt path built in do_Config.
                matchesOutput2(this.outputPath);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception source 4: {0}", e.Source);
            }
        }

        //gererate matches for lotomania
        public void matchesLM()
        {
            // 1 (true) or 0 (false)
            int doSortResults = 0;

            // Only four game names lead to a native call; for any other game the tables and counts
            // stay as initMatches set them. For LotoMania and Pick 10 the call gets randomNumbers
            // and randomNumbersSize. For Quina and Take 5, c.nums and Numbers fill those two
            // slots, so randomNumbers is not used. The counts go by ref and the tables as arrays,
            // for the native routine to fill.
            if (this.sortResults == true)
            {
                doSortResults = 1;
            }
            else
            {
                doSortResults = 0;
            }

            // creates the matches from the data file
            if (this.Game == "Brazilian LotoMania" || this.Game == "USA New York Pick 10")
            {
                // cpp method
                dll_imports.matches_lm(
                    this.begin, this.end, this.c.draws, this.c.nums, this.Numbers, this.randomNumbersSize, this.randomNumbers, doSortResults,
                    ref this.matches_2_draws, ref this.matches_3_draws, ref this.matches_4_draws, ref this.matches_5_draws, ref this.matches_6_draws, ref this.matches_7_draws, ref this.matches_8_draws,
                    ref this.matches_9_draws, ref this.matches_10_draws, ref this.matches_11_draws, ref this.matches_12_draws, ref this.matches_13_draws, ref this.matches_14_draws, ref this.matches_15_draws,
                    ref this.matches_16_draws, ref this.matches_17_draws, ref this.matches_18_draws, ref this.matches_19_draws, ref this.matches_20_draws,
                    this.matches_2, this.matches_3, this.matches_4, this.matches_5, this.matches_6, this.matches_7,
                    this.matches_8, this.matches_9, this.matches_10, this.matches_11, this.matches_12, this.matches_13, this.matches_14, this.matches_15,
                    this.matches_16, this.matches_17, this.matches_18, this.matches_19, this.matches_20);
            }
            else if (this.Game == "Brazilian Quina" || this.Game == "USA New York Take 5")
            {
                // cpp method
                dll_imports.matches_lm(
                    this.begin, this.end, this.c.draws, this.c.nums, this.Numbers, this.Numbers, this.c.nums, doSortResults,
                    ref this.matches_2_draws, ref this.matches_3_draws, ref this.matches_4_draws, ref this.matches_5_draws, ref this.matches_6_draws, ref this.matches_7_draws, ref this.matches_8_draws,
                    ref this.matches_9_draws, ref this.matches_10_draws, ref this.matches_11_draws, ref this.matches_12_draws, ref this.matches_13_draws, ref this.matches_14_draws, ref this.matches_15_draws,
                    ref this.matches_16_draws, ref this.matches_17_draws, ref this.matches_18_draws, ref this.matches_19_draws, ref this.matches_20_draws,
                    this.matches_2, this.matches_3, this.matches_4, this.matches_5, this.matches_6, this.matches_7,
                    this.matches_8, this.matches_9, this.matches_10, this.matches_11, this.matches_12, this.matches_13, this.matches_14, this.matches_15,
                    this.matches_16, this.matches_17, this.matches_18, this.matches_19, this.matches_20);
            }
        }

        // The matches file may not be empty from the last call
        // set all matches to 0 so that a new matches file will be truly new
        public void initMatches()
        {
            // Clears columns 1 to N + 2 of rows 1 to the limit in each matches_N, which covers
            // every cell except index 0 of each dimension. matches_6 alone has 1,000,001 rows of 9
            // columns, by far the largest table cleared here.
            int i, j;

            for (i = 1; i <= MATCHES_2_LIMIT; i++)
            {
                for (j = 1; j <= 4; j++)
                {
                    this.matches_2[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_3_LIMIT; i++)
            {
                for (j = 1; j <= 5; j++)
                {
                    this.matches_3[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_4_LIMIT; i++)
            {
                for (j = 1; j <= 6; j++)
                {
                    this.matches_4[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_5_LIMIT; i++)
            {
                for (j = 1; j <= 7; j++)
                {
                    this.matches_5[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_6_LIMIT; i++)
            {
                for (j = 1; j <= 8; j++)
                {
                    this.matches_6[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_7_LIMIT; i++)
            {
                for (j = 1; j <= 9; j++)
                {
                    this.matches_7[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_8_LIMIT; i++)
            {
                for (j = 1; j <= 10; j++)
                {
                    this.matches_8[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_9_LIMIT; i++)
            {
                for (j = 1; j <= 11; j++)
                {
                    this.matches_9[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_10_LIMIT; i++)
            {
                for (j = 1; j <= 12; j++)
                {
                    this.matches_10[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_11_LIMIT; i++)
            {
                for (j = 1; j <= 13; j++)
                {
                    this.matches_11[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_12_LIMIT; i++)
            {
                for (j = 1; j <= 14; j++)
                {
                    this.matches_12[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_13_LIMIT; i++)
            {
                for (j = 1; j <= 15; j++)
                {
                    this.matches_13[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_14_LIMIT; i++)
            {
                for (j = 1; j <= 16; j++)
                {
                    this.matches_14[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_15_LIMIT; i++)
            {
                for (j = 1; j <= 17; j++)
                {
                    this.matches_15[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_16_LIMIT; i++)
            {
                for (j = 1; j <= 18; j++)
                {
                    this.matches_16[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_17_LIMIT; i++)
            {
                for (j = 1; j <= 19; j++)
                {
                    this.matches_17[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_18_LIMIT; i++)
            {
                for (j = 1; j <= 20; j++)
                {
                    this.matches_18[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_19_LIMIT; i++)
            {
                for (j = 1; j <= 21; j++)
                {
                    this.matches_19[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_20_LIMIT; i++)
            {
                for (j = 1; j <= 22; j++)
                {
                    this.matches_20[i, j] = 0;
                }
            }
            // The counts are zeroed as well, so a game that gets no native call in matchesLM
            // reports no matches at all.
            this.matches_2_draws = 0;
            this.matches_3_draws = 0;
            this.matches_4_draws = 0;
            this.matches_5_draws = 0;
            this.matches_6_draws = 0;
            this.matches_7_draws = 0;
            this.matches_8_draws = 0;
            this.matches_9_draws = 0;
            this.matches_10_draws = 0;
            this.matches_11_draws = 0;
            this.matches_12_draws = 0;
            this.matches_13_draws = 0;
            this.matches_14_draws = 0;
            this.matches_15_draws = 0;
            this.matches_16_draws = 0;
            this.matches_17_draws = 0;
            this.matches_18_draws = 0;
            this.matches_19_draws = 0;
            this.matches_20_draws = 0;
        }

        // fills each draw row of randomNumbers with distinct random numbers
        public void matchesFindRandom()
        {
	        int i, j;
	        // Random.Next excludes its upper bound, so adding 1 lets randomCurrLimit itself be
	        // drawn. For example, 99 gives values up to 99.
	        int i_limit = this.randomCurrLimit + 1;
	        int i1 = 1;

            // with 20 numbers and a limit of 99 the range starts at 0
            if (this.Numbers == 20 && this.randomCurrLimit == 99)
            {
                // With this start, LotoMania rows draw from 100 possible values, 0 to 99, not 99.
                i1 = 0;
            }

	        // A new generator is created on each call, and every call fills the whole table again.
	        Random random = new Random();
	        // Rows run from 1 to c.draws, and row 0 stays unused.
	        for (j = 1; j <= this.c.draws; j++)
	        {
		        // Each row ends up with randomNumbersSize distinct values. This works only while
		        // the size is no greater than the range, for example 50 of 99 or 10 of 80.
		        for (i = 1; i <= this.randomNumbersSize; i++)
		        {
			        this.randomNumbers[j,i] = random.Next(i1, i_limit);
			        bool b = true;
			        while (b)
			        {
				        int k;
				        bool changed = false;
				        // Each new value is checked against every earlier column in the same row.
				        // If any value had to be redrawn, changed is set and the whole backward
				        // scan runs again. A redrawn value can equal a column that was already
				        // checked, so one pass is not enough. The loop ends only when a full scan
				        // finds no clash.
				        for (k = i - 1; k >= 1; k--)
				        {
                            // run the while loop again, and this time we will have another value for the i
					        while (this.randomNumbers[j,i] == this.randomNumbers[j,k])
					        {
						        this.randomNumbers[j,i] = random.Next(i1, i_limit); // generate another #, if same # is there
						        changed = true;
					        }
				        }

                        if (!changed) break;
			        }
		        }
	        }
        }

        /// <summary>
        /// Pads the row index so that the index and its padding take six characters for any j below
        /// 1,000,000, then adds four fixed spaces. Example: j = 7 gets five spaces, j = 123 gets
        /// three and j = 100000 gets none, so each is six wide before the fixed gap. The caller
        /// passes the text of j as Temp.
        /// </summary>
        public string addSpaces(string Temp, int j)
        {
	        // justify the index
	        if (j < 10) Temp = Temp + " ";
	        if (j < 100) Temp = Temp + " ";
	        if (j < 1000) Temp = Temp + " ";
            if (j < 10000) Temp = Temp + " ";
            if (j < 100000) Temp = Temp + " ";

	        Temp = Temp + "    ";

	        return Temp;
        }

        /// <summary>
        /// Writes the report in three parts: the game name with the headers and time, one line for
        /// each nonzero count, then each nonzero table row by row. Each nonzero count is also
        /// passed, with its match size, to editMaxTimesMatches20DB.
        /// </summary>
        public void matchesOutput2(string path)
        {
            string outputData = "";
            // StreamWriter(path) overwrites any existing file, so each run replaces the previous
            // report.
            StreamWriter outputfile = new StreamWriter(path);

            // game name and headers at the top

            Headers h = new Headers(c);
            outputData = h.matches();
            // The game name comes first, followed by a blank line and the header text.
            outputData = this.Game + "\r\n\r\n";
            outputData += h.matches();
            // The next statement reads u.totalTime from the Utilities created in matchesTask, so
            // that method must have run first. u is replaced only after this read.
            outputfile.WriteLine(outputData);

            // total time
            outputData = "Total time = " + u.totalTime + "\r\n";
            outputfile.WriteLine(outputData);

            // total mathes
            outputData = "";

            // log
            u = new Utilities();

            // print totals
            try
            {
                // Zero counts are skipped, so a size with no results appears neither in this list
                // nor in the editMaxTimesMatches20DB calls.
                if (this.matches_2_draws != 0) { outputData = outputData + "Matches 2 = " + this.matches_2_draws.ToString() + "\r\n"; u.editMaxTimesMatches20DB(this.Game, "Total", this.matches_2_draws, 2); }
                if (this.matches_3_draws != 0) { outputData = outputData + "Matches 3 = " + this.matches_3_draws.ToString() + "\r\n"; u.editMaxTimesMatches20DB(this.Game, "Total", this.matches_3_draws, 3); }
                if (this.matches_4_draws != 0) { outputData = outputData + "Matches 4 = " + this.matches_4_draws.ToString() + "\r\n"; u.editMaxTimesMatches20DB(this.Game, "Total", this.matches_4_draws, 4); }
                if (this.matches_5_draws != 0) { outputData = outputData + "Matches 5 = " + this.matches_5_draws.ToString() + "\r\n"; u.editMaxTimesMatches20DB(this.Game, "Total", this.matches_5_draws, 5); }
                if (this.matches_6_draws != 0) { outputData = outputData + "Matches 6 = " + this.matches_6_draws.ToString() + "\r\n"; u.editMaxTimesMatches20DB(this.Game, "Total", this.matches_6_draws, 6); }
                if (this.matches_7_draws != 0) { outputData = outputData + "Matches 7 = " + this.matches_7_draws.ToString() + "\r\n"; u.editMaxTimesMatches20DB(this.Game, "Total", this.matches_7_draws, 7); }
                if (this.matches_8_draws != 0) { outputData = outputData + "Matches 8 = " + this.matches_8_draws.ToString() + "\r\n"; u.editMaxTimesMatches20DB(this.Game, "Total", this.matches_8_draws, 8); }
                if (this.matches_9_draws != 0) { outputData = outputData + "Matches 9 = " + this.matches_9_draws.ToString() + "\r\n"; u.editMaxTimesMatches20DB(this.Game, "Total", this.matches_9_draws, 9); }
                if (this.matches_10_draws != 0) { outputData = outputData + "Matches 10 = " + this.matches_10_draws.ToString() + "\r\n"; u.editMaxTimesMatches20DB(this.Game, "Total", this.matches_10_draws, 10); }
                if (this.matches_11_draws != 0) { outputData = outputData + "Matches 11 = " + this.matches_11_draws.ToString() + "\r\n"; u.editMaxTimesMatches20DB(this.Game, "Total", this.matches_11_draws, 11); }
                if (this.matches_12_draws != 0) { outputData = outputData + "Matches 12 = " + this.matches_12_draws.ToString() + "\r\n"; u.editMaxTimesMatches20DB(this.Game, "Total", this.matches_12_draws, 12); }
                if (this.matches_13_draws != 0) { outputData = outputData + "Matches 13 = " + this.matches_13_draws.ToString() + "\r\n"; u.editMaxTimesMatches20DB(this.Game, "Total", this.matches_13_draws, 13); }
                if (this.matches_14_draws != 0) { outputData = outputData + "Matches 14 = " + this.matches_14_draws.ToString() + "\r\n"; u.editMaxTimesMatches20DB(this.Game, "Total", this.matches_14_draws, 14); }
                if (this.matches_15_draws != 0) { outputData = outputData + "Matches 15 = " + this.matches_15_draws.ToString() + "\r\n"; u.editMaxTimesMatches20DB(this.Game, "Total", this.matches_15_draws, 15); }
                if (this.matches_16_draws != 0) { outputData = outputData + "Matches 16 = " + this.matches_16_draws.ToString() + "\r\n"; u.editMaxTimesMatches20DB(this.Game, "Total", this.matches_16_draws, 16); }
                if (this.matches_17_draws != 0) { outputData = outputData + "Matches 17 = " + this.matches_17_draws.ToString() + "\r\n"; u.editMaxTimesMatches20DB(this.Game, "Total", this.matches_17_draws, 17); }
                if (this.matches_18_draws != 0) { outputData = outputData + "Matches 18 = " + this.matches_18_draws.ToString() + "\r\n"; u.editMaxTimesMatches20DB(this.Game, "Total", this.matches_18_draws, 18); }
                if (this.matches_19_draws != 0) { outputData = outputData + "Matches 19 = " + this.matches_19_draws.ToString() + "\r\n"; u.editMaxTimesMatches20DB(this.Game, "Total", this.matches_19_draws, 19); }
                if (this.matches_20_draws != 0) { outputData = outputData + "Matches 20 = " + this.matches_20_draws.ToString() + "\r\n"; u.editMaxTimesMatches20DB(this.Game, "Total", this.matches_20_draws, 20); }

                // All total lines are gathered first and written with one WriteLine, ending with a
                // blank line.
                outputData += "\r\n";
                outputfile.WriteLine(outputData);

                // with totals
                // matches, matches_draws, matches array, columns in array, column of the totals
                matchesOutputArray(outputfile, 2, this.matches_2_draws, this.matches_2, 2, 3);
                // Example: for matches_3, columns 1 to 3 are printed and column 4 supplies the
                // total.
                matchesOutputArray(outputfile, 3, this.matches_3_draws, this.matches_3, 3, 4);
                matchesOutputArray(outputfile, 4, this.matches_4_draws, this.matches_4, 4, 5);
                matchesOutputArray(outputfile, 5, this.matches_5_draws, this.matches_5, 5, 6);
                matchesOutputArray(outputfile, 6, this.matches_6_draws, this.matches_6, 6, 7);
                matchesOutputArray(outputfile, 7, this.matches_7_draws, this.matches_7, 7, 8);
                matchesOutputArray(outputfile, 8, this.matches_8_draws, this.matches_8, 8, 9);
                matchesOutputArray(outputfile, 9, this.matches_9_draws, this.matches_9, 9, 10);
                matchesOutputArray(outputfile, 10, this.matches_10_draws, this.matches_10, 10, 11);
                matchesOutputArray(outputfile, 11, this.matches_11_draws, this.matches_11, 11, 12);
                matchesOutputArray(outputfile, 12, this.matches_12_draws, this.matches_12, 12, 13);
                matchesOutputArray(outputfile, 13, this.matches_13_draws, this.matches_13, 13, 14);
                matchesOutputArray(outputfile, 14, this.matches_14_draws, this.matches_14, 14, 15);
                matchesOutputArray(outputfile, 15, this.matches_15_draws, this.matches_15, 15, 16);
                matchesOutputArray(outputfile, 16, this.matches_16_draws, this.matches_16, 16, 17);
                matchesOutputArray(outputfile, 17, this.matches_17_draws, this.matches_17, 17, 18);
                matchesOutputArray(outputfile, 18, this.matches_18_draws, this.matches_18, 18, 19);
                matchesOutputArray(outputfile, 19, this.matches_19_draws, this.matches_19, 19, 20);
                matchesOutputArray(outputfile, 20, this.matches_20_draws, this.matches_20, 20, 21);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception source 3: {0}", e.Source);
                // The file is closed on both the failure path and the normal path, so lines
                // written before a failure are kept.
                outputfile.Close();
            }
            outputfile.Close();
        }

        /// <summary>
        /// Prints rows 1 to matches_draws of one table. The title is written just before the first
        /// row, so a zero count writes nothing, not even the trailing gap.
        /// </summary>
        public void matchesOutputArray(StreamWriter outputfile, int matches, int matches_draws, int[,] matches_array, int columns, int totals)
        {
            int j, i;
            string outputData;
            bool once = true;

            // print each row of the array followed by its total
            for (j = 1; j <= matches_draws; j++)
            {
                if (once)
                {
                    outputData = "Matches " + matches.ToString();
                    outputData += "\r\n\r\n" + "Set" + "\r\n";
                    outputfile.WriteLine(outputData);
                    once = false;
                }

                // Example for matches_2 with j = 7, values 3 and 15 and total 12: "7" plus nine
                // spaces, then " 3  15  ", then "  Total = 12  ".
                outputData = j.ToString();
                outputData = addSpaces(outputData, j);
                for (i = 1; i <= columns; i++)
                {
                    // Values under 10 get a leading space so that each value takes two characters.
                    // Larger values make the column wider.
                    if (matches_array[j, i] < 10)
                    {
                        outputData += " ";
                    }
                    outputData = outputData + matches_array[j, i].ToString() + "  ";
                }

                // total
                outputData += "  Total = ";
                if (matches_array[j, totals] < 10)
                {
                    outputData += " ";
                }
                outputData = outputData + matches_array[j, totals].ToString() + "  ";


                if (outputData != "")
                {
                    outputfile.WriteLine(outputData);
                }
            }

            if (matches_draws != 0)
            {
                // A blank gap after the table, written only when at least one row was printed.
                outputfile.WriteLine("\r\n");
            }
        }

        public void matchesInput()
        {
            Dialog_Matches_Input_Lotomania matches_form = new Dialog_Matches_Input_Lotomania(this);
            // Show is non-modal, so matches() returns as soon as the dialog is open.
            matches_form.Show();
        }
    }
}
