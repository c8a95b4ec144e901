/*
 * Checks that choosing a region in comboBox3 replaces the game list in comboBox1 and selects its
 * first entry.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lottery_C_Sharp.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void ChoosingARegionFillsItsGames()
        {
            using (Form1 f = new Form1())
            {
                ComboBox regions = (ComboBox)f.Controls.Find("comboBox3", true)[0];
                ComboBox games = (ComboBox)f.Controls.Find("comboBox1", true)[0];
                Assert.Equal(24, games.Items.Count);

                // Index 5 cuts the list from 24 games to the four Brazilian ones.
                regions.SelectedIndex = 5;

                Assert.Equal(new object[] { "Brazilian Mega Sena", "Brazilian Quina", "Brazilian TimeMania", "Brazilian LotoMania" }, games.Items.Cast<object>().ToArray());
                Assert.Equal("Brazilian Mega Sena", games.Text);
            }
        }
    }
}
