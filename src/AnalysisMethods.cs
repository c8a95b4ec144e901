using System;
using System.IO;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// The numbers and gameball analyses of the draw history held by Config: windows of draws with
    /// each number's +/- from the window's average total, the gameball totals in sets of the
    /// gameball range, and the rank of each draw's numbers among the totals of the draws before
    /// it, with the averages of those ranks. The reports go to the game's results folder, and
    /// CombosMethods reads the fields that the window and rank analyses set.
    /// </summary>
    public class AnalysisMethods
    {
        /// <summary>
        /// Indices 1..Numbers: the average rank of each position (the ranks of a draw ordered
        /// from the lowest) over the last RankRowsToAvg draws, and over the last 5 draws. Set by
        /// analysisNumbersRankAvg.
        /// </summary>
        public int[] combosRankAvg;
        public int[] combosRankAvgPredict;
        /// <summary>
        /// The ball numbers in rows offset..NumCurrLimit, the lowest +/- in the most recent window
        /// first. Set by analysisNumbersWindows.
        /// </summary>
        public int[] WindowTotalCombos = new int[SortMethods.MAX_NUMLIMIT + 1];
        /// <summary>
        /// Indices 1..gameballRangesTotal: the draw counts for SortMethods.sort, in blocks of
        /// XBallSortRange with all the draws last, and the average row in sortxball of the
        /// gameballs drawn in each. Set by analysisXballRankAvg.
        /// </summary>
        public int gameballRangesTotal;
        public int[] gameballDrawsToSort;
        public int[] gameballRankAvg;

        /// <summary>
        /// The options of analysisNumbersWindowsGrid: "Current" or "Totals" windows, sorted by
        /// averages or by numbers, and a window size of RangesSize instead of the game's default.
        /// </summary>
        public string windowMethod = "Current";
        public bool SortResults;
        public bool ranges;
        public int RangesSize;

        public Config c;
        private SortMethods sm;

        /// <summary>
        /// The first ball number and rank row: 0 for the 20-number game with balls 0 to 99, as in
        /// SortMethods.
        /// </summary>
        private int offset;

        /// <summary>
        /// ranks[d, 1..Numbers] holds the ranks of draw d's numbers, lowest first. Draw 1 has no
        /// draws before it and is not ranked.
        /// </summary>
        private int[,] ranks;

        public AnalysisMethods(Config cfg)
        {
            c = cfg;
            sm = new SortMethods(c);
            offset = 1;
            if (c.Numbers == 20 && c.NumCurrLimit == SortMethods.MAX_NUMLIMIT) offset = 0;
        }

        /// <summary>
        /// Writes numbersanalysis.txt with windows of the game's default size. Always returns true,
        /// so Form1 opens the file.
        /// </summary>
        public bool numbersAnalysis(bool outputRanks)
        {
            writeWindows(c.NumsSortRange, "Current", false, outputRanks);
            return true;
        }

        /// <summary>
        /// The same report with the window method, sort and size given.
        /// </summary>
        public void analysisNumbersWindowsGrid(bool grid, string windowMethod, bool SortResults, bool ranges, int RangesSize)
        {
            writeWindows(ranges ? RangesSize : c.NumsSortRange, windowMethod, SortResults, grid);
        }

        /// <summary>
        /// Puts the ball numbers of the most recent window of the default size in WindowTotalCombos,
        /// the lowest total (the lowest +/-) first. With divideRanges the numbers are first split
        /// into Numbers equal ranges, and each range is listed in turn.
        /// </summary>
        public void analysisNumbersWindows(bool divideRanges)
        {
            int[,] w = windowTotals(Math.Max(1, c.draws - c.NumsSortRange + 1), c.draws);
            int count = c.NumCurrLimit - offset + 1;

            for (int r = offset; r <= c.NumCurrLimit; r++)
            {
                if (divideRanges) w[r, 2] += (r - offset) * c.Numbers / count * 10000;
            }

            sm.sortWindows(w, "By Averages");

            for (int r = offset; r <= c.NumCurrLimit; r++)
            {
                WindowTotalCombos[r] = w[r, 1];
            }
        }

        /// <summary>
        /// Writes gameballanalysis.txt: the gameballs sorted by their totals (SortMethods.sort) for
        /// the last XCurrLimit draws, twice that, and so on, then for all the draws.
        /// </summary>
        public void analysisXball()
        {
            Headers h = new Headers(c);
            StreamWriter output = new StreamWriter(c.outputFolderGame + "gameballanalysis.txt");
            output.WriteLine(h.analysis_gameball_print());

            int n = 0;
            while (n < c.draws)
            {
                n = Math.Min(n + c.XCurrLimit, c.draws);
                sm.sort(n);

                output.WriteLine((n == c.draws ? "The total " : "The last ") + n + " draws\r\n");

                string rank = pad("Rank", -12), ball = pad(c.GameBallName, -12), total = pad("Totals", -12);
                for (int r = 1; r <= c.XCurrLimit; r++)
                {
                    rank += pad(r.ToString(), 4);
                    ball += pad(sm.sortxball[r, 1].ToString(), 4);
                    total += pad(sm.sortxball[r, 2].ToString(), 4);
                }
                output.WriteLine(rank + "\r\n" + ball + "\r\n" + total + "\r\n");
            }

            output.Close();
        }

        /// <summary>
        /// Writes numbersranks.txt: for each draw, most recent first, its numbers and their ranks
        /// (lowest first) among the totals of all the draws before it.
        /// </summary>
        public void analysisNumbersRank()
        {
            findRanks();

            Headers h = new Headers(c);
            StreamWriter output = new StreamWriter(c.outputFolderGame + "numbersranks.txt");
            output.WriteLine(h.numbers_ranks_print());

            string text = "Draw    Date        " + pad("Numbers", c.Numbers * 4) + "     Ranks";
            output.WriteLine(text + "\r\n");

            for (int d = c.draws; d >= 2; d--)
            {
                text = pad(d.ToString(), -8) + pad(c.drawdate[d], -10);
                for (int j = 1; j <= c.Numbers; j++) text += pad(c.nums[d, j].ToString(), 4);
                text += "     ";
                for (int j = 1; j <= c.Numbers; j++) text += pad(ranks[d, j].ToString(), 4);
                output.WriteLine(text);
            }

            output.Close();
        }

        /// <summary>
        /// Sets combosRankAvg and combosRankAvgPredict and writes numbersranksaverages.txt: the
        /// average rank of each position over the last RankRowsToAvg draws, the last 5 and all.
        /// </summary>
        public void analysisNumbersRankAvg()
        {
            findRanks();

            double[] avg = rankAverages(c.RankRowsToAvg);
            double[] predict = rankAverages(5);
            double[] all = rankAverages(c.draws);

            combosRankAvg = new int[c.Numbers + 1];
            combosRankAvgPredict = new int[c.Numbers + 1];

            Headers h = new Headers(c);
            StreamWriter output = new StreamWriter(c.outputFolderGame + "numbersranksaverages.txt");
            output.WriteLine(h.numbers_ranks_averages_print());

            string text = "Position          ", textAvg = "", textPredict = "", textAll = "";
            for (int j = 1; j <= c.Numbers; j++)
            {
                combosRankAvg[j] = (int)Math.Round(avg[j], MidpointRounding.AwayFromZero);
                combosRankAvgPredict[j] = (int)Math.Round(predict[j], MidpointRounding.AwayFromZero);

                text += pad(j.ToString(), 8);
                textAvg += pad(avg[j].ToString("0.00"), 8);
                textPredict += pad(predict[j].ToString("0.00"), 8);
                textAll += pad(all[j].ToString("0.00"), 8);
            }

            int ranked = c.draws - 1;
            output.WriteLine(text + "\r\n");
            output.WriteLine(pad("Last " + Math.Min(c.RankRowsToAvg, ranked) + " draws", -18) + textAvg);
            output.WriteLine(pad("Last " + Math.Min(5, ranked) + " draws", -18) + textPredict);
            output.WriteLine(pad("All " + ranked + " draws", -18) + textAll);

            output.Close();
        }

        /// <summary>
        /// Sets the gameball blocks that CombosMethods.gameballFindAverages and gameballFindOffset
        /// sort: the last XBallSortRange draws, twice that, and so on, then all the draws. Each
        /// average row is kept where both of them can take the rows around it, after the offset.
        /// </summary>
        public void analysisXballRankAvg()
        {
            int blocks = Math.Max(1, c.draws / Config.XBallSortRange);
            gameballRangesTotal = blocks + 1;
            gameballDrawsToSort = new int[blocks + 2];
            gameballRankAvg = new int[blocks + 2];

            int shift = 0;
            if (c.XCurrLimit >= 15) shift = 5;
            else if (c.XCurrLimit >= 10) shift = 3;
            else if (c.XCurrLimit > 5) shift = 2;
            int width = c.XCurrLimit <= 10 ? 1 : 2;

            int[] rowOf = new int[SortMethods.MAX_XLIMIT + 1];
            for (int i = 1; i <= gameballRangesTotal; i++)
            {
                int n = Math.Min(i * Config.XBallSortRange, c.draws);
                if (i == gameballRangesTotal) n = c.draws;
                gameballDrawsToSort[i] = n;

                sm.sort(n);
                for (int r = 1; r <= c.XLimit; r++) rowOf[sm.sortxball[r, 1]] = r;

                double sum = 0;
                for (int d = c.draws - n + 1; d <= c.draws; d++)
                {
                    sum += rowOf[c.xball[d]];
                    if (c.GameBalls > 1) sum += rowOf[c.xball2[d]];
                }
                int avg = (int)Math.Round(sum / (n * Math.Min(c.GameBalls, 2)), MidpointRounding.AwayFromZero);

                gameballRankAvg[i] = Math.Min(Math.Max(avg, shift + width + 1), c.XCurrLimit - width);
            }
        }

        /// <summary>
        /// Rows offset..NumCurrLimit in the layout of SortMethods.sortWindows: the ball number in
        /// column 1 and its total over draws first..last in column 2.
        /// </summary>
        private int[,] windowTotals(int first, int last)
        {
            int[,] w = new int[SortMethods.MAX_NUMLIMIT + 1, 3];
            for (int r = offset; r <= c.NumCurrLimit; r++) w[r, 1] = r;

            for (int d = first; d <= last; d++)
            {
                for (int j = 1; j <= c.Numbers; j++)
                {
                    if (c.nums[d, j] <= c.NumCurrLimit) w[c.nums[d, j], 2]++;
                }
            }
            return w;
        }

        /// <summary>
        /// Writes numbersanalysis.txt: windows of size draws from the most recent back, each with
        /// its draws, the average total of a number and each number's total and +/- from it. With
        /// the "Totals" method each window also counts all the more recent draws; sortByAverages
        /// lists the lowest +/- first, and withRanks adds each number's rank by its +/-.
        /// </summary>
        private void writeWindows(int size, string method, bool sortByAverages, bool withRanks)
        {
            Headers h = new Headers(c);
            StreamWriter output = new StreamWriter(c.outputFolderGame + "numbersanalysis.txt");
            output.WriteLine(h.analysis_nums_print());
            output.WriteLine("Window size = " + size + "    Window Method = " + method + "    Sorted " + (sortByAverages ? "By Averages" : "By Numbers") + "\r\n");

            int count = c.NumCurrLimit - offset + 1;
            int[] rankOf = new int[SortMethods.MAX_NUMLIMIT + 1];

            for (int last = c.draws; last >= 1; last -= size)
            {
                int first = Math.Max(1, last - size + 1);
                int top = method == "Totals" ? c.draws : last;
                double average = (double)(top - first + 1) * c.Numbers / count;

                output.WriteLine("Draws " + first + " - " + top + "    Average total = " + average.ToString("0.00") + "\r\n");
                for (int d = last; d >= first; d--)
                {
                    string draw = pad(d.ToString(), -8) + pad(c.drawdate[d], -10);
                    for (int j = 1; j <= c.Numbers; j++) draw += pad(c.nums[d, j].ToString(), 4);
                    output.WriteLine(draw);
                }

                int[,] w = windowTotals(first, top);
                int[,] byAverages = (int[,])w.Clone();
                sm.sortWindows(byAverages, "By Averages");
                for (int r = offset; r <= c.NumCurrLimit; r++) rankOf[byAverages[r, 1]] = r;
                if (sortByAverages) w = byAverages;

                string numbers = "\r\nNumber  ", totals = "Total   ", diffs = "+/-     ", rank = "Rank    ";
                for (int r = offset; r <= c.NumCurrLimit; r++)
                {
                    numbers += pad(w[r, 1].ToString(), 7);
                    totals += pad(w[r, 2].ToString(), 7);
                    diffs += pad((w[r, 2] - average).ToString("+0.00;-0.00;0.00"), 7);
                    rank += pad(rankOf[w[r, 1]].ToString(), 7);
                }
                output.WriteLine(numbers + "\r\n" + totals + "\r\n" + (withRanks ? rank + "\r\n" : "") + diffs + "\r\n");
            }

            output.Close();
        }

        /// <summary>
        /// Fills ranks for draws 2..draws: the row in SortMethods.sortnums, sorted over the draws
        /// before it by sortNumbersRanks, of each of the draw's numbers.
        /// </summary>
        private void findRanks()
        {
            ranks = new int[c.draws + 1, c.Numbers + 1];
            int[] rowOf = new int[SortMethods.MAX_NUMLIMIT + 1];
            int[] row = new int[c.Numbers];

            for (int d = 2; d <= c.draws; d++)
            {
                sm.sortNumbersRanks(d - 1);
                for (int r = offset; r <= c.NumLimit; r++) rowOf[sm.sortnums[r, 1]] = r;

                for (int j = 1; j <= c.Numbers; j++) row[j - 1] = rowOf[c.nums[d, j]];
                Array.Sort(row);
                for (int j = 1; j <= c.Numbers; j++) ranks[d, j] = row[j - 1];
            }
        }

        /// <summary>
        /// The average of each rank position over the last draws ranked draws (all of them when
        /// there are fewer).
        /// </summary>
        private double[] rankAverages(int draws)
        {
            double[] avg = new double[c.Numbers + 1];
            int first = Math.Max(2, c.draws - draws + 1);

            for (int j = 1; j <= c.Numbers; j++)
            {
                for (int d = first; d <= c.draws; d++) avg[j] += ranks[d, j];
                avg[j] /= c.draws - first + 1;
            }
            return avg;
        }

        /// <summary>
        /// Right-aligns text in width characters, or left-aligns it for a negative width.
        /// </summary>
        private static string pad(string text, int width)
        {
            return width < 0 ? text.PadRight(-width) : text.PadLeft(width);
        }
    }
}
