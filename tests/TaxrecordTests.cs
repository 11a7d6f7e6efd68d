/*
 * Checks that a taxon name missing from the catalogue, typed into a count row, adds exactly one
 * taxon row that gets saved. NewTaxon types the name, checks the new taxon-grid row, fills one
 * more field, saves it and reads the row back. The test adds one Latin name and one Chinese name
 * under one sample, then saves the counts. Finally it checks that the tax table grew by two and
 * that both count rows were stored.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace main.Tests
{
    public class TaxrecordTests
    {
        /// <summary>
        /// Types a taxon that the catalogue lacks into a count row: the taxon grid gets one new row
        /// holding the name, which 保存藻种数据 stores with what was typed into it; counting goes on.
        /// </summary>
        static DataRow NewTaxon(CellCountForm f, int r, string name, int namecol, int typedcol, string typed)
        {
            DataGridView tax = Harness.Get<DataGridView>(f, "TaxDataGrid");
            int n = tax.Rows.Count;
            CountingTests.Type(f, GlobalConfig.cctaxcol, r, name);
            // Exactly one taxon row is added, it becomes the current row, and the name lands in
            // namecol; which column that is depends on the script of the name.
            Assert.Equal(n + 1, tax.Rows.Count);
            Assert.Equal(n, tax.CurrentCell.RowIndex);
            Assert.Equal(name, tax[namecol, n].Value);
            tax.CurrentCell = tax[typedcol, n];
            tax.BeginEdit(true);
            tax.EditingControl.Text = typed;
            // EndEdit commits the typed text to the cell before button1_Click saves it.
            tax.EndEdit();
            Harness.Click(f, "button1_Click");
            // Column 0 holds the taxon id; Single fails if the saved row is missing or duplicated.
            return Harness.Sql("SELECT * FROM tax WHERE id = " + tax[0, n].Value + ";").Rows.Cast<DataRow>().Single();
        }

        [Fact]
        public void UnknownTaxaInTheCountingGridBecomeOneSavedTaxonRowEach()
        {
            CellCountForm f = Harness.Login("root", "root");
            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid");
            int r = f.lastrowind(cc, GlobalConfig.ccsmpcol) + 1;
            string t = DateTime.Now.ToString("HHmmssfff"), smp = "U" + t;
            int taxa = Convert.ToInt32(Harness.Sql("SELECT COUNT(*) FROM tax;").Rows[0][0]);
            Harness.Run(() =>
            {
                CountingTests.Type(f, GlobalConfig.ccsmpcol, r, smp);
                CountingTests.Type(f, GlobalConfig.ccfujicol, r, 10);
                CountingTests.Type(f, GlobalConfig.ccwujingcol, r, 40);
                DataRow latin = NewTaxon(f, r, "Anabaena" + t, GlobalConfig.taxtaxencol, GlobalConfig.taxtaxcncol, "鱼腥藻" + t);
                Assert.Equal(new object[] { "Anabaena" + t, "鱼腥藻" + t }, new[] { latin["taxonen"], latin["taxoncn"] });
                CountingTests.Type(f, GlobalConfig.ccncol, r, "  ");
                System.Threading.Thread.Sleep(1000); // a row's id is its time to the second
                DataRow chinese = NewTaxon(f, r + 1, "束丝藻" + t, GlobalConfig.taxtaxcncol, GlobalConfig.taxphytacncol, "蓝藻门");
                Assert.Equal(new object[] { "束丝藻" + t, "蓝藻门" }, new[] { chinese["taxoncn"], chinese["phytacn"] });
                CountingTests.Type(f, GlobalConfig.ccncol, r + 1, "   ");
                Harness.Click(f, "ccsaveallToolStripMenuItem_Click");
            });
            // COUNT(*) comes back as a long, hence taxa + 2L.
            Assert.Equal(taxa + 2L, Harness.Sql("SELECT COUNT(*) FROM tax;").Rows[0][0]);
            // Both count rows are stored under the one sample, read in id order.
            Assert.Equal(new[] { "2", "3" }, Harness.Sql("SELECT s1 FROM cc WHERE smpid = '" + smp + "' ORDER BY id;").Rows.Cast<DataRow>().Select(x => (string)x[0]));
        }
    }
}
