/*
 * Runs the cell-count window. Two DataGridViews, one for count rows and one for the taxon table,
 * are loaded from MySQL through LinkDataBase and written back as upsert statements. LoadForm fills
 * the taxon data and autocomplete sources, binds both grids, loads lookup tables, and sets
 * headers, widths and visibility by column indexes held in GlobalConfig. Pending rows are passed
 * as lists of grid row indexes; ccput and taxput turn them into one INSERT … ON DUPLICATE KEY
 * UPDATE statement through makesqlstr and clear the GlobalConfig list only when the statement
 * succeeds. showmode saves with retries before rearranging the split panels, and the loaded
 * DataSets live in GlobalConfig, where other code can read them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace main
{
   public partial class CellCountForm : Form
    {
        private IContainer components = null;
        private DataSet taxnameds;
        private DataSet taxcompleteds;
        private DataSet phytanameds;
        public DataSet userds;
        public DataSet siteds;
        private LinkDataBase linkDatabase = new LinkDataBase();

        private int cursmprow1 = 0;

        private BindingSource cellBindingSource = new BindingSource();
        private BindingSource taxbs = new BindingSource();
        /// <summary>
        /// Distinct taxonen/taxoncn/counttype rows from the size table, loaded once in LoadForm.
        /// </summary>
        private DataTable counttypedt;
        private DataGridViewCell dgvclast = null;
        private int curdone = -1;
        private int nclick = 1;
        private AutoCompleteStringCollection genussource = new AutoCompleteStringCollection();
        private AutoCompleteStringCollection taxcompletesource = new AutoCompleteStringCollection();
        private List<string> cursmptaxs = new List<string>();
        private AutoCompleteStringCollection phytasource = new AutoCompleteStringCollection();
        private AutoCompleteStringCollection usersource = new AutoCompleteStringCollection();
        private AutoCompleteStringCollection cursmptaxsource = new AutoCompleteStringCollection();
        /// <summary>
        /// Read once by the field initializer when the form is constructed, so later changes to
        /// GlobalConfig.colhighlight do not affect this instance.
        /// </summary>
        private bool enablecolhighlight = (GlobalConfig.colhighlight == "启用");
        private double lastv = 0;
        private int oldcolind = 1;
        /// <summary>
        /// Set to true in LoadForm when the grid cannot fully display every column; otherwise it
        /// keeps the default false.
        /// </summary>
        private bool enablesimplemode;
        /// <summary>
        /// Base image-search address chosen in LoadForm from GlobalConfig.picsearch; every choice
        /// ends with an open query parameter.
        /// </summary>
        private string searchstr;
        public int currowind;
        public int curcolind;
        /// <summary>
        /// Starts at GlobalConfig.ccncol in LoadForm, the grid index of the first per-square count
        /// column.
        /// </summary>
        public int cursqind;
        /// <summary>
        /// Holds the most recently constructed form, because each constructor call overwrites it.
        /// </summary>
        public static CellCountForm Instance;
        public string bakdbname;
        public string bakstr;

        private SplitContainer splitContainer3;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem startmenu;
        private ToolStripMenuItem savealltoolStripMenuItem2;
        private ToolStripMenuItem closetoolStripMenuItem3;
        private ToolStripMenuItem ccdbmenu;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem taxdbmenu;
        private ToolStripMenuItem opentaxtoolStripMenuItem10;
        private ToolStripMenuItem exporttaxtoolStripMenuItem11;
        private ToolStripMenuItem querytaxtoolStripMenuItem12;
        private ToolStripMenuItem reportmenu;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem setupmenu;
        private ToolStripMenuItem toolStripMenuItem17;
        private ToolStripMenuItem toolStripMenuItem18;
        private ToolStripMenuItem toolStripMenuItem19;
        private ToolStripMenuItem helptoolStripMenuItem20;
        private ToolStripMenuItem helpmenu;
        private ToolStripMenuItem toolStripMenuItem22;
        private ToolStripMenuItem toolStripMenuItem23;
        private SplitContainer splitContainer2;
        private Panel panel2;
        private Button query;
        private TextBox taxbox;
        private TextBox genusbox;
        private ComboBox operatoridbox;
        private ComboBox smpidbox;
        private Label operaterid;
        private Label label2;
        private Label taxon;
        private Label end;
        private Label begin;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker1;
        private Splitter splitter1;
        private SplitContainer splitContainer1;
        private DataGridView CcDataGrid;
        private ContextMenuStrip delete;
        private Button button1;
        private DataGridView TaxDataGrid;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private StatusStrip statusStrip1;
        private Panel panel1;
        private ToolStripMenuItem 查看帮助ToolStripMenuItem;
        private ToolStripMenuItem 产品注册ToolStripMenuItem;
        private ToolStripMenuItem 关于细胞计数系统ToolStripMenuItem;
        private ToolStripMenuItem 帮助ToolStripMenuItem;
        private ToolStripMenuItem 全局设置ToolStripMenuItem;
        private ToolStripMenuItem 用户设置ToolStripMenuItem;
        private ToolStripMenuItem 修改密码ToolStripMenuItem;
        private ToolStripMenuItem 设置ToolStripMenuItem;
        private ToolStripMenuItem 数据分析ToolStripMenuItem;
        private ToolStripMenuItem 分析报告ToolStripMenuItem;
        private ToolStripMenuItem 报告制作ToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem1;
        private ToolStripMenuItem 导出藻种数据库ToolStripMenuItem;
        private ToolStripMenuItem 查询ToolStripMenuItem1;
        private ToolStripMenuItem databaseToolStripMenuItem;
        private ToolStripMenuItem countingToolStripMenuItem;
        private ToolStripMenuItem 导出计数数据ToolStripMenuItem;
        private ToolStripMenuItem 查询ToolStripMenuItem;
        private ToolStripMenuItem google图片设置ToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem 打开ToolStripMenuItem;
        private ToolStripMenuItem 关闭ToolStripMenuItem;
        private ToolStripMenuItem 计数ToolStripMenuItem;
        private Timer timer1;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel statuslbl;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private Timer datasave;
        private ToolStripMenuItem saveccToolStripMenuItem;
        private ToolStripMenuItem 设置为样品首行ToolStripMenuItem;
        private ToolStripMenuItem 列高亮ToolStripMenuItem;
        private ToolStripMenuItem 启用ToolStripMenuItem;
        private ToolStripMenuItem 禁用ToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 删除ToolStripMenuItem;
        private ToolStripMenuItem 复制数据到剪切板ToolStripMenuItem;
        private ToolStripMenuItem 设置样品首行ToolStripMenuItem;
        private ToolStripMenuItem 复制填充ToolStripMenuItem;
        private ToolStripMenuItem keyhelpToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem otherdbmenu;
        private ToolStripMenuItem 更新样品IDToolStripMenuItem;
        private ToolStripMenuItem sitedbToolStripMenuItem1;
        private ToolStripMenuItem 粘贴ToolStripMenuItem;
        private ToolStripMenuItem 在线分析ToolStripMenuItem;
        private TextBox taxsearchbox;
        private ToolStripMenuItem 简易计数模式ToolStripMenuItem;
        private ToolStripMenuItem 启用ToolStripMenuItem1;
        private ToolStripMenuItem 禁用ToolStripMenuItem1;
        private ToolStripMenuItem normalerrorToolStripMenuItem;
        private ToolStripMenuItem voldbToolStripMenuItem;
        private ToolStripMenuItem sizedbToolStripMenuItem;
        private ToolStripMenuItem ccdidentifyToolStripMenuItem;
        private ToolStripMenuItem onlinesearchToolStripMenuItem;
        private ToolStripMenuItem savetaxToolStripMenuItem;
        private ToolStripMenuItem contactmeToolStripMenuItem1;
        private ToolStripMenuItem trainning;
        private ToolStripMenuItem installtoolStripMenuItem1;
        private ToolStripMenuItem setuptoolStripMenuItem1;
        private ToolStripMenuItem operatetoolStripMenuItem1;
        private ToolStripMenuItem analysistoolStripMenuItem1;

        /// <summary>
        /// The constructor only builds the controls and publishes Instance; grids and lookup tables
        /// stay empty until LoadForm runs.
        /// </summary>
        public CellCountForm()
        {
            InitializeComponent();

            Instance = this;

        }

        /// <summary>
        /// Reloads the count grid from the database: recent rows from the count table plus every
        /// row of the blank table, bound through the DataSet's default view, after which empty size
        /// and volume cells are highlighted.
        /// </summary>
        private void ccget()
        {
            // DateTime.Today is midnight, so with ccnday = 7 the literal is the 14-digit timestamp
            // of midnight seven days ago (ending in 000000), compared unquoted against the id
            // column. UNION without ALL also drops duplicate rows between the two tables.
            string ccquery = "SELECT * FROM " + GlobalConfig.cctb + " WHERE " + GlobalConfig.cchead[GlobalConfig.ccidcol] + " > " + DateTime.Today.AddDays(-GlobalConfig.ccnday).ToString("yyyyMMddHHmmss") + " UNION SELECT * FROM " + GlobalConfig.blktb + ";";//select from cctb union blktb

            GlobalConfig.ccds = linkDatabase.get(ccquery, GlobalConfig.cctdb, "pub");

            // On the first load the grid has no columns yet, so the unfreeze is only done when the
            // taxon column already exists from an earlier binding.
            if (CcDataGrid.Columns.Count > GlobalConfig.cctaxcol)
            {
                CcDataGrid.Columns[GlobalConfig.cctaxcol].Frozen = false;
            }
            // Binding replaces the column set, so the taxon column is frozen again afterwards to
            // keep it pinned while the count columns scroll.
            CcDataGrid.DataSource = GlobalConfig.ccds.Tables[0].DefaultView;



            CcDataGrid.Columns[GlobalConfig.cctaxcol].Frozen = true;

            // The highlight has to run after binding because it paints the newly created cells.
            ccsizevolwarning();

        }

        /// <summary>
        /// Flags rows whose count type is filled in but whose size or volume is missing, painting
        /// those cells OrangeRed.
        /// </summary>
        private void ccsizevolwarning()
        {

            // This resets only the column default; a per-cell Style.BackColor set on an earlier
            // pass takes precedence over it.
            CcDataGrid.Columns[GlobalConfig.ccsizecol].DefaultCellStyle.BackColor = Color.White;

            // The bound is inclusive: rows 0 through the index that lastrowind returns for the
            // sample column are checked.
            for (int i = 0; i <= lastrowind(CcDataGrid, GlobalConfig.ccsmpcol); i++)
            {
                // A size is only required when the type is non-empty and not "cell". For example,
                // type "cell" with an empty size is not flagged, while any other non-empty type
                // with an empty size is.
                if ((Convert.ToString(CcDataGrid[GlobalConfig.ccsizecol, i].Value) == "") & (Convert.ToString(CcDataGrid[GlobalConfig.cctypecol, i].Value) != "cell") & (Convert.ToString(CcDataGrid[GlobalConfig.cctypecol, i].Value) != ""))
                {
                    CcDataGrid[GlobalConfig.ccsizecol, i].Style.BackColor = Color.OrangeRed;
                }

                // Volume is required for every non-empty type, including "cell".
                if ((Convert.ToString(CcDataGrid[GlobalConfig.ccvolcol, i].Value) == "") & (Convert.ToString(CcDataGrid[GlobalConfig.cctypecol, i].Value) != ""))
                {
                    CcDataGrid[GlobalConfig.ccvolcol, i].Style.BackColor = Color.OrangeRed;
                }

            }
        }

        /// <summary>
        /// Reloads the taxon table into GlobalConfig.taxds and binds its first table directly,
        /// replacing whatever LoadForm stored there earlier.
        /// </summary>
        private void taxget()
        {
            // Sorts by the English taxon column when GlobalConfig.taxlang is exactly "English";
            // any other value sorts by the Chinese taxon column.
            string ccquery = "SELECT * FROM `" + GlobalConfig.taxtb + "` ORDER BY `" + GlobalConfig.taxhead[GlobalConfig.taxlang == "English" ? GlobalConfig.taxtaxencol : GlobalConfig.taxtaxcncol] + "`;";

            GlobalConfig.taxds = linkDatabase.get(ccquery, GlobalConfig.cctdb, "pub");



            TaxDataGrid.DataSource = GlobalConfig.taxds.Tables[0];


        }

        /// <summary>
        /// Saves the given count-grid rows. An empty list returns true without touching the status
        /// label. A failed execute returns false and leaves GlobalConfig.ccrowschanged as it was,
        /// so those rows can be sent again.
        /// </summary>
        private bool ccput(List<int> ccrowschanged, bool pubdb = true)
        {
            if (ccrowschanged.Count == 0)
            {
                return true;
            }

            statuslbl.Text = "数据保存...";

            // Totals are recalculated before the SQL is built, so the statement carries the
            // updated values.
            calcrowschangedtotal(ccrowschanged);
            string transasql = makesqlstr(CcDataGrid, ccrowschanged, GlobalConfig.cctb, GlobalConfig.cchead, GlobalConfig.cctype);

            bool exsuccess = linkDatabase.excute(transasql, GlobalConfig.cctdb, "pub");

            if (exsuccess == false)
            {
                statuslbl.Text = "数据库连接失败，请检查网络连接，数据未保存，稍后再试！";
                return false;
            }

            // A fresh list is assigned to GlobalConfig.ccrowschanged instead of clearing the
            // argument, so the caller's list object is left as it was.
            GlobalConfig.ccrowschanged = new List<int>();

            statuslbl.Text = "数据保存成功！";
            return true;
        }
        /// <summary>
        /// Builds one multi-row MySQL upsert from selected grid rows. Values follow head order
        /// positionally, so the table's column order must match head, followed by the padded
        /// s-columns for the count grid. Returns an empty string when no row qualifies.
        /// </summary>
        public string makesqlstr(DataGridView dgv, List<int> rowschanged, string tbname, string[] head, string[] type)
        {
            string transasql = "INSERT INTO `" + tbname + "` VALUES ";
            bool first = false;
            bool edited = false;
            string duplicateupdatestr = "";

            // Distinct stops a row listed twice from being emitted twice in one statement.
            foreach (int i in rowschanged.Distinct().ToArray())
            {
                // Row filters are chosen by the grid's Name. For "ccdgv", rows whose id value is
                // not above 1000 are skipped. For "taxdgv", rows with both the Chinese and English
                // taxon empty are skipped. The values are read from CcDataGrid or TaxDataGrid
                // directly, not from dgv.
                if ((dgv.Name == "ccdgv" && !(Convert.ToDouble(CcDataGrid[GlobalConfig.ccidcol, i].Value) > 1000)) || (dgv.Name == "taxdgv" && !(Convert.ToString(TaxDataGrid[GlobalConfig.taxtaxcncol, i].Value) != "" | Convert.ToString(TaxDataGrid[GlobalConfig.taxtaxencol, i].Value) != "")))
                {
                    continue;
                }

                // Rows with an empty value in column GlobalConfig.ccpkeyind are skipped for both
                // grids; first records that at least one row was emitted.
                if (Convert.ToString(dgv.Rows[i].Cells[GlobalConfig.ccpkeyind].Value) != "")
                {
                    first = true;
                    transasql = transasql + "(";

                    for (int j = 0; j < head.Length; j++)
                    {
                        // The UPDATE clause is the same for every row, so it is built only while
                        // emitting the first row and edited blocks repeats.
                        if (!edited)
                        {
                            duplicateupdatestr = duplicateupdatestr + "`" + head[j] + "` = VALUES (`" + head[j] + "`), ";
                        }


                        // Every type other than Integer and Double is sent as an escaped, quoted
                        // string, so an empty text cell becomes '' rather than null.
                        if (!(type[j] == "Integer" || type[j] == "Double"))
                        {
                            transasql = transasql + "'" + MySqlHelper.EscapeString(Convert.ToString(dgv.Rows[i].Cells[j].Value)) + "', ";
                        }
                        else
                        {
                            // An empty numeric cell becomes SQL null; other numeric text goes
                            // through numericsqlvalue.
                            if (Convert.ToString(dgv.Rows[i].Cells[j].Value) == "")
                            {
                                transasql = transasql + "null, ";
                            }
                            else

                                transasql = transasql + numericsqlvalue(Convert.ToString(dgv.Rows[i].Cells[j].Value)) + ", ";
                        }
                    }

                    if (dgv.Name == "ccdgv")
                    {
                        // Count rows are padded with null up to GlobalConfig.cctotncol values so
                        // the positional VALUES list covers the remaining s-columns. The UPDATE
                        // clause also assigns these columns from VALUES, so on an existing row
                        // they are set to the inserted nulls.
                        for (int i2 = head.Length; i2 <= GlobalConfig.cctotncol - 1; i2++)
                        {
                            if (!edited)
                            {
                                // The column name is derived from the index. For example, with
                                // head.Length = 30 and ccncol = 20, the first padded index 30
                                // becomes s11 (30 − 20 + 1).
                                duplicateupdatestr = duplicateupdatestr + "`s" + (i2 - GlobalConfig.ccncol + 1) + "` = VALUES (`s" + (i2 - GlobalConfig.ccncol + 1) + "`), ";
                            }
                            transasql = transasql + "null, ";
                        }
                    }

                    // Trims the trailing ", " from the last value, closes the tuple and adds the
                    // separator for the next one.
                    transasql = (transasql.Substring(0, transasql.Length - 2)) + "), ";

                    edited = true;
                }
            }
            if (first)
            {
                // Drops the separator after the last tuple and the trailing ", " of the UPDATE
                // clause, then terminates the statement.
                transasql = (transasql.Substring(0, transasql.Length - 2)) + " ON DUPLICATE KEY UPDATE " + duplicateupdatestr.Substring(0, duplicateupdatestr.Length - 2) + ";";
            }
            else
            {
                transasql = "";
            }

            return transasql;
        }

        /// <summary>
        /// Turns numeric cell text into a SQL literal. Finite numbers in invariant format are
        /// emitted unquoted exactly as typed; anything else is sent as an escaped string.
        /// </summary>
        private static string numericsqlvalue(string value)
        {
            double parsed;
            // NumberStyles.Float accepts surrounding spaces, a sign, a decimal point and an
            // exponent, but no thousands separator. "NaN" and "Infinity" parse successfully, so
            // they are excluded explicitly.
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed) && !double.IsNaN(parsed) && !double.IsInfinity(parsed))
            {
                // Returning the trimmed original text keeps the digits as entered. For example, "
                // 1e3 " yields 1e3 and " 3.50 " yields 3.50.
                return value.Trim();
            }
            // Text that fails the check, such as "3,5" or "NaN", is quoted, so the value reaches
            // MySQL as a string.
            return "'" + MySqlHelper.EscapeString(value) + "'";
        }
        /// <summary>
        /// Hands an address or a file to the desktop's opener, as Process.Start does on Windows.
        /// Mono's shell execute fails on Linux, so there it calls xdg-open itself.
        /// </summary>
        private static void openshell(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // Backslashes and double quotes are escaped and the target is wrapped in double
                // quotes, so a path with spaces reaches xdg-open as a single argument.
                System.Diagnostics.Process.Start("xdg-open", "\"" + target.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"");
            }
            else
            {
                System.Diagnostics.Process.Start(target);
            }
        }

        /// <summary>
        /// Saves the given taxon-grid rows. With pubdb true it executes the built upsert and clears
        /// GlobalConfig.taxrowschanged only on success. With pubdb false the SQL is built but not
        /// executed, the pending list is kept, and only the autocomplete sources are refreshed.
        /// </summary>
        private bool taxput(List<int> taxrowschanged, bool pubdb = true)
        {
            if (taxrowschanged.Count == 0)
            {
                return true;
            }

            string sqlstr;

            sqlstr = makesqlstr(TaxDataGrid, taxrowschanged, GlobalConfig.taxtb, GlobalConfig.taxhead, GlobalConfig.taxtype);

            if (pubdb)
            {

                bool exsuccess = linkDatabase.excute(sqlstr, GlobalConfig.cctdb, "pub");



                if (exsuccess == false)
                {
                    statuslbl.Text = "数据库连接失败，请检查网络连接，稍后再试！";
                    return false;
                }

                GlobalConfig.taxrowschanged = new List<int>();

                return true;
            }
            else
            {
                genussourcesetup();
                return true;
            }
        }

        /// <summary>
        /// Makes every column of the grid non-sortable, so rows keep their loaded order; the save
        /// path addresses rows by grid index.
        /// </summary>
        private void disablesort(DataGridView dgv)
        {
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// When GlobalConfig.ccdautoname is "启用", writes the embedded FileSystemWatcher resource to
        /// the current directory if that file is absent, then starts GlobalConfig.mp on it hidden.
        /// </summary>
        private void ccdpicnaming()
        {
            if (GlobalConfig.ccdautoname == "启用")
            {
                string newpath = Path.Combine(Directory.GetCurrentDirectory(), "FileSystemWatcher.exe");

                // An existing file is reused as is, and the resource is written only when the file
                // is missing. CreateNew would throw if the file appeared between the check and the
                // open.
                if (!File.Exists(newpath))
                {
                    var fileFinal = new FileStream(newpath, FileMode.CreateNew, FileAccess.Write);
                    byte[] streamMes = Properties.Resources.FileSystemWatcher;

                    fileFinal.Write(streamMes, 0, streamMes.Length);
                    fileFinal.Close();
                }


                GlobalConfig.mp.StartInfo.FileName = newpath;
                // UseShellExecute must be false for CreateNoWindow to take effect.
                GlobalConfig.mp.StartInfo.UseShellExecute = false;
                GlobalConfig.mp.StartInfo.CreateNoWindow = true;
                // The five settings are joined with single spaces and no quoting, so each one
                // arrives as a separate argument only if it contains no spaces.
                GlobalConfig.mp.StartInfo.Arguments = GlobalConfig.ccdpicpath0 + " " + GlobalConfig.ccdfnformat + " " + GlobalConfig.ccdpicfnpre + " " + GlobalConfig.ccdpicpath + " " + GlobalConfig.ccdfnpre;
                GlobalConfig.mp.Start();
            }
        }

        /// <summary>
        /// Shows the first sqno count columns and hides the rest up to cctotncol. For example, sqno
        /// = 5 shows ccncol through ccncol+4; sqno = 0 hides them all. sqno must not exceed
        /// cctotncol − ccncol, or the first loop indexes past the last column.
        /// </summary>
        private void ccviewsetup(int sqno)
        {
            for (int i = 0; i <= sqno - 1; i++)
            {
                CcDataGrid.Columns[GlobalConfig.ccncol + i].Visible = true;
            }


            for (int i = GlobalConfig.ccncol + sqno; i <= GlobalConfig.cctotncol - 1; i++)
            {
                CcDataGrid.Columns[i].Visible = false;
            }

        }

        /// <summary>
        /// One-time setup of the window: starts the naming helper, loads data and lookups, then
        /// configures both grids and initial focus. GlobalConfig.ccvisible is set only after every
        /// step has finished.
        /// </summary>
        private void LoadForm()
        {
            ccdpicnaming();
            cursqind = GlobalConfig.ccncol;

            string ccquery = "select * from `" + GlobalConfig.taxtb + "`;";
            // The unsorted taxon table is loaded here because genussourcesetup and sitesourcesetup
            // run before taxget; taxget later replaces GlobalConfig.taxds with the sorted copy.
            GlobalConfig.taxds = linkDatabase.get(ccquery, GlobalConfig.cctdb, "pub");
            genussourcesetup();
            sitesourcesetup();
            ccget();
            taxget();

            ccquery = "SELECT * FROM " + GlobalConfig.sttb + ";";
            // GlobalConfig.stdt receives the whole sttb table, taken from the first table of the
            // returned DataSet.
            GlobalConfig.stdt = linkDatabase.get(ccquery, GlobalConfig.cctdb, "pub").Tables[0];

            ccquery = "SELECT DISTINCT `taxonen`,`taxoncn`,`counttype` FROM `" + GlobalConfig.sizetb + "`;";
            this.counttypedt = linkDatabase.get(ccquery, GlobalConfig.cctdb, "pub").Tables[0];

            // Called after binding so it applies to the columns the data binding generated.
            disablesort(CcDataGrid);
            disablesort(TaxDataGrid);

            // These id and total columns stay hidden but remain bound, so makesqlstr still writes
            // their values.
            CcDataGrid.Columns[GlobalConfig.ccidcol].Visible = false;
            CcDataGrid.Columns[GlobalConfig.cctotsqnocol].Visible = false;
            CcDataGrid.Columns[GlobalConfig.cctotsqvolcol].Visible = false;
            CcDataGrid.Columns[GlobalConfig.cctotfvnocol].Visible = false;
            CcDataGrid.Columns[GlobalConfig.cctotfvvolcol].Visible = false;
            CcDataGrid.Columns[GlobalConfig.ccrulerlengthcol].Visible = false;
            TaxDataGrid.Columns[GlobalConfig.taxidcol].Visible = false;
            CcDataGrid.Columns[GlobalConfig.ccsmpcol].HeaderCell.Value = "样品ID";
            CcDataGrid.Columns[GlobalConfig.ccpidcol].HeaderCell.Value = "项目ID";
            CcDataGrid.Columns[GlobalConfig.ccsitecol].HeaderCell.Value = "采样点";
            CcDataGrid.Columns[GlobalConfig.ccdatecol].HeaderCell.Value = "采样日期";
            CcDataGrid.Columns[GlobalConfig.ccdepthcol].HeaderCell.Value = "采样深度";
            CcDataGrid.Columns[GlobalConfig.ccrepcol].HeaderCell.Value = "重复号";
            CcDataGrid.Columns[GlobalConfig.cctaxcol].HeaderCell.Value = "藻种名称";
            CcDataGrid.Columns[GlobalConfig.ccidentcol].HeaderCell.Value = "模式";
            CcDataGrid.Columns[GlobalConfig.ccfujicol].HeaderCell.Value = "富集X";
            CcDataGrid.Columns[GlobalConfig.ccwujingcol].HeaderCell.Value = "物镜X";
            CcDataGrid.Columns[GlobalConfig.ccsqnocol].HeaderCell.Value = "单元数";

            CcDataGrid.Columns[GlobalConfig.cctotsqnocol].HeaderCell.Value = "总格数";
            CcDataGrid.Columns[GlobalConfig.cctotsqvolcol].HeaderCell.Value = "总格数体积";
            CcDataGrid.Columns[GlobalConfig.cctotfvnocol].HeaderCell.Value = "总视野数";
            CcDataGrid.Columns[GlobalConfig.cctotfvvolcol].HeaderCell.Value = "总视野数体积";
            CcDataGrid.Columns[GlobalConfig.ccrulerlengthcol].HeaderCell.Value = "测微尺长度（µm）";

            CcDataGrid.Columns[GlobalConfig.cctimecol].HeaderCell.Value = "计数时间";
            CcDataGrid.Columns[GlobalConfig.ccsubcol].HeaderCell.Value = "小计";
            CcDataGrid.Columns[GlobalConfig.cctotcol].HeaderCell.Value = "细胞密度(万个/L)";
            CcDataGrid.Columns[GlobalConfig.ccbiocol].HeaderCell.Value = "生物量(µL/L)";

            CcDataGrid.Columns[GlobalConfig.cctypecol].HeaderCell.Value = "计数类型";
            CcDataGrid.Columns[GlobalConfig.ccsizecol].HeaderCell.Value = "表观细胞大小(µmˣ)";
            CcDataGrid.Columns[GlobalConfig.ccvolcol].HeaderCell.Value = "细胞体积(µm³)";

            CcDataGrid.Columns[GlobalConfig.ccusercol].HeaderCell.Value = "操作员";
            CcDataGrid.Columns[GlobalConfig.ccremarkcol].HeaderCell.Value = "备注信息";


            CcDataGrid.Columns[GlobalConfig.ccsmpcol].Width = 120;
            CcDataGrid.Columns[GlobalConfig.ccpidcol].Width = 80;
            CcDataGrid.Columns[GlobalConfig.ccsitecol].Width = 50;
            CcDataGrid.Columns[GlobalConfig.ccdatecol].Width = 70;
            CcDataGrid.Columns[GlobalConfig.ccdepthcol].Width = 40;

            CcDataGrid.Columns[GlobalConfig.ccrepcol].Width = 25;

            CcDataGrid.Columns[GlobalConfig.cctaxcol].Width = 220;
            CcDataGrid.Columns[GlobalConfig.ccidentcol].Width = 20;
            CcDataGrid.Columns[GlobalConfig.ccfujicol].Width = 20;
            CcDataGrid.Columns[GlobalConfig.ccwujingcol].Width = 20;
            CcDataGrid.Columns[GlobalConfig.ccsqnocol].Width = 20;

            CcDataGrid.Columns[GlobalConfig.cctimecol].Width = 120;
            CcDataGrid.Columns[GlobalConfig.ccsubcol].Width = 40;
            CcDataGrid.Columns[GlobalConfig.cctotcol].Width = 80;
            CcDataGrid.Columns[GlobalConfig.ccbiocol].Width = 80;

            CcDataGrid.Columns[GlobalConfig.cctypecol].Width = 40;
            CcDataGrid.Columns[GlobalConfig.ccsizecol].Width = 60;
            CcDataGrid.Columns[GlobalConfig.ccvolcol].Width = 60;
            CcDataGrid.Columns[GlobalConfig.ccusercol].Width = 50;
            CcDataGrid.Columns[GlobalConfig.ccremarkcol].Width = 100;


            CcDataGrid.Columns[GlobalConfig.cctaxcol].Frozen = true;

            // Assumes the grid has at least ccncol + 100 columns; fewer would throw here.
            for (int i = 0; i < 100; i++)
            {
                CcDataGrid.Columns[GlobalConfig.ccncol + i].Width = 28;
            }

            TaxDataGrid.Columns[GlobalConfig.taxtaxencol].HeaderCell.Value = "Taxon";
            TaxDataGrid.Columns[GlobalConfig.taxtaxcncol].HeaderCell.Value = "藻种名";
            TaxDataGrid.Columns[GlobalConfig.taxphytacncol].HeaderCell.Value = "门";
            TaxDataGrid.Columns[GlobalConfig.taxphytaencol].HeaderCell.Value = "Phylum";
            TaxDataGrid.Columns[5].HeaderCell.Value = "科";
            TaxDataGrid.Columns[6].HeaderCell.Value = "Family";
            TaxDataGrid.Columns[GlobalConfig.taxgenuscncol].HeaderCell.Value = "属";
            TaxDataGrid.Columns[GlobalConfig.taxgenusencol].HeaderCell.Value = "Genus";
            TaxDataGrid.Columns[GlobalConfig.taxspeciescncol].HeaderCell.Value = "种";
            TaxDataGrid.Columns[GlobalConfig.taxspeciesencol].HeaderCell.Value = "Species";
            TaxDataGrid.Columns[GlobalConfig.taxsimpledesccol].HeaderCell.Value = "特征描述";
            TaxDataGrid.Columns[GlobalConfig.taxpicpathcol].HeaderCell.Value = "图片文件名（用半角分号“;”分隔）";
            TaxDataGrid.Columns[13].HeaderCell.Value = "细胞体积(µm³)";
            TaxDataGrid.Columns[GlobalConfig.taxmorphcol].HeaderCell.Value = "形态分类";
            TaxDataGrid.Columns[GlobalConfig.taxhabitatcol].HeaderCell.Value = "生境";
            TaxDataGrid.Columns[16].HeaderCell.Value = "产毒特征";
            TaxDataGrid.Columns[17].HeaderCell.Value = "毒性描述";
            TaxDataGrid.Columns[18].HeaderCell.Value = "产嗅特征";
            TaxDataGrid.Columns[19].HeaderCell.Value = "其他危害";
            TaxDataGrid.Columns[20].HeaderCell.Value = "文献引用";
            TaxDataGrid.Columns[21].HeaderCell.Value = "发现地点";
            TaxDataGrid.Columns[13].HeaderCell.Value = "嗅味描述";

            TaxDataGrid.Columns[GlobalConfig.taxtaxencol].Width = 150;
            TaxDataGrid.Columns[GlobalConfig.taxtaxcncol].Width = 100;
            TaxDataGrid.Columns[GlobalConfig.taxphytacncol].Width = 50;
            TaxDataGrid.Columns[GlobalConfig.taxphytaencol].Width = 80;
            TaxDataGrid.Columns[5].Width = 80;
            TaxDataGrid.Columns[6].Width = 120;
            TaxDataGrid.Columns[GlobalConfig.taxgenuscncol].Width = 80;
            TaxDataGrid.Columns[GlobalConfig.taxgenusencol].Width = 120;
            TaxDataGrid.Columns[GlobalConfig.taxspeciescncol].Width = 100;
            TaxDataGrid.Columns[GlobalConfig.taxspeciesencol].Width = 150;
            TaxDataGrid.Columns[GlobalConfig.taxsimpledesccol].Width = 120;
            TaxDataGrid.Columns[GlobalConfig.taxpicpathcol].Width = 400;
            TaxDataGrid.Columns[13].Width = 100;
            TaxDataGrid.Columns[GlobalConfig.taxmorphcol].Width = 100;
            TaxDataGrid.Columns[GlobalConfig.taxhabitatcol].Width = 100;
            TaxDataGrid.Columns[16].Width = 100;
            TaxDataGrid.Columns[17].Width = 100;
            TaxDataGrid.Columns[18].Width = 100;
            TaxDataGrid.Columns[19].Width = 100;
            TaxDataGrid.Columns[20].Width = 100;
            TaxDataGrid.Columns[21].Width = 100;
            TaxDataGrid.Columns[13].Width = 100;


            // DisplayedColumnCount(false) counts only fully shown visible columns, while
            // Columns.Count includes the columns hidden above, so hidden columns also make this
            // condition true.
            if (CcDataGrid.DisplayedColumnCount(false) < CcDataGrid.Columns.Count)
            {
                enablesimplemode = true;
            }

            // The time column can't be edited from the grid.
            CcDataGrid.Columns[GlobalConfig.cctimecol].ReadOnly = true;

            toolStripStatusLabel6.Text = "用户：" + GlobalConfig.curuser + "   登录时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");


            // No save is attempted here because nothing has been edited yet.
            showmode(1, false);

            try
            {
                // Places the cursor on the row after the last sample row. A result of 0 is mapped
                // to −1, so the cursor then lands on row 0 instead of row 1.
                int curccdgvrow = lastrowind(CcDataGrid, GlobalConfig.ccsmpcol);
                if (curccdgvrow == 0)
                {
                    curccdgvrow = -1;
                }


                // If the target row does not exist or the assignment fails, the exception is
                // swallowed and the current cell stays where it was.
                CcDataGrid.CurrentCell = CcDataGrid[GlobalConfig.ccpidcol, curccdgvrow + 1];
            }
            catch (Exception)
            { }

            // Any picsearch value other than "bing" or "baidu", including null, falls back to the
            // Google address.
            switch (GlobalConfig.picsearch)
            {
                case "google":
                    this.searchstr = "https://www.google.com/search?tbm=isch&q=";
                    break;
                case "bing":
                    this.searchstr = "https://bing.com/images/search?q=";
                    break;
                case "baidu":
                    this.searchstr = "https://image.baidu.com/search/index?tn=baiduimage&word=";
                    break;
                default:
                    this.searchstr = "https://www.google.com/search?tbm=isch&q=";
                    break;
            }

            GlobalConfig.ccvisible = true;
        }

        /// <summary>
        /// Optionally saves all pending data, then rearranges both split containers for one of five
        /// layouts. Any other mode value performs only the save.
        /// </summary>
        private void showmode(int mode, bool save = true)
        {

            // Retries every 5 seconds, three attempts in all. The UI thread is blocked during that
            // time; unsaved changes stay pending for the next save.
            if (save)
            {
                bool saved = false;
                int n = 0;
                statuslbl.Text = "保存数据...";
                // Refresh repaints at once, so the status text is visible before the blocking save
                // and sleep.
                this.Refresh();
                while (saved == false && n < 3)
                {
                    n = n + 1;
                    if (n > 1)
                    {
                        System.Threading.Thread.Sleep(5000);
                        // The message counts retries, not attempts; on the second attempt n is 2
                        // and it reports retry 1.
                        statuslbl.Text = "数据库连接失败，请检查网络连接，尝试保存数据：第" + (n - 1).ToString() + "次...";
                        this.Refresh();
                    }

                    saved = saveall();
                }
                // A successful save clears the status text; after three failures the failure
                // message stays.
                statuslbl.Text = saved ? "" : "数据库连接失败，请检查网络连接，数据未保存！";
            }

            switch (mode)
            {
                case 1:

                    // Mode 1 gives panel 1 everything except panel 2's minimum height and focuses
                    // the count grid.
                    this.splitContainer1.SplitterDistance = this.splitContainer1.Height - this.splitContainer1.Panel2MinSize;

                    this.splitContainer2.SplitterDistance = this.splitContainer2.Panel1MinSize;
                    CcDataGrid.Focus();
                    break;
                case 2:

                    // Mode 2 shrinks panel 1 to its minimum and focuses the taxon grid.
                    this.splitContainer1.SplitterDistance = this.splitContainer1.Panel1MinSize;
                    this.splitContainer2.SplitterDistance = this.splitContainer2.Panel1MinSize;
                    TaxDataGrid.Focus();
                    break;
                case 3:

                    // Mode 3 sets panel 1 to 40% of the height; for a height of 501, 200.4 rounds
                    // to 200. Convert.ToInt16 throws if the result exceeds 32767.
                    this.splitContainer1.SplitterDistance = Convert.ToInt16(this.splitContainer1.Height * 0.4);
                    this.splitContainer2.SplitterDistance = this.splitContainer2.Panel1MinSize;
                    TaxDataGrid.Focus();
                    break;
                case 4:

                    this.splitContainer1.SplitterDistance = this.splitContainer1.Height - this.splitContainer1.Panel2MinSize;
                    // Modes 4 and 5 open the query strip in splitContainer2 at 30 pixels and then
                    // prepare the matching query controls.
                    this.splitContainer2.SplitterDistance = 30;
                    ccquerysetup();
                    this.dateTimePicker1.Focus();
                    break;
                case 5:

                    // Mode 5 sets the splitter distance from Panel2MinSize rather than
                    // Panel1MinSize, and no control is focused afterwards.
                    this.splitContainer1.SplitterDistance = this.splitContainer1.Panel2MinSize;
                    this.splitContainer2.SplitterDistance = 30;
                    taxquerysetup();
                    break;

            }

        }

    }
}
