/*
 * Backs up the counting database and builds reports from it, and also handles the edits, paste and
 * painting of the count grid. dbbackup_bak saves pending edits and looks up or registers a uid for
 * this machine. It then dumps the live database to a timestamped .sql file, restores it into a new
 * database, and copies picture blobs and identification rows into a shared ident database. The
 * report handler runs a remote script over SSH using the bakstr and bakdbname fields that the
 * backup sets, then downloads the PDF and the xlsx by SFTP, falling back to FTP. Grid edits
 * rebuild sample IDs and collect the changed row ids in GlobalConfig.sampleidchanged, and
 * updatesampleid later uses that list to rewrite sample IDs in the ident and picture tables.
 */
namespace main
{
    using MySql.Data.MySqlClient;
    using Renci.SshNet;
    using Renci.SshNet.Common;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Management;
    using System.Net;
    using System.Windows.Forms;

    public partial class CellCountForm : Form
    {
        /// <summary>
        /// Escapes text for use inside a single-quoted MySQL literal and leaves the surrounding
        /// quotes to the caller; null becomes an empty string, so callers never pass null into the
        /// escaper.
        /// </summary>
        private static string sqlesc(string s)
        {
            return s == null ? "" : MySqlHelper.EscapeString(s);
        }

        /// <summary>
        /// Quotes one argument for a POSIX shell: the whole value goes inside single quotes, and
        /// each embedded quote becomes '\'' (close, escaped quote, reopen). For example a'b becomes
        /// 'a'\''b', and null or empty becomes ''.
        /// </summary>
        private static string shellarg(string s)
        {
            return "'" + (s ?? "").Replace("'", "'\\''") + "'";
        }

