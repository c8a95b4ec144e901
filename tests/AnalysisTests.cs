using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lottery_C_Sharp.Tests
{
    /// <summary>
    /// Find Sorted Totals, Numbers Analysis, Gameball Analysis, Numbers Ranks and Numbers Ranks
    /// Averages through Lottery as Form1 calls them, on histories written here, and the fields
    /// that CombosMethods reads from AnalysisMethods.
    /// </summary>
    public class AnalysisTests : IDisposable
    {
        private readonly bool seeSelectDraws = Form1.seeSelectDraws;

        public AnalysisTests()
        {
            TestEnv.UseOutputFolder();
            Form1.seeSelectDraws = false;
        }

        public void Dispose()
        {
            Form1.seeSelectDraws = seeSelectDraws;
        }

        /// <summary>
        /// USA Powerball (5 of 1-69 and a gameball of 1-26): number 7 is in every draw and the
        /// other four move up by four each draw; the gameball of draw d is (d - 1) % 26 + 1.
        /// </summary>
        private static int[] Powerball(int d)
        {
            int a = (d - 1) * 4 % 60 + 8;
            return new[] { 7, a, a + 1, a + 2, a + 3, (d - 1) % 26 + 1 };
        }

        /// <summary>
        /// Brazilian LotoMania (20 of 0-99): number 0 is in every draw, with 19 others that move
        /// up by 19 each draw.
        /// </summary>
        private static int[] LotoMania(int d)
        {
            return new[] { 0 }.Concat(Enumerable.Range(0, 19).Select(j => (d * 19 + j) % 99 + 1)).ToArray();
        }

        /// <summary>
        /// Writes the game's history file as ProcessNumbers.readNumbersHistory reads it (draw
        /// index, date, numbers, gameball; the oldest draw first) and opens the game as Form1 does.
        /// </summary>
        private static Lottery Game(string game, int draws, Func<int, int[]> draw)
        {
            Config c = new Config(game);
            File.WriteAllLines(Config.inputFolder + c.inputFile, Enumerable.Range(1, draws)
                .Select(d => d + " " + d.ToString("00") + "/01/2025 " + string.Join(" ", draw(d))));
            Lottery g = new Lottery(game, "8", null);
            Assert.Equal(draws, g.c.draws);
            return g;
        }

        private static string[] Report(Lottery g, string file)
        {
            return File.ReadAllLines(g.c.outputFolderGame + file);
        }

        /// <summary>The blank-separated fields of the first line that starts with start.</summary>
        private static string[] Row(string[] lines, string start, int from = 0)
        {
            return lines.Skip(from).First(l => l.StartsWith(start)).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void FindSortedTotalsRefusesABadCountThenWritesTheTotalsOfTheLastDraws()
        {
            string bin = Path.Combine(Path.GetTempPath(), "notepad-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(bin);
            // A Notepad of its own that notes what it was asked to open.
            File.WriteAllText(bin + "/Notepad.exe", "#!/bin/sh\necho \"$*\" > \"" + bin + "/opened\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + bin + "/Notepad.exe").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");

            Lottery g = Game("USA Powerball", 35, Powerball);
            using (Answerer answerer = new Answerer())
            try
            {
                Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                Assert.False(g.sorts());
                Dialog_Sort_Input dialog = Application.OpenForms.OfType<Dialog_Sort_Input>().Single();
                Button ok = TestEnv.AllControls(dialog).OfType<Button>().Single(b => b.Text == "OK");

                dialog.textBox1.Text = "36";
                ok.PerformClick();
                Assert.Contains("whole number from 1 to 35", answerer.Seen.Single());
                Assert.False(dialog.IsDisposed);

                dialog.textBox1.Text = "10";
                ok.PerformClick();
                Assert.True(dialog.IsDisposed);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }

            string[] lines = Report(g, "sortnums.txt");
            // Rank 69, the highest total: number 7, drawn in each of the 10 draws; then the
            // gameball at rank 1, one of the 16 not among the last 10 (26..35 give 26, 1..9).
            Assert.Equal(new[] { "69", "7", "10" }, Row(lines, "69 "));
            Assert.Equal("0", Row(lines, "1 ")[4]);
            for (int i = 0; i < 50 && !File.Exists(bin + "/opened"); i++) System.Threading.Thread.Sleep(100);
            Assert.Contains("sortnums.txt", File.ReadAllText(bin + "/opened"));
        }

        [Fact]
        public void NumbersAnalysisWritesEachWindowsTotalsAndTheirDifferenceFromTheAverage()
        {
            Lottery g = Game("USA Powerball", 35, Powerball);

            Assert.True(g.analysisNumbers());

            string[] lines = Report(g, "numbersanalysis.txt");
            int size = Math.Min(g.c.NumsSortRange, 35);
            double average = size * 5 / 69.0;
            Assert.Contains("Draws " + (36 - size) + " - 35    Average total = " + average.ToString("0.00"), lines);
            int first = Array.FindIndex(lines, l => l.StartsWith("Draws "));
            int column = Array.IndexOf(Row(lines, "Number", first), "7");
            Assert.Equal(size.ToString(), Row(lines, "Total", first)[column]);
            Assert.Equal("69", Row(lines, "Rank", first)[column]);
            Assert.Equal((size - average).ToString("+0.00"), Row(lines, "+/-", first)[column]);
        }

        [Fact]
        public void GameballAnalysisSortsTheGameballTotalsInSetsOfTheGameballRange()
        {
            Lottery g = Game("USA Powerball", 35, Powerball);

            using (new Answerer())
            {
                Assert.True(g.analysisXball());
            }

            string[] lines = Report(g, "gameballanalysis.txt");
            Assert.Contains("The last 26 draws", lines);
            int total = Array.IndexOf(lines, "The total 35 draws");
            // Over draws 1..35 gameballs 1..9 came up twice and the other 17 once: the twos sort
            // last.
            Assert.Equal(Enumerable.Repeat("1", 17).Concat(Enumerable.Repeat("2", 9)), Row(lines, "Totals", total).Skip(1));
            Assert.Equal(Enumerable.Range(1, 9).Select(n => n.ToString()), Row(lines, "Powerball", total).Skip(18).OrderBy(n => int.Parse(n)));
        }

        [Fact]
        public void NumbersRanksGiveEachDrawsNumbersTheirRankAmongTheDrawsBefore()
        {
            Lottery g = Game("USA Powerball", 35, Powerball);

            using (new Answerer())
            {
                Assert.True(g.analysisNumbersRank());
            }

            string[] lines = Report(g, "numbersranks.txt");
            // Draw 3 = 7 16 17 18 19: 7 (in both draws before it) ranks 69, above 8..15 (once
            // each, ranks 61..68); 16..19, never drawn before, rank among the 60 with no total.
            string[] draw3 = Row(lines, "3 ");
            Assert.Equal(new[] { "3", "03/01/2025", "7", "16", "17", "18", "19" }, draw3.Take(7));
            Assert.Equal("69", draw3[11]);
            Assert.All(draw3.Skip(7).Take(4), r => Assert.InRange(int.Parse(r), 1, 60));
            Assert.DoesNotContain(lines, l => l.StartsWith("1 "));
        }

        /// <summary>
        /// sortNumbersRanks counts draws 1 to sortdraws and ranks the gameballs by total too. For
        /// USA Mega Millions the balls above XBallPrevLimit get an estimate for the counted draws
        /// between the two range changes.
        /// </summary>
        [Fact]
        public void NumbersRanksRankTheGameballsOfTheDrawsCounted()
        {
            Config c = new Config("USA Mega Millions");
            c.draws = 50;
            for (int d = 1; d <= 50; d++) c.xball[d] = d % 5 + 1;
            c.XBallPrevLimit = 5;
            c.LastChangeDrawNumberPrev = 10;
            c.LastChangeDrawNumberCurr = 30;
            SortMethods sm = new SortMethods(c);

            sm.sortNumbersRanks(20);

            // Draws 1 to 20 hold balls 1 to 5 four times each; balls 6 to 24 get (20 - 10) / 5.
            Assert.All(Enumerable.Range(1, 19), r => Assert.Equal(2, sm.sortxball[r, 2]));
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Enumerable.Range(20, 5).Select(r => sm.sortxball[r, 1]).OrderBy(x => x));
            Assert.All(Enumerable.Range(20, 5), r => Assert.Equal(4, sm.sortxball[r, 2]));
        }

        [Fact]
        public void NumbersRanksAveragesAverageEachRankPosition()
        {
            Lottery g = Game("USA Powerball", 35, Powerball);

            using (new Answerer())
            {
                Assert.True(g.analysisNumbersRankAvg());
            }

            string[] lines = Report(g, "numbersranksaverages.txt");
            // 7, in every draw, has the highest total before each of the last 5 draws.
            Assert.Equal("69.00", Row(lines, "Last 5 draws")[7]);
            Assert.Equal(new[] { "Last", "34", "draws" }, Row(lines, "Last 34 draws").Take(3));
        }

        [Fact]
        public void CombosReadTheRankAveragesWindowsAndGameballBlocksOfA5Plus1Game()
        {
            Lottery g = Game("USA Powerball", 35, Powerball);
            AnalysisMethods am = new AnalysisMethods(g.c);

            am.analysisNumbersRankAvg();
            Assert.Equal(69, am.combosRankAvg[5]);
            Assert.Equal(69, am.combosRankAvgPredict[5]);
            Assert.All(Enumerable.Range(1, 4), i => Assert.InRange(am.combosRankAvg[i], 1, am.combosRankAvg[i + 1]));

            am.analysisNumbersWindows(false);
            Assert.Equal(Enumerable.Range(1, 69), am.WindowTotalCombos.Skip(1).Take(69).OrderBy(n => n));
            Assert.Equal(7, am.WindowTotalCombos[69]);

            Config.XBallSortRange = 10;
            am.analysisXballRankAvg();
            Assert.Equal(4, am.gameballRangesTotal);
            Assert.Equal(new[] { 10, 20, 30, 35 }, am.gameballDrawsToSort.Skip(1));
            // The last 10 draws hold 10 gameballs once each: rows 17..26, average 21.5. The last
            // 20: rows 7..26. The last 30: 22 once (rows 1..22) and 4 twice (rows 23..26), 449 / 30.
            // All 35: 17 once (rows 1..17) and 9 twice (rows 18..26), 549 / 35.
            Assert.Equal(new[] { 22, 17, 15, 16 }, am.gameballRankAvg.Skip(1));
        }

        [Fact]
        public void GameballPicksStayInTheGameballRangeWhenTwoBallsAlwaysComeUp()
        {
            // European EuroMillions, 5 of 1-50 and 2 stars of 1-12: stars 1 and 2 every draw sit
            // in rows 11 and 12, an average of 11.5, which the rows 12 +/- 2 around it would pass.
            Lottery g = Game("European EuroMillions", 30, d => new[] { 1, 2, 3, 4, 5 }.Select(n => n + (d - 1) % 9 * 5).Concat(new[] { 1, 2 }).ToArray());
            Config.XBallSortRange = 10;
            CombosMethods cm = new CombosMethods(g.c);

            cm.gameballFindAverages();
            Assert.All(Enumerable.Range(1, 4), i => Assert.Equal(new[] { 1, 2 }, new[] { cm.gameballCombos[i, 4], cm.gameballCombos[i, 5] }.OrderBy(n => n)));
            cm.gameballFindOffset();
            Assert.All(Enumerable.Range(1, 4), i => Assert.All(Enumerable.Range(1, 5), j => Assert.InRange(cm.gameballCombos[i, j], 3, 12)));
        }

        [Fact]
        public void CombosReadTheRankAveragesAndWindowsOfA20NumberGame()
        {
            Lottery g = Game("Brazilian LotoMania", 30, LotoMania);
            AnalysisMethods am = new AnalysisMethods(g.c);

            am.analysisNumbersRankAvg();
            Assert.Equal(99, am.combosRankAvg[20]);
            Assert.Equal(99, am.combosRankAvgPredict[20]);
            Assert.InRange(am.combosRankAvg[1], 0, am.combosRankAvg[2]);

            am.analysisNumbersWindows(false);
            Assert.Equal(Enumerable.Range(0, 100), am.WindowTotalCombos.OrderBy(n => n));
            Assert.Equal(0, am.WindowTotalCombos[99]);
        }
    }
}
