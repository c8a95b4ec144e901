/*
 * Tests for the per-game settings that Config reads, for DataOps adding and reading rows, and for
 * the round trip between the SQLite history database and the history text files. The game list
 * comes from Form1's first combo box, and a Config is built for each name to check that it is
 * found and consistent. The last test replaces the EuroMillions rows directly with SQLite. It then
 * has Utilities.printTextFiles write the text files and reads them back with ProcessNumbers.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lottery_C_Sharp.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void EachGameOfTheMainWindowReadsItsOwnSettingsRow()
        {
            TestEnv.UseOutputFolder();
            List<string> games;
            using (Form1 f = new Form1())
            {
                // Passing true searches nested containers as well. The item names are copied
                // before the form is disposed.
                games = ((ComboBox)f.Controls.Find("comboBox1", true)[0]).Items.Cast<object>().Select(x => x.ToString()).ToList();
            }
            Assert.Equal(24, games.Count);

            var files = new HashSet<string>();
            foreach (string game in games)
            {
                Config g = new Config(game);
                Assert.True(g.GameFound, game);
                Assert.Equal(game, g.Game);
                Assert.True(g.DrawsPerWeek > 0 && Config.XBallSortRange > 0, game);
                // The size of a history line is the count of numbers plus the count of gameballs.
                Assert.Equal(g.Numbers + g.XBalls, g.UpdateInputSize);
                // HashSet.Add returns false for a name it already holds, so two games sharing one
                // input file fail with that file's name.
                Assert.True(files.Add(g.inputFile), "input file used twice: " + g.inputFile);
            }

            Config c = new Config("Brazilian LotoMania");
            // LotoMania draws 20 numbers with no gameballs, from 0 to 99, and its picks and check
            // entries have 50 numbers.
            Assert.Equal(new[] { 20, 0, 0, 99, 50, 50, 5 },
                new[] { c.Numbers, c.XBalls, c.NumLowLimit, c.NumCurrLimit, c.GamePickSize, c.CheckMatchesInputSize, c.CombosTrimMax });
            Assert.Equal("brazilian_lotomania_numbers.txt", c.inputFile);
            Assert.EndsWith("Results Files\\Brazilian LotoMania\\", c.outputFolderGame);
        }

        /// <summary>
        /// addRow leaves its connection closed, so the same DataOps can add again and read.
        /// </summary>
        [Fact]
        public void AddedRowsReadBackThroughTheSameConnection()
        {
            TestEnv.UseOutputFolder();
            // The table is created and emptied first, so a run that stopped early leaves no rows
            // behind for the next one.
            DataOps d = new DataOps(new Config("USA Powerball"), "Matches");
            d.Execute("CREATE TABLE IF NOT EXISTS Added_Rows (Id INTEGER, Name TEXT)");
            d.Execute("DELETE FROM Added_Rows");
            System.Data.DataTable t = new System.Data.DataTable("Added_Rows");

            // The rows are expected back as "1 07" and "2 x", so the leading zero of "07" is kept.
            d.addRow(t, new[] { "1", "07" });
            d.addRow(t, new[] { "2", "x" });

            System.Data.DataTable read = d.GetDataTable("Added_Rows");
            // The table is dropped before the assertion, so a failing check does not leave it in
            // the database.
            d.Execute("DROP TABLE Added_Rows");
            Assert.Equal(new[] { "1 07", "2 x" }, read.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + " " + r[1]));
        }

        [Fact]
        public void HistoryTextFileWrittenFromTheDatabaseReadsBackAsTheSameDraws()
        {
            TestEnv.UseOutputFolder();
            // This Answerer replies "No" to every question printTextFiles asks.
            using (new Answerer(f => "No"))
            {
                Utilities u = new Utilities();
                using (var con = new SQLiteConnection("Data Source=" + DataOps.historyDB_Path + ";Version=3;"))
                {
                    con.Open();
                    new SQLiteCommand("DELETE FROM European_EuroMillions", con).ExecuteNonQuery();
                    // Nine columns: id, date, five numbers and two gameballs, bound as the values
                    // in each row below.
                    var cmd = new SQLiteCommand("INSERT INTO European_EuroMillions VALUES (@id, @date, @n1, @n2, @n3, @n4, @n5, @g1, @g2)", con);
                    object[][] draws =
                    {
                        new object[] { 1, "02/13/2004", "16", "29", "32", "36", "41", "7", "9" },
                        new object[] { 2, "02/20/2004", "7", "13", "39", "47", "50", "2", "5" },
                    };
                    foreach (object[] d in draws)
                    {
                        string[] names = { "@id", "@date", "@n1", "@n2", "@n3", "@n4", "@n5", "@g1", "@g2" };
                        // The command is reused, so its parameters are cleared before each row is
                        // bound.
                        cmd.Parameters.Clear();
                        for (int i = 0; i < names.Length; i++) cmd.Parameters.AddWithValue(names[i], d[i]);
                        cmd.ExecuteNonQuery();
                    }
                }

                // printTextFiles writes the text file of every game, not only EuroMillions, as the
                // LotoMania file checked below shows.
                u.printTextFiles();

                Config c = new Config("European EuroMillions");
                new ProcessNumbers(c).readNumbersHistory();

                Assert.Equal(2, c.draws);
                Assert.Equal("02/20/2004", c.drawdate[2]);
                Assert.Equal(new[] { 16, 29, 32, 36, 41, 7, 9 }, new[] { c.nums[1, 1], c.nums[1, 2], c.nums[1, 3], c.nums[1, 4], c.nums[1, 5], c.xball[1], c.xball2[1] });
                Assert.Equal(new[] { 7, 13, 39, 47, 50, 2, 5 }, new[] { c.nums[2, 1], c.nums[2, 2], c.nums[2, 3], c.nums[2, 4], c.nums[2, 5], c.xball[2], c.xball2[2] });
                Assert.True(System.IO.File.Exists(Utilities.inputFolder + "brazilian_lotomania_numbers.txt"));
            }
        }
    }
}
