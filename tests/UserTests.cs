/*
 * Follows an operator account from creation to counting, and checks rejected password changes. In
 * the first test root adds the user; the user then logs in, changes the password and sets an
 * email. After that, the old password is refused, the new one works and saved count rows record
 * the user as operator. The second test feeds three bad inputs to the password dialog and checks
 * that the stored password never changes.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace main.Tests
{
    public class UserTests
    {
        [Fact]
        public void RootAddsAnOperatorWhoChangesPasswordAndEmailAndCountsUnderTheirName()
        {
            // Gives each run its own user name.
            string u = "op" + DateTime.Now.ToString("HHmmssfff");
            CellCountForm f = Harness.Login("root", "root");
            Assert.Contains("用户添加成功！", Harness.Run(() => Harness.Click(f, "用户设置ToolStripMenuItem_Click"), d =>
            {
                Harness.Get<TextBox>(d, "unamebox").Text = u;
                Harness.Get<TextBox>(d, "passbox").Text = "old1";
                // BeginInvoke queues the click until after the callback returns, so the message it
                // raises appears while the dialog's loop is running and Run collects it; the
                // dialog is closed afterwards.
                d.BeginInvoke((MethodInvoker)(() => { Harness.Click(d, "adduser_Click"); d.Close(); }));
            }));

            // Logs in as the new operator with the first password.
            f = Harness.Login(u, "old1");
            Assert.Contains("密码修改成功！", Harness.Run(() => Harness.Click(f, "modifypassToolStripMenuItem_Click"), d =>
            {
                Harness.Get<TextBox>(d, "oldpass").Text = "old1";
                Harness.Get<TextBox>(d, "newpass1").Text = "new2";
                Harness.Get<TextBox>(d, "newpass2").Text = "new2";
                d.BeginInvoke((MethodInvoker)(() => Harness.Click(d, "ok_Click")));
            }));
            int rows = 0;
            Assert.Contains("邮箱修改成功！", Harness.Run(() => Harness.Click(f, "用户设置ToolStripMenuItem_Click"), d =>
            {
                // The test expects the user grid to hold only one row when an operator opens it.
                rows = Harness.Get<DataGridView>(d, "userdgv").Rows.Count;
                Harness.Get<TextBox>(d, "emailbox").Text = "op@lab.cn";
                d.BeginInvoke((MethodInvoker)(() => { Harness.Click(d, "setemail_Click"); d.Close(); }));
            }));
            Assert.Equal(1, rows);
            Assert.Equal("op@lab.cn", Harness.Sql("SELECT email FROM `user` WHERE username = '" + u + "';").Rows[0][0]);

            // Once the password has changed, the old one must be refused.
            Assert.Contains("用户名或密码错误！", Harness.Run(() => Harness.Login(u, "old1")));
            f = Harness.Login(u, "new2");
            Assert.Equal(u, GlobalConfig.curuser);
            int r = f.lastrowind(Harness.Get<DataGridView>(f, "CcDataGrid"), GlobalConfig.ccsmpcol) + 1;
            Harness.Run(() =>
            {
                CountingTests.Type(f, GlobalConfig.ccsmpcol, r, u);
                CountingTests.Type(f, GlobalConfig.cctaxcol, r, "Microcystis");
                Harness.Click(f, "ccsaveallToolStripMenuItem_Click");
            });
            // Saved count rows take their operator from the logged-in user.
            Assert.Equal(u, Harness.Sql("SELECT operator FROM cc WHERE smpid = '" + u + "';").Rows[0][0]);
        }

        [Fact]
        public void WrongOldEmptyOrDifferingNewPasswordLeavesThePassword()
        {
            Harness.Init();
            string u = "op" + DateTime.Now.ToString("HHmmssfff");
            // Passwords are stored DES-encrypted with GlobalConfig.encryptkey, so a row inserted
            // by hand must be encrypted the same way for the dialog to match it.
            string old = EncryptDESString.EncryptDES("old1", GlobalConfig.encryptkey);
            // A positional insert of user name, password and an empty email, which relies on the
            // table's column order.
            Harness.Sql("INSERT INTO `user` VALUES ('" + u + "', '" + old + "', '');");
            GlobalConfig.curuser = u;
            // The dialog is built but never shown; clicking runs ok_Click directly.
            passreset p = new passreset();
            // Each case lists the old password, the two new entries and the one message expected:
            // wrong old password, empty new password, then new entries that differ.
            foreach (string[] c in new[] { new[] { "bad", "n1", "n1", "原密码错误！" }, new[] { "old1", "", "", "新密码不能为空！" }, new[] { "old1", "n1", "n2", "两次输入的新密码不一致！" } })
            {
                Harness.Get<TextBox>(p, "oldpass").Text = c[0];
                Harness.Get<TextBox>(p, "newpass1").Text = c[1];
                Harness.Get<TextBox>(p, "newpass2").Text = c[2];
                Assert.Equal(new[] { c[3] }, Harness.Run(() => Harness.Click(p, "ok_Click")));
            }
            // None of the three attempts may change the stored password.
            Assert.Equal(old, Harness.Sql("SELECT password FROM `user` WHERE username = '" + u + "';").Rows[0][0]);
        }
    }
}
