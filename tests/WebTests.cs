/*
 * Checks the actions that hand work over to a browser or to the network: image search when a taxon
 * cell is entered, fetching the hosts file, the online analysis link and the help document. Opened
 * polls the log that the opener script writes whenever something is opened. The hosts test also
 * points dbhost at an address without a hosts server to get the failure message, then restores it.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace main.Tests
{
    public class WebTests
    {
        /// <summary>Waits for the desktop opener (tests/opener.sh as $BROWSER) to log text.</summary>
        public static bool Opened(string text)
        {
            // Polls up to 100 times, sleeping 100 ms after each failed check, so it waits about 10
            // seconds.
            for (int i = 0; i < 100; i++, Thread.Sleep(100))
            {
                if (File.Exists(Harness.OpenerLog) && File.ReadAllText(Harness.OpenerLog).Contains(text)) return true;
            }
            return false;
        }

        [Fact]
        public void PictureSearchHostsSetupOnlineAnalysisAndHelpHandOverToTheWeb()
        {
            CellCountForm f = Harness.Login("root", "root");
            // INSERT IGNORE adds the taxon with id 2 only if it is missing, so reruns do not fail.
            Harness.Sql("INSERT IGNORE INTO tax (id, taxonen, taxoncn) VALUES (2, 'Anabaena flos-aquae', '水华鱼腥藻');");
            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid");
            int r = f.lastrowind(cc, GlobalConfig.ccsmpcol) + 1;
            // Sets the value directly instead of typing it, so no dictionary dialog opens.
            cc[GlobalConfig.cctaxcol, r].Value = "水华鱼腥藻";
            // Double-clicking the taxon column header turns on ggenabled, which makes entering a
            // taxon cell start an image search.
            Harness.Call(f, "ccdgv_ColumnHeaderMouseDoubleClick", cc, new DataGridViewCellMouseEventArgs(GlobalConfig.cctaxcol, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            Assert.True(GlobalConfig.ggenabled);
            Harness.Call(f, "ccdgv_CellEnter", cc, new DataGridViewCellEventArgs(GlobalConfig.cctaxcol, r));
            // The search uses the English name looked up from the Chinese name in the cell.
            Assert.True(Opened("https://bing.com/images/search?q=Anabaena flos-aquae"));

            string hosts = Path.Combine(Harness.Root, "hosts");
            // The menu item writes the hosts file under Harness.Root and returns one message
            // naming its path; the file must match the stub server's copy.
            string message = Harness.Run(() => Harness.Get<ToolStripMenuItem>(f, "google图片设置ToolStripMenuItem").PerformClick()).Single();
            Assert.Equal(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/hostserver/hosts")), File.ReadAllText(hosts));
            Assert.Contains(GlobalConfig.rootpath + "/hosts", message);
            string host = GlobalConfig.dbhost;
            GlobalConfig.dbhost = "127.0.0.2"; // no hosts server there
            // The finally block restores dbhost, so later steps reach the real host even if the
            // assertion fails.
            try
            {
                Assert.Equal("google图片搜索设置失败，请检查网络连接！", Harness.Run(() => Harness.Get<ToolStripMenuItem>(f, "google图片设置ToolStripMenuItem").PerformClick()).Single());
            }
            finally
            {
                GlobalConfig.dbhost = host;
            }

            Harness.Get<ToolStripMenuItem>(f, "在线分析ToolStripMenuItem").PerformClick();
            Assert.True(Opened(GlobalConfig.onlinead));
            Harness.Get<ToolStripMenuItem>(f, "helpmenu").PerformClick();
            Assert.True(Opened("help.pdf"));
            // The help menu writes help.pdf under the root, and the file must start with the PDF
            // header.
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(Harness.Root, "help.pdf")));
        }
    }
}
