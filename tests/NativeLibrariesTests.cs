/*
 * Each test builds a game's Config through Game, fills the inputs a counting method reads, runs
 * it, and compares the result arrays or the file it writes with counts worked out by hand. Every
 * array is used from index 1 in both dimensions: Game puts draw i in nums row i+1 from column 1,
 * SetRow and Row start at column 1, and row and column 0 are left alone. combosTotal and
 * randomNumbersSize set how many rows or numbers a method reads, while begin and end bound the
 * match sizes recorded.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lottery_C_Sharp.Tests
{
    /// <summary>
    /// The native counting libraries under ProgramFiles/dlls, each through the C# method that
    /// calls it, on a few draws whose answers are counted by hand in the comments.
    /// </summary>
    public class NativeLibrariesTests
    {
        /// <summary>The game's Config from appConfig.db, with the given draws as draws 1, 2, ...</summary>
        private static Config Game(string name, params int[][] draws)
        {
            TestEnv.UseOutputFolder();
            Config c = new Config(name);
            // The game's output folder is created because the methods write their result files
            // there, which the history and matches tests read back.
            Directory.CreateDirectory(c.outputFolderGame);
            // draws is the number of rows given, so Game(name) with none leaves draws at 0, as in
            // CombosSortPutsTheScratchRowInOrder.
            c.draws = draws.Length;
            for (int i = 0; i < draws.Length; i++)
            {
                for (int k = 0; k < draws[i].Length; k++)
                {
                    c.nums[i + 1, k + 1] = draws[i][k];
                }
            }
            return c;
        }

        private static int[] Range(int from, int to)
        {
            // Includes both ends: Range(0, 19) gives the twenty numbers 0 to 19.
            return Enumerable.Range(from, to - from + 1).ToArray();
        }

        private static int[] Row(int[,] a, int row, int from, int to)
        {
            // Columns from to to of one row, both included.
            return Enumerable.Range(from, to - from + 1).Select(j => a[row, j]).ToArray();
        }

        private static void SetRow(int[,] a, int row, int[] values)
        {
            for (int k = 0; k < values.Length; k++)
            {
                // values[0] goes to column 1, matching the 1-based layout of every array here.
                a[row, k + 1] = values[k];
            }
        }

        [Fact]
        public void RandomAnalysis2FindsTheBestRandomSetForEachLotoManiaDraw()
        {
            Config c = Game("Brazilian LotoMania",
                Range(0, 19),
                Range(80, 99),
                Enumerable.Range(0, 20).Select(x => x * 5).ToArray());
            RandomMethods rm = new RandomMethods(c);
            // Three candidate sets of 50 numbers; combosTotal 3 makes the method read just these
            // rows.
            SetRow(rm.bestCombos, 1, Range(0, 49));
            SetRow(rm.bestCombos, 2, Range(50, 99));
            SetRow(rm.bestCombos, 3, Range(1, 50));
            rm.combosTotal = 3;

            // In max_nums, column 1 holds the most numbers a draw shares with any set, and column
            // 2 holds how many sets reach that count.
            rm.progress();

            // draw 1 (0..19): set 1 shares 20 (0 included), set 2 none, set 3 19
            Assert.Equal(new[] { 20, 1 }, Row(rm.max_nums, 1, 1, 2));
            // draw 2 (80..99): only set 2, all 20
            Assert.Equal(new[] { 20, 1 }, Row(rm.max_nums, 2, 1, 2));
            // draw 3 (0, 5, ..., 95): 0..45 with set 1, 50..95 with set 2, 5..50 with set 3: 10 each
            Assert.Equal(new[] { 10, 3 }, Row(rm.max_nums, 3, 1, 2));
        }

        [Fact]
        public void CheckMatchesHistoryLmCountsEachDrawAgainstTheRandomRowsBeforeIt()
        {
            Config c = Game("Brazilian LotoMania",
                Range(0, 19), Range(10, 29), Range(40, 59), Range(80, 99), Enumerable.Range(0, 20).Select(x => x * 5).ToArray());
            CheckMatchesMethods chk = new CheckMatchesMethods(c);
            // A non-zero value planted in draw 1's row shows that the task writes that row: draw 1
            // has no earlier random rows, so it ends as 0, 0.
            chk.checkMatchesHistCombos[1, 1] = 7;

            chk.checkMatchesHistory_lm_task();

            // the random rows are the task's own: count each draw against rows 1..i-1 here
            Assert.Equal(50, chk.randomNumbersSize);
            Assert.Equal(new[] { 0, 0 }, Row(chk.checkMatchesHistCombos, 1, 1, 2));
            for (int i = 2; i <= c.draws; i++)
            {
                // For draw i, the numbers shared with each random row 1 to i-1; the expected pair
                // is the best count and how many rows reach it, with the tie count forced to 0
                // when nothing is shared.
                int[] shared = Enumerable.Range(1, i - 1).Select(j => Row(c.nums, i, 1, 20).Intersect(Row(chk.randomNumbers, j, 1, 50)).Count()).ToArray();
                int best = shared.Max();
                Assert.Equal(new[] { best, best == 0 ? 0 : shared.Count(x => x == best) }, Row(chk.checkMatchesHistCombos, i, 1, 2));
            }
            // outputFolderGame uses backslashes, so they are turned into forward slashes to open
            // the file here; draw 1's line reports no matches.
            string[] lines = File.ReadAllLines(c.outputFolderGame.Replace('\\', '/') + "checkmatcheshistory.txt");
            Assert.EndsWith("Matches 0 numbers 0 number of times", lines.Single(l => l.StartsWith("1 ")));
        }

        [Fact]
        public void BestCombinationsTrimsTheRowsThenSortsThemByMatchesAgainstTheDraws()
        {
            Config c = Game("USA New York Take 5",
                new[] { 1, 2, 3, 4, 5 },
                new[] { 1, 2, 3, 10, 11 },
                new[] { 20, 21, 22, 23, 24 });
            CombosMethods cm = new CombosMethods(c);
            cm.combosMethod = "Random";
            // A row sharing more than 2 numbers with a kept row before it is dropped.
            cm.combosTrimInput = 2;
            // Columns 7, 8 and 9 of each row: a column the method leaves as it is, the most
            // numbers shared with any draw, and how many draws reach that count; column 6 stays 0.
            cm.lastBit = 7;
            cm.matchesBit = 8;
            cm.countBit = 9;
            SetRow(cm.bestCombos, 1, new[] { 1, 2, 3, 4, 6 });
            SetRow(cm.bestCombos, 2, new[] { 1, 2, 3, 7, 8 });       // shares 3 with row 1: trimmed
            SetRow(cm.bestCombos, 3, new[] { 1, 2, 9, 12, 13 });     // shares 2 with row 1: kept
            SetRow(cm.bestCombos, 4, new[] { 30, 31, 32, 33, 34 });
            SetRow(cm.bestCombos, 5, new[] { 20, 21, 30, 31, 35 });  // shares 2 with row 4: kept
            SetRow(cm.bestCombos, 6, new[] { 21, 22, 23, 24, 25 });
            cm.bestCombos[4, 7] = 77;                                // lastBit's column is never written
            cm.combosTotal = 6;

            // After the trim, rows are sorted by matches and then by count, both ascending: 0,0,
            // then 2,1, 2,2, 4,1 and 4,1.
            cm.progress();

            // matches, count: row 1 4,1 (draw 1); row 3 2,2 (draws 1, 2); row 4 0,0;
            // row 5 2,1 (draw 3); row 6 4,1 (draw 3); ties keep their order
            Assert.Equal(5, cm.combosTotal);
            Assert.Equal(new[] { 30, 31, 32, 33, 34, 0, 77, 0, 0 }, Row(cm.bestCombos, 1, 1, 9));
            Assert.Equal(new[] { 20, 21, 30, 31, 35, 0, 0, 2, 1 }, Row(cm.bestCombos, 2, 1, 9));
            Assert.Equal(new[] { 1, 2, 9, 12, 13, 0, 0, 2, 2 }, Row(cm.bestCombos, 3, 1, 9));
            Assert.Equal(new[] { 1, 2, 3, 4, 6, 0, 0, 4, 1 }, Row(cm.bestCombos, 4, 1, 9));
            Assert.Equal(new[] { 21, 22, 23, 24, 25, 0, 0, 4, 1 }, Row(cm.bestCombos, 5, 1, 9));
        }

        [Fact]
        public void BestCombinationsForLotoManiaCountTheZeroAndKeepTheFiftiethNumber()
        {
            // Two draws, 0 to 19 and 20 to 39.
            Config c = Game("Brazilian LotoMania", Range(0, 19), Range(20, 39));
            CombosMethods cm = new CombosMethods(c);
            cm.combosMethod = "Random";
            cm.useGameSize = true;
            // With lastBit 50, column 50 holds the last of the fifty numbers and is kept, as the
            // rows after sorting show; matches and count go to columns 51 and 52.
            cm.lastBit = 50;
            cm.matchesBit = 51;
            cm.countBit = 52;
            SetRow(cm.bestCombos, 1, Range(0, 49));
            SetRow(cm.bestCombos, 2, Range(50, 99));
            SetRow(cm.bestCombos, 3, Range(1, 50));
            cm.combosTotal = 3;

            // Sorted ascending by matches and then count, 0,0 before 20,1 before 20,2; 0 counts as
            // a number when it is shared.
            cm.progress();

            // 0..49 shares 20 with both draws; 50..99 none; 1..50 19 with draw 1 and 20 with draw 2
            Assert.Equal(3, cm.combosTotal);
            Assert.Equal(Range(50, 99).Concat(new[] { 0, 0 }), Row(cm.bestCombos, 1, 1, 52));
            Assert.Equal(Range(1, 50).Concat(new[] { 20, 1 }), Row(cm.bestCombos, 2, 1, 52));
            Assert.Equal(Range(0, 49).Concat(new[] { 20, 2 }), Row(cm.bestCombos, 3, 1, 52));
        }

        [Fact]
        public void CombosSortPutsTheScratchRowInOrder()
        {
            Config c = Game("USA New York Take 5");
            CombosMethods cm = new CombosMethods(c);
            SetRow(cm.bestCombosSort, 1, new[] { 33, 4, 19, 1, 7, 50 });

            // Sorts the six numbers in row 1 ascending, in place.
            cm.combosSort();

            Assert.Equal(new[] { 1, 4, 7, 19, 33, 50 }, Row(cm.bestCombosSort, 1, 1, 6));
        }

        [Fact]
        public void MatchesCountsTheNumbersEachPairOfDrawsShares()
        {
            int[][] draws =
            {
                new[] { 41, 42, 43, 44, 45, 10 },
                new[] { 45, 41, 44, 42, 43, 10 },
                new[] { 41, 42, 30, 31, 32, 11 },
                new[] { 41, 42, 43, 20, 21, 10 },
                new[] { 50, 51, 52, 53, 54, 10 },
                new[] { 41, 42, 43, 44, 45, 12 },
                new[] { 7, 8, 60, 61, 62, 13 },
                new[] { 7, 8, 63, 64, 65, 14 },
            };
            // Only the first five numbers of each row go to nums; the sixth becomes the extra ball
            // in xball below.
            Config c = Game("USA Powerball", draws.Select(d => d.Take(5).ToArray()).ToArray());
            for (int i = 0; i < draws.Length; i++)
            {
                c.xball[i + 1] = draws[i][5];
            }
            MatchesMethods mm = new MatchesMethods(c);
            // By Totals lists matches_2 by count, highest first, so 41 42 with 4 comes before 7 8
            // with 1.
            mm.matchesOption = "By Totals";

            using (new Answerer())
            {
                mm.progress();   // the first run in a new HOME tells that the databases were copied
            }

            // 28 pairs: 41 42 in 4 (3-1, 3-2, 4-3, 6-3), 7 8 in 1 (8-7); 41 42 43 in 3 (4-1, 4-2, 6-4);
            // all five with another ball in 2 (6-1, 6-2), with the same ball in 1 (2-1); 17 share < 2
            Assert.Equal(28, mm.iterations);
            Assert.Equal(17, mm.lessThan2);
            Assert.Equal(new[] { 2, 1, 0, 1, 1, 0, 0 }, new[] { mm.matches_2_draws, mm.matches_3_draws, mm.matches_4_draws, mm.matches_5_draws, mm.matches_6_draws, mm.matches_7_draws, mm.matches_8_draws });
            // Each matches row holds the shared numbers and then the count; matches_6 puts the
            // shared ball before the count.
            Assert.Equal(new[] { 41, 42, 4, 7, 8, 1 }, Row(mm.matches_2, 1, 1, 3).Concat(Row(mm.matches_2, 2, 1, 3)));
            Assert.Equal(new[] { 41, 42, 43, 3 }, Row(mm.matches_3, 1, 1, 4));
            Assert.Equal(new[] { 41, 42, 43, 44, 45, 2 }, Row(mm.matches_5, 1, 1, 6));
            Assert.Equal(new[] { 41, 42, 43, 44, 45, 10, 1 }, Row(mm.matches_6, 1, 1, 7));
            Assert.Contains(File.ReadAllLines(c.outputFolderGame.Replace('\\', '/') + "matchestotals.txt"), l => l.StartsWith("Matches 6 = 1"));

            mm.matchesOption = "By Numbers";
            // By Numbers orders the same pairs by their numbers, so 7 8 comes first.
            mm.progress();

            Assert.Equal(new[] { 7, 8, 1, 41, 42, 4 }, Row(mm.matches_2, 1, 1, 3).Concat(Row(mm.matches_2, 2, 1, 3)));
        }

        [Fact]
        public void MatchesGiveTheTwoBallTiersOfEuroMillions()
        {
            Config c = Game("European EuroMillions", Range(1, 5), Range(1, 5), Range(1, 5), Range(1, 5));
            // Row 0 of the table is unused, so balls[i] lines up with draw i.
            int[,] balls = { { 0, 0 }, { 1, 2 }, { 1, 2 }, { 2, 1 }, { 1, 9 } };
            for (int i = 1; i <= 4; i++)
            {
                c.xball[i] = balls[i, 0];
                c.xball2[i] = balls[i, 1];
            }
            MatchesMethods mm = new MatchesMethods(c);

            mm.matches_DLL(2);

            // 2-1 both balls in place: 7; 3-1, 3-2 both swapped: no tier; 4-1, 4-2 first ball: 6;
            // 4-3 the first ball is 3's second: 6
            Assert.Equal(6, mm.iterations);
            Assert.Equal(new[] { 0, 0, 0, 1, 1 }, new[] { mm.lessThan2, mm.matches_5_draws, mm.matches_8_draws, mm.matches_6_draws, mm.matches_7_draws });
            // matches_6 rows hold the five numbers, the one ball shared and the count; matches_7
            // rows hold both balls before the count.
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 1, 3 }, Row(mm.matches_6, 1, 1, 7));
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 1, 2, 1 }, Row(mm.matches_7, 1, 1, 8));
        }

        [Fact]
        public void LotoManiaMatchesCompareEachDrawWithTheRandomRowsBeforeIt()
        {
            Config c = Game("Brazilian LotoMania",
                Range(0, 19),
                Range(0, 19).Reverse().ToArray(),
                new[] { 0, 1, 2 }.Concat(Range(80, 96)).ToArray(),
                new[] { 0, 1, 2 }.Concat(Range(60, 76)).ToArray());
            MatchesMethods_LM mm = new MatchesMethods_LM(c);
            // Fifty numbers per random row and three rows; draw i is compared only with rows 1 to
            // i-1.
            mm.randomNumbersSize = 50;
            SetRow(mm.randomNumbers, 1, Range(0, 49));
            SetRow(mm.randomNumbers, 2, Range(50, 99));
            SetRow(mm.randomNumbers, 3, new[] { 0, 1, 2 }.Concat(Range(53, 99)).ToArray());
            // Shares of 2 to 19 numbers are recorded, so the two 20-number shares are left out
            // until end becomes 20.
            mm.begin = 2;
            mm.end = 19;
            mm.sortResults = true;

            mm.matchesLM();

            // 2-1: 0..19 (20, past end); 3-1, 4-1: 0 1 2; 3-2: 80..96; 4-2: 60..76; 4-3: 0 1 2 60..76 (20)
            Assert.Equal(new[] { 0, 1, 0 }, new[] { mm.matches_2_draws, mm.matches_3_draws, mm.matches_20_draws });
            // 0 1 2 is shared twice, by draws 3 and 4 against row 1.
            Assert.Equal(new[] { 0, 1, 2, 2 }, Row(mm.matches_3, 1, 1, 4));
            Assert.Equal(2, mm.matches_17_draws);
            // With sortResults set, the 60 to 76 row comes before the 80 to 96 row.
            Assert.Equal(Range(60, 76).Concat(new[] { 1 }), Row(mm.matches_17, 1, 1, 18));
            Assert.Equal(Range(80, 96).Concat(new[] { 1 }), Row(mm.matches_17, 2, 1, 18));

            mm.end = 20;
            mm.matchesLM();

            // The two 20-number shares, each seen once, are now recorded.
            Assert.Equal(2, mm.matches_20_draws);
            Assert.Equal(Range(0, 19).Concat(new[] { 1 }), Row(mm.matches_20, 1, 1, 21));
            Assert.Equal(new[] { 0, 1, 2 }.Concat(Range(60, 76)).Concat(new[] { 1 }), Row(mm.matches_20, 2, 1, 21));
        }

        [Fact]
        public void Pick10MatchesGetTenRandomNumbersForEachDraw()
        {
            Config c = Game("USA New York Pick 10", Range(1, 20), Range(21, 40));
            MatchesMethods_LM mm = new MatchesMethods_LM(c);

            mm.matches();
            // Any forms still open after the call are closed; ToArray copies the list first
            // because closing a form removes it from OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                f.Close();
            }

            // Pick 10 gets ten random numbers per row, all distinct and within 1 to 80.
            Assert.Equal(10, mm.randomNumbersSize);
            int[] row = Row(mm.randomNumbers, 2, 1, 10);
            Assert.Equal(10, row.Distinct().Count());
            Assert.All(row, x => Assert.InRange(x, 1, 80));
        }
    }
}
