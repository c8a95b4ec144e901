/*
 * Generates random number sets for a lottery game and writes statistics about them to text files
 * in outputFolderGame. One path fills bestCombos with random combinations, hands them to the
 * native rand_check_lm routine to fill max_nums with each draw's best match, then writes
 * randomanalyze.txt with per-draw lines and rounded averages. The other path generates eight
 * growing batches into nums_rng, counts and sorts how often each number appears, and appends each
 * batch's report to randomnumbers.txt. All steps share the large arrays and counters held as
 * fields, so each batch must be generated, sorted and written before the next one overwrites them.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using System.Data.SQLite;
using System.Linq;

namespace Lottery_C_Sharp
{
    public class RandomMethods
    {
        /// <summary>
        /// Source of game settings; do_Config copies its scalar values into the fields below, so
        /// later changes to it take effect only after do_Config runs again.
        /// </summary>
        public Config c;
        public string Game = "";
        public string outputFolderGame = "";

        /// <summary>
        /// Random combinations for the analysis path: row 1 through combosTotal hold one
        /// combination each, with values in columns 1 through the pass count chosen in
        /// randomAnalyzeGenerator. Row 0 and column 0 stay unused.
        /// </summary>
        public int[,] bestCombos = new int[BEST_COMBOS_LIMIT + 1, 51];
        /// <summary>
        /// Only columns 1 through Numbers are filled, so Numbers must not exceed 20, and a batch
        /// may not exceed RNG_LIMIT rows.
        /// </summary>
        public int[,] nums_rng = new int[RNG_LIMIT + 1, 21]; //1,000,001 rows with 21 columns = 21,000,021 = 20 million + 21 = 20,000,021
        /// <summary>
        /// For each draw row 1 through c.draws, column 1 holds the best match size and column 2 how
        /// many times it occurred, both filled by the native call in progress. c.draws must not
        /// exceed DRAWS_LIMIT or indexing fails.
        /// </summary>
        public int[,] max_nums = new int[DRAWS_LIMIT + 1, 3];
        public const int DRAWS_LIMIT = 20000;
        public int Numbers = 0;
        public int NumCurrLimit = 0;
        public int combosTotal = 0;
        public int CombosTrimMax = 0;
        public int combosSortsizeInput = 0;
        public bool combosOK = false;
        public const int RNG_LIMIT = 1000000;
        public const int BEST_COMBOS_LIMIT = 50000;
        public const int MAX_NUMLIMIT = 99;

        /// <summary>
        /// Counters of generated numbers at or below, and above, NumCurrLimit / 2, split again by
        /// whether the number came in the first or second half of the batch; randomGenerator resets
        /// them per batch.
        /// </summary>
        public int rng_less_than_half = 0;
        public int rng_greater_than_half = 0;
        public int rng_bottom_half_LT = 0;
        public int rng_top_half_LT = 0;
        public int rng_bottom_half_GT = 0;
        public int rng_top_half_GT = 0;
        /// <summary>
        /// Expected count per number if every number came up equally often, computed in
        /// randomGenerator and printed against the sorted lowest and highest totals.
        /// </summary>
        public int rng_avg = 0;
        public int rng_count = 0;
        public int[] rng_range = new int[8]; // 8 sections in the Random drawings

        /// <summary>
        /// Occurrence count per drawn value, indexed by the value itself, so values must stay below
        /// 100.
        /// </summary>
        public int[] numstotal = new int[100];
        /// <summary>
        /// Row r holds a number in column 1 and its count in column 2; after randomGeneratorSort
        /// the rows run from lowest to highest count.
        /// </summary>
        public int[,] sortnums = new int[100, 3]; //Start the row columns at "1" for header purposes c.NumCurrLimit+1,3];
        /// <summary>
        /// Results of combosAnalyze, printed in the averages line of randomanalyze.txt.
        /// </summary>
        public int analyzeNumbers = 0;
        public int analyzeCount = 0;
        public string randOpsTrim = "";
        public RandomMethods(Config c)
        {
            this.c = c;
            do_Config();

        }
        /// <summary>
        /// Copies the current Config values into this instance; the constructor calls it once.
        /// </summary>
        public void do_Config()
        {
            Game = c.Game;
            outputFolderGame = c.outputFolderGame;
            Numbers = c.Numbers;
            NumCurrLimit = c.NumCurrLimit;
            CombosTrimMax = c.CombosTrimMax;

        }
        /// <summary>
        /// Opens the input dialog, passing this instance, and returns false right away without
        /// waiting for the dialog.
        /// </summary>
        public bool randomAnalyze2()
        {
            randomAnalyzeInput();
            return false;
        }
        /// <summary>
        /// Shows the intro text, generates combosSortsizeInput combinations, then hands them to
        /// Utilities together with a stored time value read for this game and randOpsTrim. Returns
        /// false if no stored value is found, otherwise the result of doTask.
        /// </summary>
        public bool randomAnalyze2Task()
        {

            bool boolResult = false;
            Headers h = new Headers(c);
            MessageBox.Show(h.randomAnalyze_intro());

            combosOK = true;
            if (combosOK)
            {
                boolResult = true;
                randomAnalyzeGenerator(combosSortsizeInput);

                Utilities u = new Utilities();
                u.maxMethod = "rand_check";
                // readMaxTimesRandomDB sets maxFound, which is checked next before any work is
                // started.
                u.maxTime = u.readMaxTimesRandomDB(Game, randOpsTrim);
                if (u.maxFound == false)
                {
                    MessageBox.Show("Cannot process the data...");
                    return false;
                }
                u.combosRandom = combosSortsizeInput;
                u.rm = this;
                boolResult = u.doTask();
            }
            return boolResult;
        }
        /// <summary>
        /// Clears the match results for every draw, runs the native match routine over bestCombos
        /// and the game's draws, then writes the report. randomAnalyzeGenerator must have filled
        /// bestCombos and combosTotal first.
        /// </summary>
        public void progress()
        {
            float[,] freqCurrNum = new float[c.draws + 1, 23];  // Extra paddings for new max_match() array columns

            for (int i = 1; i <= c.draws; i++)
            {
                for (int j = 1; j <= 2; j++)
                {
                    max_nums[i, j] = 0;
                }
                for (int j = 0; j <= 22; j++)
                { freqCurrNum[i, j] = 0; }
            }
            // Count of numbers per combination: Numbers, except that when Numbers is 20 it becomes
            // 50 for the 0-to-99 range and 10 otherwise. randomAnalyzeGenerator uses the same
            // rule, and the two must stay in step.
            int numbersPassQM = Numbers;
            if (Numbers == 20)
            { 
                if (c.NumCurrLimit == MAX_NUMLIMIT) { numbersPassQM = 50; } 
                else { numbersPassQM = 10; }
            }

            // Passes the arrays by reference; max_nums comes back filled and freqCurrNum gives the
            // routine scratch space for each draw.
            dll_imports.rand_check_lm(Numbers, numbersPassQM, bestCombos, combosTotal, c.nums, c.draws, max_nums, freqCurrNum);
            randomAnalyzeOutput2_20();

        }
        /// <summary>
        /// Fills rows 1 through rng_max of bestCombos with combinations of distinct random numbers
        /// and leaves combosTotal equal to rng_max. rng_max must not exceed BEST_COMBOS_LIMIT.
        /// </summary>
        public void randomAnalyzeGenerator(int rng_max)
        {
            combosTotal = 0; // this is important ... this counter keeps track of how many combos the matrix has !!!



            // Only columns 1 through 20 are cleared here; the loop below overwrites every column
            // it uses.
            for (int x = 1; x <= BEST_COMBOS_LIMIT; x++)
            {
                for (int y = 1; y <= 20; y++)
                {
                    bestCombos[x, y] = 0;
                }
            }
            Random r = new Random();
            // Random.Next excludes its upper bound, so the values run from rng_min_limit through
            // NumCurrLimit, for example 1 through 39 when NumCurrLimit is 39.
            int rng_max_limit = NumCurrLimit + 1;
            int rng_min_limit = 1;
            if (Numbers == 20 && c.NumCurrLimit == MAX_NUMLIMIT)
            {
                rng_min_limit = 0; // for ALL CA Fantasy 5, start the random range at "0" and not 1
            }
            int numbersPassQM = Numbers;
            if (Numbers == 20)
            { 
                if (c.NumCurrLimit == MAX_NUMLIMIT) { numbersPassQM = 50; }
                else { numbersPassQM = 10; }
            }

            for (int y = 1; y <= rng_max; y++)
            {
                
                combosTotal++; //this keeps track of how many combos the matrix has as it goes along
                
                for (int x = 1; x <= numbersPassQM; x++)
                {
                    bestCombos[combosTotal, x] = r.Next(rng_min_limit, rng_max_limit);
                    bool do_rng = true;
                    // A redraw can match a column that was already checked earlier in the same
                    // scan, so the scan repeats until a full pass finds no duplicate. The range
                    // must hold at least numbersPassQM values or this never ends.
                    while (do_rng)
                      {
                        bool contains_duplicate = false;
                        for (int j = x - 1; j >= 1; j--)
                        {
                            while (bestCombos[combosTotal, x] == bestCombos[combosTotal, j])
                            {
                                bestCombos[combosTotal, x] = r.Next(rng_min_limit, rng_max_limit);
                                contains_duplicate = true;
                            }
                        }
                        if (contains_duplicate == false) { break; }
                      }
                }

            }
            
        }
        /// <summary>
        /// Averages the best match size over all draws, rounding halves away from zero, then
        /// averages the occurrence counts of only those draws whose match size equals that rounded
        /// value.
        /// </summary>
        public void combosAnalyze()
        {
            
            int i;
            int an_sum = 0;
            int an = 0;
            int ac_sum = 0;
            int ac = 0;
            int ac_count = 0;
            //Calculate averages for AN and AC
            for (i = 1; i <= c.draws; i++)
            {
                an_sum = an_sum + max_nums[i, 1];
            }
            // Example: match sizes 3 and 4 over 2 draws give 3.5, which rounds to 4; a result of
            // 3.4 would round to 3.
            an = (int)Math.Round((double)an_sum / c.draws, MidpointRounding.AwayFromZero);
            analyzeNumbers = an;
            // Only draws whose best match equals the rounded average add to ac. If none match,
            // ac_count stays 0 and ac is 0.
            for (i = 1; i <= c.draws; i++)
            {
                if (max_nums[i, 1] == an)
                {
                    ac_sum = ac_sum + max_nums[i, 2];
                    ac_count = ac_count + 1;
                }
            }
            ac = ac_count == 0 ? 0 : (int)Math.Round((double)ac_sum / ac_count, MidpointRounding.AwayFromZero);
            analyzeCount = ac;
            Console.WriteLine("an = " + analyzeNumbers.ToString() + "\n\nac = " + analyzeCount.ToString());
        }


        /// <summary>
        /// Writes one line per draw with its best match size and count, then the averages from
        /// combosAnalyze, to randomanalyze.txt, replacing any earlier file.
        /// </summary>
        public void randomAnalyzeOutput2_20()
        {
            string aLine;
            float matchPercentSum = 0;
            float totalNumbersMatches = 0;
            float[] freqCurrNumT = new float[23];  // Extra paddings for new max_match() array columns

            // OUTPUT to randomanalyze.txt file
            StreamWriter sw = new StreamWriter(outputFolderGame + "randomanalyze.txt");
            Headers h = new Headers(c);
            aLine = h.randomAnalyze_print();
            sw.WriteLine(aLine);
            for (int i = 0; i <= 22; i++)
            { freqCurrNumT[i] = 0; }
            for (int sims = 1; sims <= c.draws; sims++)
            {
                aLine = sims.ToString();
                // Pads the draw number to five characters, so 7 becomes "7" plus four spaces and
                // 1234 becomes "1234" plus one space.
                if (sims < 10) { aLine = aLine + " "; }
                if (sims < 100) { aLine = aLine + " "; }
                if (sims < 1000) { aLine = aLine + " "; }
                if (sims < 10000) { aLine = aLine + " "; }
                aLine = aLine + "    " + "Numbers  ";
                if (max_nums[sims, 1] < 10) { aLine = aLine + " "; }
                aLine = aLine + max_nums[sims, 1].ToString() + " found "; ;


                if (max_nums[sims, 2] < 10) { aLine = aLine + " "; }
                if (max_nums[sims, 2] < 100) { aLine = aLine + " "; }
                aLine = aLine + max_nums[sims, 2].ToString() + " numbers of times  ";

                matchPercentSum = matchPercentSum + max_nums[sims, 1];

                for (int iIndex = 2; iIndex <= Numbers + 2; iIndex++)
                {
                     
                }
                sw.WriteLine(aLine);
            }


            matchPercentSum = matchPercentSum / c.draws;
            totalNumbersMatches = totalNumbersMatches / c.draws;
            // Fills analyzeNumbers and analyzeCount, which the averages line below reads.
            combosAnalyze();

            aLine = "\r\nAverages" + "\r\n\r\n";
            aLine = aLine + "Max match number average = " + analyzeNumbers.ToString() + " numbers " + analyzeCount.ToString() + " numbers of times\r\n";

            for (int iIndex = 2; iIndex <= Numbers + 2; iIndex++)
            {
                freqCurrNumT[iIndex] = freqCurrNumT[iIndex] / c.draws;
            }

            sw.WriteLine(aLine);
            sw.Close();
            
        }

        public void randomAnalyzeInput()
        {
            Dialog_Random_Analyze2 f = new Dialog_Random_Analyze2(this);
            f.Show();
        }


        public void random()
        {
            progress2();
        }
        /// <summary>
        /// Empties randomnumbers.txt, then runs eight batches of increasing size; each batch
        /// generates, sorts and appends its report in that order because all three share nums_rng,
        /// numstotal and sortnums.
        /// </summary>
        public void progress2()
        {
            StreamWriter sw = new StreamWriter(outputFolderGame+"randomnumbers.txt", false);
            sw.WriteLine("");
            sw.Close();
            // Batch sizes in rows: 2,000, 10,000, 50,000, 100,000, 250,000, 500,000, 750,000 and
            // 1,000,000.
            rng_range[0] = 2000;
            rng_range[1] = 10000;
            rng_range[2] = 50000;
            rng_range[3] = RNG_LIMIT/10;
            rng_range[4] = 25 * RNG_LIMIT / 100;
            rng_range[5] = 50 * RNG_LIMIT / 100;
            rng_range[6] = 75 * RNG_LIMIT / 100;
            rng_range[7] = RNG_LIMIT;

            // randomGeneratorOutput writes the intro only when the size is 2000 and the summary
            // only when it is RNG_LIMIT, so the first and last entries here must keep those
            // values.
            for (int x = 0; x <= 7; x++)
            {
                randomGenerator(rng_range[x]);
                randomGeneratorSort(rng_range[x]);
                randomGeneratorOutput(rng_range[x]);
                
            }
        }

        /// <summary>
        /// Fills rows 1 through rng_max of nums_rng with distinct numbers per row, and counts, as
        /// it goes, how many numbers fall at or below or above half the range.
        /// </summary>
        public void randomGenerator(int rng_max)
        {
            rng_less_than_half = 0;
            rng_greater_than_half = 0;
            rng_bottom_half_LT = 0;
            rng_top_half_LT = 0;
            rng_bottom_half_GT = 0;
            rng_top_half_GT = 0;
            long l_index = 0;

            // Total numbers in the batch, for example 2000 rows times 5 numbers gives 10,000; the
            // largest batch with 20 numbers gives 20,000,000, which fits in an int.
            rng_count = rng_max * Numbers;

            int plus_one = 0;
            if (Numbers == 20 && c.NumCurrLimit == MAX_NUMLIMIT)
            {
                plus_one = 1; // Since start the numbers at "0" adjust the average to include +1
            }
            // Integer division: 10,000 over 39 numbers gives 256; for 20 numbers from 0 to 99 the
            // divisor is 100, so 40,000 gives 400.
            rng_avg = rng_count / (NumCurrLimit + plus_one);


            Random r = new Random();
            int rng_max_limit = NumCurrLimit + 1;
            int rng_min_limit = 1;
            if (Numbers == 20 && c.NumCurrLimit == MAX_NUMLIMIT)
            {
                rng_min_limit = 0; // for ALL CA Fantasy 5, start the random range at "0" and not 1
            }
            for (long i_rng = 1; i_rng <= rng_max; i_rng++)
            {
                for (int j_rng = 1; j_rng <= Numbers; j_rng++)
                {
                    nums_rng[i_rng, j_rng] = r.Next(rng_min_limit, rng_max_limit);
                    bool do_rng = true;
                    while (do_rng)
                     {
                        bool contains_duplicate = false;
                        for (int j = j_rng - 1; j >= 1; j--)
                        {
                            while (nums_rng[i_rng, j_rng] == nums_rng[i_rng, j])
                            {
                                nums_rng[i_rng, j_rng] = r.Next(rng_min_limit, rng_max_limit);
                                contains_duplicate = true;
                            }
                        }
                        if (contains_duplicate == false) { break; }
                     }
                    l_index++;
                    // l_index counts numbers across all rows, so the first rng_count / 2 numbers
                    // go to the bottom-half counters and the rest to the top-half counters.
                    if (l_index <= rng_count / 2)
                    {
                        // NumCurrLimit / 2 is integer division: with 39 the cut is 19, so 1 to 19
                        // count as less than half and 20 to 39 as greater.
                        if (nums_rng[i_rng, j_rng] > (NumCurrLimit / 2)) { rng_greater_than_half = rng_greater_than_half + 1; rng_bottom_half_GT = rng_bottom_half_GT + 1; } else { rng_less_than_half = rng_less_than_half + 1; rng_bottom_half_LT = rng_bottom_half_LT + 1; }
                    }
                    else
                    {
                        if (nums_rng[i_rng, j_rng] > (NumCurrLimit / 2)) { rng_greater_than_half = rng_greater_than_half + 1; rng_top_half_GT = rng_top_half_GT + 1; } else { rng_less_than_half = rng_less_than_half + 1; rng_top_half_LT = rng_top_half_LT + 1; }
                    }
                }
            }
        }


        /// <summary>
        /// Counts how often each value appears in the current batch, then orders the rows of
        /// sortnums from lowest to highest count.
        /// </summary>
        public void randomGeneratorSort(int rng_max)
        {
            long j_index;
            long old_j_index, lo_index;
            long i_index;
            // The local c hides the Config field c inside this method, which is why the settings
            // here come from the copied fields.
            long a, b, c;    // Temporary int variables for sorting routine
            int min_limit = 1;
            if (Numbers == 20 && NumCurrLimit == MAX_NUMLIMIT)
            {
                min_limit = 0; // for ALL CA Fantasy 5, start the random range at "0" and not 1
            }
            for (int y = min_limit; y <= NumCurrLimit; y++)
            {
                numstotal[y] = 0; // initialize the counts to zero
            }
            for (i_index = 1; i_index <= rng_max; i_index++)
            {
                for (j_index = 1; j_index <= Numbers; j_index++)
                {
                    // The drawn value itself is the index, so numstotal needs a slot for every
                    // value from min_limit through NumCurrLimit.
                    numstotal[nums_rng[i_index,j_index]] = numstotal[nums_rng[i_index,j_index]] + 1;
                }
            }
            for (lo_index = min_limit; lo_index <= NumCurrLimit; lo_index++)
            {
                sortnums[lo_index,1] = (int)lo_index;     // add c.Numbers to the array + all their combos as a counter variable
                sortnums[lo_index,2] = numstotal[lo_index];  // Count Totals 
            }
            // sort the generated results
            for (lo_index = min_limit; lo_index <= NumCurrLimit; lo_index++)
            {
                // Exchange sort: each row is compared with every later row and swapped whenever
                // its count is larger, so after each outer pass that row holds the smallest
                // remaining count.
                for (old_j_index = lo_index + 1; old_j_index <= NumCurrLimit; old_j_index++)
                {
                    j_index = 2;
                    if (sortnums[lo_index,j_index] > sortnums[old_j_index,j_index])
                    {
                        a = sortnums[lo_index,1];
                        b = sortnums[lo_index,2];
                        sortnums[lo_index,1] = sortnums[old_j_index,1];
                        sortnums[lo_index,2] = sortnums[old_j_index,2];
                        sortnums[old_j_index,1] = (int)a;
                        sortnums[old_j_index,2] = (int)b;
                    }
                }
            }
        }
        /// <summary>
        /// Appends one batch's report: rank, number and total rows, the half-range counts, the
        /// expected average and how far the lowest and highest totals stray from it.
        /// </summary>
        public void randomGeneratorOutput(int rng_max)
        {
            long i1_index, j_index;
            string aLine, passVar;
            float less_than_half_total, greater_than_half_total;
            float low_diff_percent, high_diff_percent;


            // OUTPUT to randomnumbers.txt file
            StreamWriter sw = new StreamWriter(outputFolderGame+"randomnumbers.txt",true);
            // The intro goes in only before the 2000-row batch, which progress2 writes first.
            if (rng_max == 2000)
            {
                Headers h = new Headers(c);
                aLine = h.random_generator_intro_print();
                sw.WriteLine(aLine);
            }

            passVar = "This is the result of generating";
            aLine = passVar;
            passVar = "sets of random numbers in the range of 1 through";
            aLine = aLine + " " + rng_max.ToString() + " " + passVar;
            aLine = aLine + " " + NumCurrLimit.ToString() + ", ";
            passVar = "for the";
            aLine = aLine + passVar;
            aLine = aLine + " " + Numbers.ToString() + " ";
            passVar = "pick numbers.";
            aLine = aLine + passVar + "\r\n\r\n";
            sw.WriteLine(aLine);
            int x01 = 1;
            if (Numbers == 20 && NumCurrLimit == MAX_NUMLIMIT)
            {
                x01 = 0; // for ALL CA Fantasy 5, start the random range at "0" and not 1
            }
            aLine = "Rank     ";
            // Each cell is padded to eight characters for values below 100,000: 7 gets five spaces
            // plus two, and 123 gets three plus two.
            for (i1_index = x01; i1_index <= NumCurrLimit; i1_index++)
            {
                if (i1_index < 10) { aLine = aLine + " "; }
                if (i1_index < 100) { aLine = aLine + " "; }
                if (i1_index < 1000) { aLine = aLine + " "; }
                if (i1_index < 10000) { aLine = aLine + " "; }
                if (i1_index < 100000) { aLine = aLine + " "; }
                aLine = aLine +  "  " + Convert.ToString(i1_index);
            }
            sw.WriteLine("\r\n" + aLine);

            aLine = "Numbers  ";
            for (i1_index = x01; i1_index <= NumCurrLimit; i1_index++)
            {
                if (sortnums[i1_index,1] < 10) { aLine = aLine + " "; }
                if (sortnums[i1_index,1] < 100) { aLine = aLine + " "; }
                if (sortnums[i1_index,1] < 1000) { aLine = aLine + " "; }
                if (sortnums[i1_index,1] < 10000) { aLine = aLine + " "; }
                if (sortnums[i1_index,1] < 100000) { aLine = aLine + " "; }
                aLine = aLine + "  " + Convert.ToString(sortnums[i1_index,1]);
            }
            sw.WriteLine("\r\n" + aLine);

            aLine = "Totals   ";
            for (i1_index = x01; i1_index <= NumCurrLimit; i1_index++)
            {
                if (sortnums[i1_index,2] < 10) { aLine = aLine + " "; }
                if (sortnums[i1_index,2] < 100) { aLine = aLine + " "; }
                if (sortnums[i1_index,2] < 1000) { aLine = aLine + " "; }
                if (sortnums[i1_index,2] < 10000) { aLine = aLine + " "; }
                if (sortnums[i1_index,2] < 100000) { aLine = aLine + " "; }
                aLine = aLine + "  " + Convert.ToString(sortnums[i1_index,2]);
            }
            sw.WriteLine("\r\n" + aLine + "\r\n");
            sw.WriteLine("\r\n\r\n");
            long half_range;
            half_range = NumCurrLimit / 2;
            // Half of all numbers generated; for example 2000 rows times 5 numbers over 2 gives
            // 5000, and 4800 numbers at or below half give (5000 - 4800) / 5000 * 100 = 4 percent.
            float totalCount = (float)rng_max * Numbers / 2f;
            less_than_half_total  = (totalCount - rng_less_than_half) / totalCount * 100;
            greater_than_half_total  = (totalCount - rng_greater_than_half) / totalCount * 100;

            passVar = "Half of number range";
            aLine = passVar + " " + "(" + NumCurrLimit.ToString() + " / 2)"+ " = " + half_range.ToString() + "\r\n\r\n";
            passVar = "Less than or equal to";
            aLine = aLine + passVar + " " + half_range.ToString() + " = " + rng_less_than_half.ToString() + "\r\n\r\n";
            passVar = "percent from half of total";
            aLine = aLine + "- " + passVar + " = " + less_than_half_total.ToString() + "\r\n\r\n";
            passVar = "Greater than";
            aLine = aLine + passVar + " " +  half_range.ToString() + " = " + rng_greater_than_half.ToString() + "\r\n\r\n";
            passVar = "percent from half of total";
            aLine = aLine + "- " + passVar + " = " + greater_than_half_total.ToString() + "\r\n\r\n";
            passVar = "First half of numbers less than or equal to";
            aLine = aLine + passVar + " " + half_range.ToString() + " = " + rng_bottom_half_LT.ToString() + "\r\n\r\n";
            passVar = "First half of numbers greater than";
            aLine = aLine + passVar + " " + half_range.ToString() + " = " + rng_bottom_half_GT.ToString() + "\r\n\r\n";
            passVar = "Second half of numbers less than or equal to";
            aLine = aLine + passVar + " " + half_range.ToString() + " = " + rng_top_half_LT.ToString() + "\r\n\r\n";
            passVar = "Second half of numbers greater than";
            aLine = aLine + passVar + " " + half_range.ToString() + " = " + rng_top_half_GT.ToString() + "\r\n";
            sw.WriteLine(aLine);
            sw.WriteLine("\r\n");
            string aLine2 = "Total";
            string aLine3 = "numbers generated";
            string aLine4 = "The average of the totals should be";
            sw.WriteLine(aLine2 + " = " + rng_count.ToString() + " " + aLine3 + "\r\n");
            sw.WriteLine(aLine4 + " = " + rng_avg.ToString() + "\r\n");
            //Difference from average (how close to the average the results are)
            int x02 = 1;
            if (Numbers == 20 && NumCurrLimit == MAX_NUMLIMIT)
            {
                x02 = 0; // for ALL CA Fantasy 5, start the random range at "0" and not 1
            }
            // After sorting, row x02 holds the lowest total and row NumCurrLimit the highest; with
            // an average of 256 and a lowest total of 230 the low difference is about 10.2
            // percent.
            low_diff_percent = ((float)rng_avg - sortnums[x02, 2]) / rng_avg * 100;
            high_diff_percent = ((float)sortnums[NumCurrLimit, 2] - rng_avg) / rng_avg * 100;
            string aLine5 = "The actual percent difference of the lowest total from the average";
            string aLine6 = "The actual percent difference of the highest total from the average";
            sw.WriteLine("- " + aLine5 + " = " + low_diff_percent.ToString() + "\r\n");
            sw.WriteLine("- " + aLine6 + " = " + high_diff_percent.ToString());
            sw.WriteLine("\r\n\r\n");


            // preserve the "random drawing methods' output after the last random generation

            if (rng_max == RNG_LIMIT)
            {
                // The summary goes in only after the last, RNG_LIMIT batch.
                Headers h1 = new Headers(c);
                aLine = h1.random_generator_summary_print();
                sw.WriteLine(aLine);
            }

            sw.Close();
        }
    }
}
