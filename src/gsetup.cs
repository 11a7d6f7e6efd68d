/*
 * Lets the user view and edit the program's global settings, which live in static GlobalConfig
 * fields, and keeps them in Properties.Settings and in a MySQL table. Loading copies GlobalConfig
 * into the controls. Closing runs gsetuptogbc to parse the controls back into GlobalConfig, writes
 * each value to Properties.Settings and, if the auto-rename choice changed since loading, starts
 * or kills the external watcher process. The two database buttons either push the form's current
 * values as one REPLACE row, or pull the whole table into GlobalConfig.gsetupdt and fill the
 * controls from its second row. init_Click fills the controls from the first row of that table.
 * Values that the buttons put into the controls reach the other GlobalConfig fields only through
 * gsetuptogbc, which the closing handler runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace main {
    public partial class gsetup : Form {
        /// <summary>
        /// The auto-rename choice as it stood when the form loaded. The closing handler compares
        /// the final choice with it, so the watcher process is started or killed only when the user
        /// actually switched the option.
        /// </summary>
        private string initccdautoname;
        /// <summary>
        /// One LinkDataBase instance shared by every handler here. It serves both the
        /// Properties.Settings writes through setgsetupvalue and the MySQL reads and writes.
        /// </summary>
        private LinkDataBase ldb = new LinkDataBase();
        public gsetup() {
            InitializeComponent();
        }     
        /// <summary>
        /// Copies every GlobalConfig setting into its control. Numbers become text through
        /// Convert.ToString, and the cache password is shown as DecryptDES returns it under
        /// GlobalConfig.encryptkey.
        /// </summary>
        private void gsetup_Load(object sender, EventArgs e) {
            rootpath.Text = GlobalConfig.rootpath;
            identfolder.Text = GlobalConfig.identfolder;
            unidentfolder.Text = GlobalConfig.unidentfolder;
            sqno.Text = Convert.ToString(GlobalConfig.sqno);
            totsqno.Text = Convert.ToString(GlobalConfig.totsqno);
            countingvol.Text = Convert.ToString(GlobalConfig.countingvol);
            fvno.Text = Convert.ToString(GlobalConfig.fvno);
            totfvno.Text = Convert.ToString(GlobalConfig.totfvno);
            totfvvol.Text = Convert.ToString(GlobalConfig.totfvvol);
            cmbcountmode.Text = GlobalConfig.countmode;
            rulerlength.Text = Convert.ToString(GlobalConfig.rulerlength);
            cachedbhost.Text = GlobalConfig.cachedbhost;
            cachedbport.Text = GlobalConfig.cachedbport;
            cachedbuid.Text = GlobalConfig.cachedbuid;
            cachedbpass.Text = EncryptDESString.DecryptDES(GlobalConfig.cachedbpass, GlobalConfig.encryptkey);
            cachedbname.Text = GlobalConfig.cachedbname;
            ccnday.Text = Convert.ToString(GlobalConfig.ccnday);
            blknline.Text = Convert.ToString(GlobalConfig.blknline);
            taxlang.Text = GlobalConfig.taxlang;
            picsearch.Text = GlobalConfig.picsearch;
            ccdfnpre.Text = GlobalConfig.ccdfnpre;
            ccdfnformat.Text = GlobalConfig.ccdfnformat;
            ccdpicpath.Text = GlobalConfig.ccdpicpath;
            ccdprocname.Text = GlobalConfig.ccdprocname;
            datasaveinterval.Text = Convert.ToString(GlobalConfig.datasaveinterval);
            ccdautoname.Text = GlobalConfig.ccdautoname;
            // Captured before any user edit, so that gsetup_FormClosing can tell whether the
            // option changed.
            initccdautoname = GlobalConfig.ccdautoname;
            //初始化计数设置选区            
            if (GlobalConfig.countmode == "1:计数板格子") {
                groupBox2.BackColor = Color.DarkSalmon;
                groupBox5.BackColor = Control.DefaultBackColor;
            }
            else if (GlobalConfig.countmode == "2:目镜视野") {
                groupBox5.BackColor = Color.DarkSalmon;
                groupBox2.BackColor = Control.DefaultBackColor;
            }
            //初始化ccd相关设置
            if (GlobalConfig.ccdautoname == "启用") {
                label25.Visible = true;
                label26.Visible = true;
                ccdautonamepre.Visible = true;
                ccdautofolder.Visible = true;
                ccdautonamepre.Text = GlobalConfig.ccdpicfnpre;
                ccdautofolder.Text = GlobalConfig.ccdpicpath0;
                //判断自动保存路径是否存在,不存在则请用户选择
                if (!System.IO.Directory.Exists(GlobalConfig.ccdpicpath0)) {//如果文件夹不存在
                    FolderBrowserDialog p = new FolderBrowserDialog();
                    p.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    p.ShowNewFolderButton = true;
                    p.Description = "CCD拍照文件自动保存路径未设置，请选择：";
                    if (p.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                        string ccdpicpath0 = p.SelectedPath;//SelectedPath属性用于获取用户选定的文件夹名称
                        GlobalConfig.ccdpicpath0 = ccdpicpath0;
                        ccdautofolder.Text = ccdpicpath0;
                        Properties.Settings.Default.ccdpicpath0 = ldb.setgsetupvalue(Properties.Settings.Default.ccdpicpath0, GlobalConfig.ccdpicpath0);
                        Properties.Settings.Default.Save();     //保存全局参数
                    }
                }
            }
            else {
                label25.Visible = false;
                label26.Visible = false;
                ccdautonamepre.Visible = false;
                ccdautofolder.Visible = false;  //初始隐藏该功能
                // Hidden, they still hold the settings that the closing handler saves.
                ccdautonamepre.Text = GlobalConfig.ccdpicfnpre;
                ccdautofolder.Text = GlobalConfig.ccdpicpath0;
            }
        }

        /// <summary>
        /// Runs when the form closes. gsetuptogbc goes first because every Properties.Settings
        /// write below reads the GlobalConfig fields it has just filled. If a conversion fails, the
        /// close is cancelled before anything is saved. Fields that gsetuptogbc assigned before the
        /// failing line keep their new values, though. For example, if sqno is left empty,
        /// rootpath, identfolder and unidentfolder are already updated in GlobalConfig when
        /// Convert.ToInt16 throws.
        /// </summary>
        private void gsetup_FormClosing(object sender, FormClosingEventArgs e) {
            try {
                gsetuptogbc();
            }
            catch (Exception) {
                // A number that does not convert keeps the form open, so that it can be corrected.
                MessageBox.Show("设置数值错误，请检查后重新关闭！");
                e.Cancel = true;
                return;
            }
            // Each setting is passed to ldb.setgsetupvalue together with its currently stored
            // value, and the result becomes the stored value. One Save at the end then persists
            // all of them.
            Properties.Settings.Default.rootpath = ldb.setgsetupvalue(Properties.Settings.Default.rootpath, GlobalConfig.rootpath);
            Properties.Settings.Default.identfolder = ldb.setgsetupvalue(Properties.Settings.Default.identfolder, GlobalConfig.identfolder);
            Properties.Settings.Default.unidentfolder = ldb.setgsetupvalue(Properties.Settings.Default.unidentfolder, GlobalConfig.unidentfolder);
            Properties.Settings.Default.sqno = ldb.setgsetupvalue(Properties.Settings.Default.sqno, Convert.ToString(GlobalConfig.sqno));
            Properties.Settings.Default.totsqno = ldb.setgsetupvalue(Properties.Settings.Default.totsqno, Convert.ToString(GlobalConfig.totsqno));
            Properties.Settings.Default.countingvol = ldb.setgsetupvalue(Properties.Settings.Default.countingvol, Convert.ToString(GlobalConfig.countingvol));
            Properties.Settings.Default.fvno = ldb.setgsetupvalue(Properties.Settings.Default.fvno, Convert.ToString(GlobalConfig.fvno));
            Properties.Settings.Default.totfvno = ldb.setgsetupvalue(Properties.Settings.Default.totfvno, Convert.ToString(GlobalConfig.totfvno));
            Properties.Settings.Default.totfvvol = ldb.setgsetupvalue(Properties.Settings.Default.totfvvol, Convert.ToString(GlobalConfig.totfvvol));
            Properties.Settings.Default.countmode = ldb.setgsetupvalue(Properties.Settings.Default.countmode, GlobalConfig.countmode);
            Properties.Settings.Default.rulerlength = ldb.setgsetupvalue(Properties.Settings.Default.rulerlength, Convert.ToString(GlobalConfig.rulerlength));
            Properties.Settings.Default.ccnday = ldb.setgsetupvalue(Properties.Settings.Default.ccnday, Convert.ToString(GlobalConfig.ccnday));
            Properties.Settings.Default.blknline = ldb.setgsetupvalue(Properties.Settings.Default.blknline, Convert.ToString(GlobalConfig.blknline));
            Properties.Settings.Default.taxlang = ldb.setgsetupvalue(Properties.Settings.Default.taxlang, GlobalConfig.taxlang);
            Properties.Settings.Default.picsearch = ldb.setgsetupvalue(Properties.Settings.Default.picsearch, GlobalConfig.picsearch);
            Properties.Settings.Default.ccdfnpre = ldb.setgsetupvalue(Properties.Settings.Default.ccdfnpre, GlobalConfig.ccdfnpre);
            Properties.Settings.Default.ccdfnformat = ldb.setgsetupvalue(Properties.Settings.Default.ccdfnformat, GlobalConfig.ccdfnformat);
            Properties.Settings.Default.ccdpicpath = ldb.setgsetupvalue(Properties.Settings.Default.ccdpicpath, GlobalConfig.ccdpicpath);
            Properties.Settings.Default.ccdprocname = ldb.setgsetupvalue(Properties.Settings.Default.ccdprocname, GlobalConfig.ccdprocname);
            Properties.Settings.Default.datasaveinterval = ldb.setgsetupvalue(Properties.Settings.Default.datasaveinterval, Convert.ToString(GlobalConfig.datasaveinterval));
            Properties.Settings.Default.picaccess = ldb.setgsetupvalue(Properties.Settings.Default.picaccess, Convert.ToString(GlobalConfig.picaccess));
            Properties.Settings.Default.ccdautoname = ldb.setgsetupvalue(Properties.Settings.Default.ccdautoname, GlobalConfig.ccdautoname);
            Properties.Settings.Default.ccdpicpath0 = ldb.setgsetupvalue(Properties.Settings.Default.ccdpicpath0, GlobalConfig.ccdpicpath0);
            Properties.Settings.Default.ccdpicfnpre = ldb.setgsetupvalue(Properties.Settings.Default.ccdpicfnpre, GlobalConfig.ccdpicfnpre);
            Properties.Settings.Default.countmode = ldb.setgsetupvalue(Properties.Settings.Default.countmode, GlobalConfig.countmode);
            Properties.Settings.Default.Save();
            //对CCD拍照自动重命名功能的处理
            if (ccdautoname.Text != initccdautoname) {
                if (ccdautoname.Text == "启用") {
                    // The watcher executable is written from the embedded resource into the
                    // current directory only if no file of that name exists. FileMode.CreateNew
                    // would throw if the file existed, so the Exists check must stay in front of
                    // it.
                    string exefn = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "FileSystemWatcher.exe");
                    if (!System.IO.File.Exists(exefn)) {
                        using (System.IO.FileStream fsDst = new System.IO.FileStream(exefn, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write)) {
                            byte[] bytes = Properties.Resources.FileSystemWatcher;
                            fsDst.Write(bytes, 0, bytes.Length);
                        }
                    }
                    GlobalConfig.mp.StartInfo.FileName = exefn;
                    GlobalConfig.mp.StartInfo.UseShellExecute = false;
                    GlobalConfig.mp.StartInfo.CreateNoWindow = true;
                    // The five values are joined with single spaces into one argument string, and
                    // their order is the order the watcher receives them in. With the designer
                    // defaults this is "d:/CCD/ jpg CCD d:/cc/image cc". A path containing a space
                    // would split into extra arguments, which is why the path labels ask for no
                    // spaces.
                    GlobalConfig.mp.StartInfo.Arguments = GlobalConfig.ccdpicpath0 + " " + GlobalConfig.ccdfnformat + " " + GlobalConfig.ccdpicfnpre + " " + GlobalConfig.ccdpicpath + " " + GlobalConfig.ccdfnpre;
                    GlobalConfig.mp.Start();
                }
                else {
                    // Kill throws when GlobalConfig.mp has no running process, for example when
                    // the option was disabled without the watcher ever being started. Such
                    // exceptions are ignored so the form can still close.
                    try {
                        GlobalConfig.mp.Kill();
                    }
                    catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Refills the controls from the first row of GlobalConfig.gsetupdt, leaving GlobalConfig
        /// itself unchanged until the form closes. The auto-rename fields are not touched. An empty
        /// table makes Rows[0] throw IndexOutOfRangeException. A DBNull cell becomes "" through
        /// Convert.ToString, and a numeric field left empty that way then makes the closing
        /// conversion fail, which keeps the form open.
        /// </summary>
        private void init_Click(object sender, EventArgs e) {
            rootpath.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["rootpath"]);
            identfolder.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["identfolder"]);
            unidentfolder.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["unidentfolder"]);
            sqno.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["sqno"]);
            totsqno.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["totsqno"]);
            countingvol.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["countingvol"]);
            fvno.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["fvno"]);
            totfvno.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["totfvno"]);
            totfvvol.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["totfvvol"]);
            rulerlength.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["rulerlength"]);
            cmbcountmode.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["countmode"]);

            cachedbhost.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["dbhost"]);
            cachedbport.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["dbport"]);
            cachedbuid.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["dbuid"]);
            // The table stores the password in its EncryptDES form, so it is decrypted with the
            // same key before it is shown.
            cachedbpass.Text = EncryptDESString.DecryptDES(Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["dbpass"]), GlobalConfig.encryptkey);
            cachedbname.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["dbname"]);

            ccnday.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["ccnday"]);
            blknline.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["blknline"]);
            taxlang.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["taxlang"]);
            picsearch.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["picsearch"]);
            ccdfnpre.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["ccdfnpre"]);
            ccdfnformat.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["ccdfnformat"]);
            ccdpicpath.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["ccdpicpath"]);
            ccdprocname.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["ccdprocname"]);
            datasaveinterval.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[0]["datasaveinterval"]);
        }
        public void gsetuptogbc() {
            GlobalConfig.rootpath = rootpath.Text;
            GlobalConfig.identfolder = identfolder.Text;
            GlobalConfig.unidentfolder = unidentfolder.Text;
            GlobalConfig.sqno = Convert.ToInt16(sqno.Text);
            GlobalConfig.totsqno = Convert.ToInt16(totsqno.Text);
            GlobalConfig.countingvol = Convert.ToDouble(countingvol.Text);
            GlobalConfig.fvno = Convert.ToInt16(fvno.Text);
            GlobalConfig.totfvno = Convert.ToInt16(totfvno.Text);
            GlobalConfig.totfvvol = Convert.ToDouble(totfvvol.Text);
            GlobalConfig.rulerlength = Convert.ToDouble(rulerlength.Text);
            GlobalConfig.countmode = cmbcountmode.Text;
            GlobalConfig.cachedbhost = cachedbhost.Text;
            GlobalConfig.cachedbport = cachedbport.Text;
            GlobalConfig.cachedbuid = cachedbuid.Text;
            // GlobalConfig holds the password only in EncryptDES form. gsetup_Load decrypts it
            // again for display.
            GlobalConfig.cachedbpass = EncryptDESString.EncryptDES(cachedbpass.Text, GlobalConfig.encryptkey);
            GlobalConfig.cachedbname = cachedbname.Text;
            GlobalConfig.ccnday = Convert.ToInt16(ccnday.Text);
            GlobalConfig.blknline = Convert.ToInt16(blknline.Text);
            GlobalConfig.taxlang = taxlang.Text;
            GlobalConfig.picsearch = picsearch.Text;
            GlobalConfig.ccdfnpre = ccdfnpre.Text;
            GlobalConfig.ccdfnformat = ccdfnformat.Text;
            GlobalConfig.ccdpicpath = ccdpicpath.Text;
            GlobalConfig.ccdprocname = ccdprocname.Text;
            GlobalConfig.datasaveinterval = Convert.ToInt16(datasaveinterval.Text);
            GlobalConfig.ccdautoname = ccdautoname.Text;
            GlobalConfig.ccdpicpath0 = ccdautofolder.Text;
            GlobalConfig.ccdpicfnpre = ccdautonamepre.Text;
            //各种初始化参数
            GlobalConfig.ccncol = GlobalConfig.cchead1.Length;
            // Column names "s1" to "s100" follow the fixed headers. If cchead1 has 5 entries,
            // cchead has 105, with "s1" at index 5 and "s100" at index 104.
            string[] countheads = new string[100];
            for (int i = 0; i < 100; i++) {
                countheads[i] = string.Format("s{0}", i + 1);
            }
            string[] heads = new string[GlobalConfig.cchead1.Length + 100];
            GlobalConfig.cchead1.CopyTo(heads, 0);
            countheads.CopyTo(heads, GlobalConfig.cchead1.Length);
            GlobalConfig.cchead = heads;
            // Each of the 100 count columns gets the type "VarChar(50)", so cctype lines up index
            // for index with cchead as long as cctype1 and cchead1 have the same length.
            string[] counttypes = new string[100];
            for (int i = 0; i < 100; i++) {
                counttypes[i] = "VarChar(50)";
            }
            string[] types = new string[GlobalConfig.cctype1.Length + 100];
            GlobalConfig.cctype1.CopyTo(types, 0);
            counttypes.CopyTo(types, GlobalConfig.cctype1.Length);
            GlobalConfig.cctype = types;
            // The count columns get empty extra attributes, appended after ccinfo1 in the same
            // layout as the headers and types.
            string[] countinfo = new string[100];
            for (int i = 0; i < 100; i++) {
                countinfo[i] = "";
            }
            string[] info = new string[GlobalConfig.ccinfo1.Length + 100];
            GlobalConfig.ccinfo1.CopyTo(info, 0);
            countinfo.CopyTo(info, GlobalConfig.ccinfo1.Length);
            GlobalConfig.ccinfo = info;
            GlobalConfig.blkinfo = GlobalConfig.ccinfo;
            GlobalConfig.blkinfo[0] = "NOT NULL AUTO_INCREMENT";

        }
        /// <summary>
        /// Rejects any value that is not a whole number from 1 to 100 and returns focus to the box.
        /// The range tests run first, so Convert.ToInt16 never sees a value that could overflow.
        /// Convert.ToInt16 rounds, so "3.5" gives 4, which differs from 3.5, and is rejected. "10"
        /// passes, while "0" and "101" fail the range tests. The form still closes with such a
        /// value if it converts, because the closing path checks only that it is a number.
        /// </summary>
        private void sqno_Leave(object sender, EventArgs e) {
            double a;
            if (!double.TryParse(sqno.Text, out a) || a > 100 || a < 1 || Convert.ToInt16(a) != a) {
                MessageBox.Show("默认计数格子设置错误，请输入1-100之间的整数！");
                sqno.Focus();
            }
        }

        /// <summary>
        /// Subscribed in InitializeComponent, so removing this method also requires removing that
        /// subscription.
        /// </summary>
        private void ccdautoname_SelectedValueChanged(object sender, EventArgs e) { }

        /// <summary>
        /// Shows or hides the auto-rename settings as the choice changes, using the same steps as
        /// gsetup_Load. The boxes are refilled from GlobalConfig each time the option is enabled,
        /// so edits made in them before switching the option off and on again are lost.
        /// </summary>
        private void ccdautoname_SelectedIndexChanged(object sender, EventArgs e) {
            if (ccdautoname.Text == "启用") {
                label25.Visible = true;
                label26.Visible = true;
                ccdautonamepre.Visible = true;
                ccdautofolder.Visible = true;
                ccdautonamepre.Text = GlobalConfig.ccdpicfnpre;
                ccdautofolder.Text = GlobalConfig.ccdpicpath0;
                //判断自动保存路径是否存在,不存在则请用户选择
                if (!System.IO.Directory.Exists(GlobalConfig.ccdpicpath0)) {//如果文件夹不存在
                    FolderBrowserDialog p = new FolderBrowserDialog();
                    p.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    p.ShowNewFolderButton = true;
                    p.Description = "CCD拍照文件自动保存路径未设置，请选择：";
                    if (p.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                        string ccdpicpath0 = p.SelectedPath;//SelectedPath属性用于获取用户选定的文件夹名称
                        GlobalConfig.ccdpicpath0 = ccdpicpath0;
                        ccdautofolder.Text = ccdpicpath0;
                        Properties.Settings.Default.ccdpicpath0 = ldb.setgsetupvalue(Properties.Settings.Default.ccdpicpath0, GlobalConfig.ccdpicpath0);
                        Properties.Settings.Default.Save();     //保存全局参数                    
                    }
                }
            }
            else {
                label25.Visible = false;
                label26.Visible = false;
                ccdautonamepre.Visible = false;
                ccdautofolder.Visible = false;  //初始隐藏该功能
            }

        }

        /// <summary>
        /// Subscribed in InitializeComponent, so removing this method also requires removing that
        /// subscription.
        /// </summary>
        private void globalsetup_Enter(object sender, EventArgs e) { }

        /// <summary>
        /// Moves the highlight to the group box of the chosen counting mode. Text that matches
        /// neither item leaves the colours unchanged.
        /// </summary>
        private void countmode_SelectedIndexChanged(object sender, EventArgs e) {
            if (cmbcountmode.Text == "1:计数板格子") {
                groupBox2.BackColor = Color.DarkSalmon;
                groupBox5.BackColor = Control.DefaultBackColor;
                Refresh();//避免出现没有完全覆盖的颜色区块
            }
            else if (cmbcountmode.Text == "2:目镜视野") {
                groupBox5.BackColor = Color.DarkSalmon;
                groupBox2.BackColor = Control.DefaultBackColor;
                Refresh();
            }
        }

        /// <summary>
        /// Subscribed in InitializeComponent, so removing this method also requires removing that
        /// subscription.
        /// </summary>
        private void blknline_TextChanged(object sender, EventArgs e) { }

        /// <summary>
        /// Turns null into "" and escapes the text with MySqlHelper.EscapeString, so that it can be
        /// placed between the single quotes of the query built below.
        /// </summary>
        private static string esc(string s) {
            return MySqlHelper.EscapeString(s ?? "");
        }

        /// <summary>
        /// Uploads the form's current text, not GlobalConfig, as one row: id 1 when the current
        /// user is "root", otherwise id 2. The numeric boxes are sent without any conversion check.
        /// </summary>
        private void gsetuptomysql_Click(object sender, EventArgs e) {
            int curuserid = 2;//非超级管理员用户只能上传到user用的setup，上传的管理员设置存储为统一全局参数
            if (GlobalConfig.curuser == "root") { curuserid = 1; }
            // REPLACE INTO without a column list takes the values in the table's column order, so
            // this sequence must keep that order. The auto-rename choice comes last, and the
            // auto-rename prefix and folder are not sent.
            string query = "REPLACE INTO " + GlobalConfig.gsetuptb + " VALUES(" + curuserid.ToString() + ", '" + esc(rootpath.Text.Replace("\\","/")) + "'" //替换2个”\“，因为新版mysql会自动解析”\“
            + ", '" + esc(identfolder.Text) + "', '" + esc(unidentfolder.Text) + "', '" + esc(sqno.Text) 
            + "', '" + esc(totsqno.Text) + "', '" + esc(countingvol.Text) + "', '" + esc(fvno.Text)
            + "', '" + esc(totfvno.Text) + "', '" + esc(totfvvol.Text) + "', '" + esc(rulerlength.Text) + "', '" + esc(cmbcountmode.Text)
            + "', '" + esc(cachedbhost.Text) + "', '" + esc(cachedbport.Text) + "', '" + esc(cachedbuid.Text) 
            + "', '" + esc(EncryptDESString.EncryptDES(cachedbpass.Text, GlobalConfig.encryptkey)) + "', '" + esc(cachedbname.Text) + "', '" + esc(ccnday.Text)
            + "', '" + esc(blknline.Text) + "', '" + esc(taxlang.Text) + "', '" + esc(picsearch.Text) + "', '" + esc(ccdfnpre.Text) 
            + "', '" + esc(ccdfnformat.Text) + "', '" + esc(ccdpicpath.Text.Replace("\\", "/")) + "', '" + esc(ccdprocname.Text) 
            + "', '" + esc(datasaveinterval.Text) + "', '" + esc(ccdautoname.Text)
            + "');";
            // A false result from ldb.excute is turned into an exception so that both failure
            // paths share the catch block. On failure, a connection test decides whether to open
            // the dbinit dialog or only report the failed upload. Success shows no message.
            try {
                if (!ldb.excute(query, GlobalConfig.cctdb, "pub")) throw new Exception();
            }
            catch (Exception) {
                if (!ldb.test("pub")) {
                    MessageBox.Show("无法建立数据库连接，请检查网络或数据库server！");
                    dbinit dbinit = new dbinit();
                    dbinit.ShowDialog();
                }
                else MessageBox.Show("全局设置上传失败！");
            }
        }

        /// <summary>
        /// Replaces GlobalConfig.gsetupdt with the whole settings table, read first through the
        /// "pub" connection and, if that throws, through "init". An exception from the second read
        /// is not caught here. Because gsetupdt is replaced, a later init_Click reads the first row
        /// of this newly loaded table.
        /// </summary>
        private void mysqltogsetup_Click(object sender, EventArgs e) {
            string query = "SELECT * FROM " + GlobalConfig.gsetuptb+";";
            try {
                GlobalConfig.gsetupdt = ldb.get(query, GlobalConfig.cctdb, "pub").Tables[0];
            }
            catch (Exception) {
                GlobalConfig.gsetupdt = ldb.get(query, GlobalConfig.cctdb, "init").Tables[0];
            }
            // Fills the controls from the second row of the table. A table with fewer than two
            // rows makes Rows[1] throw IndexOutOfRangeException. As with init_Click, GlobalConfig
            // changes only when the form closes.
            rootpath.Text = GlobalConfig.gsetupdt.Rows[1]["rootpath"].ToString();
            identfolder.Text = GlobalConfig.gsetupdt.Rows[1]["identfolder"].ToString();
            unidentfolder.Text = GlobalConfig.gsetupdt.Rows[1]["unidentfolder"].ToString();
            sqno.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[1]["sqno"]);
            totsqno.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[1]["totsqno"]);
            countingvol.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[1]["countingvol"]);
            fvno.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[1]["fvno"]);
            totfvno.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[1]["totfvno"]);
            totfvvol.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[1]["totfvvol"]);
            rulerlength.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[1]["rulerlength"]);
            cmbcountmode.Text = Convert.ToString(GlobalConfig.gsetupdt.Rows[1]["countmode"]);

            cachedbhost.Text = GlobalConfig.gsetupdt.Rows[1]["dbhost"].ToString();
            cachedbport.Text = GlobalConfig.gsetupdt.Rows[1]["dbport"].ToString();
            cachedbuid.Text = GlobalConfig.gsetupdt.Rows[1]["dbuid"].ToString();
            // The stored password is in EncryptDES form and is decrypted with
            // GlobalConfig.encryptkey before it is shown.
            cachedbpass.Text = EncryptDESString.DecryptDES(GlobalConfig.gsetupdt.Rows[1]["dbpass"].ToString(), GlobalConfig.encryptkey);
            cachedbname.Text = GlobalConfig.gsetupdt.Rows[1]["dbname"].ToString();

            ccnday.Text = GlobalConfig.gsetupdt.Rows[1]["ccnday"].ToString();
            blknline.Text = GlobalConfig.gsetupdt.Rows[1]["blknline"].ToString();
            taxlang.Text = GlobalConfig.gsetupdt.Rows[1]["taxlang"].ToString();
            picsearch.Text = GlobalConfig.gsetupdt.Rows[1]["picsearch"].ToString();
            ccdfnpre.Text = GlobalConfig.gsetupdt.Rows[1]["ccdfnpre"].ToString();
            ccdfnformat.Text = GlobalConfig.gsetupdt.Rows[1]["ccdfnformat"].ToString();
            ccdpicpath.Text = GlobalConfig.gsetupdt.Rows[1]["ccdpicpath"].ToString();
            ccdprocname.Text = GlobalConfig.gsetupdt.Rows[1]["ccdprocname"].ToString();
            datasaveinterval.Text = GlobalConfig.gsetupdt.Rows[1]["datasaveinterval"].ToString();
            // Unlike init_Click, this also sets the auto-rename choice. The closing handler then
            // compares that choice with its load-time value to decide whether to start or kill the
            // watcher.
            ccdautoname.Text = GlobalConfig.gsetupdt.Rows[1]["ccdautoname"].ToString();
        }
    }
}
