using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace main.Tests
{
    /// <summary>
    /// Points the program at the local MariaDB (database cctdbtestpub) and a temporary root folder,
    /// makes the schema as the first start does, and drives forms: private handlers by reflection,
    /// message boxes and dialogs by a timer that runs inside their modal loops.
    /// </summary>
    public static class Harness
    {
        public static string Root;
        public static string OpenerLog;
        /// <summary>The program's cctdb for the tests (CCT_TESTDB lets runs side by side use their own).</summary>
        public static readonly string Db = Environment.GetEnvironmentVariable("CCT_TESTDB") ?? "cctdbtest";

        public static void Init()
        {
            if (Root != null) return;
            Root = Path.Combine(Path.GetTempPath(), "cctest" + DateTime.Now.ToString("HHmmssfff"));
            foreach (string d in new[] { "image", "ccd" }) Directory.CreateDirectory(Path.Combine(Root, d));
            // The program's user settings and the desktop's file associations come from Root, so
            // that a run neither reads nor changes this machine's.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Root);
            Environment.SetEnvironmentVariable("XDG_DATA_DIRS", Root);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Root);
            Properties.Settings s = Properties.Settings.Default;
            s.dbhost = "default：：127.0.0.1；；";
            s.rootpath = "default：：" + Root + "；；";
            s.ccdpicpath = "default：：" + Root + "/image；；";
            s.ccdpicpath0 = "default：：" + Root + "/ccd；；";
            OpenerLog = Path.Combine(Root, "opened.txt");
            Environment.SetEnvironmentVariable("BROWSER", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "opener.sh"));
            Environment.SetEnvironmentVariable("OPENER_LOG", OpenerLog);
            Directory.SetCurrentDirectory(Root);
            GlobalConfig.cctdb = Db;
            foreach (System.Data.DataRow r in Sql("SHOW DATABASES LIKE '" + Db + "%';", "").Rows)
            {
                Sql("DROP DATABASE `" + r[0] + "`;", "");
            }
            GlobalConfig.loadsetup();
            new login().dbsetup();
            // cctdbinit is the program's own, shared with its use on this machine: a machine uid that
            // the tests' backups add goes again when they end.
            string mnum = HardwareInfo.GetMNum();
            if (Sql("SELECT uid FROM uid WHERE mnum = '" + mnum + "';", "cctdbinit").Rows.Count == 0)
            {
                AppDomain.CurrentDomain.DomainUnload += (o, e) => Sql("DELETE FROM uid WHERE mnum = '" + mnum + "';", "cctdbinit");
            }
        }

        /// <summary>Runs SQL as the program's MySQL user in dbname (default the test's cctdbpub; "" for none).</summary>
        public static DataTable Sql(string sql, string dbname = null)
        {
            dbname = dbname ?? Db + "pub";
            using (MySqlConnection c = new MySqlConnection("SERVER=127.0.0.1;UID=ucc0000;PASSWORD=****;" + (dbname == "" ? "" : "DATABASE=" + dbname + ";")))
            {
                DataTable dt = new DataTable();
                new MySqlDataAdapter(sql, c).Fill(dt);
                return dt;
            }
        }

        public static object Call(object o, string name, params object[] args)
        {
            try
            {
                return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Raises a handler such as a button's or menu item's Click.</summary>
        public static void Click(object o, string handler)
        {
            Call(o, handler, o, EventArgs.Empty);
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// Runs action; each message box it raises is recorded and closed (answered Yes when yes is
        /// set), and each other new form is handed to onForm, which may fill and close it (without
        /// onForm it is closed).
        /// </summary>
        public static List<string> Run(Action action, Action<Form> onForm = null, bool yes = false)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !seen.Contains(f)).ToList())
                {
                    seen.Add(f);
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                    {
                        messages.Add((string)text.GetValue(f));
                        f.DialogResult = yes ? DialogResult.Yes : DialogResult.OK;
                        f.Close();
                    }
                    else if (onForm != null)
                    {
                        onForm(f);
                    }
                    else
                    {
                        f.Close();
                    }
                }
            };
            t.Start();
            try
            {
                action();
            }
            finally
            {
                t.Stop();
            }
            return messages;
        }

        /// <summary>Logs in through the login window and returns the main window it opens.</summary>
        public static CellCountForm Login(string user, string password)
        {
            Init();
            // As in a new start of the program: no changes are pending from an earlier main window,
            // whose timer saves no more.
            if (CellCountForm.Instance != null) Get<Timer>(CellCountForm.Instance, "datasave").Stop();
            GlobalConfig.ccrowschanged.Clear();
            GlobalConfig.taxrowschanged.Clear();
            GlobalConfig.sampleidchanged.Clear();
            login l = new login();
            Call(l, "login_Load", l, EventArgs.Empty);
            Get<TextBox>(l, "username").Text = user;
            Get<TextBox>(l, "password").Text = password;
            Click(l, "loginbtn_Click");
            return CellCountForm.Instance;
        }
    }
}
