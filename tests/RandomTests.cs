/*
 * Tests the program's random-number analyses, options 15 and 16, by writing a draw history with
 * Load, loading the game, running the analysis and parsing the text file it writes. An Answerer
 * lives for each test and closes the modal windows the analyses open. Option 16 also needs a
 * second timer, because its progress window is not modal. CheckBestMatches skips the random
 * generation: it fills RandomMethods' sets by hand and calls only its match count, so the results
 * can be checked against counts worked out by hand.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Lottery_C_Sharp.Tests
{
    public class RandomTests
    {
        /// <summary>
        /// Group 1 is the draw's index, group 2 its best match with any set, and group 3 how many
        /// sets reach that match.
        /// </summary>
        private static readonly Regex DrawLine = new Regex(@"^(\d+) +Numbers +(\d+) found +(\d+) numbers of times");

        /// <summary>
        /// Writes the game's history into the Documents folder's Input Files as the program reads
        /// it (index, date, the numbers, then the gameball if the game has one) and loads the game.
        /// </summary>
        private static Lottery Load(Form1 f, string game, string option, int[][] draws)
        {
            // The static start-folder paths are set before the game is configured and loaded, so
            // both use the test output folder.
            TestEnv.UseOutputFolder();
            Config c = new Config(game);
            File.WriteAllLines(Config.inputFolder + c.inputFile,
                draws.Select((d, i) => (i + 1) + "  2020-01-" + (i + 1).ToString("00") + "  " + string.Join("  ", d)));
            Lottery g = new Lottery(game, option, f);
            // The loaded game must find the file, accept its data and count one draw for each
            // written row.
            Assert.True(g.inputFileFound);
            Assert.False(g.badData);
            Assert.Equal(draws.Length, g.c.draws);
            return g;
        }

        /// <summary>
        /// The fixed seed gives the same draws on every run. Each draw shuffles low..high by random
        /// keys and takes the first `numbers`, so a draw's numbers are distinct. A gameball from
        /// 1..gameball is appended only when gameball &gt; 0.
        /// </summary>
        private static int[][] RandomDraws(int count, int numbers, int low, int high, int gameball)
        {
            Random r = new Random(7);
            return Enumerable.Range(0, count).Select(i =>
                Enumerable.Range(low, high - low + 1).OrderBy(x => r.Next()).Take(numbers)
                    .Concat(gameball > 0 ? new[] { r.Next(1, gameball + 1) } : new int[0]).ToArray()).ToArray();
        }

        [Fact]
        public void RandomNumbersAnalysisWritesTheTotalsOfEachBatch()
        {
            using (Form1 f = new Form1())
            using (Answerer a = new Answerer())
            {
                // Powerball: five numbers from 1..69 and a gameball from 1..26, so each row holds
                // six values.
                Lottery g = Load(f, "USA Powerball", "15", RandomDraws(30, 5, 1, 69, 26));
                string path = g.outputFolderGame + "randomnumbers.txt";
                // Deleting the file first means every batch read below comes from this run.
                File.Delete(path);

                f.do_options(g.c.Game, "15", "Run the option", g.outputFolderGame, g);

                string[] lines = File.ReadAllLines(path);
                // The last batch is the one of 1,000,000 sets.
                int last = Array.FindLastIndex(lines, l => l.StartsWith("This is the result of generating"));
                Assert.StartsWith("This is the result of generating 1000000 sets of random numbers in the range of 1 through 69, for the 5 pick numbers.", lines[last]);
                string totals = lines.Skip(last).First(l => l.StartsWith("Totals"));
                // Substring(6) drops the word "Totals" and leaves one count for each number.
                long[] counts = totals.Substring(6).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(long.Parse).ToArray();
                Assert.Equal(69, counts.Length);
                // 1,000,000 sets of 5 give 5,000,000 numbers in all. The counts are also expected
                // in ascending order.
                Assert.Equal(5000000, counts.Sum());
                Assert.Equal(counts.OrderBy(x => x), counts);
                Assert.Contains("Total = 5000000 numbers generated", lines.Skip(last));
                // The run writes eight batches, each with its own header.
                Assert.Equal(8, lines.Count(l => l.StartsWith("This is the result of generating")));

                // LotoMania's 0..99 has 100 numbers: 2000 sets of 20 average 400 a number.
                RandomMethods lotoMania = new RandomMethods(new Config("Brazilian LotoMania"));
                lotoMania.randomGenerator(2000);
                Assert.Equal(400, lotoMania.rng_avg);
            }
        }

        [Fact]
        public void RandomNumbersAnalysis2WritesTheBestMatchOfEachDraw()
        {
            using (Form1 f = new Form1())
            using (Answerer a = new Answerer())
            using (Timer progress = new Timer())
            {
                Lottery g = Load(f, "USA Powerball", "16", RandomDraws(12, 5, 1, 69, 26));
                string path = g.outputFolderGame + "randomanalyze.txt";
                File.Delete(path);
                // The progress window is not modal: press Start, then OK when the run is done.
                progress.Interval = 100;
                // The tick walks a copy of the open forms, because a click can close a form and
                // change Application.OpenForms while the loop runs.
                progress.Tick += (s, e) =>
                {
                    foreach (Dialog_Utilities_DoTask d in Application.OpenForms.OfType<Dialog_Utilities_DoTask>().ToArray())
                    {
                        if (d.button2.Enabled) d.button2.PerformClick();
                        else if (d.button1.Enabled) d.button1.PerformClick();
                    }
                };
                progress.Start();

                f.do_options(g.c.Game, "16", "Run the option", g.outputFolderGame, g);
                // Single requires exactly one such dialog to be open once do_options returns.
                Dialog_Random_Analyze2 dialog = Application.OpenForms.OfType<Dialog_Random_Analyze2>().Single();
                // The set counts offered run from 10,000 to 50,000 in steps of 5,000.
                Assert.Equal(new object[] { "10000", "15000", "20000", "25000", "30000", "35000", "40000", "45000", "50000" }, dialog.comboBox1.Items.Cast<object>().ToArray());
                dialog.comboBox1.SelectedItem = "20000";
                ((Button)dialog.AcceptButton).PerformClick();

                Assert.Contains(a.Seen, s => s.Contains("This method generates up to 50,000 random sets of numbers."));
                Assert.DoesNotContain(a.Seen, s => s.Contains("Cannot process the data"));
                string[] lines = File.ReadAllLines(path);
                Match[] draws = lines.Select(l => DrawLine.Match(l)).Where(m => m.Success).ToArray();
                // Twelve draws give one result line each, in draw order.
                Assert.Equal(Enumerable.Range(1, 12).Select(i => i.ToString()), draws.Select(m => m.Groups[1].Value));
                // 20000 sets of 5 from 69 leave each draw a best match of at least 2, found at least once.
                Assert.All(draws, m => Assert.InRange(int.Parse(m.Groups[2].Value), 2, 5));
                // No draw can be matched by more sets than the 20,000 chosen.
                Assert.All(draws, m => Assert.InRange(int.Parse(m.Groups[3].Value), 1, 20000));
                Assert.Contains(lines, l => l.StartsWith("Max match number average = "));
                // The dialog is hidden once the run ends.
                Assert.False(dialog.Visible);
            }
        }

        /// <summary>
        /// Runs the match count of Random Numbers Analysis 2 on given sets and checks each draw's
        /// best match and how many sets reach it, and the averages, against the expected lines.
        /// </summary>
        private static void CheckBestMatches(Form1 f, string game, int[][] draws, int[][] sets, string[] expected, string average)
        {
            Lottery g = Load(f, game, "16", draws);
            RandomMethods rm = new RandomMethods(g.c);
            for (int i = 0; i < sets.Length; i++)
            {
                for (int j = 0; j < sets[i].Length; j++)
                {
                    // bestCombos is used from index 1 in both dimensions: set i goes to row i + 1,
                    // and its numbers go to columns 1..n.
                    rm.bestCombos[i + 1, j + 1] = sets[i][j];
                }
            }
            // combosTotal tells the match count how many rows of bestCombos to read.
            rm.combosTotal = sets.Length;

            // progress compares the sets with the draws and writes randomanalyze.txt.
            rm.progress();

            string[] lines = File.ReadAllLines(g.outputFolderGame + "randomanalyze.txt");
            // Each result line is reduced to "draw best count" so that it can be compared with the
            // expected strings.
            Assert.Equal(expected, lines.Select(l => DrawLine.Match(l)).Where(m => m.Success)
                .Select(m => m.Groups[1].Value + " " + m.Groups[2].Value + " " + m.Groups[3].Value));
            Assert.Contains("Max match number average = " + average + " numbers of times", lines);
        }

        [Fact]
        public void BestMatchOfEachDrawAndItsCountAgreeWithACountByHand()
        {
            // In the first game, draw 1's best match of 3 is reached by sets one and four, giving
            // "1 3 2". In LotoMania, each draw's best is 20, and the counts 2, 3 and 1 average 2.
            using (Form1 f = new Form1())
            using (Answerer a = new Answerer())
            {
                // Five numbers and a gameball; the sets hold five numbers.
                CheckBestMatches(f, "USA Powerball",
                    new[] { new[] { 1, 2, 3, 4, 5, 1 }, new[] { 10, 20, 30, 40, 50, 2 }, new[] { 1, 20, 33, 44, 55, 3 } },
                    new[]
                    {
                        new[] { 1, 2, 3, 40, 50 },   // 3, 2, 1 matches with draws 1, 2, 3
                        new[] { 1, 2, 30, 40, 50 },  // 2, 3, 1
                        new[] { 6, 7, 8, 9, 11 },    // 0, 0, 0
                        new[] { 3, 4, 5, 20, 33 },   // 3, 1, 2
                    },
                    new[] { "1 3 2", "2 3 1", "3 2 1" },
                    // (3 + 3 + 2) / 3 rounds to 3; the draws with 3 average (2 + 1) / 2, rounded to 2.
                    "3 numbers 2");

                // LotoMania: 20 numbers drawn from 0..99, sets of 50.
                CheckBestMatches(f, "Brazilian LotoMania",
                    new[]
                    {
                        Enumerable.Range(1, 20).ToArray(),
                        Enumerable.Range(21, 20).ToArray(),
                        Enumerable.Range(0, 20).Select(x => 2 * x).ToArray(),
                    },
                    new[]
                    {
                        Enumerable.Range(1, 50).ToArray(),   // 20, 20, 19
                        Enumerable.Range(0, 50).ToArray(),   // 20, 20, 20
                        Enumerable.Range(50, 50).ToArray(),  // 0, 0, 0
                        Enumerable.Range(11, 50).ToArray(),  // 10, 20, 14
                    },
                    new[] { "1 20 2", "2 20 3", "3 20 1" },
                    "20 numbers 2");
            }
        }
    }
}
