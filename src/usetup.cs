/*
 * Manages accounts in the user table through a grid and three text boxes. Root sees every account
 * and may add, delete or change any e-mail. Any other user sees only their own row, cannot edit
 * the name box, has the password box and the add and delete buttons hidden, and may change only
 * their own e-mail. Selecting a row copies its name and e-mail into the boxes that the button
 * handlers read. Each handler runs one parameterised statement through run, picks its message from
 * the affected-row count, and reloads the grid after a success.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace main
{
    public partial class usetup : Form
    {
        public usetup()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Source of connections for loadusers and run; each wraps the connection it gets in a
        /// using block, so the connection is disposed after its one query.
        /// </summary>
        LinkDataBase ldb = new LinkDataBase();
        // root manages every account; any other user sees and edits only their own e-mail.
        bool isroot = GlobalConfig.curuser == "root";

        private void usetup_Load(object sender, EventArgs e)
        {
            label2.Visible = isroot;
            passbox.Visible = isroot;
            adduser.Visible = isroot;
            deluser.Visible = isroot;
            unamebox.ReadOnly = !isroot;
            loadusers();
        }

        /// <summary>
        /// Shows the name and e-mail columns (userhead[0] and userhead[2]) sorted by name: every
        /// row for root, otherwise only the current user's row. If the query fails, the message is
        /// shown and the grid keeps what it already had.
        /// </summary>
        private void loadusers()
        {
            DataTable dt = new DataTable();
            try
            {
                // The connection is left closed here because the data adapter opens it for Fill
                // and closes it again afterwards.
                using (MySqlConnection conn = ldb.getconn(GlobalConfig.cctdb, "pub"))
                {
                    // Table and column names are joined into the text between backticks, and only
                    // the user name travels as a parameter. @u is added even for root, whose query
                    // never names it.
                    MySqlCommand cmd = new MySqlCommand("SELECT `" + GlobalConfig.userhead[0] + "`, `" + GlobalConfig.userhead[2] + "` FROM `" + GlobalConfig.usertb + "`" + (isroot ? "" : " WHERE `" + GlobalConfig.userhead[0] + "` = @u") + " ORDER BY `" + GlobalConfig.userhead[0] + "`;", conn);
                    cmd.Parameters.AddWithValue("@u", GlobalConfig.curuser);
                    new MySqlDataAdapter(cmd).Fill(dt);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("数据库连接失败，请检查网络连接，稍后再试！");
                return;
            }
            userdgv.DataSource = dt;
            userdgv.Columns[0].HeaderCell.Value = "用户名";
            userdgv.Columns[1].HeaderCell.Value = "邮箱";
        }

        /// <summary>
        /// 执行带@u、@p、@e参数的语句，返回匹配的行数；数据库出错时返回-1。
        /// </summary>
        private int run(string sqlstr, string u, string p, string em)
        {
            // Unlike loadusers, run opens the connection itself, since ExecuteNonQuery needs an
            // open one. Callers pass empty strings for parameters their statement does not name,
            // and treat -1 as already reported.
            try
            {
                using (MySqlConnection conn = ldb.getconn(GlobalConfig.cctdb, "pub"))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(sqlstr, conn);
                    cmd.Parameters.AddWithValue("@u", u);
                    cmd.Parameters.AddWithValue("@p", p);
                    cmd.Parameters.AddWithValue("@e", em);
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("数据库连接失败，请检查网络连接，稍后再试！");
                return -1;
            }
        }

        private void userdgv_SelectionChanged(object sender, EventArgs e)
        {
            if (userdgv.CurrentRow != null)
            {
                // Convert.ToString turns a NULL e-mail (DBNull) into an empty string.
                unamebox.Text = Convert.ToString(userdgv.CurrentRow.Cells[0].Value);
                emailbox.Text = Convert.ToString(userdgv.CurrentRow.Cells[1].Value);
                passbox.Text = "";
            }
        }

        private void adduser_Click(object sender, EventArgs e)
        {
            string u = unamebox.Text.Trim();
            if (u == "")
            {
                MessageBox.Show("用户名不能为空！");
                return;
            }
            if (passbox.Text == "")
            {
                MessageBox.Show("密码不能为空！");
                return;
            }
            // IGNORE leaves an existing account untouched and reports 0 rows.
            int n = run("INSERT IGNORE INTO `" + GlobalConfig.usertb + "` (`" + string.Join("`, `", GlobalConfig.userhead) + "`) VALUES (@u, @p, @e);", u, EncryptDESString.EncryptDES(passbox.Text, GlobalConfig.encryptkey), emailbox.Text.Trim());
            // n is 0 when IGNORE skipped an existing name, and -1 when run failed and already
            // showed its message. Only a positive count reloads the grid.
            if (n == 0)
            {
                MessageBox.Show("用户名已存在！");
            }
            else if (n > 0)
            {
                MessageBox.Show("用户添加成功！");
                loadusers();
            }
        }

        private void setemail_Click(object sender, EventArgs e)
        {
            // For a non-root user the name box is ignored and their own name is used instead. Root
            // changes whichever account is named in the box.
            string u = isroot ? unamebox.Text.Trim() : GlobalConfig.curuser;
            int n = run("UPDATE `" + GlobalConfig.usertb + "` SET `" + GlobalConfig.userhead[2] + "` = @e WHERE `" + GlobalConfig.userhead[0] + "` = @u;", u, "", emailbox.Text.Trim());
            if (n == 0)
            {
                MessageBox.Show("用户不存在！");
            }
            else if (n > 0)
            {
                MessageBox.Show("邮箱修改成功！");
                loadusers();
            }
        }

        private void deluser_Click(object sender, EventArgs e)
        {
            // The name is trimmed before the root check, so " root " is refused as well.
            string u = unamebox.Text.Trim();
            // The name comparison in MySQL ignores case, so "ROOT" is refused as well.
            if (u.Equals("root", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("不能删除root用户！");
                return;
            }
            if (MessageBox.Show("确定删除用户“" + u + "”？", "删除用户", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            int n = run("DELETE FROM `" + GlobalConfig.usertb + "` WHERE `" + GlobalConfig.userhead[0] + "` = @u;", u, "", "");
            if (n == 0)
            {
                MessageBox.Show("用户不存在！");
            }
            else if (n > 0)
            {
                MessageBox.Show("用户已删除！");
                loadusers();
            }
        }
    }
}
