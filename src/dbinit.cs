/*
 * Edits the database connection settings held in GlobalConfig. The password is kept DES-encrypted:
 * it is decrypted with encryptkey for display on load and re-encrypted whenever the fields are
 * copied back. Both Test and Save first copy every field into GlobalConfig, so a test changes the
 * live settings even if the dialog is then closed without saving. Save also writes the settings to
 * the application settings and closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace main
{
    public partial class dbinit : Form
    {
        private LinkDataBase ldb = new LinkDataBase();

        public dbinit()
        {
            InitializeComponent();
        }

        private void dbinit_Load(object sender, EventArgs e)
        {
            dbhost.Text = GlobalConfig.dbhost;
            dbport.Text = GlobalConfig.dbport;
            dbuid.Text = GlobalConfig.dbuid;
            dbpass.Text = EncryptDESString.DecryptDES(GlobalConfig.dbpass, GlobalConfig.encryptkey);
            dbname.Text = GlobalConfig.dbname;
        }

        private void dbtogbc()
        {
            GlobalConfig.dbhost = dbhost.Text;
            GlobalConfig.dbport = dbport.Text;
            GlobalConfig.dbuid = dbuid.Text;
            GlobalConfig.dbpass = EncryptDESString.EncryptDES(dbpass.Text, GlobalConfig.encryptkey);
            GlobalConfig.dbname = dbname.Text;
        }

        private void test_Click(object sender, EventArgs e)
        {
            dbtogbc();
            MessageBox.Show(ldb.test("pub") ? "数据库连接成功！" : "数据库连接失败，请检查设置！");
        }

        private void save_Click(object sender, EventArgs e)
        {
            dbtogbc();
            // Each setting is passed through ldb.setgsetupvalue with its old and new values before
            // Save persists them all.
            Properties.Settings.Default.dbhost = ldb.setgsetupvalue(Properties.Settings.Default.dbhost, GlobalConfig.dbhost);
            Properties.Settings.Default.dbport = ldb.setgsetupvalue(Properties.Settings.Default.dbport, GlobalConfig.dbport);
            Properties.Settings.Default.dbuid = ldb.setgsetupvalue(Properties.Settings.Default.dbuid, GlobalConfig.dbuid);
            Properties.Settings.Default.dbpass = ldb.setgsetupvalue(Properties.Settings.Default.dbpass, GlobalConfig.dbpass);
            Properties.Settings.Default.dbname = ldb.setgsetupvalue(Properties.Settings.Default.dbname, GlobalConfig.dbname);
            Properties.Settings.Default.Save();
            Close();
        }
    }
}
