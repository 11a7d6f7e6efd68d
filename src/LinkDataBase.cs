/*
 * Wraps MySQL access for the rest of the program. connstr turns GlobalConfig values into a
 * connection string for one of four locations, and getconn wraps that string in a new connection.
 * Every query method opens its own connection, runs one command and closes it again. The conn,
 * cmd, da and ds fields are shared, and each call overwrites them. Errors never propagate from the
 * query methods: they return false, -1, null or an empty DataSet, or write the failed SQL under
 * rootpath\backup. The last two methods read and rewrite setting strings built from "key：：value；；"
 * entries.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;


namespace main
{
    public class LinkDataBase
    {
        /// <summary>
        /// Replaced by each call to get, which returns this same object to the caller.
        /// </summary>
        private DataSet ds;
        private MySqlDataAdapter da;
        private MySqlCommand cmd;

        /// <summary>
        /// Picks host, user, port and password by dblocation, decrypting the stored password with
        /// GlobalConfig.encryptkey. An empty dbname leaves out DATABASE, so the connection can
        /// create databases. Otherwise the name gets a location suffix: dbname "cc" with "pub"
        /// gives DATABASE=ccpub. "init" ignores dbname and always uses cctdbinit. "pubbak" uses
        /// dbname unchanged and adds charset=utf8. Any other location returns null.
        /// </summary>
        public string connstr(string dbname ="",string dblocation ="pub")
        {
            string constring;
            switch (dblocation)
            {
                case "local":
                    if(dbname=="")
                        constring = "SERVER=" + GlobalConfig.dbhost + ";UID=" + GlobalConfig.dbuid + ";PORT=" + GlobalConfig.dbport + ";PASSWORD=" + EncryptDESString.DecryptDES(GlobalConfig.dbpass, GlobalConfig.encryptkey) + ";";
                    else
                        constring = "SERVER=" + GlobalConfig.dbhost + ";UID=" + GlobalConfig.dbuid + ";PORT=" + GlobalConfig.dbport + ";PASSWORD=" + EncryptDESString.DecryptDES(GlobalConfig.dbpass, GlobalConfig.encryptkey) + ";" + "DATABASE=" + dbname +"local"+ ";";
                        break;
                case "pub":
                    if (dbname == "")
                        constring = "SERVER=" + GlobalConfig.dbhost + ";UID=" + GlobalConfig.dbuid + ";PORT=" + GlobalConfig.dbport + ";PASSWORD=" + EncryptDESString.DecryptDES(GlobalConfig.dbpass, GlobalConfig.encryptkey) + ";";
                    else
                        constring = "SERVER=" + GlobalConfig.dbhost + ";UID=" + GlobalConfig.dbuid + ";PORT=" + GlobalConfig.dbport + ";PASSWORD=" + EncryptDESString.DecryptDES(GlobalConfig.dbpass, GlobalConfig.encryptkey) + ";" + "DATABASE=" + dbname+ "pub" + ";";
                    break;
                case "init":
                    if (dbname == "")
                        constring = "SERVER=" + GlobalConfig.initdbhost + ";UID=" + GlobalConfig.initdbuid + ";PORT=" + GlobalConfig.initdbport + ";PASSWORD=" + EncryptDESString.DecryptDES(GlobalConfig.initdbpass, GlobalConfig.encryptkey) + ";";
                    else
                        constring = "SERVER=" + GlobalConfig.initdbhost + ";UID=" + GlobalConfig.initdbuid + ";PORT=" + GlobalConfig.initdbport + ";PASSWORD=" + EncryptDESString.DecryptDES(GlobalConfig.initdbpass, GlobalConfig.encryptkey) + ";" + "DATABASE=cctdbinit;";

                    break;
                case "pubbak":
                    if (dbname == "")
                        constring = "SERVER=" + GlobalConfig.initdbhost + ";UID=" + GlobalConfig.initdbuid + ";PORT=" + GlobalConfig.initdbport + ";PASSWORD=" + EncryptDESString.DecryptDES(GlobalConfig.initdbpass, GlobalConfig.encryptkey) + ";" + "charset=utf8;";
                    else
                        constring = "SERVER=" + GlobalConfig.initdbhost + ";UID=" + GlobalConfig.initdbuid + ";PORT=" + GlobalConfig.initdbport + ";PASSWORD=" + EncryptDESString.DecryptDES(GlobalConfig.initdbpass, GlobalConfig.encryptkey) + ";" + "DATABASE=" + dbname+";" + "charset=utf8;";
                    break;
                default:
                    constring = default;
                    break;
            }


            return constring;
        }
        /// <summary>
        /// Shared by the query methods: each call assigns a fresh connection here before opening
        /// it.
        /// </summary>
        private MySqlConnection conn = null;
        public MySqlConnection getconn(string dbname = "", string dblocation = "pub")
        {
            return new MySql.Data.MySqlClient.MySqlConnection(connstr(dbname, dblocation));
        }
        /// <summary>
        /// Connects without choosing a database, so only the server and credentials are tested. Any
        /// exception, including one thrown by Open, yields false.
        /// </summary>
        public bool test(string dblocation = "pub")
        {
            try {
                conn = getconn("",dblocation);
                conn.Open();
                // Read before Close, because after Close the state would always be Closed.
                bool isopen = (conn.State != System.Data.ConnectionState.Closed && conn.State != System.Data.ConnectionState.Broken);
                conn.Close();
                return isopen;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Runs one non-query statement. An empty statement counts as success without connecting.
        /// createdb ignores the return value.
        /// </summary>
        public bool excute(string sqlstr, string dbname = "", string dblocation = "pub")
        {
            if (sqlstr != "")
            {
                conn = getconn(dbname,dblocation);
                try
                {
                    conn.Open();

                    cmd = new MySqlCommand(sqlstr, conn);
                    cmd.ExecuteNonQuery();

                        conn.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    // Keeps the failed statement so it can be rerun later. The file name holds
                    // dbname, dblocation and a timestamp to the second. Two failures with the same
                    // arguments in the same second overwrite one file.
                    conn.Close();
                    if (!Directory.Exists(GlobalConfig.rootpath + "\\backup\\"))
                    {
                        Directory.CreateDirectory(GlobalConfig.rootpath + "\\backup\\");
                    }
                    File.WriteAllText(GlobalConfig.rootpath + "\\backup\\failexcute_"+dbname+"_"+dblocation+"_"+ DateTime.Now.ToString("yyyyMMddHHmmss") + ".sql", sqlstr);
                    return false;
                }
            }
            else
                return true;
        }

        public void imgput(string sqlstr, string filename, string dbname = "", string dblocation="pub")
        {
            if (sqlstr != "")
            {
                conn = getconn (dbname, dblocation);
                try
                {
                    conn.Open();

                    cmd = new MySqlCommand(sqlstr, conn);
                    // Reading the file happens inside the try, so a missing file takes the same
                    // catch path as a connection error.
                    cmd.Parameters.AddWithValue("@file", File.ReadAllBytes(filename));
                    cmd.ExecuteNonQuery();

                    conn.Close();
                }
                catch (Exception ex)
                {
                    conn.Close();
                    // The same message box appears for every failure. The saved SQL file name has
                    // no dbname or location, unlike in excute.
                    MessageBox.Show("数据库连接失败，请检查网络连接，稍后再试！");
                    if (!Directory.Exists(GlobalConfig.rootpath + "\\backup\\"))
                    {
                        Directory.CreateDirectory(GlobalConfig.rootpath + "\\backup\\");
                    }
                    File.WriteAllText(GlobalConfig.rootpath + "\\backup\\failexcute_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".sql", sqlstr);
                }
            }
        }

        /// <summary>
        /// Creates a database and then a table inside it, in that order, because the second
        /// statement needs the database to exist. head, type and info are parallel arrays that give
        /// one "name type extra" column each. type and info must be at least as long as head, and
        /// pkeyind must index head.
        /// </summary>
        public void createdb(string dbname, string tbname, string[] head, string[] type, string[] info, int pkeyind,string dblocation="pub", string bakstr="")
        {
            string topstr="";
            switch (dblocation)
            {
                case "pub":
                    topstr = "pub";
                    break;
                case "local":
                    topstr = "local";
                    break;
                case "init":
                    topstr = "init";
                    break;
                case "pubbak":
                    // The backup database name includes this installation's idstr and the caller's
                    // bakstr, so separate backups get separate databases.
                    topstr = GlobalConfig.idstr + "-" + bakstr;
                    break;
            }
            // For "pub" with dbname "cc", this creates `ccpub`.
            string str = "CREATE DATABASE IF NOT EXISTS `"  + dbname+ topstr + "` CHARACTER SET 'utf8' COLLATE 'utf8_general_ci'; ";
            excute(str,"",dblocation);
            str = "CREATE TABLE IF NOT EXISTS " + tbname + "(";
            for (int i = 0; i < head.Length; i++)
            {
                // Example: head {id,n}, type {INT,TEXT}, info {NOT NULL,""} gives "id INT NOT
                // NULL, n TEXT  , ". The trailing comma is needed before the PRIMARY KEY clause.
                str = str + head[i] + " " + type[i] + " " + info[i] + ", ";
            }

            str = str + "PRIMARY KEY(" + head[pkeyind] + ")) ENGINE=InnoDB DEFAULT CHARSET=utf8;";
            // connstr adds the suffix itself for pub and local but not for pubbak, so the suffixed
            // name is passed here only for pubbak.
            excute(str, dblocation == "pubbak" ? dbname + topstr : dbname, dblocation);
        }
        
        /// <summary>
        /// Fills a new DataSet from the query. On error it returns that DataSet with whatever Fill
        /// had loaded, which is usually no tables.
        /// </summary>
        public DataSet get(string sqlstr, string dbname = "", string dblocation = "pub")
        {
            conn = getconn(dbname, dblocation);
            ds = new DataSet();
            try
            {
                conn.Open();
                cmd = new MySqlCommand(sqlstr, conn);
                da = new MySqlDataAdapter(cmd);

                da.Fill(ds);
                conn.Close();

                return ds;
            }
            catch (Exception ex)
            {
                conn.Close();
                return ds;
            }
        }

        /// <summary>
        /// Returns the number of non-null values in headname, or -1 on any error. A caller can
        /// therefore tell a failure apart from an empty table.
        /// </summary>
        public int count(string dbname, string tbname, string headname, string dblocation = "pub")
        {
            string sqlstr = "SELECT COUNT(" + headname + ") FROM " + tbname;
            conn = getconn(dbname, dblocation);
            try
            {
                conn.Open();
                cmd = new MySqlCommand(sqlstr, conn);
                int n = Convert.ToInt32(cmd.ExecuteScalar());
                conn.Close();
                return n;
            }
            catch (Exception ex)
            {
                conn.Close();
                return -1;
            }

        }

        /// <summary>
        /// Looks up column 2 of identhead in the identification table, with the file name bound as
        /// a parameter. It returns "" when no row matches and null on error.
        /// </summary>
        public string getidentstr(string picfn,string dblocation = "pub")
        {
            String sqlstr = "SELECT " + GlobalConfig.identhead[2] + " FROM "+ GlobalConfig.identtb  + " WHERE " + GlobalConfig.identhead[GlobalConfig.identfncol] +"= @picfn;";
            conn = getconn(GlobalConfig.cctdb, dblocation);
            try
            {
                conn.Open();
                cmd = new MySqlCommand(sqlstr, conn);
                cmd.Parameters.AddWithValue("@picfn", picfn);
                object result = cmd.ExecuteScalar();
                conn.Close();
                if (result != null)
                {
                    return Convert.ToString(result);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                conn.Close();
                return null;
            }
        }


        /// <summary>
        /// Same contract as getidentstr, but for any statement: "" when there is no result row,
        /// null on error.
        /// </summary>
        public string scalar(string sqlstr, string dbname, string dblocation = "pub")
        {
            conn = getconn(dbname, dblocation);
            try
            {
                conn.Open();
                cmd = new MySqlCommand(sqlstr, conn);
                object result = cmd.ExecuteScalar();
                conn.Close();
                if (result != null)
                {
                    return Convert.ToString(result);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                conn.Close();
                return null;
            }
        }

        /// <summary>
        /// With nline 3, this builds "INSERT INTO t (k) VALUES (k), (k), (k);". An nline of 0
        /// leaves VALUES empty, so excute fails and saves the statement. A negative nline throws
        /// from Enumerable.Repeat outside any try.
        /// </summary>
        public void blkinit(int nline, string dblocation = "pub")
        {
            string sqlstr="INSERT INTO "+ GlobalConfig.blktb + " (" + GlobalConfig.cchead[GlobalConfig.ccpkeyind] + ") VALUES " + string.Join(", ", Enumerable.Repeat("("+ GlobalConfig.cchead[GlobalConfig.ccpkeyind] + ")" , nline))+";";
            excute(sqlstr, GlobalConfig.cctdb, dblocation);
        }

        /// <summary>
        /// Dumps the database named in constring to sqlfn through MySqlBackup, which runs its
        /// commands on cmd's connection. The connection is therefore set before Open. Errors are
        /// shown in a message box instead of being thrown.
        /// </summary>
        public void backup(string constring,string sqlfn)
        {
            using (MySqlConnection conn = new MySqlConnection(constring))
            {
                using (MySqlCommand cmd = new MySqlCommand())
                {
                    using (MySqlBackup mb = new MySqlBackup(cmd))
                    {
                        cmd.Connection = conn;
                        try
                        {
                            conn.Open();
                            mb.ExportToFile(sqlfn);
                            conn.Close();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("数据库备份失败：" + ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The reverse of backup: runs the statements in sqlfn against the constring connection.
        /// Errors are reported the same way.
        /// </summary>
        public void restore(string constring, string sqlfn)
        {
            using (MySqlConnection conn = new MySqlConnection(constring))
            {
                using (MySqlCommand cmd = new MySqlCommand())
                {
                    using (MySqlBackup mb = new MySqlBackup(cmd))
                    {
                        cmd.Connection = conn;
                        try
                        {
                            conn.Open();
                            mb.ImportFromFile(sqlfn);
                            conn.Close();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("数据库恢复失败：" + ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads a setting value. Strings starting with "ucc" return the value of their first
        /// entry. Strings starting with "default：：" (9 characters) prefer the entry keyed by
        /// GlobalConfig.dbname and fall back to the default entry. Example: "default：：5；；ucc1：：7；；"
        /// returns 7 when dbname is ucc1, otherwise 5.
        /// </summary>
        public string getgsetupvalue(string localsetting)
        {
            if (localsetting.StartsWith("ucc"))
            {
                Match msall = Regex.Match(localsetting, @"^ucc.*?：：(.*?)；；");
                return msall.Groups[1].Value;
            }
            else
            {
                if (localsetting.Length >= 9)
                {
                    if (localsetting.Substring(0, 9) == "default：：")
                    {
                        Match msall = Regex.Match(localsetting, GlobalConfig.dbname + @"：：(.*?)；；");
                        if (msall.Success)
                        {
                            return msall.Groups[1].Value;
                        }
                        else
                        {
                            msall = Regex.Match(localsetting, "^default：：(.*?)；；");
                            return msall.Groups[1].Value;
                        }
                    }
                    else//old style
                    {
                        // A plain value, possibly followed by a "ucc" part. The text before the
                        // first "ucc" is returned, and a string without "ucc" is returned whole.
                        Match msall = Regex.Match(localsetting, @"^(.*?)ucc");
                        if (msall.Success)
                        {
                            return msall.Groups[1].Value;
                        }
                        else
                        {
                            return localsetting;
                        }

                    }
                }
                else
                {
                    Match msall = Regex.Match(localsetting, @"^(.*?)ucc");
                    if (msall.Success)
                    {
                        return msall.Groups[1].Value;
                    }
                    else
                    {
                        return localsetting;
                    }
                }

            }

        }

        /// <summary>
        /// The inverse of getgsetupvalue for the current dbname. A string not starting with
        /// "default：：" is replaced by a default entry and a dbname entry, both holding the new
        /// value.
        /// </summary>
        public string setgsetupvalue(string localsetting,string updatedsetting)
        {
            if (localsetting.Length < 9)
                return "default：：" + updatedsetting + "；；" + GlobalConfig.dbname + "：：" + updatedsetting + "；；";
            else if (localsetting.Substring(0, 9) != "default：：")
                return "default：：" + updatedsetting + "；；" + GlobalConfig.dbname + "：：" + updatedsetting + "；；";
            else
            {
                // The greedy first group ends at the last "dbname：：". Example:
                // "default：：5；；ucc1：：7；；" updated to 9 gives "default：：5；；ucc1：：9；；". With no
                // match, a new entry is appended.
                Match msall = Regex.Match(localsetting, @"^(.*"+ GlobalConfig.dbname + "：：).*?(；；.*)$");
                if (msall.Success)
                    return msall.Groups[1].Value + updatedsetting + msall.Groups[2].Value;
                else
                    return localsetting + GlobalConfig.dbname + "：：" + updatedsetting + "；；";
            }
        }
    }
}
