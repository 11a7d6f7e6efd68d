/*
 * Drives the site dictionary through the screens and then checks the database, the cached table
 * GlobalConfig.stdt and the site list GlobalConfig.sitesource. The first test types an unknown
 * site code into the counting grid, names the site in the dialog that opens and saves it. It then
 * shows that the same code no longer opens a dialog and that the site menu lists it. The second
 * test seeds three sites by SQL and deletes two of them in the dialog. Codes carry the time of day
 * down to milliseconds, so rows left by earlier runs do not collide.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace main.Tests
{
    public class SiteTests
    {
        /// <summary>
        /// Returns the sitedgv row whose code cell equals code, or null if there is none;
        /// SingleOrDefault throws if the code appears twice.
        /// </summary>
        static DataGridViewRow Row(Form d, string code)
        {
            return Harness.Get<DataGridView>(d, "sitedgv").Rows.Cast<DataGridViewRow>().SingleOrDefault(r => Convert.ToString(r.Cells[GlobalConfig.stcodecol].Value) == code);
        }

        [Fact]
        public void NewSiteCodeOpensTheDialogWhoseSaveAddsItAndTheMenuListsIt()
        {
            CellCountForm f = Harness.Login("root", "root");
            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid");
            // Uses the row after the one lastrowind reports for the sample column, so typing here
            // leaves existing count rows alone.
            int r = f.lastrowind(cc, GlobalConfig.ccsmpcol) + 1;
            string code = "ST" + DateTime.Now.ToString("HHmmssfff");
            List<Form> opened = new List<Form>();
            Harness.Run(() => CountingTests.Type(f, GlobalConfig.ccsitecol, r, code), d =>
            {
                opened.Add(d);
                DataGridView g = Harness.Get<DataGridView>(d, "sitedgv");
                // The name cell sits one column right of the code, and the typed code must already
                // have a row in the dialog, or Row returns null and this line throws.
                g.CurrentCell = Row(d, code).Cells[GlobalConfig.stcodecol + 1];
                g.BeginEdit(true);
                g.EditingControl.Text = "东湖站";
                Harness.Get<Button>(d, "savebtn").PerformClick();
                d.Close();
            });
            // Saving must reach three places: the site table, the stdt cache and the sitesource
            // list.
            Assert.IsType<site>(opened.Single());
            Assert.Equal("东湖站", Harness.Sql("SELECT name FROM site WHERE code = '" + code + "';").Rows[0][0]);
            Assert.Single(GlobalConfig.stdt.Select("code = '" + code + "'"));
            Assert.Contains(code, GlobalConfig.sitesource.Cast<string>());

            opened.Clear();
            // The code is known now, so typing it in the next row must open no dialog at all.
            Harness.Run(() => CountingTests.Type(f, GlobalConfig.ccsitecol, r + 1, code), d => { opened.Add(d); d.Close(); });
            Assert.Empty(opened);

            bool listed = false;
            Harness.Run(() => Harness.Get<ToolStripMenuItem>(f, "sitedbToolStripMenuItem1").PerformClick(), d => { listed = Row(d, code) != null; d.Close(); });
            Assert.True(listed);
        }

        [Fact]
        public void DeletingSelectedRowsRemovesThemAndTheirCodesOpenTheDialogAgain()
        {
            string code = "SD" + DateTime.Now.ToString("HHmmssfff");
            Harness.Init();
            Harness.Sql("INSERT INTO site (code, name) VALUES ('" + code + "a', 'a'), ('" + code + "b', 'b'), ('" + code + "c', 'c');");
            CellCountForm f = Harness.Login("root", "root");
            string[] left = null;
            Harness.Run(() => Harness.Get<ToolStripMenuItem>(f, "sitedbToolStripMenuItem1").PerformClick(), d =>
            {
                // Clears the default selection so that only rows a and b are deleted.
                Harness.Get<DataGridView>(d, "sitedgv").ClearSelection();
                Row(d, code + "a").Selected = true;
                Row(d, code + "b").Selected = true;
                Harness.Get<Button>(d, "delbtn").PerformClick();
                // Collects the suffixes whose rows survive the delete while the dialog is still
                // open; only c should remain.
                left = new[] { "a", "b", "c" }.Where(s => Row(d, code + s) != null).ToArray();
                d.Close();
            });
            Assert.Equal(new[] { "c" }, left);
            Assert.Equal(new[] { code + "c" }, Harness.Sql("SELECT code FROM site WHERE code LIKE '" + code + "%';").Rows.Cast<DataRow>().Select(x => (string)x[0]));
            Assert.Empty(GlobalConfig.stdt.Select("code = '" + code + "a'"));

            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid");
            bool again = false;
            // A deleted code is unknown again, so typing it opens the dialog once more with a row
            // for it.
            Harness.Run(() => CountingTests.Type(f, GlobalConfig.ccsitecol, f.lastrowind(cc, GlobalConfig.ccsmpcol) + 1, code + "a"), d => { again = Row(d, code + "a") != null; d.Close(); });
            Assert.True(again);
        }
    }
}
