/*
 * Checks ClDataM against a fresh database that Db.Make builds for each test, so no test sees
 * another's rows. Every open goes through Open, which runs fOpenBaz inside Ui.Run; an error
 * message box is then recorded in Ui.Msgs and closed instead of blocking the test. The tests
 * compare row counts of the six tables, stored rows after saves and deletes made through FMain,
 * the message for a missing folder, and a second open into the same DataSet.
 */
using System.Data;
using System.Linq;
using AdrTestFree;
using Xunit;

namespace Tests
{
    /// <summary>
    /// ClDataM on a database made from Baza/bAdr2011.sql, through the OLE DB stand-in.
    /// </summary>
    public class DataTests
    {
        /// <summary>
        /// Each call builds a new ClDataM, so a test reads what reached the file rather than
        /// FMain's rows in memory.
        /// </summary>
        static ClDataM Open(string dir)
        {
            ClDataM d = new ClDataM(Db.Baza(dir));
            Ui.Run(() => d.fOpenBaz());
            return d;
        }

        [Fact]
        public void OpensTheDatabaseAndLoadsItsSixTables()
        {
            ClDataM d = Open(Db.Make());
            Assert.Empty(Ui.Msgs);
            // The seed SQL adds no positions, so SpGrUs starts empty.
            Assert.Equal(new[] { 12, 0, 8, 15, 30, 8 }, new[] { "SpGr", "SpGrUs", "SpZnOp", "SpSpecPol", "SpPoyasn", "SpLQ" }
                .Select(n => d.ds.Tables[n].Rows.Count).ToArray());
            Assert.Equal(typeof(int), d.ds.Tables["SpGr"].Columns["TRANSP_KAT"].DataType);
        }

        [Fact]
        public void SavedPositionsReachTheFileAndDeletesRemoveThem()
        {
            string dir = Db.Make();
            FMain fm = Ui.Start(dir);
            Ui.Add(fm, "1202", 3, 300);
            Ui.Add(fm, "1203", 0, 10, 500);
            DataTable us = Open(dir).ds.Tables["SpGrUs"];
            // The second position added gets ID 2 and keeps packaging 0, quantity 10 and inner
            // quantity 500, with mode LQ.
            Assert.Equal(new object[] { 2, 2, 0, 10, -1, 500, -1, -1, 2, "UN 1203 БЕНЗИН МОТОРНЫЙ или ГАЗОЛИН или ПЕТРОЛ", "LQ" },
                us.Select("ID=2")[0].ItemArray);

            // Position 1 is the second row, so fDelCurGrUs removes ID 2 and leaves ID 1 in the
            // file.
            FMain.DataM.bsSpGrUs.Position = 1;
            Ui.Run(() => FMain.DataM.fDelCurGrUs());
            Assert.Equal(new object[] { 1 }, Open(dir).ds.Tables["SpGrUs"].Rows.Cast<DataRow>().Select(r => r["ID"]));

            Ui.Run(() => FMain.DataM.fDelOllGrUs());
            Assert.Empty(Ui.Msgs);
            Assert.Equal(0, Open(dir).ds.Tables["SpGrUs"].Rows.Count);
            fm.Close();
        }

        [Fact]
        public void AMissingDatabaseFileShowsTheErrorMessage()
        {
            // No Baza folder exists here, so exactly one error box is expected and the DataSet
            // stays without tables.
            ClDataM d = Open(System.IO.Path.GetTempPath() + "adrtest-none");
            Assert.Single(Ui.Msgs);
            Assert.StartsWith("Ошибка соединения с базой: ", Ui.Msgs[0]);
            Assert.Equal(0, d.ds.Tables.Count);
        }

        [Fact]
        public void ReopeningAfterAPartlyFailedOpenBuildsTheMissingTables()
        {
            // With SpSpecPol dropped, the open leaves only three tables in ds.
            ClDataM d = Open(Db.Make("DROP TABLE SpSpecPol;"));
            Assert.Equal(3, d.ds.Tables.Count);
            // Reopening on a complete database in another folder fills all six tables of the same
            // ds.
            Ui.Run(() => d.fReOpenBaz(Db.Baza(Db.Make())));
            Assert.Empty(Ui.Msgs);
            Assert.Equal(new[] { 12, 0, 8, 15, 30, 8 }, new[] { "SpGr", "SpGrUs", "SpZnOp", "SpSpecPol", "SpPoyasn", "SpLQ" }
                .Select(n => d.ds.Tables[n].Rows.Count).ToArray());
        }
    }
}