        /// <summary>
        /// Tests containment on resolved full paths, with the base forced to end in exactly one
        /// separator. Because of that separator, a base of C:\rep does not match C:\report\x, and a
        /// path equal to the base without a trailing separator returns false. The comparison
        /// ignores case.
        /// </summary>
        private static bool isunderdir(string basedir, string path)
        {
            string b = Path.GetFullPath(basedir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(b, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The database dump below and the uid registration both sit outside the try, so their
        /// exceptions reach the caller instead of the message box at the end.
        /// </summary>
        public void dbbackup_bak()
        { 
            // first check saved
            this.ccsaveallToolStripMenuItem_Click(this.saveccToolStripMenuItem, EventArgs.Empty);

            // get user id from HardwareInfo.GetMNum
            string sqlstr = "SELECT `uid` FROM `uid` WHERE `mnum` = '" + sqlesc(HardwareInfo.GetMNum()) + "';";
            // Looks up this machine's number in the init database's uid table; a match reuses the
            // stored uid.
            DataSet tmpds = this.linkDatabase.get(sqlstr, GlobalConfig.cctdb, "init");
            string curbakdbname;
            string bakfn;

            // No row for this machine, so a new uid is allocated as one more than the highest
            // four-digit suffix already stored.
            if (tmpds.Tables[0].Rows.Count == 0)
            { // add to init db uid table
                sqlstr = "SELECT `uid` FROM `uid`;";
                tmpds= this.linkDatabase.get(sqlstr, GlobalConfig.cctdb, "init");
                int nextuid = 0;
                // Parses the last four characters of each uid as a 16-bit number and keeps the
                // maximum. For example, uids tmp0007 and abc0012 give 12, so the next id is 13. A
                // uid shorter than four characters, or a non-numeric suffix, makes this loop
                // throw.
                foreach (DataRow r in tmpds.Tables[0].Rows)
                { 
                    var uidstr = r["uid"].ToString();
                    nextuid = Math.Max(nextuid, Convert.ToInt16(uidstr.Substring(uidstr.Length-4, 4)));
                }
                nextuid = nextuid + 1;
                sqlstr = "SELECT * FROM `user` WHERE `username` = '" + sqlesc(GlobalConfig.curuser) + "';";
                tmpds = this.linkDatabase.get(sqlstr, GlobalConfig.cctdb, "pub");
                // emailstr holds a SQL fragment rather than a value: the bare keyword NULL when
                // there is no user row or the email is empty, otherwise an escaped quoted literal,
                // so the INSERT below can splice it in without adding quotes.
                string emailstr = "NULL";
                if (tmpds.Tables[0].Rows.Count > 0)
                { 
                    emailstr = tmpds.Tables[0].Rows[0]["email"].ToString();
                    if (emailstr.Length == 0) { emailstr = "NULL"; }
                    else { emailstr = "'" + sqlesc(emailstr) + "'"; }
                } 
                // D4 zero-pads the number, so 13 becomes tmp0013; values above 9999 produce five
                // digits.
                GlobalConfig.idstr = "tmp" + nextuid.ToString("D4"); 
                sqlstr = "INSERT INTO `uid` (`uid`, `mnum`, `uname`, `email`) VALUES ('" + GlobalConfig.idstr + "', '" + sqlesc(HardwareInfo.GetMNum()) + "', '" + sqlesc(GlobalConfig.curuser) + "', " + emailstr + ");";
                this.linkDatabase.excute(sqlstr, GlobalConfig.cctdb, "init");
            }
            else
            {
                GlobalConfig.idstr = tmpds.Tables[0].Rows[0]["uid"].ToString(); // id string
            }

            // create local db
            bakstr = DateTime.Now.ToString("yyyyMMddHHmmss");
            curbakdbname = GlobalConfig.cctdb + "_" + bakstr;
            // The name is also stored in the bakdbname field because the report handler builds its
            // remote paths from it.
            bakdbname = curbakdbname;

            string constring = this.linkDatabase.connstr(GlobalConfig.cctdb, "pub");
            if (!Directory.Exists(GlobalConfig.rootpath + "/backup/")) { Directory.CreateDirectory(GlobalConfig.rootpath + "/backup/"); }
            bakfn = GlobalConfig.rootpath + "/backup/" + curbakdbname + ".sql";
            // Dumps the live pub database to rootpath/backup/<db>_<timestamp>.sql; this file is
            // the source for the restore into the new database.
            this.linkDatabase.backup(constring, bakfn);

            try
            {
                // An empty database name makes the CREATE run on the pubbak connection without a
                // default schema. IF NOT EXISTS means a second backup in the same second reuses
                // the same database.
                sqlstr = "CREATE DATABASE IF NOT EXISTS `" + curbakdbname + "` CHARACTER SET 'utf8' COLLATE 'utf8_general_ci'; ";
                this.linkDatabase.excute(sqlstr, "", "pubbak");
                constring = this.linkDatabase.connstr(curbakdbname, "pubbak");
                this.linkDatabase.restore(constring, bakfn);

                // Unlike the timestamped copy, one ident database is shared by all backups; picfn
                // is its primary key, and the IF NOT EXISTS guards keep pictures copied earlier.
                sqlstr = "CREATE DATABASE IF NOT EXISTS `" + GlobalConfig.cctdb + "ident` CHARACTER SET 'utf8' COLLATE 'utf8_general_ci';";
                this.linkDatabase.excute(sqlstr, "", "pubbak");
                sqlstr = "CREATE TABLE IF NOT EXISTS `ident` (`picfn` VARCHAR(100) NOT NULL, `sampleID` VARCHAR(50), `identstr` VARCHAR(100), `pic` LONGBLOB, PRIMARY KEY (`picfn`)) ENGINE=InnoDB DEFAULT CHARSET=utf8  COLLATE=utf8_general_ci;";
                this.linkDatabase.excute(sqlstr, GlobalConfig.cctdb + "ident", "pubbak");

                // find the difference of pics and insert idents
                sqlstr = "SELECT `picfn`, `sampleID`, `identstr` FROM `ident`;";
                // The same SELECT runs against both the backup ident table and the live ident
                // table, so the live database must have an ident table with these three columns.
                DataSet bakpicds = this.linkDatabase.get(sqlstr, GlobalConfig.cctdb + "ident", "pubbak");
                DataSet pubpicds = this.linkDatabase.get(sqlstr, GlobalConfig.cctdb, "pub");

                // An empty DataSet is taken as a failed query, and the method returns without
                // copying anything or showing a message.
                if (bakpicds.Tables.Count == 0) { return; }

                List<string> bakpicfns = bakpicds.Tables[0].AsEnumerable().Select(x => x[0].ToString()).ToList();
                List<string> pubpicfns = pubpicds.Tables[0].AsEnumerable().Select(x => x[0].ToString()).ToList();
                // Except yields the distinct live filenames that are not yet in the backup. This
                // is what keeps the plain INSERT below from hitting duplicate primary keys.
                List<string> newpicfns = pubpicfns.Except(bakpicfns).ToList();

                var bakconnstr = this.linkDatabase.connstr(GlobalConfig.cctdb + "ident", "pubbak");
                using (MySqlConnection bakconn = new MySqlConnection(bakconnstr))
                {
                    bakconn.Open();
                    sqlstr = "INSERT INTO `ident` (`picfn`, `pic`) VALUES (@picfn, @pic);";
                    using (MySqlCommand cmd = new MySqlCommand(sqlstr, bakconn))
                    {
                        // Each new picture is read whole from ccdpicpath and stored as a blob. A
                        // missing file throws, which skips the remaining pictures and the ident
                        // update and ends in the catch below.
                        for (int i=0; i<newpicfns.Count; i=i+1)
                        {
                            cmd.Parameters.AddWithValue("@picfn", newpicfns[i]);
                            cmd.Parameters.AddWithValue("@pic", File.ReadAllBytes(GlobalConfig.ccdpicpath + "/" + newpicfns[i]));
                            cmd.ExecuteNonQuery();
                            // The command object is reused, so its parameters must be cleared, or
                            // the next AddWithValue would add a second @picfn.
                            cmd.Parameters.Clear();
                        }
                    }
                    // This upsert covers every live row, including the ones just inserted with
                    // only a picture, and fills or refreshes their sampleID and identstr.
                    sqlstr = "INSERT INTO `ident` (`picfn`, `sampleID`, `identstr`) VALUES (@picfn, @sampleID, @identstr) ON DUPLICATE KEY UPDATE `sampleID`=VALUES(`sampleID`), `identstr`=VALUES(`identstr`);";
                    using (MySqlCommand cmd = new MySqlCommand(sqlstr, bakconn))
                    {
                        foreach (DataRow r in pubpicds.Tables[0].Rows)
                        {
                            if (r != null)
                            {
                                cmd.Parameters.AddWithValue("@picfn", (string)(r["picfn"]));
                                // The casts require string values; a DBNull sampleID or identstr
                                // throws InvalidCastException, which is caught below.
                                cmd.Parameters.AddWithValue("@sampleID", (string)(r["sampleID"]));
                                cmd.Parameters.AddWithValue("@identstr", (string)(r["identstr"]));
                                cmd.ExecuteNonQuery();
                                cmd.Parameters.Clear();
                            }
                        }
                    }
                    bakconn.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure inside the try is reported in a message box, and the method then
                // returns normally to its caller.
                MessageBox.Show("数据库备份失败：" + ex.Message);
            }
        }


        /// <summary>
        /// Derives idstr by dropping the first three characters of dbname (abcXYZ gives XYZ); a
        /// dbname shorter than three characters throws.
        /// </summary>
        private void uploadpics()
        {
            GlobalConfig.idstr = (GlobalConfig.dbname).Substring(3);
        }
        
        private void uploadpics_down()
        {
            // Same idstr derivation as uploadpics, followed by a sync of local identification
            // pictures to the FTP folder ident/<idstr>.
            GlobalConfig.idstr = (GlobalConfig.dbname).Substring(3);

            // upload lost pics
            string role = "ident/" + GlobalConfig.idstr + "/";
            string folderPath = GlobalConfig.identpath + "/all/";

            // get uploaded pic in ftp
            string ftpbase = "ftp://" + GlobalConfig.initdbhost;
            string uriString2 = ftpbase + "/ident/" + GlobalConfig.idstr;
            string name = GlobalConfig.initdbuid;
            string password = EncryptDESString.DecryptDES(GlobalConfig.initdbpass, GlobalConfig.encryptkey);
            bool usebinary = true;

            try
            {
                FtpWebRequest mkdirreq;

                // Tries to create the remote folder first; a WebException (which also covers a
                // folder that already exists) is swallowed so that the listing and the uploads
                // still run.
                mkdirreq = (FtpWebRequest)WebRequest.Create(uriString2);
                mkdirreq.Method = WebRequestMethods.Ftp.MakeDirectory;
                mkdirreq.KeepAlive = true;
                mkdirreq.Proxy = null;
                mkdirreq.UseBinary = usebinary;
                mkdirreq.Credentials = new NetworkCredential(name, password);
                FtpWebResponse mkdirresp = (FtpWebResponse)mkdirreq.GetResponse();
                {
                    Stream mkdirstream = mkdirresp.GetResponseStream();
                    mkdirstream.Close();
                    mkdirresp.Close();
                }
            }
            catch (WebException) { }


            FtpWebRequest reqFTP, ftpListDirReq;
            FtpWebResponse response;
            Stream ftpStream;
            StreamReader listreader;

            // Lists the remote folder by name only. Those names are compared with local bare file
            // names to find what is missing.
            ftpListDirReq = (FtpWebRequest)WebRequest.Create(uriString2);
            ftpListDirReq.Method = WebRequestMethods.Ftp.ListDirectory;
            ftpListDirReq.KeepAlive = true;
            ftpListDirReq.Proxy = null;
            ftpListDirReq.UseBinary = usebinary;
            ftpListDirReq.Credentials = new NetworkCredential(name, password);

            response = (FtpWebResponse)ftpListDirReq.GetResponse();
            ftpStream = response.GetResponseStream();
            listreader = new StreamReader(ftpStream);

            // The listing is split on CRLF only, so entries separated by a bare LF would stay
            // joined and would not match any local name.
            string[] s = listreader.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            List<string> uppedpics = s.ToList();
            listreader.Close();
            ftpStream.Close();
            response.Close();

            string[] subDirEntries;
            folderPath = GlobalConfig.identpath + "/all/";
            if (!Directory.Exists(folderPath)) { Directory.CreateDirectory(folderPath); }
            // Only top-level files matching <ccdfnpre>*.<ccdfnformat> in identpath/all are
            // candidates; Path.GetFileName strips the folder so the names compare with the FTP
            // listing.
            subDirEntries = Directory.GetFiles(folderPath, GlobalConfig.ccdfnpre + "*." + GlobalConfig.ccdfnformat, SearchOption.TopDirectoryOnly);
            List<string> curpics = subDirEntries.ToList();
            curpics =  curpics.Select(fn => Path.GetFileName(fn)).ToList();
            // Files already present on the server are skipped, so each run uploads only what is
            // new.
            List<string> newpics = curpics.Except(uppedpics).ToList();

            foreach (string np in newpics)
            {
                Uri uri = new Uri(uriString2 + np);
                reqFTP = (FtpWebRequest)WebRequest.Create(uriString2 + "/" + np);
                reqFTP.Method = WebRequestMethods.Ftp.UploadFile;
                reqFTP.KeepAlive = true;
                reqFTP.UsePassive = true;
                reqFTP.UseBinary = true;
                reqFTP.Credentials = new NetworkCredential(name, password);
                reqFTP.Proxy = null;
                FileInfo fileInfo = new FileInfo(folderPath + np);
                // Sets ContentLength to the file size before the upload stream is opened.
                reqFTP.ContentLength = fileInfo.Length;
                int buffLength = 2048;
                byte[] buff = new byte[buffLength];
                int contentLen;
                FileStream fs = fileInfo.OpenRead();
                try
                {
                    Stream strm = reqFTP.GetRequestStream();
                    try
                    {
                        // Copies 2048-byte chunks and stops after the first read that returns less
                        // than a full buffer. When the file size is an exact multiple of 2048, the
                        // last pass reads 0 bytes and writes nothing.
                        do
                        {
                            contentLen = fs.Read(buff, 0, buffLength);
                            strm.Write(buff, 0, contentLen);
                        }
                        while (contentLen >= buffLength);
                        strm.Close();
                    }
                    finally
                    {
                        if (strm != null) strm.Dispose();
                    }
                }
                catch (Exception) { }
                finally
                {
                    fs.Close();
                }
                reqFTP = null;
            }
        }



        /// <summary>
        /// Builds a report for the selected project or sample: it refreshes the backup, asks the
        /// server to render the report, and downloads the PDF and raw data into a new local folder.
        /// </summary>
        private void toolStripMenuItem15_Click(object sender, EventArgs e)
        {
            // Only a single non-empty cell in the sample-ID or project-ID column can start a
            // report.
            if ((CcDataGrid.CurrentCell.ColumnIndex != GlobalConfig.ccsmpcol && CcDataGrid.CurrentCell.ColumnIndex != GlobalConfig.ccpidcol) || CcDataGrid.CurrentCell.Value.ToString() == "")
            {
                MessageBox.Show("请选中“样品ID”中单个非空“样品单元格”或选中“项目ID”列中单个非空“项目单元格”后重新开始！"); return;
            }

            statuslbl.Text = "";
            MessageBox.Show("点击“OK”生成报告，大约需要2-10分钟，请耐心等待！");
            System.Threading.Thread.Sleep(200);
            statuslbl.Text = "正在为“" + CcDataGrid.CurrentCell.Value.ToString() + "”生成检测报告...";

            // The backup must finish first, because the remote script is passed bakdbname and the
            // local folder name uses bakstr.
            this.dbbackup();

            // outreport pdf and rawdata excel
            SshClient sshclient = new SshClient(GlobalConfig.initdbhost, GlobalConfig.initdbuid, EncryptDESString.DecryptDES(GlobalConfig.initdbpass, GlobalConfig.encryptkey));
            sshclient.Connect();
            string cmdresult = "";
            // lpath (<idstr>/<backup db>) is the remote folder where the script is expected to
            // write its output; the downloads below read from report/<lpath>.
            string lpath = GlobalConfig.idstr + "/" + bakdbname;
            string bywho = "藻类辅助计数软件";
            string pid;
            string smpid;
            string surveyid;
            // A project cell fills pid and sets smpid to the literal text NULL; a sample cell does
            // the reverse. surveyid is whichever id was chosen. For example, project P01 passes
            // pid 'P01', smpid 'NULL' and surveyid 'P01'.
            if (CcDataGrid.CurrentCell.ColumnIndex == GlobalConfig.ccpidcol)
            {
                pid = CcDataGrid.CurrentCell.Value.ToString();
                smpid = "NULL";
                surveyid = pid;
            }
            else
            {
                pid = "NULL";
                smpid = CcDataGrid.CurrentCell.Value.ToString();
                surveyid = smpid;
            }
            // Every argument is quoted with shellarg, so ids that contain spaces or quotes reach
            // makereport.sh as single arguments.
            string cmdd = "~/bin/makereport.sh " + shellarg(lpath) + " " + shellarg(surveyid) + " " + shellarg(bakdbname) + " " + shellarg(GlobalConfig.idstr) + " " + shellarg(bywho) + " " + shellarg(pid) + " " + shellarg(smpid);
            using (SshCommand sc = sshclient.CreateCommand(cmdd))
            {
                if (!sshclient.IsConnected)
                    sshclient.Connect();

                // Execute blocks until the remote script exits, so its files exist before the
                // downloads start.
                cmdresult = sc.Execute();
            }
            sshclient.Disconnect();

            string rpath = "report/" + lpath;
            // The local folder is rootpath/report/<surveyid>_<bakstr>/; for surveyid A-1 it
            // becomes report/A-1_ followed by the 14-digit timestamp.
            string fullpath = GlobalConfig.rootpath + "/report/" + surveyid + "_" + this.bakstr + "/";
            string reportbase = GlobalConfig.rootpath + "/report/";
            // Rejects survey ids whose resolved folder or file names would leave the report
            // folder, such as ones containing ../ segments. In that case the status bar shows a
            // message and nothing is downloaded.
            if (!isunderdir(reportbase, fullpath) || !isunderdir(fullpath, fullpath + surveyid + ".pdf") || !isunderdir(fullpath, fullpath + "rawdata-" + surveyid + ".xlsx"))
            {
                statuslbl.Text = "“" + surveyid + "”不能用作报告文件名！"; return;
            }
            if (!Directory.Exists(fullpath)) { Directory.CreateDirectory(fullpath); }
            // SFTP is tried first; any exception at all, including a missing remote file, switches
            // to the FTP attempt with the same relative paths.
            try
            { // sftp
                using (SftpClient sftpc = new SftpClient(GlobalConfig.initdbhost, GlobalConfig.initdbuid, EncryptDESString.DecryptDES(GlobalConfig.initdbpass, GlobalConfig.encryptkey)))
                {
                    sftpc.Connect();
                    using (var pdffs = File.OpenWrite(fullpath + surveyid + ".pdf"))
                    {
                        sftpc.DownloadFile(rpath + "/" + surveyid + ".pdf", pdffs);
                    }
                    using (var rdffs = File.OpenWrite(fullpath + "rawdata-" + surveyid + ".xlsx"))
                    {
                        sftpc.DownloadFile(rpath + "/rawdata-" + surveyid + ".xlsx", rdffs);
                    }
                }

            }
            catch (Exception)
            { // ftp
                try
                {
                    string ftpbase = "ftp://" + GlobalConfig.initdbhost;
                    string name = GlobalConfig.initdbuid;
                    string password = EncryptDESString.DecryptDES(GlobalConfig.initdbpass, GlobalConfig.encryptkey);
                    bool usebinary = true;

                    FtpWebRequest ftpreq = (FtpWebRequest)WebRequest.Create(ftpbase + "/" + rpath + "/" + surveyid + ".pdf");
                    ftpreq.Method = WebRequestMethods.Ftp.DownloadFile;
                    ftpreq.KeepAlive = true;
                    ftpreq.UseBinary = usebinary;
                    ftpreq.Proxy = null;
                    ftpreq.Credentials = new NetworkCredential(name, password);
                    FtpWebResponse ftpresp = (FtpWebResponse)ftpreq.GetResponse();
                    Stream respstream = ftpresp.GetResponseStream();
                    StreamReader respreader = new StreamReader(respstream);

                    using (FileStream fs = new FileStream(fullpath + surveyid + ".pdf", FileMode.Create))
                    {
                        Int32 buffLength = 2048;
                        int contentLen;
                        byte[] buff = new byte[buffLength];
                        // This loop reads until the stream returns 0 bytes, which is the end of
                        // the FTP download.
                        contentLen = respstream.Read(buff, 0, buffLength);
                        while (contentLen > 0)
                        {
                            fs.Write(buff, 0, contentLen);
                            contentLen = respstream.Read(buff, 0, buffLength);
                        }
                    }

                    ftpreq = (FtpWebRequest)WebRequest.Create(ftpbase + "/" + rpath + "/rawdata-" + surveyid + ".xlsx");
                    ftpreq.Method = WebRequestMethods.Ftp.DownloadFile;
                    ftpreq.KeepAlive = true;
                    ftpreq.UseBinary = usebinary;
                    ftpreq.Proxy = null;
                    ftpreq.Credentials = new NetworkCredential(name, password);
                    ftpresp = (FtpWebResponse)ftpreq.GetResponse();
                    respstream = ftpresp.GetResponseStream();
                    respreader = new StreamReader(respstream);

                    using (FileStream fs = new FileStream(fullpath + "rawdata-" + surveyid + ".xlsx", FileMode.Create))
                    {
                        Int32 buffLength = 2048;
                        int contentLen;
                        byte[] buff = new byte[buffLength];
                        contentLen = respstream.Read(buff, 0, buffLength);
                        while (contentLen > 0)
                        {
                            fs.Write(buff, 0, contentLen);
                            contentLen = respstream.Read(buff, 0, buffLength);
                        }
                    }

                    respreader.Close();
                    ftpresp.Close();
                }
                catch (Exception ex)
                {
                    // An FTP failure is rethrown with its message, out of this click handler; the
                    // earlier SFTP error is not included.
                    throw new Exception(string.Format("连接FTP失败，原因：{0}", ex.Message));
                }
            }
            statuslbl.Text = "报告生成完成！（" + fullpath + "）";
            // Opens the downloaded PDF through openshell once both files are written.
            openshell(fullpath + surveyid + ".pdf");

        }


        /// <summary>
        /// Reacts to edits in data rows only (row -1 is the header): it recalculates totals, flags
        /// missing size or volume, and regenerates the sample ID.
        /// </summary>
        private void ccdgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (e.ColumnIndex == GlobalConfig.ccsizecol || e.ColumnIndex == GlobalConfig.ccvolcol)
                {
                    if (Convert.ToString(CcDataGrid[GlobalConfig.ccsubcol, e.RowIndex].Value) != "")
                    {
                        // Totals are recalculated only for rows that have a value in ccsubcol,
                        // using an offset derived from cursqind and ccncol.
                        this.calctotalsingle(e.RowIndex, this.cursqind - GlobalConfig.ccncol + 1);
                    }
                }

                // check size and vol if selecting cell or plankton            
                if (e.ColumnIndex == GlobalConfig.cctypecol)
                {
                    if (Convert.ToString(CcDataGrid[GlobalConfig.cctypecol, e.RowIndex].Value) != "")
                    {
                        // Size may stay empty only when the type is cell, while volume is required
                        // for every type; missing values are painted OrangeRed. This handler does
                        // not reset the colour.
                        if (Convert.ToString(CcDataGrid[GlobalConfig.ccsizecol, e.RowIndex].Value) == "" && Convert.ToString(CcDataGrid[GlobalConfig.cctypecol, e.RowIndex].Value) != "cell")
                        {
                            CcDataGrid[GlobalConfig.ccsizecol, e.RowIndex].Style.BackColor = Color.OrangeRed;
                        }
                        if (Convert.ToString(CcDataGrid[GlobalConfig.ccvolcol, e.RowIndex].Value) == "")
                        {
                            CcDataGrid[GlobalConfig.ccvolcol, e.RowIndex].Style.BackColor = Color.OrangeRed;
                        }
                    }
                }

                // add smp id
                if (e.ColumnIndex == GlobalConfig.ccdatecol || e.ColumnIndex == GlobalConfig.ccsitecol || e.ColumnIndex == GlobalConfig.ccdepthcol || e.ColumnIndex == GlobalConfig.ccrepcol)
                {
                    // In simple mode the sample-ID column may be hidden, so simple mode is
                    // switched off to show the regenerated ID.
                    if (this.enablesimplemode)
                    {
                        if (!this.CcDataGrid.Columns[GlobalConfig.ccsmpcol].Visible) { this.simplemode(false); }
                    }
                    // note the change of sampleID index
                    this.CcDataGrid[GlobalConfig.ccsmpcol, e.RowIndex].Value = Convert.ToString(CcDataGrid[GlobalConfig.ccsitecol, e.RowIndex].Value).Replace(" ", "") + "-"
                        + Convert.ToString(CcDataGrid[GlobalConfig.ccdatecol, e.RowIndex].Value).Replace("-", "").Replace(" ", "") + "-"
                        + Convert.ToString(CcDataGrid[GlobalConfig.ccdepthcol, e.RowIndex].Value).Replace(" ", "") + "-" + Convert.ToString(CcDataGrid[GlobalConfig.ccrepcol, e.RowIndex].Value).Replace(" ", "");
                    // Row ids are stored as doubles and may repeat; updatesampleid removes
                    // duplicates before using them.
                    GlobalConfig.sampleidchanged.Add(Convert.ToDouble(CcDataGrid[GlobalConfig.ccidcol, e.RowIndex].Value));
                }
            }
        }

        
        /// <summary>
        /// Reassigns sample IDs in the ident and picture tables for the rows listed in
        /// GlobalConfig.sampleidchanged. It returns false only when the initial reads fail, and the
        /// list is kept so a later call can retry.
        /// </summary>
        private bool updatesampleid(List<double> sampleidchanged)
        {
            // if changed
            if (GlobalConfig.sampleidchanged.Count > 0)
            {
                // Saves first, so the database already holds the new sample IDs that are read back
                // below.
                this.ccsaveallToolStripMenuItem_Click(this.saveccToolStripMenuItem, EventArgs.Empty);

                // round 1: group and sort data
                string sqlstr = "SELECT `" + GlobalConfig.cchead[GlobalConfig.ccidcol] + "`, `" + GlobalConfig.cchead[GlobalConfig.ccsmpcol] + "` FROM " + GlobalConfig.cctb + ";";
                GlobalConfig.sampleidchanged = GlobalConfig.sampleidchanged.Distinct().OrderBy(q => q).ToList();

                DataSet newsmpds = this.linkDatabase.get(sqlstr, GlobalConfig.cctdb, "pub");

                if (newsmpds.Tables.Count == 0)
                {
                    this.statuslbl.Text = "数据库连接失败，请检查网络连接，稍后再试！"; return false;
                }

                DataTable newsmpdt0 = newsmpds.Tables[0].DefaultView.ToTable(false, new string[] { GlobalConfig.cchead[GlobalConfig.ccidcol], GlobalConfig.cchead[GlobalConfig.ccsmpcol] });
                // Field<double> requires the id column to be stored as a double; only rows
                // recorded as changed are kept here.
                var newsmpdt = newsmpdt0.AsEnumerable().Where(row => GlobalConfig.sampleidchanged.Contains(row.Field<double>(GlobalConfig.cchead[GlobalConfig.ccidcol])));

                // round 2 tables: create pic dt and ident dt
                if (newsmpdt.Count() > 0)
                {
                    // Each distinct sample ID among the changed rows gets one WHEN clause in each
                    // UPDATE.
                    DataTable distinctsmpindt = newsmpdt.CopyToDataTable().DefaultView.ToTable(true, new string[] { GlobalConfig.cchead[GlobalConfig.ccsmpcol] });
                    List<string> smpin = distinctsmpindt.AsEnumerable().Select(x => x[0].ToString()).ToList().Distinct().ToList();

                    sqlstr = "SELECT * FROM `" + GlobalConfig.identtb + "`;";
                    DataSet olintds = this.linkDatabase.get(sqlstr, GlobalConfig.cctdb, "pub");
                    sqlstr = "SELECT * FROM `" + GlobalConfig.pictb + "`;";
                    DataSet olimgds = this.linkDatabase.get(sqlstr, GlobalConfig.cctdb, "pub");

                    if (olintds.Tables.Count == 0 || olimgds.Tables.Count == 0)
                    {
                        this.statuslbl.Text = "数据库连接失败，请检查网络连接，稍后再试！"; return false;
                    }

                    // Takes the 14 characters after the filename prefix and later compares them
                    // numerically with row ids, so both must be numbers on the same scale; a
                    // shorter filename makes Substring throw.
                    List<string> ofncol = olintds.Tables[0].AsEnumerable().Select(r => r.Field<string>(GlobalConfig.identhead[GlobalConfig.identfncol]).Substring(GlobalConfig.ccdfnpre.Length, 14)).ToList();
                    List<string> ofncoli = olimgds.Tables[0].AsEnumerable().Select(r => r.Field<string>(GlobalConfig.pichead[GlobalConfig.picfncol]).Substring(GlobalConfig.ccdfnpre.Length, 14)).ToList();

                    // CASE WHEN THEN
                    sqlstr = "UPDATE `" + GlobalConfig.identtb + "` SET `" + GlobalConfig.identhead[GlobalConfig.identsmpcol] + "` = CASE ";
                    string ssqlstr = "UPDATE `" + GlobalConfig.pictb + "` SET `" + GlobalConfig.pichead[GlobalConfig.picsmpcol] + "` = CASE ";
                    bool identupdated;
                    bool picupdated;

                    // A sample's range starts at its first row in table order and ends just before
                    // the first row whose id exceeds the sample's last row. Example: rows 100(A),
                    // 200(A) and 300(B) give A the range [100, 300) and B the range [300,
                    // 9.99999999999999E13). drl[0] is taken as the next id, so the table must be
                    // in id order.
                    for (int i = 0; i < smpin.Count; i++)
                    {
                        // id range, row id range
                        DataRow[] drf = newsmpdt0.Select(GlobalConfig.cchead[GlobalConfig.ccsmpcol] + " = '" + smpin[i].Replace("'", "''") + "'");
                        double timestart = Convert.ToDouble(drf[0][GlobalConfig.cchead[GlobalConfig.ccidcol]].ToString());

                        DataRow[] drl = newsmpdt0.Select(GlobalConfig.cchead[GlobalConfig.ccidcol] + ">" + drf.Last()[GlobalConfig.cchead[GlobalConfig.ccidcol]].ToString());
                        double timeend;
                        if (drl.Length != 0)
                        { timeend = Convert.ToDouble(drl[0][GlobalConfig.cchead[GlobalConfig.ccidcol]].ToString()); }
                        else
                        { timeend = 9.99999999999999E13; }

                        // in id range
                        List<string> olin = ofncol.FindAll(s => Convert.ToDouble(s) >= timestart && Convert.ToDouble(s) < timeend);
                        List<string> olim = ofncoli.FindAll(s => Convert.ToDouble(s) >= timestart && Convert.ToDouble(s) < timeend);

                        // Builds WHEN picfn IN ('<pre><n>.<fmt>', ...) THEN '<sample>'. With pre
                        // P, format JPG and n 12345678901234, the list holds
                        // 'P12345678901234.jpg', so stored names must use a lowercase extension.
                        // An empty range yields the single literal '<pre>.<fmt>'.
                        sqlstr = sqlstr + "WHEN `" + GlobalConfig.identhead[GlobalConfig.identfncol] + "` IN ('" + GlobalConfig.ccdfnpre + string.Join("." + GlobalConfig.ccdfnformat.ToLower() + "', '" + GlobalConfig.ccdfnpre, olin) + "." + GlobalConfig.ccdfnformat.ToLower() + "') THEN '" + sqlesc(smpin[i]) + "' ";
                        ssqlstr = ssqlstr + "WHEN `" + GlobalConfig.pichead[GlobalConfig.picfncol] + "` IN ('" + GlobalConfig.ccdfnpre + string.Join("." + GlobalConfig.ccdfnformat.ToLower() + "', '" + GlobalConfig.ccdfnpre, olim) + "." + GlobalConfig.ccdfnformat.ToLower() + "') THEN '" + sqlesc(smpin[i]) + "' ";
                    }

                    // The ELSE branch keeps the current value, so rows outside every range are
                    // left as they are.
                    sqlstr = sqlstr + "ELSE `" + GlobalConfig.identhead[GlobalConfig.identsmpcol] + "` END WHERE `" + GlobalConfig.identhead[GlobalConfig.identfncol] + "` IS NOT NULL;";
                    ssqlstr = ssqlstr + "ELSE `" + GlobalConfig.pichead[GlobalConfig.picsmpcol] + "` END WHERE `" + GlobalConfig.pichead[GlobalConfig.picfncol] + "` IS NOT NULL;";

                    identupdated = this.linkDatabase.excute(sqlstr, GlobalConfig.cctdb, "pub");
                    picupdated = this.linkDatabase.excute(ssqlstr, GlobalConfig.cctdb, "pub");
                    // The change list is cleared only when both updates succeed. The method still
                    // returns true when either update fails.
                    if (identupdated && picupdated) { GlobalConfig.sampleidchanged.Clear(); }
                    else { this.statuslbl.Text = "数据库连接失败，请检查网络连接，稍后再试！"; }
                }
            }
            return true;
        }

        private void ccdgv_Paint(object sender, PaintEventArgs e)
        {
        }


        /// <summary>
        /// Highlights taxon names that are not in taxnameds. Single quotes are doubled so the name
        /// is a valid DataTable filter literal.
        /// </summary>
        private void ccdgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == GlobalConfig.cctaxcol && e.RowIndex > -1)
            {
                if (Convert.ToString(e.Value) != "")
                {
                    // colorize taxs not available in taxname ds
                    DataRow[] drtt = taxnameds.Tables[0].Select("tax = '" + Convert.ToString(e.Value).Replace("'", "''") + "'");
                    if (drtt.Length == 0)
                    {
                        e.CellStyle.ForeColor = Color.DarkRed;
                        e.CellStyle.Font = new Font("Arial", 8, FontStyle.Bold | FontStyle.Underline);
                    }                    
                }
            }
        }

