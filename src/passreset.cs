using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace main
{
    public partial class passreset : Form
    {
        public passreset()
        {
            InitializeComponent();
        }
        LinkDataBase ldb = new LinkDataBase();

        private void ok_Click(object sender, EventArgs e)
        {
            if (newpass1.Text == "")
            {
                MessageBox.Show("新密码不能为空！");
                return;
            }
            if (newpass1.Text != newpass2.Text)
            {
                MessageBox.Show("两次输入的新密码不一致！");
                return;
            }
            int n;
            try
            {
                using (MySqlConnection conn = ldb.getconn(GlobalConfig.cctdb, "pub"))
                {
                    conn.Open();
                    // Only the row whose stored password matches the old one is updated.
                    MySqlCommand cmd = new MySqlCommand("UPDATE `" + GlobalConfig.usertb + "` SET `" + GlobalConfig.userhead[1] + "` = @p WHERE `" + GlobalConfig.userhead[0] + "` = @u AND `" + GlobalConfig.userhead[1] + "` = @old;", conn);
                    cmd.Parameters.AddWithValue("@p", EncryptDESString.EncryptDES(newpass1.Text, GlobalConfig.encryptkey));
                    cmd.Parameters.AddWithValue("@u", GlobalConfig.curuser);
                    cmd.Parameters.AddWithValue("@old", EncryptDESString.EncryptDES(oldpass.Text, GlobalConfig.encryptkey));
                    n = cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("数据库连接失败，请检查网络连接，稍后再试！");
                return;
            }
            if (n == 0)
            {
                MessageBox.Show("原密码错误！");
                oldpass.Text = "";
                return;
            }
            MessageBox.Show("密码修改成功！");
            this.Close();
        }
    }
}
