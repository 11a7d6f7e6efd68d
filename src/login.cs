using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace main
{
    public partial class login : Form
    {
        private LinkDataBase ldb = new LinkDataBase();

        public login()
        {
            InitializeComponent();
        }

        private void login_Load(object sender, EventArgs e)
        {
            GlobalConfig.loadsetup();
            if (!ldb.test("pub"))
            {
                MessageBox.Show("无法建立数据库连接，请检查网络或数据库server！");
                dbinit dbinit = new dbinit();
                dbinit.ShowDialog();
            }
            dbsetup();
            DataSet ds = ldb.get("SELECT * FROM " + GlobalConfig.gsetuptb + " ORDER BY `id`;", GlobalConfig.cctdb, "pub");
            if (ds.Tables.Count > 0)
            {
                GlobalConfig.gsetupdt = ds.Tables[0];
            }
        }

        /// <summary>
        /// 首次运行时建立cctdbpub和cctdbinit的各表、空白计数行、getPY函数、root账号和全局设置（1：root，2：其他用户）。
        /// </summary>
        public void dbsetup()
        {
            ldb.createdb(GlobalConfig.cctdb, GlobalConfig.cctb, GlobalConfig.cchead, GlobalConfig.cctype, GlobalConfig.ccinfo, GlobalConfig.ccpkeyind);
            ldb.createdb(GlobalConfig.cctdb, GlobalConfig.blktb, GlobalConfig.cchead, GlobalConfig.cctype, GlobalConfig.blkinfo, GlobalConfig.ccpkeyind);
            ldb.createdb(GlobalConfig.cctdb, GlobalConfig.taxtb, GlobalConfig.taxhead, GlobalConfig.taxtype, GlobalConfig.taxinfo, GlobalConfig.taxpkeyind);
            ldb.createdb(GlobalConfig.cctdb, GlobalConfig.sttb, GlobalConfig.sthead, GlobalConfig.sttype, GlobalConfig.stinfo, GlobalConfig.stpkeyind);
            ldb.createdb(GlobalConfig.cctdb, GlobalConfig.sizetb, GlobalConfig.sizehead, GlobalConfig.sizetype, GlobalConfig.sizeinfo, GlobalConfig.sizepkeyind);
            ldb.createdb(GlobalConfig.cctdb, GlobalConfig.voltb, GlobalConfig.volhead, GlobalConfig.voltype, GlobalConfig.volinfo, GlobalConfig.volpkeyind);
            ldb.createdb(GlobalConfig.cctdb, GlobalConfig.pictb, GlobalConfig.pichead, GlobalConfig.pictype, GlobalConfig.picinfo, GlobalConfig.picfncol);
            ldb.createdb(GlobalConfig.cctdb, GlobalConfig.identtb, GlobalConfig.identhead, GlobalConfig.identtype, GlobalConfig.identinfo, GlobalConfig.identfncol);
            ldb.createdb(GlobalConfig.cctdb, GlobalConfig.usertb, GlobalConfig.userhead, GlobalConfig.usertype, GlobalConfig.userinfo, 0);
            string[] gsetuptype = Enumerable.Repeat("VarChar(255)", GlobalConfig.gsetuphead.Length).ToArray();
            gsetuptype[0] = "Integer";
            ldb.createdb(GlobalConfig.cctdb, GlobalConfig.gsetuptb, GlobalConfig.gsetuphead, gsetuptype, Enumerable.Repeat("", GlobalConfig.gsetuphead.Length).ToArray(), 0);
            //初始化连接总是打开cctdbinit
            ldb.createdb("cctdb", GlobalConfig.uidtb, GlobalConfig.uidhead, GlobalConfig.uidtype, GlobalConfig.uidinfo, 0, "init");
            if (ldb.count(GlobalConfig.cctdb, GlobalConfig.blktb, GlobalConfig.cchead[GlobalConfig.ccpkeyind]) == 0)
            {
                ldb.blkinit(GlobalConfig.blknline);
            }
            //getPY：取汉字（GB2312一级字）的拼音首字母，其他字符原样保留
            ldb.excute("CREATE FUNCTION IF NOT EXISTS getPY(s VARCHAR(255) CHARSET utf8) RETURNS VARCHAR(255) CHARSET utf8 DETERMINISTIC BEGIN "
                + "DECLARE r VARCHAR(255) CHARSET utf8 DEFAULT ''; DECLARE c INT; DECLARE i INT DEFAULT 1; "
                + "WHILE i <= CHAR_LENGTH(s) DO SET c = ORD(CONVERT(SUBSTRING(s, i, 1) USING gbk)); "
                + "IF c BETWEEN 45217 AND 55289 THEN "
                + "SET r = CONCAT(r, ELT(INTERVAL(c, 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481), "
                + "'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'W', 'X', 'Y', 'Z')); "
                + "ELSE SET r = CONCAT(r, SUBSTRING(s, i, 1)); END IF; SET i = i + 1; END WHILE; RETURN r; END", GlobalConfig.cctdb);
            try
            {
                using (MySqlConnection conn = ldb.getconn(GlobalConfig.cctdb, "pub"))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("INSERT IGNORE INTO `" + GlobalConfig.usertb + "` (`username`, `password`, `email`) VALUES ('root', @p, '');", conn);
                    cmd.Parameters.AddWithValue("@p", EncryptDESString.EncryptDES("root", GlobalConfig.encryptkey));
                    cmd.ExecuteNonQuery();
                    object[] v = { GlobalConfig.rootpath, GlobalConfig.identfolder, GlobalConfig.unidentfolder, GlobalConfig.sqno, GlobalConfig.totsqno, GlobalConfig.countingvol, GlobalConfig.fvno, GlobalConfig.totfvno, GlobalConfig.totfvvol, GlobalConfig.rulerlength, GlobalConfig.countmode,
                        GlobalConfig.dbhost, GlobalConfig.dbport, GlobalConfig.dbuid, GlobalConfig.dbpass, GlobalConfig.dbname, GlobalConfig.ccnday, GlobalConfig.blknline, GlobalConfig.taxlang, GlobalConfig.picsearch, GlobalConfig.ccdfnpre, GlobalConfig.ccdfnformat, GlobalConfig.ccdpicpath, GlobalConfig.ccdprocname, GlobalConfig.datasaveinterval, GlobalConfig.ccdautoname };
                    cmd = new MySqlCommand("INSERT IGNORE INTO `" + GlobalConfig.gsetuptb + "` VALUES (1, @v" + string.Join(", @v", Enumerable.Range(1, v.Length)) + "), (2, @v" + string.Join(", @v", Enumerable.Range(1, v.Length)) + ");", conn);
                    for (int i = 0; i < v.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("@v" + (i + 1), Convert.ToString(v[i]));
                    }
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
            }
        }

        private void loginbtn_Click(object sender, EventArgs e)
        {
            if (username.Text == "" || password.Text == "")
            {
                MessageBox.Show("请输入用户名和密码！");
                return;
            }
            object n;
            try
            {
                using (MySqlConnection conn = ldb.getconn(GlobalConfig.cctdb, "pub"))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM `" + GlobalConfig.usertb + "` WHERE `username` = @u AND `password` = @p;", conn);
                    cmd.Parameters.AddWithValue("@u", username.Text);
                    cmd.Parameters.AddWithValue("@p", EncryptDESString.EncryptDES(password.Text, GlobalConfig.encryptkey));
                    n = cmd.ExecuteScalar();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("数据库连接失败，请检查网络连接，稍后再试！");
                return;
            }
            if (Convert.ToInt32(n) == 0)
            {
                MessageBox.Show("用户名或密码错误！");
                password.Text = "";
                return;
            }
            GlobalConfig.curuser = username.Text;
            Hide();
            new CellCountForm().Show();
        }
    }
}
