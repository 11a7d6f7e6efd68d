using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace main.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void AutoRenamingEnabledInGlobalSettingsMovesCameraFilesIntoThePictureFolder()
        {
            CellCountForm f = Harness.Login("root", "root");
            string saved = Properties.Settings.Default.ccdautoname, before = GlobalConfig.ccdautoname;
            try
            {
                Harness.Run(() => Harness.Get<ToolStripMenuItem>(f, "全局设置ToolStripMenuItem").PerformClick(), g =>
                {
                    ComboBox auto = Harness.Get<ComboBox>(g, "ccdautoname");
                    auto.SelectedIndex = auto.Items.IndexOf("启用");
                    g.Close();
                });
                Assert.Equal("启用", GlobalConfig.ccdautoname);
                Regex renamed = new Regex("^" + GlobalConfig.ccdfnpre + @"\d{14}\." + GlobalConfig.ccdfnformat + "$");
                string moved = null;
                // A camera file is dropped every 2 s until the helper, once it watches the folder, moves one.
                for (int i = 0; i < 100 && moved == null; i++, Thread.Sleep(100))
                {
                    if (i % 20 == 0) File.WriteAllText(Path.Combine(Harness.Root, "ccd", GlobalConfig.ccdpicfnpre + i + "." + GlobalConfig.ccdfnformat), "picture");
                    moved = Directory.GetFiles(Path.Combine(Harness.Root, "image")).Select(Path.GetFileName).FirstOrDefault(renamed.IsMatch);
                }
                Assert.NotNull(moved);
            }
            finally
            {
                try { GlobalConfig.mp.Kill(); } catch (Exception) { }
                foreach (string left in Directory.GetFiles(Path.Combine(Harness.Root, "ccd"))) File.Delete(left); // dropped before the helper watched
                Properties.Settings.Default.ccdautoname = saved;
                GlobalConfig.ccdautoname = before;
            }
        }

        [Fact]
        public void CellSizeIsTotalOverCellNumberAndItsMeanGoesBackIntoTheRow()
        {
            Harness.Init();
            string tax = "Navicula sizetest";
            Harness.Sql("INSERT IGNORE INTO tax (id, taxonen, taxoncn) VALUES (3, '" + tax + "', '舟形藻');");
            CellCountForm f = Harness.Login("root", "root");
            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid");
            Func<int> newrow = () =>
            {
                int r = f.lastrowind(cc, GlobalConfig.ccsmpcol) + 1;
                Harness.Run(() =>
                {
                    CountingTests.Type(f, GlobalConfig.ccsmpcol, r, "S" + DateTime.Now.ToString("HHmmssfff"));
                    CountingTests.Type(f, GlobalConfig.cctaxcol, r, tax);
                });
                GlobalConfig.cellsizeenabled = false;
                cc.CurrentCell = cc[GlobalConfig.ccsizecol, r];
                return r;
            };
            ToolStripMenuItem menu = Harness.Get<ToolStripMenuItem>(f, "sizedbToolStripMenuItem");

            int first = newrow();
            Harness.Run(() => menu.PerformClick(), d =>
            {
                Harness.Get<ComboBox>(d, "counttypebox").SelectedIndex = 0;
                Harness.Get<TextBox>(d, "totalbox").Text = "10";
                Harness.Get<TextBox>(d, "cellnumbox").Text = "4";
                Harness.Click(d, "calc_Click");
                d.Close();
            });
            Assert.Equal(2.5, Convert.ToDouble(Harness.Sql("SELECT cellsize FROM cellsize WHERE taxonen = '" + tax + "' AND taxoncn = '舟形藻' AND counttype = '长度' AND smptimeid = " + cc[GlobalConfig.ccidcol, first].Value + ";").Rows[0][0]));
            Assert.Equal(2.5, cc[GlobalConfig.ccsizecol, first].Value);
            Assert.Contains(first, GlobalConfig.ccrowschanged);

            // A later sample of the taxon with no measurement of its own gets the earlier mean, negated.
            Thread.Sleep(1100);
            int second = newrow();
            Harness.Run(() => menu.PerformClick(), d => d.Close());
            Assert.Equal(-2.5, cc[GlobalConfig.ccsizecol, second].Value);
            GlobalConfig.cellsizeenabled = false;
        }
    }
}
