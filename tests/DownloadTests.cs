/*
 * Tests for the program's three downloads against a local Python http.server that serves folders
 * filled by the tests. xUnit builds a new instance for each test, so every test gets its own
 * server, port and served folder. The constructor adds the site settings to this process's
 * configuration file, and Dispose puts the file back before stopping the server. Tests write files
 * into the served folder, click a Help menu item or call update, then check the shown messages and
 * the files in the Documents folder.
 */
using System;
using System.Configuration;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Lottery_C_Sharp.Tests
{
    /// <summary>
    /// The three downloads (Help > Check for updates, Help > Download all the history files,
    /// Update Numbers' "Yes") against a python3 http.server on 127.0.0.1 that serves files the
    /// test writes, with the four site settings pointed at it.
    /// </summary>
    public class DownloadTests : IDisposable
    {
        private static readonly string[] Settings = { "remoteSite", "remoteSiteNumbers", "remoteSiteDownloads", "remoteSiteVersion" };
        private const string Game = "USA Powerball";
        /// <summary>
        /// The Guid makes the served folder unique to each test instance.
        /// </summary>
        private readonly string site = Path.Combine(Path.GetTempPath(), "site-" + Guid.NewGuid().ToString("N"));
        private readonly Process server;
        /// <summary>
        /// Forward slashes and a trailing slash, so file names can be appended directly.
        /// </summary>
        private readonly string docs = Config.appPath.Replace('\\', '/') + "/";
        /// <summary>
        /// Holds the configuration file's text from before SetSettings added the keys, so Dispose
        /// can write it back.
        /// </summary>
        private string configText;

        public DownloadTests()
        {
            TestEnv.UseOutputFolder();
            foreach (string d in new[] { "numbers", "downloads", "versions" }) Directory.CreateDirectory(Path.Combine(site, d));
            // Binding to port 0 makes the system choose a free port. The listener is stopped again
            // so python3 can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // Redirection requires UseShellExecute to be false. http.server logs each request to
            // stderr, so BeginErrorReadLine keeps reading it and the pipe does not fill up.
            server = Process.Start(new ProcessStartInfo("python3", "-m http.server --bind 127.0.0.1 " + port + " --directory " + site) { UseShellExecute = false, RedirectStandardError = true });
            server.BeginErrorReadLine();
            // Polls up to 100 times, 100 ms apart (about 10 seconds), until a connection succeeds.
            // After that the constructor continues anyway.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            string url = "http://127.0.0.1:" + port + "/";
            SetSettings(url);
        }

        public void Dispose()
        {
            // The settings are restored before the server is stopped and its folder deleted.
            SetSettings(null);
            server.Kill();
            server.WaitForExit();
            Directory.Delete(site, true);
        }

        /// <summary>
        /// Adds the four settings to this process's .config, as a user would to the program's, or
        /// puts back the file as it was. Mono's RefreshSection keeps the configuration it loaded,
        /// so its cached copy is dropped as well.
        /// </summary>
        private void SetSettings(string url)
        {
            string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            if (url == null) File.WriteAllText(file, configText);
            else
            {
                configText = File.ReadAllText(file);
                System.Configuration.Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                foreach (string key in Settings) cfg.AppSettings.Settings.Add(key, url + (key == "remoteSiteDownloads" ? "downloads/" : key == "remoteSiteVersion" ? "versions/" : "numbers/"));
                cfg.Save();
            }
            ConfigurationManager.RefreshSection("appSettings");
            // The null-conditional calls make this do nothing on a runtime that lacks these
            // private fields.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null);
            system?.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(system, null);
        }

        private static void ClickMenu(Form1 f, string name)
        {
            // Searches only the drop-down items of the top-level menus. First throws if no item
            // has that name.
            f.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).First(i => i.Name == name).PerformClick();
        }

        /// <summary>Yes to the download offer, No to the other questions, OK to the rest.</summary>
        private static Answerer Answer()
        {
            // "Yes" is given only to a window whose text is exactly that question.
            return new Answerer(w => w.Text == "Download from the web?" ? "Yes" : "No");
        }

        [Fact]
        public void CheckForUpdatesOffersTheSiteForANewerVersionAndElseSaysItIsTheLatest()
        {
            using (Form1 f = new Form1())
            using (Answerer a = Answer())
            {
                // A served version of 99.9 is taken as newer, and the downloaded version file is
                // kept in the Documents folder.
                File.WriteAllText(Path.Combine(site, "versions/LAE_Intnl_version.txt"), "99.9\r\n");
                ClickMenu(f, "checkForUpdatesToolStripMenuItem");
                Assert.Contains("A new version is available. Would you like to visit the website?", a.Seen.Last());
                Assert.Equal("99.9\r\n", File.ReadAllText(docs + "LAE_Intnl_version.txt"));

                // Serving the program's own version gives the "latest version" message.
                File.WriteAllText(Path.Combine(site, "versions/LAE_Intnl_version.txt"), Utilities.VERSION + "\r\n");
                ClickMenu(f, "checkForUpdatesToolStripMenuItem");
                Assert.Contains("You have the latest version.", a.Seen.Last());

                // The site's version has a dot as its decimal separator, whatever the culture.
                System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // In de-DE a dot is a group separator, so a parse bound to the culture would read
                // "12.6" as 126. Here 12.6 must still give "latest version".
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try
                {
                    File.WriteAllText(Path.Combine(site, "versions/LAE_Intnl_version.txt"), "12.6\r\n");
                    ClickMenu(f, "checkForUpdatesToolStripMenuItem");
                    Assert.Contains("You have the latest version.", a.Seen.Last());
                }
                finally
                {
                    // The culture is restored in finally, so later tests run under the culture
                    // they started with.
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                }
            }
        }

        [Fact]
        public void DownloadAllTheHistoryFilesFetchesTheDatabaseAndRewritesTheHistoryFiles()
        {
            string served = Path.Combine(site, "downloads/Histories.sqlite");
            // The served database is a copy of the test database with two Powerball rows added.
            File.Copy(TestEnv.Out + "database/Histories.sqlite", served);
            using (SQLiteConnection con = new SQLiteConnection("Data Source=" + served + ";Version=3;"))
            {
                con.Open();
                string[][] draws = { new[] { "1", "01/03/2024", "2", "15", "30", "41", "69", "9" }, new[] { "2", "01/06/2024", "7", "11", "23", "50", "61", "26" } };
                foreach (string[] d in draws)
                {
                    // Eight columns, bound to @0..@7: id, date, five numbers and the Powerball.
                    SQLiteCommand cmd = new SQLiteCommand("INSERT INTO USA_Powerball VALUES (@0, @1, @2, @3, @4, @5, @6, @7)", con);
                    for (int i = 0; i < d.Length; i++) cmd.Parameters.AddWithValue("@" + i, d[i]);
                    cmd.ExecuteNonQuery();
                }
            }

            using (Form1 f = new Form1())
            using (Answerer a = Answer())
            {
                ClickMenu(f, "downloadAllTheHistoryFIlesToolStripMenuItem");
                Assert.Contains("Your files should be updated now.", a.Seen.Last());
            }

            // The downloaded database must equal the served one byte for byte.
            Assert.Equal(File.ReadAllBytes(served), File.ReadAllBytes(docs + "database/Histories.sqlite"));
            // Blank lines are dropped, which leaves the header and one line per draw.
            string[] lines = File.ReadAllLines(docs + "Input Files/usa_powerball_numbers.txt").Where(l => l.Trim() != "").ToArray();
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("Draw   Date", lines[0]);
            // Splitting on spaces and dropping empty entries makes the check independent of column
            // padding.
            Assert.Equal(new[] { "1", "01/03/2024", "2", "15", "30", "41", "69", "9" }, lines[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            Assert.Equal(new[] { "2", "01/06/2024", "7", "11", "23", "50", "61", "26" }, lines[2].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void UpdateNumbersFromTheWebReplacesTheGamesHistoryFile()
        {
            // A header, a blank line and two padded draws, each line ending in CRLF.
            string history = "Draw   Date          1   2   3   4   5  PB\r\n\r\n    1  01/03/2024   2  15  30  41  69   9\r\n    2  01/06/2024   7  11  23  50  61  26\r\n";
            File.WriteAllText(Path.Combine(site, "numbers/usa_powerball_numbers.txt"), history);
            Directory.CreateDirectory(docs + "Input Files");
            // The local file holds only the header, so it has no draws before the update.
            File.WriteAllText(docs + "Input Files/usa_powerball_numbers.txt", "Draw   Date          1   2   3   4   5  PB\r\n");

            using (Form1 f = new Form1())
            using (Answerer a = Answer())
            {
                // With Answer, update answers "Yes" to the download offer.
                Lottery g = new Lottery(Game, "14", f);
                g.update();
                Assert.Contains(a.Seen, s => s.Contains("Download finished."));
                Assert.Contains("Your file should be updated now.", a.Seen.Last());

                Assert.Equal(history, File.ReadAllText(docs + "Input Files/usa_powerball_numbers.txt"));
                // A new Lottery rereads the replaced file and finds both draws.
                Assert.Equal(2, new Lottery(Game, "14", f).c.draws);
            }
        }

        /// <summary>
        /// Nothing is written to the served folders, so each request the program makes fails.
        /// </summary>
        [Fact]
        public void FilesMissingOnTheSiteGiveTheErrorAndLeaveTheOldFiles()
        {
            using (Form1 f = new Form1())
            using (Answerer a = Answer())
            {
                ClickMenu(f, "checkForUpdatesToolStripMenuItem");
                Assert.Contains("The version check cannot be completed now.", a.Seen.Last());

                Directory.CreateDirectory(docs + "Input Files");
                string db = docs + "database/Histories.sqlite";
                string text = docs + "Input Files/usa_powerball_numbers.txt";
                File.Copy(TestEnv.Out + "database/Histories.sqlite", db, true);
                File.WriteAllText(text, "Draw   Date          1   2   3   4   5  PB\r\n\r\n    1  01/03/2024   2  15  30  41  69   9\r\n");
                // Snapshots taken before the failed download, to show that the files are left as
                // they were.
                byte[] oldDb = File.ReadAllBytes(db);
                string oldText = File.ReadAllText(text);

                ClickMenu(f, "downloadAllTheHistoryFIlesToolStripMenuItem");
                // The error message comes just before the final one, so it is the second-to-last
                // message seen.
                Assert.Contains("There was an error in downloading the files.", a.Seen[a.Seen.Count - 2]);
                Assert.Contains("The update didn't go as planned. Please try again.", a.Seen.Last());
                Assert.Equal(oldDb, File.ReadAllBytes(db));
                Assert.Equal(oldText, File.ReadAllText(text));

                Lottery g = new Lottery(Game, "14", f);
                g.update();
                // The single-file download of update fails with its own message and also leaves
                // the text file unchanged.
                Assert.Contains("There was an error in downloading the file.", a.Seen.Last());
                Assert.Equal(oldText, File.ReadAllText(text));
            }
        }
    }
}
