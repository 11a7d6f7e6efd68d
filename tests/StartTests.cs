/*
 * Checks first-run setup, login and the database connection dialog. The constructor calls
 * Harness.Init before every test, because xUnit builds a new instance for each test method. The
 * first test checks the tables, 100 blank blk rows, the root account, gsetup ids 1 and 2, the
 * getPY function and a second database. The other tests cover refused logins, a successful root
 * login and the connection dialog that opens when the port cannot be reached.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace main.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            Harness.Init();
        }

        [Fact]
        public void FirstRunMakesTheSchemaBlankRowsAndFirstAccount()
        {
            string[] tables = Harness.Sql("SHOW TABLES;").Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]).ToArray();
            // Subset passes when every listed table exists; extra tables are allowed.
            Assert.Subset(tables.ToHashSet(), new[] { "cc", "blk", "tax", "site", "cellsize", "cellvol", "pic", "ident", "gsetup", "user" }.ToHashSet());
            // MySQL returns COUNT(*) as a 64-bit integer, so the expected value must be the long
            // 100L.
            Assert.Equal(100L, Harness.Sql("SELECT COUNT(*) FROM blk;").Rows[0][0]);
            Assert.Equal(1, Harness.Sql("SELECT * FROM `user` WHERE username = 'root';").Rows.Count);
            Assert.Equal(new[] { 1, 2 }, Harness.Sql("SELECT id FROM gsetup ORDER BY id;").Rows.Cast<System.Data.DataRow>().Select(r => (int)r[0]));
            // The trailing Latin letter passes through getPY unchanged.
            Assert.Equal("WNZa", Harness.Sql("SELECT getPY('微囊藻a');").Rows[0][0]);
            // The second argument runs the query against the cctdbinit database, which must hold a
            // uid table.
            Assert.Equal(1, Harness.Sql("SHOW TABLES LIKE 'uid';", "cctdbinit").Rows.Count);
        }

        [Fact]
        public void WrongPasswordIsRefusedAndRootOpensTheCountingGrid()
        {
            GlobalConfig.curuser = "";
            CellCountForm.Instance = null;
            Assert.Contains("用户名或密码错误！", Harness.Run(() => Harness.Login("root", "wrong")));
            Assert.Null(CellCountForm.Instance);
            Assert.Contains("请输入用户名和密码！", Harness.Run(() => Harness.Login("root", "")));

            CellCountForm f = Harness.Login("root", "root");
            Assert.Equal("root", GlobalConfig.curuser);
            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid");
            // Get finds the grid by the member name CcDataGrid, while the control's own Name is
            // ccdgv.
            Assert.Equal("ccdgv", cc.Name);
            Assert.True(cc.Rows.Count >= 100);
            Assert.Equal(GlobalConfig.cchead.Length, cc.Columns.Count);
            Assert.StartsWith("用户：root", Harness.Get<ToolStripStatusLabel>(f, "toolStripStatusLabel6").Text);
        }

        [Fact]
        public void UnreachableDatabaseOpensTheConnectionDialogWhichSavesTheSettings()
        {
            // Writes the setting in the default：：value；； form that getgsetupvalue reads, pointing
            // the login at port 3399 so that the connection dialog opens.
            Properties.Settings.Default.dbport = "default：：3399；；";
            bool shown = false;
            Harness.Run(() => Harness.Login("root", "root"), form =>
            {
                // Forms other than dbinit are ignored here.
                if (!(form is dbinit)) return;
                shown = true;
                Assert.Equal("3399", Harness.Get<TextBox>(form, "dbport").Text);
                Harness.Get<TextBox>(form, "dbport").Text = "3306";
                Harness.Click(form, "save_Click");
            });
            Assert.True(shown);
            // Saving updates both GlobalConfig.dbport and the stored setting, and the login then
            // goes on as root.
            Assert.Equal("3306", GlobalConfig.dbport);
            Assert.Equal("3306", new LinkDataBase().getgsetupvalue(Properties.Settings.Default.dbport));
            Assert.Equal("root", GlobalConfig.curuser);
        }
    }
}
