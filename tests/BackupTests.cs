/*
 * Tests database backup through the main form's menu, and how LinkDataBase.backup and restore
 * report failures, against the database Harness prepares. The first test checks that the backup is
 * named from the database name, the machine's uid and bakstr, and that its SQL file lands in the
 * backup folder. It then checks that a database of that name holds the same row counts for five
 * tables, keeps a Chinese name with a quote in it, and runs getPY. A second backup must get a new
 * name while the uid table keeps one row for this machine.
 */
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace main.Tests
{
    public class BackupTests
    {
        [Fact]
        public void BackupWritesTheSqlFileCopiesTheDatabaseAndReusesTheMachineUid()
        {
            CellCountForm f = Harness.Login("root", "root");
            Harness.Sql("INSERT INTO tax (id, taxonen, taxoncn) VALUES (1, 'Microcystis aeruginosa', '铜绿微囊藻\\'s') ON DUPLICATE KEY UPDATE taxoncn = VALUES(taxoncn);");
            Harness.Run(() => Harness.Click(f, "toolStripMenuItem14_Click"));
            string first = f.bakdbname;
            string uid = (string)Harness.Sql("SELECT uid FROM uid WHERE mnum = '" + HardwareInfo.GetMNum() + "';", "cctdbinit").Rows.Cast<System.Data.DataRow>().Single()[0];
            Assert.Equal(Harness.Db + uid + "_" + f.bakstr, first);
            Assert.True(File.Exists(Path.Combine(Harness.Root, "backup", first + ".sql")));
            foreach (string t in new[] { "cc", "blk", "tax", "user", "gsetup" })
            {
                Assert.Equal(Harness.Sql("SELECT COUNT(*) FROM `" + t + "`;").Rows[0][0], Harness.Sql("SELECT COUNT(*) FROM `" + t + "`;", first).Rows[0][0]);
            }
            Assert.Equal("铜绿微囊藻's", Harness.Sql("SELECT taxoncn FROM tax WHERE id = 1;", first).Rows[0][0]);
            Assert.Equal("WNZ", Harness.Sql("SELECT getPY('微囊藻');", first).Rows[0][0]);

            // More than a second passes between the two backups, and their names must differ.
            Thread.Sleep(1100);
            Harness.Run(() => Harness.Click(f, "toolStripMenuItem14_Click"));
            Assert.NotEqual(first, f.bakdbname);
            Assert.StartsWith(Harness.Db + uid + "_", f.bakdbname);
            Assert.Single(Harness.Sql("SELECT uid FROM uid WHERE mnum = '" + HardwareInfo.GetMNum() + "';", "cctdbinit").Rows);
        }

        [Fact]
        public void AnExportOrImportThatFailsIsReported()
        {
            Harness.Init();
            LinkDataBase ldb = new LinkDataBase();
            // A file inside a folder that does not exist makes both the export and the import
            // fail. Each must report exactly one message.
            string conn = ldb.connstr(GlobalConfig.cctdb, "pub"), missing = Path.Combine(Harness.Root, "nofolder", "x.sql");
            Assert.StartsWith("数据库备份失败", Harness.Run(() => ldb.backup(conn, missing)).Single());
            Assert.StartsWith("数据库恢复失败", Harness.Run(() => ldb.restore(conn, missing)).Single());
        }
    }
}
