/*
 * Calls LinkDataBase.createdb with a backup name and time, then checks by SHOW TABLES that the
 * table exists in the database named from cctdb, idstr and that time.
 */
using System.Linq;
using Xunit;

namespace main.Tests
{
    public class DatabaseTests
    {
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
