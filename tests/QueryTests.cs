/*
 * One test inserts two taxa of one genus with different morphology and two counting rows of one
 * sample, then runs the counting and catalogue query panels: an untouched query shows both rows, a
 * taxon box alone narrows to one, and a partial genus finds both taxa. The other leaves a default
 * square box holding 150 and checks its Leave message.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace main.Tests
{
    public class QueryTests
    {
        [Fact]
        public void UntouchedQueriesAreNotNarrowedByAMorphologyAndOneBoxNarrowsByItself()
        {
            Harness.Init();
            // t keeps names unique per run; id is yesterday in the row-id format, and appending 1
            // gives the second row a distinct id.
            string t = DateTime.Now.ToString("HHmmssfff"), id = DateTime.Now.AddDays(-1).ToString("yyyyMMddHHmmss");
            Harness.Sql("INSERT IGNORE INTO tax (id, taxonen, taxoncn, genusen, morphology) VALUES (41, 'Microcystis q" + t + "', '微囊藻" + t + "', 'Microcystis', '群体'), (42, 'Microcystis r" + t + "', '微囊藻r" + t + "', 'Microcystis', '单细胞');"
                + "INSERT INTO cc (id, smpid, tax, operator) VALUES (" + id + ", 'Q" + t + "', 'Microcystis q" + t + "', 'root'), (" + id + "1, 'Q" + t + "', 'Navicula', 'root');");
            CellCountForm f = Harness.Login("root", "root");
            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid"), tax = Harness.Get<DataGridView>(f, "TaxDataGrid");
            Func<DataGridView, int, string[]> col = (g, c) => g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[c].Value)).Where(s => s != "").ToArray();

            Harness.Click(f, "queryToolStripMenuItem_Click");
            Assert.Equal("", Harness.Get<ComboBox>(f, "smpidbox").Text);
            Harness.Click(f, "query_Click");
            // A subset check, since rows saved by other tests may also be shown.
            Assert.Subset(col(cc, GlobalConfig.cctaxcol).ToHashSet(), new[] { "Microcystis q" + t, "Navicula" }.ToHashSet());
            Harness.Get<TextBox>(f, "taxbox").Text = "Microcystis q" + t;
            Harness.Click(f, "query_Click");
            Assert.Equal(new[] { "Microcystis q" + t }, col(cc, GlobalConfig.cctaxcol));

            Harness.Click(f, "查询ToolStripMenuItem1_Click");
            Assert.Equal("", Harness.Get<ComboBox>(f, "smpidbox").Text);
            Harness.Get<TextBox>(f, "genusbox").Text = "Microcys";
            Harness.Click(f, "query_Click");
            Assert.Subset(col(tax, GlobalConfig.taxtaxencol).ToHashSet(), new[] { "Microcystis q" + t, "Microcystis r" + t }.ToHashSet());
        }

        [Fact]
        public void ADefaultSquareCountOutsideOneToAHundredIsRefusedWhenItsBoxIsLeft()
        {
            // Never shown, so that closing it saves no settings for the other tests.
            using (gsetup g = new gsetup())
            {
                TextBox sqno = Harness.Get<TextBox>(g, "sqno");
                sqno.Text = "150";
                Assert.Equal(new[] { "默认计数格子设置错误，请输入1-100之间的整数！" }, Harness.Run(() =>
                    typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(sqno, new object[] { EventArgs.Empty })));
            }
        }
    }
}
