using System.Linq;
using Xunit;

namespace main.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void StatementsThatFailGiveTheirConnectionBackToThePool()
        {
            Harness.Init();
            LinkDataBase ldb = new LinkDataBase();
            // More failures of each kind than the pool's 100 connections.
            for (int i = 0; i < 101; i++)
            {
                Assert.False(ldb.excute("SELECT * FROM nosuchtable;", GlobalConfig.cctdb));
                Assert.Empty(ldb.get("SELECT * FROM nosuchtable;", GlobalConfig.cctdb).Tables.Cast<object>());
                Assert.Equal(-1, ldb.count(GlobalConfig.cctdb, "nosuchtable", "id"));
                Assert.Null(ldb.scalar("SELECT * FROM nosuchtable;", GlobalConfig.cctdb));
            }
            Assert.Single(ldb.get("SELECT 1;", GlobalConfig.cctdb).Tables[0].Rows.Cast<object>());
        }

        [Fact]
        public void TablesOfABackupDatabaseGoIntoThatDatabase()
        {
            Harness.Init();
            GlobalConfig.idstr = "tmp0001";
            new LinkDataBase().createdb(GlobalConfig.cctdb, "baktest", new[] { "id", "name" }, new[] { "Integer", "VarChar(20)" }, new[] { "NOT NULL", "" }, 0, "pubbak", "20260101000000");
            Assert.Single(Harness.Sql("SHOW TABLES LIKE 'baktest';", GlobalConfig.cctdb + "tmp0001-20260101000000").Rows.Cast<object>());
        }
    }
}
