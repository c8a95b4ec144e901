/*
 * Drives Find Best Combinations and Find Best Gameballs end to end: each test writes a seeded
 * random draw history, loads the game, runs a CombosMethods job and checks the written report
 * against the history. LoadGame must come first, since it points the program's folders at the test
 * output and creates the Config the jobs read. Run wraps each job in two 100 ms timers: one clicks
 * through the Utilities.doTask progress dialog, and an Answerer answers any modal window and
 * records its text. CheckReport and Gameballs recompute every report row from c.nums or
 * SortMethods rather than trusting the job's own numbers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lottery_C_Sharp.Tests
{
    /// <summary>
    /// Find Best Combinations and Find Best Gameballs through CombosMethods, set as
    /// Dialog_Combos_Input and Dialog_Combos_Gameballs_Input set it, on a history the test writes.
    /// </summary>
    public class CombosTests
    {
        /// <summary>
        /// Writes draws random draws of the game into the Documents folder's Input Files, as
        /// ProcessNumbers.readNumbersHistory reads them, and loads the game from them.
        /// </summary>
        private static Lottery LoadGame(string game, int draws)
        {
            TestEnv.UseOutputFolder();
            Form1.seeSelectDraws = false;
            Config c = new Config(game);
            // Seeding with the draw count makes each history repeatable, so two calls with 40
            // draws write the same file.
            Random rnd = new Random(draws);
            // A 99-number game counts from 0, and every other game counts from 1; CheckReport uses
            // the same lower bound.
            int low = c.NumCurrLimit == 99 ? 0 : 1;
            using (StreamWriter w = new StreamWriter(Config.inputFolder + c.inputFile))
            {
                for (int d = 1; d <= draws; d++)
                {
                    // Each draw takes Numbers distinct values from a shuffled range and sorts them
                    // ascending; the gameballs that follow are left unsorted.
                    IEnumerable<int> nums = Enumerable.Range(low, c.NumCurrLimit - low + 1).OrderBy(x => rnd.Next()).Take(c.Numbers).OrderBy(x => x);
                    IEnumerable<int> balls = Enumerable.Range(1, c.XCurrLimit).OrderBy(x => rnd.Next()).Take(c.XBalls);
                    // The day field cycles from 01 to 28, so every line has a valid day. For
                    // example, d = 28 gives 28 % 28 + 1 = 1, which is written as "01".
                    w.WriteLine(d + " 01/" + (d % 28 + 1).ToString("00") + "/2020 " + string.Join(" ", nums.Concat(balls)));
                }
            }
            Lottery g;
            // Any message box raised while the history loads is answered "OK", so the constructor
            // does not block the test.
            using (new Answerer())
            {
                g = new Lottery(game, "2", null);
            }
            Assert.Equal(draws, g.c.draws);
            return g;
        }

        /// <summary>
        /// Runs job (combosTask or gameballsTask) answering its message boxes with answer, and
        /// starting and closing the progress dialog of Utilities.doTask. Returns the texts seen.
        /// </summary>
        private static List<string> Run(Func<bool> job, Func<Form, string> answer = null)
        {
            // This timer runs beside the Answerer's. On each tick it clicks button2 of an open
            // progress dialog when that button is enabled, otherwise button1, so the task dialog
            // advances and closes without a user.
            Timer progress = new Timer { Interval = 100 };
            progress.Tick += (s, e) =>
            {
                foreach (Dialog_Utilities_DoTask d in Application.OpenForms.OfType<Dialog_Utilities_DoTask>().ToArray())
                {
                    if (d.button2.Enabled) d.button2.PerformClick();
                    else if (d.button1.Enabled) d.button1.PerformClick();
                }
            };
            progress.Start();
            using (Answerer a = new Answerer(answer))
            {
                try
                {
                    Assert.True(job());
                }
                finally
                {
                    // The timer is disposed in the finally block, so a failed assertion does not
                    // leave it clicking dialogs in later tests.
                    progress.Dispose();
                }
                return a.Seen;
            }
        }

        /// <summary>
        /// Sets CombosMethods the way the input dialog would. Here trim is the combosTrimInput
        /// limit on shared numbers, random is COMBOS_RANDOM_MAX, and averageMatches is "No", "Yes"
        /// or "Predict".
        /// </summary>
        private static CombosMethods Combos(Config c, string method, int trim, int random, string averageMatches = "No")
        {
            CombosMethods cm = new CombosMethods(c);
            cm.combosMethod = method;
            cm.combosTrimInput = trim;
            cm.COMBOS_RANDOM_MAX = random;
            cm.combosResults = "All The Results";
            cm.averageMatches = averageMatches;
            return cm;
        }

        /// <summary>The rows of a combos report: the numbers, then the matches and the count.</summary>
        private static List<int[]> ReportRows(string path)
        {
            // "numbers of times" is replaced before "numbers". In the other order, "of times"
            // would be left behind and int.Parse would fail. Skip(1) drops the first field, so
            // each row holds the numbers, then the matches, then the count.
            return File.ReadAllLines(path).Where(l => l.Contains("numbers of times"))
                .Select(l => l.Replace("Matches", " ").Replace("numbers of times", " ").Replace("numbers", " ")
                    .Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).Select(int.Parse).ToArray())
                .ToList();
        }

        /// <summary>
        /// Checks each row of the report: size picks distinct numbers in the game's range, its
        /// matches the most numbers it shares with one draw and its count the draws that share
        /// that many; no two rows share more than trim numbers (trim -1: no trim).
        /// </summary>
        private static List<int[]> CheckReport(Config c, string file, int size, int trim)
        {
            List<int[]> rows = ReportRows(c.outputFolderGame + file);
            Assert.NotEmpty(rows);
            int low = c.NumCurrLimit == 99 ? 0 : 1;
            foreach (int[] r in rows)
            {
                Assert.Equal(size + 2, r.Length);
                int[] nums = r.Take(size).ToArray();
                Assert.Equal(size, nums.Distinct().Count());
                Assert.All(nums, n => Assert.InRange(n, low, c.NumCurrLimit));

                // shared[d - 1] is how many of the row's numbers appear among draw d's main
                // numbers. Gameballs are not counted.
                int[] shared = Enumerable.Range(1, c.draws).Select(d => Enumerable.Range(1, c.Numbers).Count(j => nums.Contains(c.nums[d, j]))).ToArray();
                int best = shared.Max();
                Assert.Equal(best, r[size]);
                // If the best is 3 and only draws 7 and 19 share 3 numbers, the row must end in 3
                // then 2. A row that matches no draw must show a count of 0, not the number of
                // draws.
                Assert.Equal(best == 0 ? 0 : shared.Count(x => x == best), r[size + 1]);
            }
            if (trim >= 0)
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    for (int j = i + 1; j < rows.Count; j++)
                    {
                        // Each pair of rows is compared once, and every pair must stay within the
                        // trim.
                        Assert.True(rows[i].Take(size).Intersect(rows[j].Take(size)).Count() <= trim, "rows " + (i + 1) + " and " + (j + 1) + " share more than " + trim);
                    }
                }
            }
            return rows;
        }

        [Fact]
        public void AveragesOfA5Plus1GameFromTheDialogAreTrimmedAndMatchedAgainstTheHistory()
        {
            Lottery g = LoadGame("USA Powerball", 40);
            Assert.False(g.combos());
            // combos() returns false while the input dialog stays open, so exactly one
            // Dialog_Combos_Input must be open for the test to fill in.
            Dialog_Combos_Input d = Application.OpenForms.OfType<Dialog_Combos_Input>().Single();
            d.comboBox3.SelectedItem = "Averages";
            // comboBox1 picks the trim of 2, which CheckReport then enforces on the five-number
            // rows.
            d.comboBox1.SelectedItem = "2";
            d.comboBox4.SelectedItem = "All The Results";

            List<string> seen = Run(() =>
            {
                TestEnv.AllControls(d).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                // The job counts as done only once clicking OK has run the search and closed the
                // dialog.
                return d.IsDisposed;
            });

            Assert.Contains(seen, s => s.Contains("total combinations were found"));
            CheckReport(g.c, "combos_averages.txt", 5, 2);
        }

        [Fact]
        public void OffsetOfA6NumberGameWithAverageMatchesShowsTheRowsAtTheAverage()
        {
            Config c = LoadGame("Canadian 6/49", 40).c;
            CombosMethods cm = Combos(c, "Offset", 3, 5000, "Yes");
            cm.averageMatchesWindow = 10;

            Run(cm.combosTask);

            // The band is the window plus how far the trim is below the game's most (4).
            Assert.All(CheckReport(c, "combos_offset.txt", 6, 3), r =>
            {
                // With average matches on, every row must match the history at exactly
                // analyzeNumbers.
                Assert.Equal(cm.analyzeNumbers, r[6]);
                // With window 10 and trim 3, the band is 10 + (4 - 3) = 11 draws on either side of
                // analyzeCount.
                Assert.InRange(r[7], cm.analyzeCount - 11, cm.analyzeCount + 11);
            });
        }

        [Fact]
        public void RandomOfA7NumberGameKeepsTheTrimAndTheCheckFindsTheBestLine()
        {
            Config c = LoadGame("Canadian Lotto Max", 40).c;
            CombosMethods cm = Combos(c, "Random", 4, 5000);
            string line = null;

            // Only the Check Matches dialog is filled in. A window titled "Choose operation" gets
            // "Yes", and every other window gets "OK".
            List<string> seen = Run(cm.combosTask, f =>
            {
                if (f is Dialog_Combos_Check_Matches d)
                {
                    // The first time a bad entry, then the best line's numbers.
                    if (line == null)
                    {
                        line = "";
                        // Three numbers for a seven-number game must draw the count error checked
                        // below.
                        d.textBox1.Text = "1 2 3";
                    }
                    else
                    {
                        line = string.Join(" ", Enumerable.Range(1, 7).Select(j => cm.bestCombos[1, j]));
                        d.textBox1.Text = line;
                    }
                    return "OK";
                }
                return f.Text == "Choose operation" ? "Yes" : "OK";
            });

            CheckReport(c, "combos_random.txt", 7, 4);
            Assert.Contains(seen, s => s.Contains("You must enter exactly this amny numbers: 7."));
            // The message separates numbers with two spaces, so "4 9" must appear as "4  9".
            Assert.Contains(seen, s => s.Contains("Numbers 7 found:  " + line.Replace(" ", "  ") + "  line  1."));
        }

        [Fact]
        public void AnalysisOfA20NumberGameMatchesItsRows()
        {
            Config c = LoadGame("USA New York Pick 10", 40).c;
            CombosMethods cm = Combos(c, "Analysis", 5, 5000);

            Run(cm.combosTask);

            // No trim for the 20-number game.
            Assert.Equal(5000, CheckReport(c, "combos_analysis.txt", 20, -1).Count);
        }

        /// <summary>
        /// Runs Find Best Gameballs and checks each block of its report ("The last N draws", "The
        /// Total N draws"): its gameballs are consecutive ranks of the gameballs sorted over the
        /// block's last N draws. Returns the blocks' N.
        /// </summary>
        private static List<int> Gameballs(Config c, string method, string file)
        {
            CombosMethods cm = new CombosMethods(c);
            cm.combosMethod = method;
            Run(cm.gameballsTask);
            // The path is checked before the file is read, so a wrong report name fails here
            // rather than as a missing file.
            Assert.Equal(file, cm.combosGameballsPath);

            List<int> blocks = new List<int>();
            int n = 0;
            foreach (string line in File.ReadAllLines(c.outputFolderGame + file))
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (line.StartsWith("The last ") || line.StartsWith("The Total "))
                {
                    // A header such as "The last 100 draws" has its draw count as the third word.
                    n = int.Parse(words[2]);
                }
                else if (n > 0 && words.Length == 5 && words.All(w => w.All(char.IsDigit)))
                {
                    // A row of exactly five all-digit words counts only after a header. The
                    // gameballs are sorted again over that block's N draws to rebuild its ranking.
                    SortMethods sm = new SortMethods(c);
                    sm.sort(n);
                    // Each gameball is mapped to the rank r whose sortxball[r, 1] holds it. Ranks
                    // 3, 4, 5, 6, 7 pass, but 3, 5, 6, 7, 8 fail.
                    int[] ranks = words.Select(w => Enumerable.Range(1, c.XLimit).First(r => sm.sortxball[r, 1] == int.Parse(w))).ToArray();
                    Assert.Equal(Enumerable.Range(ranks[0], 5), ranks);
                    blocks.Add(n);
                    // Resetting n means a later five-number row needs its own header before it is
                    // checked.
                    n = 0;
                }
            }
            return blocks;
        }

        [Fact]
        public void GameballAveragesOfAShortHistoryAreOneBlockOfAllTheDraws()
        {
            Config c = LoadGame("USA Powerball", 40).c;

            List<int> blocks = Gameballs(c, "Averages", "gameball_averages.txt");

            // Forty draws give a single "Total" block covering every draw.
            Assert.Equal(new[] { 40 }, blocks);
        }

        [Fact]
        public void GameballOffsetsGiveABlockForEachRangeAndTheTotal()
        {
            Config c = LoadGame("USA Powerball", 250).c;

            List<int> blocks = Gameballs(c, "Offset", "gameball_offset.txt");

            // A 250-draw history gives blocks of 100 and 200 draws plus the total of 250.
            Assert.Equal(new[] { 100, 200, 250 }, blocks);
        }

        [Fact]
        public void PredictWithPredictedAverageMatchesKeepsTheRowsAtThePredictedLevel()
        {
            Config c = LoadGame("USA Powerball", 80).c;
            CombosMethods cm = Combos(c, "Predict", 1, 5000, "Predict");

            Run(cm.combosTask);

            string predictions = File.ReadAllText(c.outputFolderGame + "ML/combos_analyze_predict.txt");
            Assert.Contains("Match levels", predictions);
            Assert.Contains("Match counts", predictions);
            Assert.Contains("Predicted next value    ", predictions);
            List<int[]> rows = ReportRows(c.outputFolderGame + "combos_predict.txt");
            Assert.NotEmpty(rows);
            // Column c.Numbers (5 for this game) holds the matches, which must all equal the
            // predicted level.
            Assert.All(rows, r => Assert.Equal(cm.analyzeNumbers, r[c.Numbers]));
            Assert.InRange(cm.analyzeNumbers, 1, c.Numbers);
            Assert.True(File.Exists(c.outputFolderGame + "ML/combos_analyze_predict1.png"));
        }
    }
}
