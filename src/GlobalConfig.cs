/*
 * Holds process-wide static state: connection and counting settings, table schemas kept as
 * parallel name, type and constraint arrays with matching column-index constants, data sets and
 * selections shared between forms, and shortcut key names. loadsetup must run before the rest is
 * used. It fills the settings fields from Properties.Settings, passing each value through
 * LinkDataBase.getgsetupvalue and converting it to the field's type, copies the database fields
 * into the cache fields, and builds cchead, cctype, ccinfo and blkinfo, which stay null until
 * then. The computed properties read their fields on every access, so they follow later changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

namespace main
{
    public static class GlobalConfig
    {
        //全局设置，登录时由loadsetup从Properties.Settings读入
        public static string rootpath;
        public static string dbhost;
        public static string dbport;
        public static string dbuid;
        public static string dbpass;
        public static string dbname;
        public static bool picaccess;
        public static string ccdpicpath0;
        public static string ccdpicfnpre;
        public static string ccdautoname;
        public static string ccdpicpath;
        public static string countmode;
        public static short sqno;
        public static short totsqno;
        public static double countingvol;
        public static short fvno;
        public static short totfvno;
        public static double totfvvol;
        public static double rulerlength;
        public static short ccnday;
        public static short blknline;
        public static string taxlang;
        public static string picsearch;
        public static string ccdfnpre;
        public static string ccdfnformat;
        public static string ccdprocname;
        public static short datasaveinterval;
        public static string identfolder;
        public static string unidentfolder;
        public static string cachedbhost;
        public static string cachedbport;
        public static string cachedbuid;
        public static string cachedbpass;
        public static string cachedbname;

        //初始化服务器（cctdbinit、备份数据库、报告服务器），与数据库设置相同
        public static string initdbhost { get { return dbhost; } }
        public static string initdbport { get { return dbport; } }
        public static string initdbuid { get { return dbuid; } }
        public static string initdbpass { get { return dbpass; } }
        public static string gghost { get { return "http://" + dbhost + ":8086/hosts"; } }
        public static string onlinead { get { return "http://" + dbhost + ":8086/"; } }
        /// <summary>
        /// Evaluated once, when the class is first touched, by appending drivers\etc\hosts to the
        /// system directory.
        /// </summary>
        public static string hostpath = System.IO.Path.Combine(Environment.SystemDirectory, "drivers", "etc", "hosts");
        /// <summary>
        /// Joins with a forward slash: rootpath "D:/cc" and identfolder "ident" give "D:/cc/ident".
        /// </summary>
        public static string identpath { get { return rootpath + "/" + identfolder; } }
        /// <summary>
        /// Eight ASCII characters, so Substring(0, 8) as done in EncryptDESString turns it into an
        /// 8-byte DES key.
        /// </summary>
        public static string encryptkey = "cctkey17";

        //数据库、表和列
        public static string cctdb = "cctdb";
        public static string cctb = "cc";
        public static string blktb = "blk";
        public static string taxtb = "tax";
        public static string sttb = "site";
        public static string sizetb = "cellsize";
        public static string voltb = "cellvol";
        public static string pictb = "pic";
        public static string identtb = "ident";
        public static string gsetuptb = "gsetup";
        public static string usertb = "user";
        public static string uidtb = "uid";

        /// <summary>
        /// cchead1, cctype1 and ccinfo1 are parallel, with 26 columns in all: entry i of each gives
        /// the name, SQL type and constraint of the same column. The *col constants below index
        /// into them, so inserting a column means shifting those constants.
        /// </summary>
        public static string[] cchead1 = { "id", "smpid", "pid", "site", "date", "depth", "rep", "tax", "ident", "fuji", "wujing", "sqno", "totsqno", "totsqvol", "totfvno", "totfvvol", "rulerlength", "time", "sub", "tot", "bio", "counttype", "cellsize", "cellvol", "operator", "remark" };
        public static string[] cctype1 = { "Double", "VarChar(50)", "VarChar(50)", "VarChar(50)", "VarChar(20)", "VarChar(20)", "VarChar(10)", "VarChar(100)", "Integer", "Double", "Integer", "Integer", "Integer", "Double", "Integer", "Double", "Double", "VarChar(20)", "Double", "Double", "Double", "VarChar(20)", "Double", "Double", "VarChar(50)", "VarChar(255)" };
        public static string[] ccinfo1 = { "NOT NULL", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        /// <summary>
        /// Built by loadsetup as the 26 base columns followed by s1 to s100; null before loadsetup
        /// runs.
        /// </summary>
        public static string[] cchead;
        public static string[] cctype;
        public static string[] ccinfo;
        public static string[] blkinfo;
        /// <summary>
        /// Position of the primary-key column, the entry whose ccinfo1 constraint is NOT NULL.
        /// </summary>
        public static int ccpkeyind = 0;
        /// <summary>
        /// These constants are positions in cchead1; for example, cctaxcol 7 is "tax" and
        /// ccremarkcol 25 is "remark", the last base column.
        /// </summary>
        public static int ccidcol = 0;
        public static int ccsmpcol = 1;
        public static int ccpidcol = 2;
        public static int ccsitecol = 3;
        public static int ccdatecol = 4;
        public static int ccdepthcol = 5;
        public static int ccrepcol = 6;
        public static int cctaxcol = 7;
        public static int ccidentcol = 8;
        public static int ccfujicol = 9;
        public static int ccwujingcol = 10;
        public static int ccsqnocol = 11;
        public static int cctotsqnocol = 12;
        public static int cctotsqvolcol = 13;
        public static int cctotfvnocol = 14;
        public static int cctotfvvolcol = 15;
        public static int ccrulerlengthcol = 16;
        public static int cctimecol = 17;
        public static int ccsubcol = 18;
        public static int cctotcol = 19;
        public static int ccbiocol = 20;
        public static int cctypecol = 21;
        public static int ccsizecol = 22;
        public static int ccvolcol = 23;
        public static int ccusercol = 24;
        public static int ccremarkcol = 25;
        /// <summary>
        /// Already equals cchead1.Length; loadsetup sets it again from that length.
        /// </summary>
        public static int ccncol = 26;
        /// <summary>
        /// Base columns plus the extra ones: 26 + 100 = 126, the length of cchead after loadsetup.
        /// </summary>
        public static int cctotncol = 126;

        /// <summary>
        /// Uses the same parallel layout as the count table, with 22 columns; only some of them get
        /// an index constant below.
        /// </summary>
        public static string[] taxhead = { "id", "taxonen", "taxoncn", "phytacn", "phytaen", "familycn", "familyen", "genuscn", "genusen", "speciescn", "speciesen", "simpledesc", "picpath", "odour", "morphology", "habitat", "toxin", "toxdesc", "odourprod", "hazard", "reference", "location" };
        public static string[] taxtype = { "Double", "VarChar(100)", "VarChar(100)", "VarChar(50)", "VarChar(50)", "VarChar(50)", "VarChar(50)", "VarChar(50)", "VarChar(50)", "VarChar(50)", "VarChar(100)", "Text", "Text", "VarChar(255)", "VarChar(50)", "VarChar(50)", "VarChar(50)", "Text", "VarChar(255)", "Text", "Text", "Text" };
        public static string[] taxinfo = { "NOT NULL", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        public static int taxpkeyind = 0;
        public static int taxidcol = 0;
        public static int taxtaxencol = 1;
        public static int taxtaxcncol = 2;
        public static int taxphytacncol = 3;
        public static int taxphytaencol = 4;
        /// <summary>
        /// The value is 7, not 5, because familycn and familyen occupy positions 5 and 6.
        /// </summary>
        public static int taxgenuscncol = 7;
        public static int taxgenusencol = 8;
        public static int taxspeciescncol = 9;
        public static int taxspeciesencol = 10;
        public static int taxsimpledesccol = 11;
        public static int taxpicpathcol = 12;
        /// <summary>
        /// morphology sits at 14, after odour at 13, and habitat follows at 15.
        /// </summary>
        public static int taxmorphcol = 14;
        public static int taxhabitatcol = 15;

        /// <summary>
        /// The site table is keyed by its code column at position 0, a VarChar(50), not a number.
        /// </summary>
        public static string[] sthead = { "code", "name", "waterbody", "longitude", "latitude", "remark" };
        public static string[] sttype = { "VarChar(50)", "VarChar(100)", "VarChar(100)", "Double", "Double", "VarChar(255)" };
        public static string[] stinfo = { "NOT NULL", "", "", "", "", "" };
        public static int stpkeyind = 0;
        public static int stcodecol = 0;

        /// <summary>
        /// The size and volume tables use an auto-incremented Integer key and carry smptimeid as a
        /// Double, the same type as the count table's id column.
        /// </summary>
        public static string[] sizehead = { "id", "smptimeid", "taxonen", "taxoncn", "counttype", "cellsize" };
        public static string[] sizetype = { "Integer", "Double", "VarChar(100)", "VarChar(100)", "VarChar(20)", "Double" };
        public static string[] sizeinfo = { "NOT NULL AUTO_INCREMENT", "", "", "", "", "" };
        public static int sizepkeyind = 0;

        public static string[] volhead = { "id", "smptimeid", "taxonen", "taxoncn", "cellvol" };
        public static string[] voltype = { "Integer", "Double", "VarChar(100)", "VarChar(100)", "Double" };
        public static string[] volinfo = { "NOT NULL AUTO_INCREMENT", "", "", "", "" };
        public static int volpkeyind = 0;

        public static string[] pichead = { "picfn", "sampleID" };
        public static string[] pictype = { "VarChar(100)", "VarChar(50)" };
        public static string[] picinfo = { "NOT NULL", "" };
        /// <summary>
        /// The pic and ident tables share their first two columns, so the file-name and sample
        /// index constants are 0 and 1 in both.
        /// </summary>
        public static int picfncol = 0;
        public static int picsmpcol = 1;

        /// <summary>
        /// Adds identstr, plus the picture bytes as a LongBlob, to the two columns of the pic
        /// table.
        /// </summary>
        public static string[] identhead = { "picfn", "sampleID", "identstr", "pic" };
        public static string[] identtype = { "VarChar(100)", "VarChar(50)", "VarChar(100)", "LongBlob" };
        public static string[] identinfo = { "NOT NULL", "", "", "" };
        public static int identfncol = 0;
        public static int identsmpcol = 1;

        /// <summary>
        /// Holds column names only, with no type or constraint arrays beside it; every name after
        /// id matches a field that loadsetup fills.
        /// </summary>
        public static string[] gsetuphead = { "id", "rootpath", "identfolder", "unidentfolder", "sqno", "totsqno", "countingvol", "fvno", "totfvno", "totfvvol", "rulerlength", "countmode", "dbhost", "dbport", "dbuid", "dbpass", "dbname", "ccnday", "blknline", "taxlang", "picsearch", "ccdfnpre", "ccdfnformat", "ccdpicpath", "ccdprocname", "datasaveinterval", "ccdautoname" };

        public static string[] userhead = { "username", "password", "email" };
        public static string[] usertype = { "VarChar(50)", "VarChar(100)", "VarChar(100)" };
        public static string[] userinfo = { "NOT NULL", "", "" };

        public static string[] uidhead = { "uid", "mnum", "uname", "email" };
        public static string[] uidtype = { "VarChar(20)", "VarChar(50)", "VarChar(50)", "VarChar(100)" };
        public static string[] uidinfo = { "NOT NULL", "", "", "" };

        //窗体之间共享的运行状态
        public static DataSet ccds;
        public static DataSet taxds;
        public static DataSet picds;
        public static DataSet stds;
        public static DataTable stdt;
        public static DataTable gsetupdt;
        /// <summary>
        /// These lists start empty rather than null, so callers can add to them without a null
        /// check.
        /// </summary>
        public static List<int> ccrowschanged = new List<int>();
        public static List<int> taxrowschanged = new List<int>();
        public static List<double> sampleidchanged = new List<double>();
        public static AutoCompleteStringCollection sitesource = new AutoCompleteStringCollection();
        public static string curuser = "";
        public static string cursite = "";
        public static string cursmpid = "";
        public static string curtax = "";
        public static string curtimeid = "";
        public static int currowind;
        public static List<string> curpics = new List<string>();
        public static int curpicind;
        public static string taxcurtax = "";
        public static string taximgstr = "-1";
        public static double curcellsize;
        public static double hiscellsize;
        public static string idstr = "";
        public static bool ggenabled;
        public static bool loadpicenabled;
        public static bool cellsizeenabled;
        public static bool cellvolenabled;
        public static bool ccvisible;
        public static string colhighlight = "启用";
        /// <summary>
        /// Created once when the class loads, and shared by every user of mp.
        /// </summary>
        public static Process mp = new Process();

        //计数表格快捷键（与ProcessCmdKey中keyData.ToString()比较）
        public static string ccopenkey = "F2";
        public static string taxopenkey = "F3";
        public static string ccquerykey = "F4";
        public static string taxquerykey = "F5";
        public static string picsearchkey = "F6";
        public static string picloadkey = "F7";
        public static string ccdsnapkey = "F8";
        public static string newsmpkey = "F9";
        public static string newtaxkey = "F10";
        public static string leftkey = "F11";
        public static string rightkey = "F12";
        /// <summary>
        /// Matching is by exact string, so these values must be Keys enum names such as Add, not
        /// symbols such as +.
        /// </summary>
        public static string sqdonekey = "Add";
        public static string taxdonekey = "Subtract";
        public static string downkey = "Multiply";
        public static string upkey = "Divide";
        public static string sqstartkey = "Home";
        public static string sqendkey = "End";
        public static string smpkey = "F1";

        /// <summary>
        /// 从Properties.Settings读入全局设置，并按gsetup.gsetuptogbc的规则生成计数表的列数组。
        /// </summary>
        public static void loadsetup()
        {
            // A single LinkDataBase instance serves every getgsetupvalue call below.
            LinkDataBase ldb = new LinkDataBase();
            Properties.Settings s = Properties.Settings.Default;
            //Mono保存设置时把未改过的设置写成空值：空值按默认值读入
            foreach (System.Configuration.SettingsProperty p in s.Properties)
            {
                // Convert.ToString turns null into an empty string, so null settings are also
                // reset to their defaults.
                if (Convert.ToString(s[p.Name]) == "")
                {
                    s[p.Name] = p.DefaultValue;
                }
            }
            // Fields are read in this order with no try/catch, so if a Convert call below throws,
            // every field after it keeps its earlier value.
            dbname = ldb.getgsetupvalue(s.dbname);
            rootpath = ldb.getgsetupvalue(s.rootpath);
            dbhost = ldb.getgsetupvalue(s.dbhost);
            dbport = ldb.getgsetupvalue(s.dbport);
            dbuid = ldb.getgsetupvalue(s.dbuid);
            dbpass = ldb.getgsetupvalue(s.dbpass);
            // Convert.ToBoolean accepts True or False in any letter case; any other text throws.
            picaccess = Convert.ToBoolean(ldb.getgsetupvalue(s.picaccess));
            ccdpicpath0 = ldb.getgsetupvalue(s.ccdpicpath0);
            ccdpicfnpre = ldb.getgsetupvalue(s.ccdpicfnpre);
            ccdautoname = ldb.getgsetupvalue(s.ccdautoname);
            ccdpicpath = ldb.getgsetupvalue(s.ccdpicpath);
            countmode = ldb.getgsetupvalue(s.countmode);
            // The short fields throw OverflowException for values outside -32768 to 32767.
            sqno = Convert.ToInt16(ldb.getgsetupvalue(s.sqno));
            totsqno = Convert.ToInt16(ldb.getgsetupvalue(s.totsqno));
            countingvol = Convert.ToDouble(ldb.getgsetupvalue(s.countingvol));
            fvno = Convert.ToInt16(ldb.getgsetupvalue(s.fvno));
            totfvno = Convert.ToInt16(ldb.getgsetupvalue(s.totfvno));
            totfvvol = Convert.ToDouble(ldb.getgsetupvalue(s.totfvvol));
            rulerlength = Convert.ToDouble(ldb.getgsetupvalue(s.rulerlength));
            ccnday = Convert.ToInt16(ldb.getgsetupvalue(s.ccnday));
            blknline = Convert.ToInt16(ldb.getgsetupvalue(s.blknline));
            taxlang = ldb.getgsetupvalue(s.taxlang);
            picsearch = ldb.getgsetupvalue(s.picsearch);
            ccdfnpre = ldb.getgsetupvalue(s.ccdfnpre);
            ccdfnformat = ldb.getgsetupvalue(s.ccdfnformat);
            ccdprocname = ldb.getgsetupvalue(s.ccdprocname);
            datasaveinterval = Convert.ToInt16(ldb.getgsetupvalue(s.datasaveinterval));
            identfolder = ldb.getgsetupvalue(s.identfolder);
            unidentfolder = ldb.getgsetupvalue(s.unidentfolder);
            // The cache fields start as copies of the connection fields; reassigning dbhost later
            // leaves cachedbhost as it was.
            cachedbhost = dbhost;
            cachedbport = dbport;
            cachedbuid = dbuid;
            cachedbpass = dbpass;
            cachedbname = dbname;

            // The index where the extra columns begin, which is 26.
            ccncol = cchead1.Length;
            // Each call allocates new arrays with 100 slots beyond the base length, so references
            // taken earlier still point to the old arrays; the copies fill slots 0 to 25.
            cchead = new string[cchead1.Length + 100];
            cctype = new string[cctype1.Length + 100];
            ccinfo = new string[ccinfo1.Length + 100];
            cchead1.CopyTo(cchead, 0);
            cctype1.CopyTo(cctype, 0);
            ccinfo1.CopyTo(ccinfo, 0);
            // i = 0 puts s1 at index 26 and i = 99 puts s100 at index 125; each extra column is
            // VarChar(50) with no constraint.
            for (int i = 0; i < 100; i++)
            {
                cchead[cchead1.Length + i] = string.Format("s{0}", i + 1);
                cctype[cctype1.Length + i] = "VarChar(50)";
                ccinfo[ccinfo1.Length + i] = "";
            }
            // blkinfo refers to the same array as ccinfo, not to a copy, so the next assignment
            // also sets ccinfo[0] to NOT NULL AUTO_INCREMENT; ccinfo1 keeps NOT NULL.
            blkinfo = ccinfo;
            blkinfo[0] = "NOT NULL AUTO_INCREMENT";
        }
    }
}
