/*
 * Tests for the check-matches and find-matching-combinations options, run through Form1 and its
 * dialogs or by calling CheckMatchesMethods and MatchesMethods directly. A test first writes a
 * history with Load, or fills a Config by hand, and deletes the output file it will read, so that
 * only this run's output is checked. It then runs the option and checks the messages an Answerer
 * captured or the text file written into the game's output folder. Windows Forms timers tick on
 * the UI thread while messages are pumped, which lets them press buttons in, or close, the
 * non-modal progress window while the option runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lottery_C_Sharp.Tests
{
    public class CheckMatchesTests
    {
        /// <summary>
        /// Writes the game's history into the Documents folder's Input Files as the program reads
        /// it (index, date, the numbers, then the gameballs if the game has them) and loads the
        /// game as Form1's Start does.
        /// </summary>
        private static Lottery Load(Form1 f, string game, string option, int[][] draws)
        {
            TestEnv.UseOutputFolder();
            // The field is static, so the value stays false for every later test in the same
            // process.
            Form1.seeSelectDraws = false;
            Config c = new Config(game);
            // Each line reads as index, date and numbers, each part separated by two spaces, for
            // example "1  01/01/2025  1  2  3  4  5  10". The day i % 28 + 1 keeps the date valid
            // for any count: the thirtieth draw (i = 29) is dated 01/02/2025. Every line contains
            // "/2025", which the tests later use to tell draw lines from headers.
            File.WriteAllLines(Config.inputFolder + c.inputFile,
                draws.Select((d, i) => (i + 1) + "  01/" + (i % 28 + 1).ToString("00") + "/2025  " + string.Join("  ", d)));
            Lottery g = new Lottery(game, option, f);
            // Both checks show that every written line was parsed as one draw.
            Assert.False(g.badData);
            Assert.Equal(draws.Length, g.c.draws);
            return g;
        }

        /// <summary>
        /// The fixed seed makes every call with the same arguments return the same draws. Each draw
        /// orders low..high by random keys, takes the first `numbers` values and sorts them, so the
        /// values in a draw are distinct and ascending. For example, (30, 20, 0, 99) gives 30 draws
        /// of 20 values between 0 and 99.
        /// </summary>
        private static int[][] RandomDraws(int count, int numbers, int low, int high)
        {
            Random r = new Random(7);
            return Enumerable.Range(0, count).Select(i =>
                Enumerable.Range(low, high - low + 1).OrderBy(x => r.Next()).Take(numbers).OrderBy(x => x).ToArray()).ToArray();
        }

        /// <summary>
        /// The progress window of doTask is not modal: presses Start, then OK once the run is done.
        /// </summary>
        private static Timer PressStartThenOK()
        {
            // Ticks every 100 ms until the caller's using block disposes the timer.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // The open forms are copied to an array first, because a click can close a window
                // and change Application.OpenForms during the loop.
                foreach (Dialog_Utilities_DoTask d in Application.OpenForms.OfType<Dialog_Utilities_DoTask>().ToArray())
                {
                    // While button2 is disabled the tick presses button1. Once button2 is enabled,
                    // it is pressed instead.
                    if (d.button2.Enabled) d.button2.PerformClick();
                    else if (d.button1.Enabled) d.button1.PerformClick();
                }
            };
            t.Start();
            return t;
        }

        /// <summary>
        /// Runs an option of Form1 that opens Dialog_Check_Matches, enters the numbers and presses
        /// OK, then closes the dialog.
        /// </summary>
        private static void RunCheck(Form1 f, Lottery g, string option, string numbers)
        {
            // Single below fails if no Dialog_Check_Matches is open, or if more than one is open.
            // This is why every run closes its dialog at the end.
            f.do_options(g.c.Game, option, "Run the option", g.outputFolderGame, g);
            Dialog_Check_Matches d = Application.OpenForms.OfType<Dialog_Check_Matches>().Single();
            d.textBox1.Text = numbers;
            ((Button)d.Controls.Find("OK", false)[0]).PerformClick();
            d.Close();
        }

        [Fact]
        public void CheckMatchesReportsTheBestTierFound()
        {
            using (Form1 f = new Form1())
            using (Answerer a = new Answerer())
            {
                // With the entry 1 2 3 4 5 10, draw 1 matches all six numbers. Draw 2 matches five
                // numbers but has gameball 11. Draw 3 matches 1 2 3 and the gameball. Only draw 1
                // reaches six, so the best tier is found once.
                Lottery g = Load(f, "USA Powerball", "5", new[]
                {
                    new[] { 1, 2, 3, 4, 5, 10 },
                    new[] { 1, 2, 3, 4, 5, 11 },
                    new[] { 1, 2, 3, 40, 50, 10 },
                });

                RunCheck(f, g, "5", "1 2 3 4 5 10");

                // The last message shown holds the summary.
                Assert.Contains("Matches: 6 numbers 1 numbers of times.", a.Seen.Last());
            }
        }

        [Fact]
        public void CheckNumbersWritesEachDrawOfThePastYearNewestFirst()
        {
            using (Form1 f = new Form1())
            using (Answerer a = new Answerer())
            {
                // With the entry 1 2 3 4 5 6, draw 3 shares nothing, draw 2 shares 1 2 3 and draw
                // 1 shares all six numbers.
                Lottery g = Load(f, "Brazilian Mega Sena", "7", new[]
                {
                    new[] { 1, 2, 3, 4, 5, 6 },
                    new[] { 1, 2, 3, 14, 15, 16 },
                    new[] { 21, 22, 23, 24, 25, 26 },
                });
                string path = g.outputFolderGame + "checknumbers.txt";
                File.Delete(path);

                RunCheck(f, g, "7", "1 2 3 4 5 6");

                string[] lines = File.ReadAllLines(path).Where(l => l.Contains("/2025")).ToArray();
                Assert.Equal(3, lines.Length);
                // Newest first: lines[0] belongs to draw 3, with no matches.
                Assert.StartsWith("3 ", lines[0]);
                Assert.EndsWith("Your numbers did not have any matches.", lines[0]);
                Assert.EndsWith("Your numbers found this many matches: 3.", lines[1]);
                Assert.EndsWith("Your numbers found this many matches: 6.", lines[2]);
            }
        }

        [Fact]
        public void CheckMatchesHistoryWritesEachDrawsBestMatchWithEarlierDraws()
        {
            using (Form1 f = new Form1())
            using (Answerer a = new Answerer())
            {
                // Each draw is compared with the draws before it. Draw 2 shares five numbers with
                // draw 1 but not gameball 1. Draw 3 equals draw 1, so it matches six. Draw 4
                // shares no number and its gameball 3 occurs in no earlier draw.
                Lottery g = Load(f, "USA Powerball", "6", new[]
                {
                    new[] { 1, 2, 3, 4, 5, 1 },
                    new[] { 1, 2, 3, 4, 5, 2 },
                    new[] { 1, 2, 3, 4, 5, 1 },
                    new[] { 10, 11, 12, 13, 14, 3 },
                });
                string path = g.outputFolderGame + "checkmatcheshistory.txt";
                File.Delete(path);

                f.do_options(g.c.Game, "6", "Run the option", g.outputFolderGame, g);

                // The option gives this message, and no progress window is left open once
                // do_options returns.
                Assert.Contains(a.Seen, s => s.Contains("Please wait for this option to finish."));
                Assert.Empty(Application.OpenForms.OfType<Dialog_Utilities_DoTaskProgress>());
                string[] lines = File.ReadAllLines(path).Where(l => l.Contains("/2025")).ToArray();
                // One line per draw, in draw order. The line for draw 1 is not checked.
                Assert.Equal(4, lines.Length);
                Assert.EndsWith("Matches 5 numbers 1 number of times", lines[1]);
                Assert.EndsWith("Matches 6 numbers 1 number of times", lines[2]);
                Assert.EndsWith("The numbers did not have any matches.", lines[3]);
            }
        }

        [Fact]
        public void CheckMatchesHistoryOfA20NumberGameMatchesRandomSets()
        {
            using (Form1 f = new Form1())
            using (Answerer a = new Answerer())
            {
                // Thirty seeded draws of 20 values from 0..99.
                Lottery g = Load(f, "Brazilian LotoMania", "6", RandomDraws(30, 20, 0, 99));
                string path = g.outputFolderGame + "checkmatcheshistory.txt";
                File.Delete(path);

                f.do_options(g.c.Game, "6", "Run the option", g.outputFolderGame, g);

                // The message tells the user that LotoMania is checked against sets of 50.
                Assert.Contains(a.Seen, s => s.Contains("sets of 50 for LotoMania"));
                string[] lines = File.ReadAllLines(path).Where(l => l.Contains("/2025")).ToArray();
                Assert.Equal(30, lines.Length);
                // Draw 1 has no earlier sets; each later draw meets at least one set of 50 from 100.
                Assert.EndsWith("Matches 0 numbers 0 number of times", lines[0]);
                Assert.All(lines.Skip(1), l => Assert.Matches(@"Matches ([1-9]|1\d|20) numbers [1-9]\d* number of times$", l));
            }
        }

        [Fact]
        public void FindMatchingCombinationsByTotalsWritesTheSharedCombinations()
        {
            using (Form1 f = new Form1())
            using (Answerer a = new Answerer())
            using (PressStartThenOK())
            {
                // Option 4 opens Dialog_Matches_Input. The PressStartThenOK timer drives the
                // progress window that the accept button starts.
                Lottery g = Load(f, "USA Powerball", "4", new[]
                {
                    new[] { 1, 2, 3, 30, 40, 1 },
                    new[] { 1, 2, 3, 31, 41, 2 },
                    new[] { 1, 2, 9, 32, 42, 3 },
                });
                string path = g.outputFolderGame + "matchestotals.txt";
                File.Delete(path);

                f.do_options(g.c.Game, "4", "Run the option", g.outputFolderGame, g);
                Dialog_Matches_Input d = Application.OpenForms.OfType<Dialog_Matches_Input>().Single();
                // radioButton1 selects the totals variant, which writes matchestotals.txt as
                // checked below.
                d.radioButton1.Checked = true;
                ((Button)d.AcceptButton).PerformClick();

                Assert.DoesNotContain(a.Seen, s => s.Contains("Cannot process the data"));
                // The static matches_path holds the name of the file the option wrote.
                Assert.Equal("matchestotals.txt", Form1.matches_path);
                string[] lines = File.ReadAllLines(path);
                // Draws 1 and 2 share 1 2 3; each pair of draws shares 1 2.
                Assert.Contains("Matches 2 = 1", lines);
                Assert.Contains("Matches 3 = 1", lines);
                // One line, starting with "1 ", lists both shared combinations.
                Assert.Contains(lines, l => l.StartsWith("1 ") && l.Contains(" 1   2     2 ") && l.Contains(" 1   2   3     1 "));
                // Accepting the input hides the dialog.
                Assert.False(d.Visible);
            }
        }

        [Fact]
        public void FindMatchingCombinationsOfA20NumberGameWritesTheChosenSizes()
        {
            using (Form1 f = new Form1())
            using (Answerer a = new Answerer())
            using (PressStartThenOK())
            {
                Lottery g = Load(f, "Brazilian LotoMania", "4", RandomDraws(30, 20, 0, 99));
                string path = g.outputFolderGame + "matchestotals.txt";
                File.Delete(path);

                f.do_options(g.c.Game, "4", "Run the option", g.outputFolderGame, g);
                Dialog_Matches_Input_Lotomania d = Application.OpenForms.OfType<Dialog_Matches_Input_Lotomania>().Single();
                // The LotoMania dialog proposes combination sizes 11 to 20.
                Assert.Equal("11", d.textBox1.Text);
                Assert.Equal("20", d.textBox2.Text);
                // Lowering the upper size to 12 limits the output to sizes 11 and 12, so neither
                // 10 nor 13 appears below.
                d.textBox2.Text = "12";
                ((Button)d.AcceptButton).PerformClick();

                string[] lines = File.ReadAllLines(path);
                Assert.Equal("Brazilian LotoMania", lines[0]);
                Assert.Contains(lines, l => l.StartsWith("Matches 11 = "));
                Assert.DoesNotContain(lines, l => l.StartsWith("Matches 13 = ") || l.StartsWith("Matches 10 = "));
                Assert.Contains(lines, l => l.Contains("Total = "));
            }
        }

        [Fact]
        public void A20NumberGamesMatchSizesAreRefused()
        {
            using (Form1 f = new Form1())
            using (Answerer a = new Answerer())
            {
                // Five seeded draws of 20 values from 1..80. The dialog for this game proposes the
                // sizes 6 to 10.
                Lottery g = Load(f, "USA New York Pick 10", "4", RandomDraws(5, 20, 1, 80));
                f.do_options(g.c.Game, "4", "Run the option", g.outputFolderGame, g);
                Dialog_Matches_Input_Lotomania d = Application.OpenForms.OfType<Dialog_Matches_Input_Lotomania>().Single();
                Assert.Equal("6", d.textBox1.Text);
                Assert.Equal("10", d.textBox2.Text);

                // Entries refused in turn: a non-number, a lower size above the upper size, a
                // lower size below 6, and an upper size above 10.
                foreach (string[] entry in new[] { new[] { "six", "10" }, new[] { "9", "7" }, new[] { "5", "10" }, new[] { "6", "11" } })
                {
                    d.textBox1.Text = entry[0];
                    d.textBox2.Text = entry[1];
                    // Counting messages before the press shows that each refusal gives exactly one
                    // message and keeps the dialog open.
                    int seen = a.Seen.Count;
                    ((Button)d.AcceptButton).PerformClick();
                    Assert.Equal(seen + 1, a.Seen.Count);
                    Assert.Contains("Please try again.", a.Seen.Last());
                    Assert.True(d.Visible);
                }
                // A refused entry must not start the job, so no progress window may be open.
                Assert.Empty(Application.OpenForms.OfType<Dialog_Utilities_DoTask>());
                d.Close();
            }
        }

        [Fact]
        public void ClosingTheProgressWindowCancelsTheJob()
        {
            using (Form1 f = new Form1())
            using (Answerer a = new Answerer())
            using (Timer close = new Timer { Interval = 100 })
            {
                Lottery g = Load(f, "Brazilian Mega Sena", "4", RandomDraws(10, 6, 1, 60));
                // MatchesMethods is built from the loaded Config without going through the dialog.
                MatchesMethods mm = new MatchesMethods(g.c);
                mm.matchesOption = "By Numbers";
                File.Delete(mm.outputPath2);
                // The timer closes every progress window about 100 ms after it starts, while
                // matchesTask is still running.
                close.Tick += (s, e) => { foreach (Form d in Application.OpenForms.OfType<Dialog_Utilities_DoTask>().ToArray()) d.Close(); };
                close.Start();

                // matchesTask returns false when its progress window is closed, and it leaves no
                // file at outputPath2.
                Assert.False(mm.matchesTask());

                Assert.False(File.Exists(mm.outputPath2));
            }
        }

        /// <summary>
        /// Each case gives the message that checkMatchesInputValidate is expected to begin with. In
        /// order: an empty entry; five numbers where Powerball needs six; a non-number; 70 as a
        /// main number; 27 in the gameball place; two equal main numbers; two equal EuroMillions
        /// gameballs; -1 below LotoMania's low limit of 0; and a repeated 68 among fifty LotoMania
        /// numbers.
        /// </summary>
        [Theory]
        [InlineData("USA Powerball", "", "You must enter the numbers.")]
        [InlineData("USA Powerball", "1 2 3 4 5", "You must enter exactly this many numbers: 6.")]
        [InlineData("USA Powerball", "1 2 3 4 five 6", "Please enter valid numbers.")]
        [InlineData("USA Powerball", "1 2 3 4 70 6", "The entered numbers were out of range.")]
        [InlineData("USA Powerball", "1 2 3 4 5 27", "The entered numbers were out of range.")]
        [InlineData("USA Powerball", "1 2 3 4 4 6", "Some of the numbers were equal.")]
        [InlineData("European EuroMillions", "1 2 3 4 5 6 6", "The Game balls were equal.")]
        [InlineData("Brazilian LotoMania", "-1 1 2 3 4 5 6 7 8 9 10 11 12 13 14 15 16 17 18 19 20 21 22 23 24 25 26 27 28 29 30 31 32 33 34 35 36 37 38 39 40 41 42 43 44 45 46 47 48 49", "The entered numbers were out of range.")]
        [InlineData("Brazilian LotoMania", "0 1 2 3 4 5 6 7 8 9 10 11 12 13 14 15 16 17 18 19 20 21 22 23 24 25 26 27 28 29 30 31 32 33 34 35 36 37 38 39 40 41 42 43 44 45 46 47 68 68", "Some of the numbers were equal.")]
        public void CheckMatchesInputValidateRefusesBadEntries(string game, string input, string message)
        {
            TestEnv.UseOutputFolder();
            CheckMatchesMethods cm = new CheckMatchesMethods(new Config(game));
            // The buffer of 52 entries holds the fifty numbers of a LotoMania entry. It is passed
            // by ref, as the method's signature requires.
            int[] nums = new int[52];

            Assert.StartsWith(message, cm.checkMatchesInputValidate(input, ref nums));
        }

        /// <summary>
        /// The tier that checkMatches reports for a single draw against the entry: the gameballs
        /// raise five or six matching numbers by one or two tiers, each game by its own rule.
        /// </summary>
        [Theory]
        [InlineData("USA Powerball", new[] { 1, 2, 3, 4, 5 }, 9, 0, "1 2 3 4 5 9", "Matches: 6 numbers")]
        [InlineData("USA Powerball", new[] { 1, 2, 3, 4, 5 }, 8, 0, "1 2 3 4 5 9", "Matches: 5 numbers")]
        [InlineData("USA Powerball", new[] { 1, 2, 3, 4, 50 }, 9, 0, "1 2 3 4 5 9", "Matches: 4 numbers")]
        [InlineData("European EuroMillions", new[] { 1, 2, 3, 4, 5 }, 7, 9, "1 2 3 4 5 7 9", "Matches: 7 numbers")]
        [InlineData("European EuroMillions", new[] { 1, 2, 3, 4, 5 }, 9, 7, "1 2 3 4 5 7 9", "Matches: 7 numbers")]
        [InlineData("European EuroMillions", new[] { 1, 2, 3, 4, 5 }, 9, 8, "1 2 3 4 5 7 9", "Matches: 6 numbers")]
        [InlineData("European EuroMillions", new[] { 1, 2, 3, 4, 5 }, 1, 2, "1 2 3 4 5 7 9", "Matches: 5 numbers")]
        [InlineData("European Viking Lotto", new[] { 1, 2, 3, 4, 5, 6 }, 4, 0, "1 2 3 4 5 6 4", "Matches: 7 numbers")]
        [InlineData("European Viking Lotto", new[] { 1, 2, 3, 4, 5, 6 }, 3, 0, "1 2 3 4 5 6 4", "Matches: 6 numbers")]
        [InlineData("Canadian Lotto Max", new[] { 1, 2, 3, 4, 5, 6, 7 }, 0, 0, "1 2 3 4 5 6 7", "Matches: 7 numbers")]
        [InlineData("Brazilian Mega Sena", new[] { 10, 20, 30, 40, 50, 60 }, 0, 0, "1 2 3 4 5 6", "Your numbers did not have any matches")]
        public void CheckMatchesGameballTiers(string game, int[] drawn, int ball, int ball2, string entry, string message)
        {
            TestEnv.UseOutputFolder();
            Config c = new Config(game);
            // With draws set to 1, only row 1 of the 1-based arrays is filled and checked. Row 0
            // and column 0 stay unused.
            c.draws = 1;
            for (int i = 0; i < drawn.Length; i++)
            {
                c.nums[1, i + 1] = drawn[i];
            }
            c.xball[1] = ball;
            c.xball2[1] = ball2;
            CheckMatchesMethods cm = new CheckMatchesMethods(c);
            // checkInput is set directly in place of the text the dialog would pass on.
            cm.checkInput = entry;

            using (Answerer a = new Answerer())
            {
                // checkMatches returns true and shows exactly one message. The cases show that for
                // EuroMillions both gameballs count in either order (9, 7 still gives 7), one
                // gameball gives 6 and none gives 5. For Powerball, four numbers plus the gameball
                // stay at 4.
                Assert.True(cm.checkMatches());
                Assert.Contains(message, a.Seen.Single());
            }
        }

        /// <summary>
        /// checkNumbers covers one year of draws (DrawsPerWeek * 52 back from the newest, both
        /// ends included), or every draw when the history is shorter.
        /// </summary>
        [Theory]
        [InlineData(60, 53, 8)]
        [InlineData(10, 10, 1)]
        public void CheckNumbersCoversThePastYear(int draws, int lines, int oldest)
        {
            TestEnv.UseOutputFolder();
            Config c = new Config("Canadian Lottario");
            // Lottario has one draw per week, so a year spans 52 draws back from the newest. With
            // 60 draws, draws 60 down to 8 are covered, which gives 53 lines. With 10 draws, all
            // draws 10 down to 1 are covered.
            Assert.Equal(1, c.DrawsPerWeek);
            c.draws = draws;
            for (int i = 1; i <= draws; i++)
            {
                // Every date contains "/2025", so the filter below keeps every written draw line.
                c.drawdate[i] = "01/01/2025";
                for (int j = 1; j <= 6; j++)
                {
                    // Every draw is 1..6. The entry 1 2 3 40 41 42 therefore shares exactly three
                    // numbers with each draw.
                    c.nums[i, j] = j;
                }
            }
            // The folder is created here because Load is not used, and checkNumbersOutput writes
            // checknumbers.txt into it.
            Directory.CreateDirectory(c.outputFolderGame);
            CheckMatchesMethods cm = new CheckMatchesMethods(c);
            cm.checkInput = "1 2 3 40 41 42";

            // checkNumbers counts the matches and must run before checkNumbersOutput, which writes
            // the file from that result.
            Assert.True(cm.checkNumbers());
            cm.checkNumbersOutput();

            Assert.Equal(lines, cm.matchingNumbersTotal);
            string[] written = File.ReadAllLines(c.outputFolderGame + "checknumbers.txt").Where(l => l.Contains("/2025")).ToArray();
            Assert.Equal(lines, written.Length);
            Assert.StartsWith(draws + " ", written.First());
            Assert.StartsWith(oldest + " ", written.Last());
            Assert.All(written, l => Assert.EndsWith("Your numbers found this many matches: 3.", l));
        }
    }
}
