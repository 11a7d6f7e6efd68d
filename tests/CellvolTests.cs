/*
 * Tests how a cell volume reaches the counting grid and the saved cc row. Counted types a new
 * sample row with a taxon, 10 in the fuji column, 40 in the wujing column and a three-space count.
 * Saved saves all rows and reads tot, bio and cellvol back from the database. The first test
 * computes a sphere in the volume dialog and expects the volume in the cellvol table, in the row's
 * volume cell and in the saved row. It also expects bio to equal tot times the volume over 100000,
 * rounded to eight places. The second test covers volume lookup when no current volume exists.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace main.Tests
{
    public class CellvolTests
    {
        /// <summary>Types a counted row of taxon tax below the last sample and returns its index.</summary>
        static int Counted(CellCountForm f, string tax)
        {
            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid");
            int r = f.lastrowind(cc, GlobalConfig.ccsmpcol) + 1;
            Harness.Run(() =>
            {
                // A sample id from the time of day keeps rows from different runs apart.
                CountingTests.Type(f, GlobalConfig.ccsmpcol, r, "V" + DateTime.Now.ToString("HHmmssfff"));
                CountingTests.Type(f, GlobalConfig.cctaxcol, r, tax);
                CountingTests.Type(f, GlobalConfig.ccfujicol, r, 10);
                CountingTests.Type(f, GlobalConfig.ccwujingcol, r, 40);
                // Three spaces stand for three counted cells; CountingTests reads such a cell back
                // as "3".
                CountingTests.Type(f, GlobalConfig.ccncol, r, "   ");
            });
            return r;
        }

        static DataRow Saved(CellCountForm f, int r)
        {
            Harness.Run(() => Harness.Click(f, "ccsaveallToolStripMenuItem_Click"));
            return Harness.Sql("SELECT tot, bio, cellvol FROM cc WHERE id = " + GlobalConfig.ccds.Tables[0].Rows[r]["id"] + ";").Rows[0];
        }

        [Fact]
        public void SphereVolumeIsStoredAndWrittenBackToTheRowsBiovolume()
        {
            CellCountForm f = Harness.Login("root", "root");
            string tax = "Volvox" + DateTime.Now.ToString("HHmmssfff");
            int r = Counted(f, tax);
            GlobalConfig.cellvolenabled = false;
            Harness.Run(() => Harness.Get<ToolStripMenuItem>(f, "voldbToolStripMenuItem").PerformClick(), d =>
            {
                Harness.Get<ComboBox>(d, "shapebox").SelectedItem = "球体";
                Harness.Get<TextBox>(d, "abox").Text = "10";
                Harness.Get<Button>(d, "calc").PerformClick();
                d.Close();
            });
            // 523.5988 is 4/3·π·5³ (about 523.59878) rounded to four places, so the 10 typed into
            // abox acts as the sphere's diameter.
            Assert.Equal(523.5988, Harness.Sql("SELECT cellvol FROM cellvol WHERE taxonen = '" + tax + "';").Rows[0][0]);
            Assert.Equal(523.5988, Harness.Get<DataGridView>(f, "CcDataGrid")[GlobalConfig.ccvolcol, r].Value);
            DataRow row = Saved(f, r);
            Assert.Equal(523.5988, row["cellvol"]);
            Assert.Equal(Math.Round((double)row["tot"] * 523.5988 / 100000, 8), row["bio"]);
            Assert.True((double)row["tot"] > 0);
        }

        [Fact]
        public void WithoutACurrentVolumeTheHistoricalMeanIsNegatedAndWithNoneTheCellIsCleared()
        {
            CellCountForm f = Harness.Login("root", "root");
            string tax = "Pandorina" + DateTime.Now.ToString("HHmmssfff");
            int r = Counted(f, tax);
            // Two earlier volumes, 100 and 200, give a mean of 150. The saved volume is then -150,
            // and bio is computed with 150.
            Harness.Sql("INSERT INTO cellvol (smptimeid, taxonen, cellvol) VALUES (1, '" + tax + "', 100), (2, '" + tax + "', 200);");
            GlobalConfig.cellvolenabled = true;
            DataGridViewCellEventArgs vol = new DataGridViewCellEventArgs(GlobalConfig.ccvolcol, r);
            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid");
            // Entering the volume cell opens a dialog, which the test closes at once.
            Harness.Run(() => Harness.Call(f, "ccdgv_CellEnter", cc, vol), d => d.Close());
            DataRow row = Saved(f, r);
            Assert.Equal(-150.0, row["cellvol"]);
            Assert.Equal(Math.Round((double)row["tot"] * 150 / 100000, 8), row["bio"]);

            Harness.Run(() => Harness.Call(f, "ccdgv_CellEnter", cc, vol), d =>
            {
                Harness.Get<DataGridView>(d, "dgv").SelectAll();
                Harness.Click(d, "voldelrow_Click");
                d.Close();
            });
            // MySQL returns COUNT(*) as a long, hence 0L.
            Assert.Equal(0L, Harness.Sql("SELECT COUNT(*) FROM cellvol WHERE taxonen = '" + tax + "';").Rows[0][0]);
            row = Saved(f, r);
            Assert.Equal(DBNull.Value, row["cellvol"]);
            // Once no volume is left at all, the volume cell is empty and bio is saved as -1.
            Assert.Equal(-1.0, row["bio"]);
            GlobalConfig.cellvolenabled = false;
        }
    }
}
