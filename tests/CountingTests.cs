using System;
using System.Data;
using System.Linq;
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
                Type(f, GlobalConfig.ccncol + 1, r, " ");
                Harness.Click(f, "ccsaveallToolStripMenuItem_Click");
            });

            CellCountForm g = Harness.Login("root", "root");
            Assert.NotSame(f, g);
            DataRow row = GlobalConfig.ccds.Tables[0].Select("smpid = '" + smp + "'").Single();
            Assert.Equal("Microcystis", row["tax"]);
            Assert.Equal("3", row["s1"]);
            Assert.Equal("1", row["s2"]);
            Assert.Equal(4.0, row["sub"]);
            Assert.Equal("root", row["operator"]);
            Assert.True((double)row["id"] > 20000000000000);
        }
    }
}
