/*
 * Ranks lottery numbers and bonus balls by how often they were drawn, using draw history and game
 * settings held in a Config, and writes the ranking to a text file. The constructor copies
 * settings from the Config. sortNumbers opens an input dialog, and sortNumbersTask sorts over
 * sortsizeInput draws and then writes the file, so sortsizeInput must be set before it runs.
 * sort() counts the latest draws and sortNumbersRanks() counts from draw 1. Both fill the shared
 * tables numstotal, xballtotal, sortnums and sortxball, which outputSort then reads. Rows are
 * ordered by ascending total, with numbers up to NumsFilter moved ahead, and a Mega Millions case
 * pads the newer bonus balls and keeps numbers within the current limit in front.
 */
using System;
using System.Data.SQLite;
using System.IO;
using Microsoft.VisualBasic.FileIO;
using System.Windows.Forms;

using System.Linq;

using ComboBox = System.Windows.Forms.ComboBox;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Holds one ranking at a time: each sort call overwrites the totals and tables, so outputSort
    /// prints whatever the last sort produced.
    /// </summary>
    public class SortMethods
    {
        /// <summary>
        /// Copied from c by do_Config. The sort methods compare it with the Mega Millions name to
        /// choose their extra passes, so do_Config must run again if c.Game changes.
        /// </summary>
        public string Game;

        public int draws;
        public int NumLimit;
        public int XLimit;
        public int GameBalls;
        public int Numbers;
        public int NumsFilter;
        public int XBallFilter;
        public int NumCurrLimit;
        public int XBallCurrLimit;
        public int XBallPrevLimit;
        public string GameBallName;
        public string outputFolderGame;

        /// <summary>
        /// Tallies indexed by the number itself; 100 slots cover 0 through MAX_NUMLIMIT.
        /// </summary>
        public int[] numstotal = new int[100];
        /// <summary>
        /// Bonus ball tallies indexed by ball number; 53 slots cover 0 through MAX_XLIMIT.
        /// </summary>
        public int[] xballtotal = new int[53];
        /// <summary>
        /// Ranking table where the row is the rank position, column 1 the number and column 2 its
        /// total; column 0 is not used here.
        /// </summary>
        public int[,] sortnums = new int[100, 3];
        public int[,] sortxball = new int[53, 3];
        public int numstotalavg;

        /// <summary>
        /// MAX_NUMLIMIT also marks, together with a 20-number game, the case where rows start at 0
        /// instead of 1.
        /// </summary>
        public const int MAX_NUMLIMIT = 99;
        public const int MAX_XLIMIT = 52;

        /// <summary>
        /// Draw count used by sortNumbersTask and printed in the file header; nothing in this class
        /// assigns it.
        /// </summary>
        public int sortsizeInput;

        /// <summary>
        /// These defaults stay until do_Config overwrites them for Mega Millions. The sort methods
        /// read c's values rather than these fields.
        /// </summary>
        public int LastChangeDrawNumberPrev = 1711;
        public int LastChangeDrawNumberCurr = 2133;

        public Config c;
        Translator t;

        public string class_key_common = "common.";
        public string func_key_common = "";

        public string draw_str;
        public string draws_str;
        public string draw_intnl;

        public string draws_intl;
        public string rank_str;
        public string number_str;
        public string numbers_str;
        public string total_str;
        public string totals_str;

        /// <summary>
        /// Settings are copied once here, so later changes to c need another do_Config call to
        /// reach the copied fields.
        /// </summary>
        public SortMethods(Config c)
        {
            this.c = c;
            do_Config();

            draw_str = "Draw";
            draws_str = "Draws";
            draw_intnl = "lotto draw";

            draws_intl = "lotto drawings";
            rank_str = "Rank";
            number_str = "Number";
            numbers_str = "Numbers";
            total_str = "Total";
            totals_str = "Totals";
        }

        /// <summary>
        /// For games other than USA Mega Millions, the bonus-ball change fields keep their
        /// defaults: zero for the limits and the preset draw numbers.
        /// </summary>
        public void do_Config()
        {
            draws = c.draws;
            Game = c.Game;
            NumLimit = c.NumLimit;
            XLimit = c.XLimit;
            GameBalls = c.GameBalls;
            Numbers = c.Numbers;
            NumsFilter = c.NumsFilter;
            XBallFilter = c.XBallFilter;
            NumCurrLimit = c.NumCurrLimit;
            GameBallName = c.GameBallName;
            outputFolderGame = c.outputFolderGame;

            if (Game == "USA Mega Millions")
            {
                XBallPrevLimit = c.XBallPrevLimit;
                LastChangeDrawNumberPrev = c.LastChangeDrawNumberPrev;
                LastChangeDrawNumberCurr = c.LastChangeDrawNumberCurr;
                XBallCurrLimit = c.XBallCurrLimit;
                NumCurrLimit = c.NumCurrLimit;
            }
        }

        /// <summary>
        /// The dialog is modeless, so this returns false right away; the counting and file output
        /// happen in sortNumbersTask.
        /// </summary>
        public bool sortNumbers()
        {
            sortInput();

            return false;
        }

        /// <summary>
        /// Sorts over the last sortsizeInput draws, then writes the file from the tables just
        /// filled; always returns true.
        /// </summary>
        public bool sortNumbersTask()
        {
            sort(sortsizeInput);
            outputSort();

            return true;
        }

        //
        //  Sort by the most recent draws, counting back from the last draw
        //  the number of draws specified.
        //
        public void sort(int sortdraws)
        {
            int i, j, k;
            int temp, temp2;
            int startNum = 1;

            // Totals are reset on every call, so repeated sorts do not accumulate.
            for (i = 0; i <= c.NumLimit; i++)
            {
                numstotal[i] = 0;
            }

            for (i = 1; i <= c.XLimit; i++)
            {
                xballtotal[i] = 0;
            }

            // Walks back from the latest draw: with c.draws 500 and sortdraws 100 it counts draws
            // 500 down to 401. A sortdraws of 0 counts nothing.
            for (i = c.draws; i >= c.draws - sortdraws + 1; i--)
            {
                for (j = 1; j <= c.Numbers; j++)
                {
                    // Each drawn number bumps its own slot, so one draw adds c.Numbers to the sum
                    // of all totals.
                    numstotal[c.nums[i, j]] += 1;
                }

                // GameBalls is the number of bonus balls per draw: 0 skips both, 1 uses xball, and
                // 2 also adds xball2 into the same tallies.
                if (c.GameBalls > 0)
                    xballtotal[c.xball[i]] += 1;

                if (c.GameBalls > 1)
                    xballtotal[c.xball2[i]] += 1;
            }

            //  For Mega Millions Only, until all Jackpots are won.
            if (Game == "USA Mega Millions")
            {
                // limit1 is how many draws lie after LastChangeDrawNumberPrev; a window shorter
                // than that starts after that draw.
                int limit1 = c.draws - c.LastChangeDrawNumberPrev;

                // inc_Prev is the span between the two change draws divided by XBallPrevLimit,
                // rounded half away from zero: with Prev 100, Curr 400 and XBallPrevLimit 25 it is
                // 300 / 25 = 12.
                double rnd1 = (double)(c.LastChangeDrawNumberCurr - c.LastChangeDrawNumberPrev) / c.XBallPrevLimit;
                rnd1 = Math.Round(rnd1, MidpointRounding.AwayFromZero);

                // Curr - (c.draws - sortdraws) counts the window's draws up to
                // LastChangeDrawNumberCurr. With Curr 400, draws 500 and sortdraws 150 that is 400
                // - 350 = 50, and 50 / 25 gives inc = 2.
                double rnd2 = Math.Round((c.LastChangeDrawNumberCurr - (c.draws - sortdraws)) / (double)c.XBallPrevLimit, MidpointRounding.AwayFromZero);

                int inc_Prev = (int)rnd1;
                int inc = (int)rnd2;

                // A window that starts after the earlier change gets the partial estimate inc, and
                // only if it reaches back to LastChangeDrawNumberCurr or earlier; a longer window
                // gets the whole-stretch inc_Prev.
                if (sortdraws < limit1)
                {
                    for (i = 1; i <= c.XLimit; i++)
                    {
                        // Only balls above the previous limit and up to the current one receive
                        // the estimate.
                        if ((i > c.XBallPrevLimit) && (i <= c.XBallCurrLimit) && (c.LastChangeDrawNumberCurr - (c.draws - sortdraws)) > 0)
                        {
                            xballtotal[i] += inc;
                        }
                    }
                }
                else
                {
                    for (i = 1; i <= c.XLimit; i++)
                    {
                        if ((i > c.XBallPrevLimit) && (i <= c.XBallCurrLimit))
                        {
                            xballtotal[i] += inc_Prev;
                        }
                    }
                }
            }

            // In 20-number games rows begin at 0, so number 0 takes a row; otherwise row 0 is left
            // out.
            startNum = 1;
            if (c.Numbers == 20) startNum = 0;

            for (i = startNum; i <= c.XLimit; i++)
            {
                // Row i starts as ball i with its total; every pass below moves the pair together.
                sortxball[i, 1] = i;
                sortxball[i, 2] = xballtotal[i];
            }

            for (i = startNum; i <= c.NumLimit; i++)
            {
                sortnums[i, 1] = i;
                sortnums[i, 2] = numstotal[i];
            }

            //  2nd column is Totals;  1st column is number... then moved by totals
            if (c.GameBalls > 0)
            {
                // Exchange sort: each position is compared with every later row and swapped when
                // larger, leaving totals ascending with the least-drawn ball first. Rows start at
                // 1 here even when startNum is 0.
                for (i = 1; i <= c.XLimit; i++)
                {
                    for (j = i + 1; j <= c.XLimit; j++)
                    {
                        k = 2;

                        if (sortxball[i, k] > sortxball[j, k])
                        {
                            temp = sortxball[i, 1];
                            temp2 = sortxball[i, 2];
                            sortxball[i, 1] = sortxball[j, 1];
                            sortxball[i, 2] = sortxball[j, 2];
                            sortxball[j, 1] = temp;
                            sortxball[j, 2] = temp2;
                        }
                    }
                }

                // Moves balls numbered up to XBallFilter ahead of the rest while keeping their
                // ascending-total order: a row above the filter trades places with the first later
                // row within it.
                for (i = 1; i <= c.XLimit; i++)
                {
                    k = 1;

                    if (sortxball[i, k] > c.XBallFilter)
                    {
                        for (j = i + 1; j <= c.XLimit; j++)
                        {
                            if (sortxball[j, k] <= c.XBallFilter)
                            {
                                temp = sortxball[i, 1];
                                temp2 = sortxball[i, 2];
                                sortxball[i, 1] = sortxball[j, 1];
                                sortxball[i, 2] = sortxball[j, 2];
                                sortxball[j, 1] = temp;
                                sortxball[j, 2] = temp2;

                                break;
                            }
                        }
                    }
                }

                // The rows above XBallFilter were shuffled by the moves, so they are sorted by
                // total again among themselves; rows within the filter are never compared here.
                for (i = 1; i <= c.XLimit; i++)
                {
                    k = 1;

                    if (sortxball[i, k] > c.XBallFilter)
                    {
                        for (j = i + 1; j <= c.XLimit; j++)
                        {
                            if (sortxball[j, k] > c.XBallFilter)
                            {
                                if (sortxball[i, 2] > sortxball[j, 2])
                                {
                                    temp = sortxball[i, 1];
                                    temp2 = sortxball[i, 2];
                                    sortxball[i, 1] = sortxball[j, 1];
                                    sortxball[i, 2] = sortxball[j, 2];
                                    sortxball[j, 1] = temp;
                                    sortxball[j, 2] = temp2;
                                }
                            }
                        }
                    }
                }
            }

            // Numbers get the same ordering as the bonus balls: ascending by total, numbers up to
            // NumsFilter moved first, then the rest re-sorted.
            for (i = startNum; i <= c.NumLimit; i++)
            {
                for (j = i + 1; j <= c.NumLimit; j++)
                {
                    k = 2;

                    if (sortnums[i, k] > sortnums[j, k])
                    {
                        temp = sortnums[i, 1];
                        temp2 = sortnums[i, 2];
                        sortnums[i, 1] = sortnums[j, 1];
                        sortnums[i, 2] = sortnums[j, 2];
                        sortnums[j, 1] = temp;
                        sortnums[j, 2] = temp2;
                    }
                }
            }

            // The forward swap keeps filtered numbers in their total order. With NumsFilter 3 and
            // numbers ordered 5,2,7,1,3, the swaps give 2,5,7,1,3, then 2,1,7,5,3, then 2,1,3,5,7,
            // leaving 5 and 7 for the re-sort.
            for (i = startNum; i <= c.NumLimit; i++)
            {
                k = 1;

                if (sortnums[i, k] > c.NumsFilter)
                {
                    for (j = i + 1; j <= c.NumLimit; j++)
                    {
                        if (sortnums[j, k] <= c.NumsFilter)
                        {
                            temp = sortnums[i, 1];
                            temp2 = sortnums[i, 2];
                            sortnums[i, 1] = sortnums[j, 1];
                            sortnums[i, 2] = sortnums[j, 2];
                            sortnums[j, 1] = temp;
                            sortnums[j, 2] = temp2;

                            break;
                        }
                    }
                }
            }

            // Mega Millions first moves numbers up to NumCurrLimit ahead of higher numbers, in the
            // same way as the filter pass. It then re-sorts by total only within the first
            // NumCurrLimit rows, so rows past it stay as moved.
            if (Game == "USA Mega Millions")
            {
                for (i = 1; i <= c.NumLimit; i++)
                {
                    k = 1;

                    for (j = i + 1; j <= c.NumLimit; j++)
                    {
                        if ((sortnums[i, k] > c.NumCurrLimit) && (sortnums[j, k] <= c.NumCurrLimit))
                        {
                            temp = sortnums[i, 1];
                            temp2 = sortnums[i, 2];
                            sortnums[i, 1] = sortnums[j, 1];
                            sortnums[i, 2] = sortnums[j, 2];
                            sortnums[j, 1] = temp;
                            sortnums[j, 2] = temp2;

                            break;
                        }
                    }
                }

                // Only rows whose number is above NumsFilter are compared, so numbers up to
                // NumsFilter keep their places.
                for (i = 1; i <= c.NumCurrLimit; i++)
                {
                    k = 1;

                    if (sortnums[i, k] > c.NumsFilter)
                    {
                        for (j = i + 1; j <= c.NumCurrLimit; j++)
                        {
                            if (sortnums[j, k] > c.NumsFilter)
                            {
                                if (sortnums[i, 2] > sortnums[j, 2])
                                {
                                    temp = sortnums[i, 1];
                                    temp2 = sortnums[i, 2];
                                    sortnums[i, 1] = sortnums[j, 1];
                                    sortnums[i, 2] = sortnums[j, 2];
                                    sortnums[j, 1] = temp;
                                    sortnums[j, 2] = temp2;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Other games re-sort every row above NumsFilter by total, over the full range up
                // to NumLimit.
                for (i = startNum; i <= c.NumLimit; i++)
                {
                    k = 1;

                    if (sortnums[i, k] > c.NumsFilter)
                    {
                        for (j = i + 1; j <= c.NumLimit; j++)
                        {
                            if (sortnums[j, k] > c.NumsFilter)
                            {
                                if (sortnums[i, 2] > sortnums[j, 2])
                                {
                                    temp = sortnums[i, 1];
                                    temp2 = sortnums[i, 2];
                                    sortnums[i, 1] = sortnums[j, 1];
                                    sortnums[i, 2] = sortnums[j, 2];
                                    sortnums[j, 1] = temp;
                                    sortnums[j, 2] = temp2;
                                }
                            }
                        }
                    }
                }
            }
        }
        //
        // ========================================================
        //  Sort EXACTLY by draws (rank) input value... no more, no less
        // ========================================================

        public void sortNumbersRanks(int sortdraws)
        {
            int i, j, k;
            int temp, temp2;
            int startNum = 1;

            for (i = 0; i <= c.NumLimit; i++)
            {
                numstotal[i] = 0;
            }

            for (i = 1; i <= c.XLimit; i++)
            {
                xballtotal[i] = 0;
            }

            // Counts draws 1 through sortdraws in index order, not the latest draws counted by
            // sort(); a sortdraws of 0 counts nothing.
            for (i = sortdraws; i >= 1; i--)
            {
                for (j = 1; j <= c.Numbers; j++)
                {
                    numstotal[c.nums[i, j]] += 1;
                }

                if (c.GameBalls > 0)
                    xballtotal[c.xball[i]] += 1;

                if (c.GameBalls > 1)
                    xballtotal[c.xball2[i]] += 1;
            }

            //  For Mega Millions Only, until all Jackpots are won.
            if (Game == "USA Mega Millions")
            {
                // The span always starts at draw 1, so whether it reaches the current change draw
                // depends only on sortdraws.
                int limit1 = c.LastChangeDrawNumberCurr;

                // inc_Prev is worked out as in sort() and is used for spans that reach
                // LastChangeDrawNumberCurr.
                double rnd1 = (double)(c.LastChangeDrawNumberCurr - c.LastChangeDrawNumberPrev) / c.XBallPrevLimit;
                rnd1 = Math.Round(rnd1, MidpointRounding.AwayFromZero);

                // Here the span is draws 1 to sortdraws, so a span that ends before
                // LastChangeDrawNumberCurr is estimated over its draws after
                // LastChangeDrawNumberPrev, and gets nothing when it ends before that draw.
                double rnd2 = Math.Round((sortdraws - c.LastChangeDrawNumberPrev) / (double)c.XBallPrevLimit, MidpointRounding.AwayFromZero);

                int inc_Prev = (int)rnd1;
                int inc = (int)rnd2;

                // For example, sortdraws 250 with Prev 100 and XBallPrevLimit 25 adds 150 / 25 = 6
                // to each newer ball.
                if (sortdraws < limit1)
                {
                    for (i = 1; i <= c.XLimit; i++)
                    {
                        if ((i > c.XBallPrevLimit) && (i <= c.XBallCurrLimit) && (sortdraws - c.LastChangeDrawNumberPrev) > 0)
                        {
                            xballtotal[i] += inc;
                        }
                    }
                }
                else
                {
                    for (i = 1; i <= c.XLimit; i++)
                    {
                        if ((i > c.XBallPrevLimit) && (i <= c.XBallCurrLimit))
                        {
                            xballtotal[i] += inc_Prev;
                        }
                    }
                }
            }
            
            startNum = 1;
            // Unlike sort(), row 0 is used only when the game has 20 numbers and NumCurrLimit
            // equals MAX_NUMLIMIT; outputSort and sortWindows use this same test.
            if (c.Numbers == 20 && c.NumCurrLimit == MAX_NUMLIMIT) startNum = 0;

            for (i = startNum; i <= c.XLimit; i++)
            {
                sortxball[i, 1] = i;
                sortxball[i, 2] = xballtotal[i];
            }

            // The bonus balls are ranked by total, as in sort().
            if (c.GameBalls > 0)
            {
                // No XBallFilter grouping follows here, so sortxball stays in plain
                // ascending-total order.
                for (i = 1; i <= c.XLimit; i++)
                {
                    for (j = i + 1; j <= c.XLimit; j++)
                    {
                        if (sortxball[i, 2] > sortxball[j, 2])
                        {
                            temp = sortxball[i, 1];
                            temp2 = sortxball[i, 2];
                            sortxball[i, 1] = sortxball[j, 1];
                            sortxball[i, 2] = sortxball[j, 2];
                            sortxball[j, 1] = temp;
                            sortxball[j, 2] = temp2;
                        }
                    }
                }
            }

            for (i = startNum; i <= c.NumLimit; i++)
            {
                sortnums[i, 1] = i;
                sortnums[i, 2] = numstotal[i];
            }

            // From here the number passes match sort(): ascending by total, numbers up to
            // NumsFilter moved first, then the Mega Millions or general re-sort of the rest.
            for (i = startNum; i <= c.NumLimit; i++)
            {
                for (j = i + 1; j <= c.NumLimit; j++)
                {
                    k = 2;

                    if (sortnums[i, k] > sortnums[j, k])
                    {
                        temp = sortnums[i, 1];
                        temp2 = sortnums[i, 2];
                        sortnums[i, 1] = sortnums[j, 1];
                        sortnums[i, 2] = sortnums[j, 2];
                        sortnums[j, 1] = temp;
                        sortnums[j, 2] = temp2;
                    }
                }
            }

            for (i = startNum; i <= c.NumLimit; i++)
            {
                k = 1;

                if (sortnums[i, k] > c.NumsFilter)
                {
                    for (j = i + 1; j <= c.NumLimit; j++)
                    {
                        if (sortnums[j, k] <= c.NumsFilter)
                        {
                            temp = sortnums[i, 1];
                            temp2 = sortnums[i, 2];
                            sortnums[i, 1] = sortnums[j, 1];
                            sortnums[i, 2] = sortnums[j, 2];
                            sortnums[j, 1] = temp;
                            sortnums[j, 2] = temp2;

                            break;
                        }
                    }
                }
            }

            if (Game == "USA Mega Millions")
            {
                for (i = 1; i <= c.NumLimit; i++)
                {
                    k = 1;

                    for (j = i + 1; j <= c.NumLimit; j++)
                    {
                        if ((sortnums[i, k] > c.NumCurrLimit) && (sortnums[j, k] <= c.NumCurrLimit))
                        {
                            temp = sortnums[i, 1];
                            temp2 = sortnums[i, 2];
                            sortnums[i, 1] = sortnums[j, 1];
                            sortnums[i, 2] = sortnums[j, 2];
                            sortnums[j, 1] = temp;
                            sortnums[j, 2] = temp2;

                            break;
                        }
                    }
                }

                // Limited to the first NumCurrLimit rows, which is also how many rows outputSort
                // prints.
                for (i = 1; i <= c.NumCurrLimit; i++)
                {
                    k = 1;

                    if (sortnums[i, k] > c.NumsFilter)
                    {
                        for (j = i + 1; j <= c.NumCurrLimit; j++)
                        {
                            if (sortnums[j, k] > c.NumsFilter)
                            {
                                if (sortnums[i, 2] > sortnums[j, 2])
                                {
                                    temp = sortnums[i, 1];
                                    temp2 = sortnums[i, 2];
                                    sortnums[i, 1] = sortnums[j, 1];
                                    sortnums[i, 2] = sortnums[j, 2];
                                    sortnums[j, 1] = temp;
                                    sortnums[j, 2] = temp2;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                for (i = startNum; i <= c.NumLimit; i++)
                {
                    k = 1;

                    if (sortnums[i, k] > c.NumsFilter)
                    {
                        for (j = i + 1; j <= c.NumLimit; j++)
                        {
                            if (sortnums[j, k] > c.NumsFilter)
                            {
                                if (sortnums[i, 2] > sortnums[j, 2])
                                {
                                    temp = sortnums[i, 1];
                                    temp2 = sortnums[i, 2];
                                    sortnums[i, 1] = sortnums[j, 1];
                                    sortnums[i, 2] = sortnums[j, 2];
                                    sortnums[j, 1] = temp;
                                    sortnums[j, 2] = temp2;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sorts the caller's table in place, ascending on the column chosen by mode, with the same
        /// exchange sort as the rank tables.
        /// </summary>
        public void sortWindows(int[,] array, string mode)
        {
            int i, j, k;
            int temp, temp2;
            // Only rows up to NumCurrLimit are sorted; rows past it stay where they are.
            int numLimit = c.NumCurrLimit;
            int offset = 1;

            if (c.Numbers == 20 && c.NumCurrLimit == MAX_NUMLIMIT)
                offset = 0;

            // 'By Numbers' compares column 1 and 'By Averages' column 2; any other mode leaves way
            // at 0.
            int way = 0;
            if (mode == "By Numbers") way = 1;
            else if (mode == "By Averages") way = 2;

            k = way;

            for (i = offset; i <= numLimit; i++)
            {
                for (j = i + 1; j <= numLimit; j++)
                {
                    if (array[i, k] > array[j, k])
                    {
                        // A swap moves columns 1 and 2 of the two rows together, so each number
                        // keeps its value.
                        temp = array[i, 1];
                        temp2 = array[i, 2];
                        array[i, 1] = array[j, 1];
                        array[i, 2] = array[j, 2];
                        array[j, 1] = temp;
                        array[j, 2] = temp2;
                    }
                }
            }
        }

        public void sortInput()
        {
            // The dialog is given this instance, and Show() opens it without waiting for it to
            // close.
            Dialog_Sort_Input sorting_Input_Window = new Dialog_Sort_Input(this);
            sorting_Input_Window.Show();
        }

        /// <summary>
        /// Writes sortnums.txt from the current sortnums and sortxball tables, so a sort method
        /// must run first; the file is replaced each time.
        /// </summary>
        public void outputSort()
        {
            int i;
            string text = "";
            // The folder string is joined to the file name as is, so outputFolderGame needs its
            // trailing separator.
            StreamWriter outputFILE = new StreamWriter(c.outputFolderGame + "sortnums.txt");

            Headers header = new Headers(c);
            // The header comes from Headers and is given the draw count used for the sort.
            text = header.sorts(sortsizeInput);

            outputFILE.WriteLine(text);

            text = "Rank     Numbers 1-" + c.Numbers.ToString() + "   Totals";
            if (c.GameBalls > 0)
            {
                // The line ends in two line breaks and WriteLine adds a third, leaving two blank
                // lines before the rows.
                text += "       " + c.GameBallName + "   Totals\r\n\r\n";
            }
            else
            {
                text += "\r\n\r\n";
            }

            outputFILE.WriteLine(text);

            int offset = 1;
            if (c.Numbers == 20 && c.NumCurrLimit == MAX_NUMLIMIT)
                offset = 0;

            // Prints one row per rank up to NumCurrLimit, starting at the same row as
            // sortNumbersRanks and sortWindows.
            for (i = offset; i <= c.NumCurrLimit; i++)
            {
                // Fixed-width padding: rank 5, number 7 with total 42 gives '5 ', 16 spaces, ' 7',
                // 6 spaces and ' 42'. Numbers take two columns and totals take three.
                text = i.ToString();

                if (i < 10) text += " ";

                text += "                ";

                if (sortnums[i, 1] < 10)
                    text += " ";

                text += sortnums[i, 1].ToString() + "      ";

                if (sortnums[i, 2] < 10)
                    text += " ";
                if (sortnums[i, 2] < 100)
                    text += " ";

                text += sortnums[i, 2].ToString();

                // Bonus ball columns appear only on the first XBallFilter ranks, which in sort()
                // hold the balls within the filter. The extra spaces match the length of
                // GameBallName so the values sit under its header.
                if (c.GameBalls > 0 && i <= c.XBallFilter)
                {
                    text += "     ";

                    for (int j = 1; j <= c.GameBallName.Length; j++)
                        text += " ";

                    if (sortxball[i, 1] < 10)
                        text += " ";

                    text += sortxball[i, 1].ToString() + "      ";

                    if (sortxball[i, 2] < 10)
                        text += " ";
                    if (sortxball[i, 2] < 100)
                        text += " ";

                    text += sortxball[i, 2].ToString();
                }

                outputFILE.WriteLine(text);
            }

            outputFILE.Close();
        }
    }
}
