/*
 * Tests typing, saving and reloading rows in CellCountForm's counting grid, run through Harness
 * against a live database. Type imitates one user edit by making the cell current, setting its
 * value and calling the form's end-edit handler. Row uses Type to add a saved sample row with a
 * taxon. The tests cover counts that come back after a second login, plankton-chamber totals, the
 * time window of a first-row sample, clipboard pastes, sample-id updates, and deletes and saves
 * that keep failing against the database.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace main.Tests
{
    public class CountingTests
    {
        /// <summary>Types value into the counting grid's cell as a user would: enter the cell, edit, end the edit, go on.</summary>
        internal static void Type(CellCountForm f, int col, int row, object value)
        {
            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid");
            // The cell is made current before its value changes, as it would be for a user's edit.
            cc.CurrentCell = cc[col, row];
            cc[col, row].Value = value;
            Harness.Call(f, "ccdgv_CellEndEdit", cc, new DataGridViewCellEventArgs(col, row));
            Application.DoEvents(); // what the edit hands on to the message loop (a new taxon's entry)
        }

        [Fact]
        public void CountsTypedAndSavedComeBackAfterARestart()
        {
            CellCountForm f = Harness.Login("root", "root");
            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid");
            // New rows go just below the last row that has a sample id.
            int r = f.lastrowind(cc, GlobalConfig.ccsmpcol) + 1;
            string smp = "S" + DateTime.Now.ToString("HHmmssfff");
            Harness.Run(() =>
            {
                Type(f, GlobalConfig.ccsmpcol, r, smp);
                Type(f, GlobalConfig.ccpidcol, r, "P1");
                Type(f, GlobalConfig.cctaxcol, r, "Microcystis");
                Type(f, GlobalConfig.ccfujicol, r, 10);
                Type(f, GlobalConfig.ccwujingcol, r, 40);
                Type(f, GlobalConfig.ccncol, r, "   ");
                // Spaces stand for counted cells: three in the first count column and one in the
                // next come back as "3" and "1", with a sum of 4.
                Type(f, GlobalConfig.ccncol + 1, r, " ");
                Harness.Click(f, "ccsaveallToolStripMenuItem_Click");
            });

            // The row is looked up in GlobalConfig.ccds after a second login has built a new form.
            CellCountForm g = Harness.Login("root", "root");
            Assert.NotSame(f, g);
            DataRow row = GlobalConfig.ccds.Tables[0].Select("smpid = '" + smp + "'").Single();
            Assert.Equal("Microcystis", row["tax"]);
            Assert.Equal("3", row["s1"]);
            Assert.Equal("1", row["s2"]);
            Assert.Equal(4.0, row["sub"]);
            Assert.Equal("root", row["operator"]);
            // The id must exceed 20000000000000, which fits the 14-digit yyyyMMddHHmmss times that
            // ATaxonOnTheFirstRow parses.
            Assert.True((double)row["id"] > 20000000000000);
        }

        /// <summary>A new sample row with a taxon, saved.</summary>
        static int Row(CellCountForm f, string smp)
        {
            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid");
            int r = f.lastrowind(cc, GlobalConfig.ccsmpcol) + 1;
            Harness.Run(() =>
            {
                Type(f, GlobalConfig.ccsmpcol, r, smp + DateTime.Now.ToString("HHmmssfff"));
                Type(f, GlobalConfig.cctaxcol, r, "Microcystis");
                Harness.Click(f, "ccsaveallToolStripMenuItem_Click");
            });
            return r;
        }

        [Fact]
        public void PlanktonChamberDensitiesScaleWithTheObjectiveOverTen()
        {
            CellCountForm f = Harness.Login("root", "root");
            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid");
            int r = Row(f, "D");
            cc[GlobalConfig.ccidentcol, r].Value = 2;
            cc[GlobalConfig.ccwujingcol, r].Value = 5;
            cc[GlobalConfig.ccfujicol, r].Value = 1;
            cc[GlobalConfig.ccsubcol, r].Value = 8;
            cc[GlobalConfig.cctotfvnocol, r].Value = 100;
            cc[GlobalConfig.cctotfvvolcol, r].Value = 1;
            cc[GlobalConfig.ccrulerlengthcol, r].Value = 2;
            cc[GlobalConfig.ccsizecol, r].Value = 4;
            // 8 cells in 2 fields of 100, by (5/10)², in 1 ml: 100000; length and area scale by 2·10/5.
            Assert.Equal(100000.0, (double)Harness.Call(f, "celltotal", r, 2));
            Assert.Equal(100000.0, (double)Harness.Call(f, "lengthtotal", r, 2));
            Assert.Equal(400000.0, (double)Harness.Call(f, "areatotal", r, 2));
        }

        [Fact]
        public void ATaxonOnTheFirstRowAndTheTimeWindowOfASingleSample()
        {
            CellCountForm f = Harness.Login("root", "root");
            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid");
            short days = GlobalConfig.ccnday;
            GlobalConfig.ccnday = -1; // no saved rows: only the blank ones
            try
            {
                Harness.Call(f, "ccget");
                Harness.Run(() => Type(f, GlobalConfig.cctaxcol, 0, "Microcystis"));
                // Typing a taxon on row 0 gives the row a time id. For a single sample, cursmptime
                // returns that time and the time one hour later, both as numbers; for example,
                // 12:00:00 gives 13:00:00 on the same day.
                string id = Convert.ToString(cc[GlobalConfig.ccidcol, 0].Value);
                double end = Convert.ToDouble(DateTime.ParseExact(id, "yyyyMMddHHmmss", CultureInfo.InvariantCulture).AddHours(1).ToString("yyyyMMddHHmmss"));
                Assert.Equal(new[] { Convert.ToDouble(id), end }, f.cursmptime(0));
            }
            finally
            {
                // ccnday and ccrowschanged are static, so both are put back here for the tests
                // that run later.
                GlobalConfig.ccnday = days;
                GlobalConfig.ccrowschanged.Clear();
            }
        }

        [Fact]
        public void PastedLinesEndAtTheLineBreakAndUnchangedCellsAreToldOnce()
        {
            CellCountForm f = Harness.Login("root", "root");
            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid");
            int r = Row(f, "P");
            Row(f, "P");
            // Two lines of two tab-separated cells, pasted from the user column. The trailing CRLF
            // must not add a third line, so x and y fill the remark column of rows r and r+1.
            Clipboard.SetText("root\tx\r\nroot\ty\r\n");
            cc.CurrentCell = cc[GlobalConfig.ccusercol, r];
            // Both rows already hold root in the user column, and the two unchanged cells must
            // give a single message.
            Assert.Single(Harness.Run(() => Harness.Call(f, "PasteClipboard", cc)));
            Assert.Equal("x", cc[GlobalConfig.ccremarkcol, r].Value);
            Assert.Equal("y", cc[GlobalConfig.ccremarkcol, r + 1].Value);
        }

        [Fact]
        public void ChangedSampleIdsAreUpdatedOnce()
        {
            CellCountForm f = Harness.Login("root", "root");
            int r = Row(f, "U");
            Harness.Run(() => Type(f, GlobalConfig.ccsitecol, r, "L1"));
            // Editing the site of a saved row records its sample id as changed; the update command
            // must then empty that record.
            Assert.NotEmpty(GlobalConfig.sampleidchanged);
            Harness.Run(() => Harness.Click(f, "更新样品IDToolStripMenuItem_Click"));
            Assert.Empty(GlobalConfig.sampleidchanged);
        }

        [Fact]
        public void DeletesAndSavesThatKeepFailingGiveUpAfterThreeAttempts()
        {
            CellCountForm f = Harness.Login("root", "root");
            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid"), tax = Harness.Get<DataGridView>(f, "TaxDataGrid");
            ToolStripStatusLabel status = Harness.Get<ToolStripStatusLabel>(f, "statuslbl");
            int r = Row(f, "K");
            string host = GlobalConfig.dbhost;
            bool done = false;
            Action release = () =>
            {
                GlobalConfig.dbhost = host;
                Harness.Sql("DROP TRIGGER IF EXISTS keepcc;");
                Harness.Sql("DROP TRIGGER IF EXISTS keeptax;");
            };
            // With these triggers every delete on cc and tax fails, so deleterows must stop after
            // three attempts, show the status message and leave the row in the table.
            Harness.Sql("CREATE TRIGGER keepcc BEFORE DELETE ON cc FOR EACH ROW SIGNAL SQLSTATE '45000';");
            Harness.Sql("CREATE TRIGGER keeptax BEFORE DELETE ON tax FOR EACH ROW SIGNAL SQLSTATE '45000';");
            // Retries without end would hold the test: the failures stop after two minutes.
            new Thread(() => { Thread.Sleep(120000); if (!done) release(); }) { IsBackground = true }.Start();
            try
            {
                cc.ClearSelection();
                cc.Rows[r].Selected = true;
                Harness.Call(f, "deleterows", cc, GlobalConfig.cctdb, GlobalConfig.cctb, GlobalConfig.cchead, GlobalConfig.ccpkeyind);
                Assert.Equal("数据库删除失败，请稍后再试！", status.Text);
                Assert.Single(Harness.Sql("SELECT id FROM cc WHERE id = " + cc[GlobalConfig.ccidcol, r].Value + ";").Rows.Cast<object>());
                tax.ClearSelection();
                tax.Rows[0].Selected = true;
                status.Text = "";
                Harness.Call(f, "deleterows", tax, GlobalConfig.cctdb, GlobalConfig.taxtb, GlobalConfig.taxhead, GlobalConfig.taxpkeyind);
                Assert.Equal("数据库删除失败，请稍后再试！", status.Text);

                // The database can't be reached while the view changes.
                GlobalConfig.ccrowschanged.Add(r);
                // The save that happens when the view changes must fail, so row r must still be
                // listed as changed afterwards.
                GlobalConfig.dbhost = "127.0.0.2";
                Harness.Run(() => Harness.Click(f, "countingToolStripMenuItem_Click"));
                Assert.Contains(r, GlobalConfig.ccrowschanged);
            }
            finally
            {
                // done keeps the timer thread from releasing a second time. release runs here
                // whether or not the asserts passed, dropping both triggers and restoring the
                // host.
                done = true;
                release();
            }
        }
    }
}
