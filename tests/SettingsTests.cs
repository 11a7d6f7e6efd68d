/*
 * One test turns on camera auto-renaming in the global settings dialog and drops camera files into
 * the ccd folder until one appears renamed in the image folder. Another makes the dialog refuse a
 * non-numeric square count, an over-long folder name on upload and a non-numeric value on closing,
 * then checks the kept values and password. The last computes a cell size from total and cell
 * number and checks that the mean carries, negated, to a later sample and goes with the
 * measurement.
 */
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
            // Both the stored setting and the in-memory value are kept, to be put back in finally
            // for the other tests.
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
                // The name a moved camera file gets: ccdfnpre, fourteen digits and the format
                // extension.
                Regex renamed = new Regex("^" + GlobalConfig.ccdfnpre + @"\d{14}\." + GlobalConfig.ccdfnformat + "$");
                string moved = null;
                // A camera file is dropped every 2 s until the helper, once it watches the folder, moves one.
                for (int i = 0; i < 100 && moved == null; i++, Thread.Sleep(100))
                {
                    // Over at most 100 polls 100 ms apart, about ten seconds, a file is written at
                    // i = 0, 20, 40, 60 and 80, each named ccdpicfnpre plus i.
                    if (i % 20 == 0) File.WriteAllText(Path.Combine(Harness.Root, "ccd", GlobalConfig.ccdpicfnpre + i + "." + GlobalConfig.ccdfnformat), "picture");
                    moved = Directory.GetFiles(Path.Combine(Harness.Root, "image")).Select(Path.GetFileName).FirstOrDefault(renamed.IsMatch);
                }
                Assert.NotNull(moved);
            }
            finally
            {
                // Any exception from Kill is ignored, so the cleanup below still runs.
                try { GlobalConfig.mp.Kill(); } catch (Exception) { }
                foreach (string left in Directory.GetFiles(Path.Combine(Harness.Root, "ccd"))) File.Delete(left); // dropped before the helper watched
                Properties.Settings.Default.ccdautoname = saved;
                GlobalConfig.ccdautoname = before;
            }
        }

        [Fact]
        public void GlobalSettingsRefuseNumbersThatDoNotConvertAndKeepThePassword()
        {
            CellCountForm f = Harness.Login("root", "root");
            Assert.Equal("", new LinkDataBase().getgsetupvalue(""));
            string password = null, fvno = null, camera = GlobalConfig.ccdpicpath0;
            Harness.Run(() => Harness.Get<ToolStripMenuItem>(f, "全局设置ToolStripMenuItem").PerformClick(), g =>
            {
                // Kept to compare with the password shown after the dialog is opened again.
                password = Harness.Get<TextBox>(g, "cachedbpass").Text;
                TextBox sqno = Harness.Get<TextBox>(g, "sqno"), fv = Harness.Get<TextBox>(g, "fvno");
                string was = sqno.Text;
                sqno.Text = "x";
                // sqno_Leave is called directly and must raise exactly one message box.
                Assert.StartsWith("默认计数格子设置错误", Harness.Run(() => Harness.Call(g, "sqno_Leave", sqno, EventArgs.Empty)).Single());
                sqno.Text = was;
                // A folder name longer than the table's column, while the connection is fine.
                TextBox folder = Harness.Get<TextBox>(g, "identfolder");
                string name = folder.Text;
                folder.Text = new string('a', 300);
                Assert.Equal("全局设置上传失败！", Harness.Run(() => Harness.Click(g, "gsetuptomysql_Click")).Single());
                folder.Text = name;
                fvno = fv.Text;
                fv.Text = "x";
                // Closing with a bad value shows a message and leaves the dialog open, so it can
                // be corrected and closed again.
                Assert.StartsWith("设置数值错误", Harness.Run(() => g.Close()).Single());
                Assert.True(g.Visible);
                fv.Text = fvno;
                g.Close();
            });
            // A valid close puts the dialog's value into GlobalConfig.fvno.
            Assert.Equal(fvno, GlobalConfig.fvno.ToString());
            Assert.Equal(camera, GlobalConfig.ccdpicpath0); // kept while auto-renaming is off
            Harness.Run(() => Harness.Get<ToolStripMenuItem>(f, "全局设置ToolStripMenuItem").PerformClick(), g =>
            {
                Assert.Equal(password, Harness.Get<TextBox>(g, "cachedbpass").Text);
                g.Close();
            });
        }

        [Fact]
        public void CellSizeIsTotalOverCellNumberAndItsMeanGoesBackIntoTheRow()
        {
            Harness.Init();
            string tax = "Navicula sizetest";
            Harness.Sql("INSERT IGNORE INTO tax (id, taxonen, taxoncn) VALUES (3, '" + tax + "', '舟形藻');");
            CellCountForm f = Harness.Login("root", "root");
            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid");
            // Types a new sample with the test taxon after the last sample row, clears
            // cellsizeenabled and puts the current cell on that row's size column.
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
                // A total of 10 over 4 cells gives 2.5, stored with the row's id as smptimeid and
                // the first count type.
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
            // Sleeping over a second gives this row its own id, since ids are times to the second.
            int second = newrow();
            Harness.Run(() => menu.PerformClick(), d => d.Close());
            Assert.Equal(-2.5, cc[GlobalConfig.ccsizecol, second].Value);

            // A cell number of 0 is refused; deleting the earlier sample's measurement takes its mean away.
            GlobalConfig.cellsizeenabled = false;
            cc.CurrentCell = cc[GlobalConfig.ccsizecol, second];
            Harness.Run(() => menu.PerformClick(), d =>
            {
                Harness.Get<TextBox>(d, "totalbox").Text = "10";
                Harness.Get<TextBox>(d, "cellnumbox").Text = "0";
                // calc_Click runs in its own nested Run, so its message box is recorded apart from
                // this dialog.
                Assert.Single(Harness.Run(() => Harness.Click(d, "calc_Click")));
                Harness.Click(d, "allcellsize_Click");
                DataGridView g = Harness.Get<DataGridView>(d, "dgv");
                g.Rows[0].Selected = true;
                g.Focus();
                Harness.Click(d, "sizedelrow_Click");
                Assert.Equal("", Harness.Get<Label>(d, "hismeancellsizelbl").Text);
                d.Close();
            });
            // With no measurement left, the later row's size cell is emptied to DBNull.
            Assert.Equal(DBNull.Value, cc[GlobalConfig.ccsizecol, second].Value);
            GlobalConfig.cellsizeenabled = false;
        }
    }
}
