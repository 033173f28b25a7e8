using System.Data;
using System.Windows.Forms;
using AdrTestFree;
using Xunit;

namespace Tests
{
    /// <summary>
    /// FEdPosGr as FMain opens it: the mode of each position and of the load.
    /// </summary>
    public class PositionTests
    {
        /// <summary>
        /// REZ_REJ S_VID BKOL1336 KOL1336 VAL_KOMB_KOL VAL_LOT_KOL VAL_OSV_KOL of a listed position.
        /// </summary>
        static string Pos(int i)
        {
            // Rows are read in binding order, and this matches the order in which the positions
            // were added.
            DataRow r = ((DataRowView)FMain.DataM.bsSpGrUs[i]).Row;
            return string.Join(" ", r["REZ_REJ"], r["S_VID"], r["BKOL1336"], r["KOL1336"], r["VAL_KOMB_KOL"], r["VAL_LOT_KOL"], r["VAL_OSV_KOL"]);
        }

        [Fact]
        public void WeighedSumOf1136DecidesTheLoadAndEditingRecomputesIt()
        {
            FMain fm = Ui.Start(Db.Make());
            Ui.Add(fm, "1202", 3, 300);
            // 1202 in packaging 3 gets limit 1000, and 300 is counted against it, so the load is
            // exempt.
            Assert.Equal("1 1.1.3.6 1000 300 -1 -1 -1", Pos(0));
            Assert.Equal("ADR освобожденный", Ui.Rez(fm));

            Ui.Add(fm, "1203", 3, 250);
            Assert.Equal("1 1.1.3.6 333 250 -1 -1 -1", Pos(1));
            // The load is ADR, consistent with 300/1000 + 250/333 ≈ 1.05 being above 1.
            Assert.Equal("ADR", Ui.Rez(fm));

            DataGridView grid = Ui.Get<DataGridView>(fm, "dataGridView1");
            // The current cell selects the second position for butEd.
            grid.CurrentCell = grid.Rows[1].Cells["S_NAZV"];
            Ui.Run(() => Ui.Click(fm, "butEd"), f => Ui.Fill(f, 3, 200, 0));
            Assert.Equal("1 1.1.3.6 333 200 -1 -1 -1", Pos(1));
            // Editing replaces the position in place: the count stays 2, and 300/1000 + 200/333 ≈
            // 0.90 makes the load exempt again.
            Assert.Equal(2, FMain.DataM.bsSpGrUs.Count);
            Assert.Equal("ADR освобожденный", Ui.Rez(fm));
            fm.Close();
        }

        [Fact]
        public void PackagingGivesLimitedOrExceptedQuantityOrTank()
        {
            FMain fm = Ui.Start(Db.Make());
            Ui.Add(fm, "1203", 0, 100, 1000);
            Ui.Add(fm, "1203", 1, 100, 1001);
            Ui.Add(fm, "1202", 2, 100, 30);
            Ui.Add(fm, "1202", 2, 100, 31);
            Assert.Equal("2 LQ -1 100 1000 -1 -1", Pos(0));
            Assert.Equal("1 1.1.3.6 333 100 -1 1001 -1", Pos(1));
            Assert.Equal("3 EQ -1 100 -1 -1 30", Pos(2));
            Assert.Equal("1 1.1.3.6 1000 100 -1 -1 31", Pos(3));
            Assert.Equal("ADR освобожденный", Ui.Rez(fm));

            // Packaging 4 gives mode 0, ADR, with no limit, and this alone makes the whole load
            // ADR.
            Ui.Add(fm, "1072", 4, 1);
            Assert.Equal("0 ADR -1 1 -1 -1 -1", Pos(4));
            Assert.Equal("ADR", Ui.Rez(fm));
            fm.Close();
        }

        [Fact]
        public void TransportCategoryGivesTheLimitOf1136()
        {
            FMain fm = Ui.Start(Db.Make());
            // Leaves trial mode, so that cargo outside the trial set can be chosen.
            fm.OkDemo = false;
            Ui.Add(fm, "1076", 3, 20);
            Ui.Add(fm, "1076", 3, 21);
            Ui.Add(fm, "0081", 3, 50);
            Ui.Add(fm, "0012", 3, 5000);
            Ui.Add(fm, "2814", 3, 1);
            // For 1076 the limit is 20: a quantity of 20 is exempt and 21 is ADR. For 0012 the
            // limit is -1 and the stored quantity is 0, but the mode is still 1.1.3.6.
            Assert.Equal("1 1.1.3.6 20 20 -1 -1 -1", Pos(0));
            Assert.Equal("0 ADR 20 21 -1 -1 -1", Pos(1));
            Assert.Equal("1 1.1.3.6 50 50 -1 -1 -1", Pos(2));
            Assert.Equal("1 1.1.3.6 -1 0 -1 -1 -1", Pos(3));
            Assert.Equal("0 ADR -1 1 -1 -1 -1", Pos(4));
            fm.Close();
        }

        [Fact]
        public void OkWithNoCargoShowsAMessageAndStaysOpen()
        {
            FMain fm = Ui.Start(Db.Make());
            bool open = false;
            // OK with no cargo chosen shows one message, leaves the dialog open and adds nothing.
            Ui.Run(() => Ui.Click(fm, "butAdd"), f => { Ui.Click(f, "butOk"); open = f.Visible; });
            Assert.Equal(new[] { "Внимание!: Не выбран груз" }, Ui.Msgs);
            Assert.True(open);
            Assert.Equal(0, FMain.DataM.bsSpGrUs.Count);
            fm.Close();
        }
    }
}
