/*
 * Opens FGetGr through Ui.Search and fills its filters with Ui.Found, which returns the UN numbers
 * left in bsSpGr. The tests check the special provisions in the details of 1202 and what the
 * search finds in the full and trial versions.
 */
using System.Windows.Forms;
using AdrTestFree;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The cargo search of FGetGr and the special provisions of 'Подробнее о грузе', opened from
    /// FEdPosGr as the program does.
    /// </summary>
    public class SlipTests
    {
        [Fact]
        public void DetailsShowOnlyTheProvisionRowOfTheCargosOwnUnNumber()
        {
            FMain fm = Ui.Start(Db.Make());
            string text = null;
            // Only the provision line for 1202 may appear, and text containing 640D must be
            // absent.
            Ui.Search(fm, g => { Ui.Found(g, "tbF_N_OON", "1202"); Ui.Click(g, "butViewGr"); },
                v => text = Ui.Get<RichTextBox>(v, "rtbOpis").Text);
            Assert.Contains("Специальные положения:\n\nГазойль и дизельное топливо (UN 1202): в транспортном документе указывается код 640K.\n(Спец. положение 640)", text);
            Assert.DoesNotContain("640D", text);
            fm.Close();
        }

        [Fact]
        public void FullVersionFindsByNameAndUnNumberAfterAnEmptyStart()
        {
            FMain fm = Ui.Start(Db.Make());
            fm.OkDemo = false;
            string[] found = new string[3];
            Ui.Search(fm, g =>
            {
                // In full mode the search opens with an empty list until a filter is applied.
                found[0] = FMain.DataM.bsSpGr.Count.ToString();
                found[1] = Ui.Found(g, "tbF_NAZV", "бензин моторный");
                // The partial number 008 matches 0081 alone.
                found[2] = Ui.Found(g, "tbF_N_OON", "008");
            });
            Assert.Equal(new[] { "0", "1203 ", "0081 " }, found);
            fm.Close();
        }

        [Fact]
        public void TrialVersionFindsOnlyItsThreeCargos()
        {
            FMain fm = Ui.Start(Db.Make());
            string[] found = new string[4];
            Ui.Search(fm, g =>
            {
                // An empty name filter lists the three trial cargos. 0081 is not among them, so
                // searching for it finds nothing.
                found[0] = Ui.Found(g, "tbF_NAZV", "");
                found[1] = Ui.Found(g, "tbF_N_OON", "0081");
                found[2] = Ui.Found(g, "tbF_NAZV", "бензин");
                // After the window is restored and narrowed to 400, the NAZV column is expected to
                // be 5 wide.
                g.WindowState = FormWindowState.Normal;
                g.Width = 400;
                found[3] = Ui.Get<DataGridView>(g, "dataGridView").Columns["NAZV"].Width.ToString();
            });
            Assert.Equal(new[] { "1072 1202 1203 ", "", "1203 ", "5" }, found);
            fm.Close();
        }
    }
}
