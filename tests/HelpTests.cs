/*
 * Drives three Help menu handlers of the main window through Harness.Run. The key help dialog's
 * grid is read row by row as key and description, the contact form's type is checked, and the
 * registration dialog is given a code whose one resulting message box is compared.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace main.Tests
{
    public class HelpTests
    {
        [Fact]
        public void HelpMenuShowsTheGridKeysAndContactAndRefusesARegistrationCode()
        {
            CellCountForm f = Harness.Login("root", "root");
            string[][] keys = null;
            Harness.Run(() => Harness.Click(f, "keyhelpToolStripMenuItem_Click"), d =>
            {
                keys = Harness.Get<DataGridView>(d, "keydgv").Rows.Cast<DataGridViewRow>().Select(r => new[] { (string)r.Cells[0].Value, (string)r.Cells[1].Value }).ToArray();
                d.Close();
            });
            Assert.Contains(keys, k => k[0] == GlobalConfig.newsmpkey && k[1].Contains("新样品"));
            Assert.Contains(keys, k => k[0] == "小键盘 +" && k[1].StartsWith("当前方格计数完成"));

            Form contact = null;
            Harness.Run(() => Harness.Click(f, "contactmeToolStripMenuItem1_Click"), d => { contact = d; d.Close(); });
            Assert.IsType<contactme>(contact);

            Assert.Equal(new[] { "注册码无效！" }, Harness.Run(() => Harness.Click(f, "registToolStripMenuItem_Click"), d =>
            {
                Harness.Get<TextBox>(d, "regcodebox").Text = "1234-5678";
                // Queued with BeginInvoke, so the click and close run after this onForm call
                // returns rather than inside the timer's tick.
                d.BeginInvoke((MethodInvoker)(() =>
                {
                    Harness.Click(d, "register_Click");
                    d.Close();
                }));
            }));
        }
    }
}
