/*
 * Saves a new sample of two taxon rows, then logs in again as a fresh start would. It checks that
 * the grid's current cell opens on the first row after the saved samples, and that pressing the
 * new-taxon key from an earlier row moves the cursor to that row's taxon column.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace main.Tests
{
    public class KeyTests
    {
        [Fact]
        public void AfterARestartTheCursorAndTheNewTaxonKeyGoToTheFirstRowAfterTheSavedSamples()
        {
            Harness.Init();
            Harness.Sql("INSERT IGNORE INTO tax (id, taxonen, taxoncn) VALUES (51, 'Navicula 0', '舟形藻0'), (52, 'Navicula 1', '舟形藻1');");
            CellCountForm f = Harness.Login("root", "root");
            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid");
            int r = f.lastrowind(cc, GlobalConfig.ccsmpcol) + 1;
            Harness.Run(() =>
            {
                CountingTests.Type(f, GlobalConfig.ccsmpcol, r, "K" + DateTime.Now.ToString("HHmmssfff"));
                CountingTests.Type(f, GlobalConfig.cctaxcol, r, "Navicula 0");
                System.Threading.Thread.Sleep(1000); // a row's id is its time to the second
                CountingTests.Type(f, GlobalConfig.cctaxcol, r + 1, "Navicula 1");
                Harness.Click(f, "ccsaveallToolStripMenuItem_Click");
            });

            f = Harness.Login("root", "root");
            cc = Harness.Get<DataGridView>(f, "CcDataGrid");
            // Rows with a nonempty sample cell are counted; with the saved rows at the top, that
            // count is also the index of the first row after them.
            int saved = cc.Rows.Cast<DataGridViewRow>().Count(x => Convert.ToString(x.Cells[GlobalConfig.ccsmpcol].Value) != "");
            Assert.True(saved >= 2);
            Assert.Equal(saved, cc.CurrentCell.RowIndex);
            cc.CurrentCell = cc[GlobalConfig.ccncol, saved - 2];
            f.Activate();
            cc.Focus();
            // 0x100 is WM_KEYDOWN; ProcessCmdKey gets the key parsed from its configured name, as
            // a key press would deliver it.
            Message msg = Message.Create(f.Handle, 0x100, IntPtr.Zero, IntPtr.Zero);
            Harness.Call(f, "ProcessCmdKey", msg, (Keys)Enum.Parse(typeof(Keys), GlobalConfig.newtaxkey));
            Assert.Equal(saved, cc.CurrentCell.RowIndex);
            Assert.Equal(GlobalConfig.cctaxcol, cc.CurrentCell.ColumnIndex);
        }
    }
}
