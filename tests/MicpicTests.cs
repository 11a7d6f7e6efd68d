/*
 * Tests picture handling reached from the counting grid. One test points the picture folder at an
 * absent path and expects a single message from the header double-click. The other saves a sample,
 * writes two JPEG files named with times after the row's id, links them with the same
 * double-click, then opens the picture viewer twice from the sample cell and records what it
 * shows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace main.Tests
{
    public class MicpicTests
    {
        [Fact]
        public void AnUnreachablePictureFolderHoldsNoPictures()
        {
            CellCountForm f = Harness.Login("root", "root");
            GlobalConfig.loadpicenabled = false;
            string folder = GlobalConfig.ccdpicpath;
            GlobalConfig.ccdpicpath = Path.Combine(Harness.Root, "offline");
            try
            {
                // The arguments stand for a left double-click on the sample column's header, row
                // -1.
                Assert.StartsWith("本地图片文件夹中无匹配图片", Harness.Run(() => Harness.Call(f, "ccdgv_ColumnHeaderMouseDoubleClick", Harness.Get<DataGridView>(f, "CcDataGrid"), new DataGridViewCellMouseEventArgs(GlobalConfig.ccsmpcol, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)))).Single());
            }
            finally
            {
                GlobalConfig.ccdpicpath = folder;
                GlobalConfig.loadpicenabled = false;
            }
        }

        [Fact]
        public void PicturesTakenAfterASampleAreLinkedWalkedAndIdentified()
        {
            CellCountForm f = Harness.Login("root", "root");
            GlobalConfig.loadpicenabled = false;
            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid");
            int r = f.lastrowind(cc, GlobalConfig.ccsmpcol) + 1;
            string smp = "M" + DateTime.Now.ToString("HHmmssfff");
            Harness.Run(() =>
            {
                CountingTests.Type(f, GlobalConfig.ccsmpcol, r, smp);
                CountingTests.Type(f, GlobalConfig.cctaxcol, r, "Microcystis");
                Harness.Click(f, "ccsaveallToolStripMenuItem_Click");
            });
            // Two camera pictures, one and two minutes after the counting row.
            DateTime id = DateTime.ParseExact(Convert.ToString(cc[GlobalConfig.ccidcol, r].Value), "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            // Each name is ccdfnpre, the time in the row-id format and the lower-case extension;
            // an id ending in 120000 gives names ending in 120100 and 120200.
            string[] names = new[] { 1, 2 }.Select(m => GlobalConfig.ccdfnpre + id.AddMinutes(m).ToString("yyyyMMddHHmmss") + "." + GlobalConfig.ccdfnformat.ToLower()).ToArray();
            foreach (string n in names)
            {
                // An 8 by 6 bitmap, so the viewer's image width of 8 is checked below.
                using (Bitmap b = new Bitmap(8, 6)) b.Save(Path.Combine(Harness.Root, "image", n), ImageFormat.Jpeg);
            }

            Assert.True(GlobalConfig.picaccess);
            Assert.Empty(Harness.Run(() => Harness.Call(f, "ccdgv_ColumnHeaderMouseDoubleClick", cc, new DataGridViewCellMouseEventArgs(GlobalConfig.ccsmpcol, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)))));
            Assert.True(GlobalConfig.loadpicenabled);
            // Both pictures must be linked to the sample, in name order, which here is also time
            // order.
            Assert.Equal(names, Harness.Sql("SELECT picfn FROM pic WHERE sampleID = '" + smp + "' ORDER BY picfn;").Rows.Cast<System.Data.DataRow>().Select(x => (string)x[0]));

            List<string> seen = new List<string>();
            // On each viewer window, records the file label, image width and identification text;
            // on the first opening it also steps back and forward, recording the buttons' state,
            // and saves an identification.
            Action<Form> walk = m =>
            {
                Label fn = Harness.Get<Label>(m, "fnlbl");
                seen.Add(fn.Text + " " + Harness.Get<PictureBox>(m, "pictureBox1").Image?.Width + " " + Harness.Get<TextBox>(m, "identbox").Text);
                if (seen.Count == 1)
                {
                    Harness.Click(m, "prevbtn_Click");
                    seen.Add(fn.Text + " " + Harness.Get<Button>(m, "prevbtn").Enabled);
                    Harness.Click(m, "nextbtn_Click");
                    seen.Add(fn.Text + " " + Harness.Get<Button>(m, "nextbtn").Enabled);
                    Harness.Get<TextBox>(m, "identbox").Text = "铜绿微囊藻";
                    Harness.Click(m, "savebtn_Click");
                }
                m.Close();
            };
            Harness.Run(() => Harness.Call(f, "ccdgv_CellEnter", cc, new DataGridViewCellEventArgs(GlobalConfig.ccsmpcol, r)), walk);
            Harness.Run(() => Harness.Call(f, "ccdgv_CellEnter", cc, new DataGridViewCellEventArgs(GlobalConfig.ccsmpcol, r)), walk);
            // The newest picture shows first; prev reaches 1/2 and disables itself, next returns
            // to 2/2 and disables itself, and the reopened viewer shows the saved text.
            Assert.Equal(new[] { names[1] + "（2/2） 8 ", names[0] + "（1/2） False", names[1] + "（2/2） False", names[1] + "（2/2） 8 铜绿微囊藻" }, seen);
            System.Data.DataRow ident = Harness.Sql("SELECT * FROM ident WHERE picfn = '" + names[1] + "';").Rows[0];
            Assert.Equal(smp, ident["sampleID"]);
            // The ident row holds the file's bytes as written to the folder.
            Assert.Equal(File.ReadAllBytes(Path.Combine(Harness.Root, "image", names[1])), ident["pic"]);
            GlobalConfig.loadpicenabled = false;
        }
    }
}
