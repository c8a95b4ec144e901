/*
 * Drives the main window's Start button, Help menu and dialogs. Each test writes its own history
 * file before the window reads it. The constructor selects the test output folder and builds a
 * Config for the game. Dispose puts back the two static Form1 flags the tests change, so no test
 * leaves them set for the next one. Message boxes are answered through an Answerer, which is given
 * a function from the shown form to a button text, and its Seen list is checked for the texts
 * shown. The draw-selection dialog is filled by WinForms timers that poll Application.OpenForms,
 * and external programs are replaced through Recorder.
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
    /// The main window's jobs: first Start, dates, draw selection, Update Numbers, Notepad and web
    /// pages, Help dialogs. Each works on a USA Powerball history written here.
    /// </summary>
    public class MainWindowJobsTests : IDisposable
    {
        /// <summary>
        /// Passed to Config and Lottery. DatesShowsTheLastDraw also expects it on its own line in
        /// the dates text, and SelectDrawsKeepsTheMostRecentDraws expects it in the dialog prompt.
        /// </summary>
        private const string Game = "USA Powerball";

        /// <summary>
        /// Rows in date order, each a date, five main numbers and the extra ball. WriteHistory
        /// gives them draw numbers 1 to 5, and the select-draws test depends on the last two rows
        /// being the most recent.
        /// </summary>
        private static readonly string[] FiveDraws =
        {
            "01/03/2025   5  12  23  34  45    7",
            "01/06/2025   1   2   3   4   5    6",
            "01/10/2025  10  20  30  40  50    3",
            "01/13/2025   7  14  21  28  35    9",
            "01/17/2025   2   4   6   8  10   11"
        };

        /// <summary>
        /// Both flags are static, so their values are taken when the test instance is made and
        /// written back in Dispose. Without this, a test that sets one would change the start-up
        /// behaviour of every later test.
        /// </summary>
        private readonly bool showIntro = Form1.show_intro;
        private readonly bool seeSelectDraws = Form1.seeSelectDraws;

        public MainWindowJobsTests()
        {
            // The Config made next is not kept; only its construction for Game matters here, after
            // the output folder has been chosen.
            TestEnv.UseOutputFolder();
            new Config(Game);
        }

        public void Dispose()
        {
            Form1.show_intro = showIntro;
            Form1.seeSelectDraws = seeSelectDraws;
        }

        /// <summary>
        /// Built on each use from the static Config.inputFolder, so it follows whatever folder is
        /// current at the time of the call.
        /// </summary>
        private static string HistoryFile => Config.inputFolder + "usa_powerball_numbers.txt";

        private static void WriteHistory(params string[] draws)
        {
            // The file gets a header, a blank line, then one line per draw: its 1-based draw
            // number, five spaces and the row, with CRLF endings. The first of FiveDraws becomes
            // "1     01/03/2025   5  12 ...".
            File.WriteAllText(HistoryFile, "Draw   Date         1   2   3   4   5  PB\r\n\r\n" +
                string.Concat(draws.Select((d, i) => (i + 1) + "     " + d + "\r\n")));
        }

        /// <summary>"No" to a Yes/No question, "OK" to anything else.</summary>
        private static string NoOrOk(Form f)
        {
            // The ampersand is removed because WinForms button text marks a mnemonic with it, so a
            // button shown as No may read "&No".
            return TestEnv.AllControls(f).OfType<Button>().Any(b => b.Text.Replace("&", "") == "No") ? "No" : "OK";
        }

        /// <summary>
        /// option picks the job in comboBox2 and runAs the entry in comboBox4. As the tests assert,
        /// 14 is Update Numbers, 12 opens the history, and 8 with 1 is Open the last results.
        /// show_intro is cleared after Show, so a test that wants the first-start message must set
        /// the flag again, as FirstStartShowsTheBoldMessage does.
        /// </summary>
        private static Form1 MainWindow(int option, int runAs = 0)
        {
            Form1 f = new Form1();
            f.Show();
            Form1.show_intro = false;
            ((ComboBox)f.Controls.Find("comboBox2", true)[0]).SelectedIndex = option;
            f.comboBox4.SelectedIndex = runAs;
            return f;
        }

        private static void Start(Form1 f)
        {
            ((Button)f.Controls.Find("button1", true)[0]).PerformClick();
        }

        /// <summary>
        /// Matches the Help menu and its item by exact text; First throws when either is absent,
        /// which fails the test.
        /// </summary>
        private static ToolStripMenuItem HelpItem(Form1 f, string text)
        {
            MenuStrip menu = (MenuStrip)f.Controls.Find("menuStrip1", true)[0];
            ToolStripMenuItem help = menu.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "Help");
            return help.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == text);
        }

        /// <summary>
        /// Puts a program of the given name first on PATH that writes its arguments to a file, and
        /// waits for that file.
        /// </summary>
        private sealed class Recorder : IDisposable
        {
            /// <summary>
            /// Taken at construction so Dispose can put PATH back.
            /// </summary>
            private readonly string oldPath = Environment.GetEnvironmentVariable("PATH");
            /// <summary>
            /// A fresh random folder under the temp path holds the script and the args file.
            /// </summary>
            private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            public Recorder(string program)
            {
                Directory.CreateDirectory(dir);
                // The script writes all its arguments, joined by spaces, to args.tmp and then
                // renames that file to args. As a result, args appears only once it is complete,
                // and Args never reads a half-written file.
                File.WriteAllText(Path.Combine(dir, program), "#!/bin/sh\nprintf '%s' \"$*\" > \"" + dir + "/args.tmp\" && mv \"" + dir + "/args.tmp\" \"" + dir + "/args\"\n");
                // The script is made executable, and the chmod is waited for before PATH changes,
                // so the program can be found and run as soon as the window starts it.
                System.Diagnostics.Process.Start("chmod", "+x \"" + Path.Combine(dir, program) + "\"").WaitForExit();
                // Prepending with a colon, the Unix PATH separator, makes this folder win over any
                // real program of the same name.
                Environment.SetEnvironmentVariable("PATH", dir + ":" + oldPath);
            }

            public string Args()
            {
                string file = Path.Combine(dir, "args");
                // Polls up to 100 times at 50 ms, about five seconds in all; null means no args
                // file appeared in that time.
                for (int i = 0; i < 100 && !File.Exists(file); i++) System.Threading.Thread.Sleep(50);
                return File.Exists(file) ? File.ReadAllText(file) : null;
            }

            public void Dispose()
            {
                // Restores PATH so that later processes resolve the real programs again.
                Environment.SetEnvironmentVariable("PATH", oldPath);
            }
        }

        /// <summary>The path as Notepad takes it: one path, backslashes as separators, no quotes.</summary>
        private static string AsNotepadPath(string args)
        {
            // Turns backslashes into forward slashes and drops double quotes, so a quoted argument
            // a\b.txt becomes a/b.txt, which File can open on this system.
            return args.Replace('\\', '/').Replace("\"", "");
        }

        [Fact]
        public void FirstStartShowsTheBoldMessage()
        {
            WriteHistory(FiveDraws);
            using (Form1 f = MainWindow(0))
            using (Answerer a = new Answerer(NoOrOk))
            {
                // Set after MainWindow cleared it, so this click runs as a first start; the
                // assertion below shows that the job clears the flag again.
                Form1.show_intro = true;
                Start(f);

                Assert.Contains(a.Seen, s => s.Contains("The program reads the numbers history of the game you choose"));
                Assert.False(Form1.show_intro);
            }
        }

        [Fact]
        public void DatesShowsTheLastDraw()
        {
            // Only the first three rows are written, so the last draw is 01/10/2025 and the count
            // is 3.
            WriteHistory(FiveDraws.Take(3).ToArray());
            using (Form1 f = MainWindow(0))
            using (Answerer a = new Answerer(NoOrOk))
            {
                Start(f);

                string dates = a.Seen.Single(s => s.StartsWith("Dates, Draws, and Numbers"));
                Assert.Contains(Game + "\n", dates);
                Assert.Contains("Number of draws:\n3\n", dates);
                Assert.Contains("01/10/2025", dates);
                // The dates text re-spaces the row, with five spaces before the extra ball where
                // the history file has four.
                Assert.Contains("10  20  30  40  50     3", dates);
            }
        }

        [Fact]
        public void AHistoryRowThatIsNotNumbersIsReportedAsBadData()
        {
            // The middle row carries 2x, which is not a number.
            WriteHistory(FiveDraws[0], "01/06/2025   1   2x  3   4   5    6", FiveDraws[2]);
            using (Form1 f = MainWindow(0))
            using (Answerer a = new Answerer(NoOrOk))
            {
                Start(f);

                Assert.Contains(a.Seen, s => s.Contains("out of range numbers for date") && s.Contains("01/06/2025   1   2x"));
                Assert.Contains(a.Seen, s => s.Contains("has some bad data"));
                // The bad row stops the job before the dates text is shown.
                Assert.DoesNotContain(a.Seen, s => s.StartsWith("Dates, Draws, and Numbers"));
            }
        }

        [Fact]
        public void SelectDrawsKeepsTheMostRecentDraws()
        {
            WriteHistory(FiveDraws);
            // The first three entries (empty, 6, and a word) are each rejected with the range
            // message, and 2 is then accepted. The range 1 to 5 follows from the five draws in the
            // file.
            Queue<string> entries = new Queue<string>(new[] { "", "6", "two", "2" });
            List<string> asked = new List<string>();
            // Its ticks run on the UI thread and look for a visible select-draws dialog, doing
            // nothing until one exists.
            Timer fill = new Timer { Interval = 100 };
            fill.Tick += (s, e) =>
            {
                Dialog_Select_Draws d = Application.OpenForms.OfType<Dialog_Select_Draws>().FirstOrDefault(x => x.Visible);
                if (d == null) return;
                // Stopped while the dialog is handled, so no second tick answers the same dialog
                // during PerformClick; it is started again for the next prompt.
                fill.Stop();
                asked.Add(TestEnv.Text(d));
                string entry = entries.Dequeue();
                // A null entry means Cancel is pressed, with the box emptied.
                d.textBox1.Text = entry ?? "";
                ((Button)d.Controls.Find(entry == null ? "Cancel" : "OK", true)[0]).PerformClick();
                fill.Start();
            };

            // Answers Yes to the question about how many draws to use and acknowledges every other
            // message with OK; each message goes into Seen.
            using (Answerer a = new Answerer(f => TestEnv.Text(f).Contains("how many draws") ? "Yes" : "OK"))
            {
                fill.Start();
                Form1.seeSelectDraws = true;
                // With seeSelectDraws set, the prompt and dialog are handled before this
                // constructor returns, so the asserts below see the chosen draws.
                Lottery g = new Lottery(Game, "0", null);

                Assert.Equal(3, a.Seen.Count(s => s.Contains("Please enter a whole number from 1 to 5.")));
                Assert.Contains("5 draws of USA Powerball", asked[0]);
                // Keeping 2 of 5 leaves the last two rows, renumbered as draws 1 and 2: dates
                // 01/13 and 01/17, numbers 7 to 35, and balls 9 and 11.
                Assert.Equal(2, g.c.draws);
                Assert.Equal(new[] { "01/13/2025", "01/17/2025" }, new[] { g.c.drawdate[1], g.c.drawdate[2] });
                Assert.Equal(new[] { 7, 14, 21, 28, 35 }, Enumerable.Range(1, 5).Select(j => g.c.nums[1, j]));
                Assert.Equal(new[] { 9, 11 }, new[] { g.c.xball[1], g.c.xball[2] });

                // Cancel on the second run keeps all five draws, so draw 5 is again the newest,
                // 01/17/2025.
                entries.Enqueue(null);
                g = new Lottery(Game, "0", null);

                Assert.Equal(5, g.c.draws);
                Assert.Equal("01/17/2025", g.c.drawdate[5]);
                fill.Stop();
            }
        }

        [Fact]
        public void UpdateNumbersAppendsTheEnteredDraws()
        {
            // Two draws are in the file, so the two entered below become draws 3 and 4.
            WriteHistory(FiveDraws.Take(2).ToArray());
            // Each pair is a date and a line of five numbers plus the extra ball. The second line
            // has extra spaces and is still read as 8 to 12 with ball 1.
            Queue<string[]> draws = new Queue<string[]>(new[]
            {
                new[] { "01/20/2025", "3 13 23 33 43 13" },
                new[] { "01/24/2025", " 8  9 10 11 12  1" }
            });
            // Fills each update dialog with the next queued draw and presses OK. It answers Yes to
            // adding more while draws remain and No after the second, so exactly two draws are
            // entered.
            Func<Form, string> answer = f =>
            {
                Dialog_Update_Numbers d = f as Dialog_Update_Numbers;
                if (d != null)
                {
                    string[] x = draws.Dequeue();
                    d.textBox2.Text = x[0];
                    d.textBox1.Text = x[1];
                    return "OK";
                }
                if (TestEnv.Text(f).Contains("add some more")) return draws.Count > 0 ? "Yes" : "No";
                if (TestEnv.Text(f).Contains("how many draws")) return "Yes";
                return NoOrOk(f);
            };
            // Yes to the draw-count prompt, and the last one of the two draws chosen.
            Timer choose = new Timer { Interval = 100 };
            // This timer does not stop itself; at each tick it enters 1 in whichever select-draws
            // dialog is visible, and it is disposed by the using block.
            choose.Tick += (s, e) =>
            {
                Dialog_Select_Draws d = Application.OpenForms.OfType<Dialog_Select_Draws>().FirstOrDefault(x => x.Visible);
                if (d == null) return;
                d.textBox1.Text = "1";
                ((Button)d.Controls.Find("OK", true)[0]).PerformClick();
            };

            // 14 selects Update Numbers, which the first assertion checks.
            using (Form1 f = MainWindow(14))
            using (Answerer a = new Answerer(answer))
            using (choose)
            {
                Assert.Equal("Update Numbers", ((ComboBox)f.Controls.Find("comboBox2", true)[0]).Text);
                Form1.seeSelectDraws = true;
                choose.Start();
                Start(f);

                // The draw-count question comes up once in the whole job, not once per entered
                // draw.
                Assert.Single(a.Seen, s => s.Contains("how many draws"));
            }
            // After the header, the blank line and the two old draws come the appended rows.
            // Skip(4) reaches them, and their first field continues the numbering at 3 and 4.
            Assert.Equal(new[] { "3", "4" }, File.ReadAllLines(HistoryFile).Skip(4).Select(l => l.Split(' ')[0]));

            // With the flag off, the Lottery reads every draw without asking, so all four are
            // loaded.
            Form1.seeSelectDraws = false;
            Lottery g = new Lottery(Game, "0", null);
            Assert.Equal(4, g.c.draws);
            Assert.Equal("01/20/2025", g.c.drawdate[3]);
            Assert.Equal("01/24/2025", g.c.drawdate[4]);
            Assert.Equal(new[] { 8, 9, 10, 11, 12 }, Enumerable.Range(1, 5).Select(j => g.c.nums[4, j]));
            Assert.Equal(1, g.c.xball[4]);
        }

        [Fact]
        public void UpdateInputValidateRejectsBadDraws()
        {
            ProcessNumbers p = new ProcessNumbers(new Config(Game));
            using (Answerer a = new Answerer())
            {
                // A true result goes with an entry that was refused and a message shown: no date,
                // five numbers, a main number of 70, an extra ball of 27, and a repeated main
                // number. The last entry passes because its ball may equal a main number, giving
                // five messages in all.
                Assert.True(p.updateInputValidate("", "1 2 3 4 5 6"));
                Assert.True(p.updateInputValidate("01/20/2025", "1 2 3 4 5"));
                Assert.True(p.updateInputValidate("01/20/2025", "1 2 3 4 70 6"));
                Assert.True(p.updateInputValidate("01/20/2025", "1 2 3 4 5 27"));
                Assert.True(p.updateInputValidate("01/20/2025", "1 2 3 3 5 6"));
                Assert.False(p.updateInputValidate("01/20/2025", "1 2 3 4 5 5"));

                Assert.Equal(5, a.Seen.Count);
                Assert.Contains("You must enter a date.", a.Seen[0]);
                Assert.Contains("You must enter exactly this many numbers: 6.", a.Seen[1]);
                Assert.Contains("out of range", a.Seen[2]);
                Assert.Contains("out of range", a.Seen[3]);
                Assert.Contains("Some of the numbers were equal.", a.Seen[4]);
                // check_nums is read from index 1 and holds the six numbers parsed by the last
                // call.
                Assert.Equal(new[] { 1, 2, 3, 4, 5, 5 }, p.check_nums.Skip(1).Take(6));
            }
        }

        [Fact]
        public void OpenNumbersHistoryFileOpensItInNotepad()
        {
            WriteHistory(FiveDraws);
            // Named Notepad.exe so that the program the job starts by that name is the recording
            // script.
            using (Recorder notepad = new Recorder("Notepad.exe"))
            using (Form1 f = MainWindow(12))
            using (Answerer a = new Answerer(NoOrOk))
            {
                Start(f);

                string path = AsNotepadPath(notepad.Args());
                // The path received is compared by file content, since it may be written
                // differently from HistoryFile.
                Assert.Equal(File.ReadAllText(HistoryFile), File.ReadAllText(path));
                // The job keeps a message open while the file is in the editor, and NoOrOk closes
                // it with OK.
                Assert.Contains(a.Seen, s => s.Contains("Press OK when you are done viewing or editing."));
            }
        }

        [Fact]
        public void OpenNumbersHistoryFileOffersTheUpdateOnceWhenTheFileIsMissing()
        {
            // With no history file, the job reports it missing and offers a download, once each;
            // NoOrOk answers the download question with No.
            File.Delete(HistoryFile);
            using (Form1 f = MainWindow(12))
            using (Answerer a = new Answerer(NoOrOk))
            {
                Start(f);

                Assert.Single(a.Seen, s => s.Contains("for this game wasn't found"));
                Assert.Single(a.Seen, s => s.StartsWith("Download from the web?"));
            }
        }

        [Fact]
        public void OpenTheLastResultsOpensTheOptionsResultsFile()
        {
            WriteHistory(FiveDraws);
            // Config is built here only for its game output folder, where the results file is
            // written.
            Config c = new Config(Game);
            File.WriteAllText(c.outputFolderGame + "numbersanalysis.txt", "the last numbers analysis");
            using (Recorder notepad = new Recorder("Notepad.exe"))
            using (Form1 f = MainWindow(8, 1))
            using (Answerer a = new Answerer(NoOrOk))
            {
                // comboBox4 index 1 chooses to open earlier results instead of running the job.
                Assert.Equal("Open the last results", f.comboBox4.Text);
                Start(f);

                // The file passed to the editor holds the text written above.
                Assert.Equal("the last numbers analysis", File.ReadAllText(AsNotepadPath(notepad.Args())));
            }
        }

        [Fact]
        public void HelpMenuOpensTheIntroductionAndAboutBox()
        {
            using (Form1 f = MainWindow(0))
            using (Answerer a = new Answerer())
            {
                HelpItem(f, "Introduction to App").PerformClick();
                // The introduction comes as one message naming the jobs, here the first one and
                // Update Numbers.
                Assert.Contains("Dates, Draws, and Numbers", a.Seen.Single());
                Assert.Contains("Update Numbers", a.Seen.Single());

                HelpItem(f, "About").PerformClick();
                // The About box is still among the open forms after the click returns, so it is
                // checked directly and closed with its own OK button.
                AboutBox1 about = Application.OpenForms.OfType<AboutBox1>().Single();
                string text = TestEnv.Text(about);
                Assert.Contains("Lottery Analyzer Expert International", text);
                Assert.Contains("Version 12.7.0.0", text);
                Assert.Contains("Copyright ©", text);
                Assert.Contains("Lottery numbers analysis", text);
                ((Button)about.Controls.Find("okButton", true)[0]).PerformClick();
                Assert.Empty(Application.OpenForms.OfType<AboutBox1>());
            }
        }

        [Fact]
        public void WebPagesGoToTheBrowserWhereTheSystemCannotOpenThem()
        {
            // xdg-open is what the menu item ends up starting on this system, so recording it
            // captures the address passed.
            using (Recorder browser = new Recorder("xdg-open"))
            using (Form1 f = MainWindow(0))
            {
                HelpItem(f, "Visit website").PerformClick();

                Assert.Equal("https://appsite.example", browser.Args());
            }
        }
    }
}
