using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace main
{
    public partial class micpic : Form
    {
        public micpic()
        {
            InitializeComponent();
        }
        LinkDataBase ldb = new LinkDataBase();

        // imglist builds paths with backslashes; off Windows they are turned into slashes.
        private string curpath()
        {
            string p = GlobalConfig.curpics[GlobalConfig.curpicind];
            return Path.DirectorySeparatorChar == '\\' ? p : p.Replace('\\', '/');
        }

        private void showpic()
        {
            string path = curpath();
            string fn = Path.GetFileName(path);
            if (pictureBox1.Image != null)
            {
                pictureBox1.Image.Dispose();
                pictureBox1.Image = null;
            }
            try
            {
                // Read into memory so the file is not kept locked.
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(path)))
                using (Image img = Image.FromStream(ms))
                {
                    pictureBox1.Image = new Bitmap(img);
                }
            }
            catch (Exception) { }
            Text = "显微镜图片 - 样品：" + GlobalConfig.cursmpid;
            fnlbl.Text = fn + "（" + (GlobalConfig.curpicind + 1) + "/" + GlobalConfig.curpics.Count + "）";
            identbox.Text = ldb.getidentstr(fn) ?? "";
            prevbtn.Enabled = GlobalConfig.curpicind > 0;
            nextbtn.Enabled = GlobalConfig.curpicind < GlobalConfig.curpics.Count - 1;
        }

        private void micpic_Load(object sender, EventArgs e)
        {
            showpic();
        }

        private void prevbtn_Click(object sender, EventArgs e)
        {
            if (GlobalConfig.curpicind > 0)
            {
                GlobalConfig.curpicind--;
                showpic();
            }
        }

        private void nextbtn_Click(object sender, EventArgs e)
        {
            if (GlobalConfig.curpicind < GlobalConfig.curpics.Count - 1)
            {
                GlobalConfig.curpicind++;
                showpic();
            }
        }

        private void savebtn_Click(object sender, EventArgs e)
        {
            string path = curpath();
            // imgput binds only @file, so the other values are escaped into the SQL text.
            string sqlstr = "INSERT INTO `" + GlobalConfig.identtb + "` (`" + GlobalConfig.identhead[GlobalConfig.identfncol] + "`, `" + GlobalConfig.identhead[GlobalConfig.identsmpcol] + "`, `" + GlobalConfig.identhead[2] + "`, `" + GlobalConfig.identhead[3] + "`) VALUES ('"
                + MySqlHelper.EscapeString(Path.GetFileName(path)) + "', '" + MySqlHelper.EscapeString(GlobalConfig.cursmpid) + "', '" + MySqlHelper.EscapeString(identbox.Text) + "', @file) ON DUPLICATE KEY UPDATE `"
                + GlobalConfig.identhead[GlobalConfig.identsmpcol] + "` = VALUES(`" + GlobalConfig.identhead[GlobalConfig.identsmpcol] + "`), `" + GlobalConfig.identhead[2] + "` = VALUES(`" + GlobalConfig.identhead[2] + "`), `" + GlobalConfig.identhead[3] + "` = VALUES(`" + GlobalConfig.identhead[3] + "`);";
            ldb.imgput(sqlstr, path, GlobalConfig.cctdb, "pub");
        }
    }
}