        /// <summary>
        /// Records the site, and if stdt has no row with that code, opens the site dialog modally
        /// so the site can be set up.
        /// </summary>
        private void sitedbsetup(string sitestr)
        {
            GlobalConfig.cursite = sitestr;
            DataRow[] drcl = GlobalConfig.stdt.Select(GlobalConfig.sthead[GlobalConfig.stcodecol] + " = '" + sitestr + "'");
            if (drcl.Length == 0)
            {
                site sitefrm = new site();
                sitefrm.ShowDialog();
            }
        }

        private void 分析报告betaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            report reportfrm = new report();
            reportfrm.ShowDialog();
        }

        /// <summary>
        /// Only date-column conversion errors are handled: a format hint is shown and the edit is
        /// cancelled, which restores the previous value.
        /// </summary>
        private void ccdgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.ColumnIndex == GlobalConfig.ccdatecol)
            { 
                MessageBox.Show("请按日期格式输入：yyyy-mm-dd，如：2017-10-08"); 
                this.CcDataGrid.CancelEdit();
            }
        }

        private void 更新样品IDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.updatesampleid(GlobalConfig.sampleidchanged);
        }

        private void 打开ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Clearing cursite before opening the site dialog makes the database selection start
            // from scratch.
            GlobalConfig.cursite = string.Empty; // reflesh the database
            site sitefrm = new site();
            sitefrm.ShowDialog();
        }

        /// <summary>
        /// Pastes tab-separated clipboard rows starting at the current cell, clipped to the grid's
        /// rows and columns. Changed cells turn Tomato, and cells already holding the pasted value
        /// are counted and reported.
        /// </summary>
        private void PasteClipboard(DataGridView dgv)
        {
            try
            {
                string s = Clipboard.GetText();
                string[] lines = s.Replace("\r", "").Split('\n');
                int fail = 0;
                int iRow = dgv.CurrentCell.RowIndex;
                int iCol = dgv.CurrentCell.ColumnIndex;
                DataGridViewCell oCell;
                foreach (string line in lines)
                {
                    // The first empty line, including the one after a trailing newline, ends the
                    // paste, as does running past the last row.
                    if (iRow < dgv.RowCount && line.Length > 0)
                    {
                        string[] sCells = line.Split('\t');
                        for (int i = 0; i < sCells.GetLength(0); ++i)
                        {
                            if (iCol + i < dgv.ColumnCount)
                            {
                                oCell = dgv[iCol + i, iRow];
                                if (!oCell.ReadOnly)
                                {
                                    if (Convert.ToString(oCell.Value) != sCells[i])
                                    {
                                        // The text is converted to the cell's ValueType; text such
                                        // as abc in a numeric cell throws FormatException. The
                                        // paste then stops, and cells already written keep their
                                        // new values.
                                        oCell.Value = Convert.ChangeType(sCells[i], oCell.ValueType);
                                        oCell.Style.BackColor = Color.Tomato;
                                    }
                                    else fail++;
                                }
                            }
                            else { break; }
                        }
                        // Each pasted row index is recorded for saving, according to the grid's
                        // name, even when none of its cells changed; the lists can contain
                        // repeats.
                        if (dgv.Name == "ccdgv") { GlobalConfig.ccrowschanged.Add(iRow); }
                        else if (dgv.Name == "taxdgv") { GlobalConfig.taxrowschanged.Add(iRow); }
                        iRow++;
                    }
                    else { break; }
                }
                if (fail > 0)
                    MessageBox.Show(String.Format("{0} cells not updated: they already hold the pasted value", fail));
            }
            catch (FormatException)
            {
                MessageBox.Show("The data you pasted is in the wrong format for the cell");
                return;
            }
        }

        private void 粘贴ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The focused grid receives the paste; when neither grid has focus, nothing happens.
            if (CcDataGrid.Focused) { PasteClipboard(CcDataGrid); }
            else if (TaxDataGrid.Focused) { PasteClipboard(TaxDataGrid); }
        }

        private void ccdgv_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void taxdgv_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void 在线分析ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the online analysis address, then calls uploadpics, which only sets idstr from
            // dbname.
            openshell(GlobalConfig.onlinead);
            this.uploadpics();
        }

        /// <summary>
        /// True hides the sample-ID, time and user columns and narrows remarks to 20 pixels, while
        /// false shows them and restores 100. The view size passed to ccviewsetup is 100 outside
        /// simple mode. In simple mode it is the current row's sqno value, or sqno or fvno chosen
        /// by the first character of countmode when that cell is empty; a current cell is required.
        /// </summary>
        private void simplemode(bool smpmode) {

            this.CcDataGrid.Columns[GlobalConfig.ccsmpcol].Visible = !smpmode;
            this.CcDataGrid.Columns[GlobalConfig.cctimecol].Visible = !smpmode;
            this.CcDataGrid.Columns[GlobalConfig.ccusercol].Visible = !smpmode;
            this.CcDataGrid.Columns[GlobalConfig.ccremarkcol].Width = smpmode ? 20 :100;
            this.ccviewsetup(smpmode ? Convert.ToString(this.CcDataGrid[GlobalConfig.ccsqnocol, this.CcDataGrid.CurrentCell.RowIndex].Value) == "" ? (GlobalConfig.countmode.Substring(0, 1) == "1" ? GlobalConfig.sqno : GlobalConfig.fvno) : Convert.ToInt16(CcDataGrid[GlobalConfig.ccsqnocol, this.CcDataGrid.CurrentCell.RowIndex].Value) : 100);
        }



    }
}
