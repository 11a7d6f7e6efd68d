/*
 * Backs a form with two data grids: a cell-count grid (CcDataGrid) and a taxon grid (TaxDataGrid).
 * It builds the query bar, fills autocomplete and dropdown sources from database queries, and
 * handles key, cell and menu events on both grids. Edited row indices are collected in
 * GlobalConfig.ccrowschanged and GlobalConfig.taxrowschanged, and saveall passes those lists to
 * ccput and taxput from menus, the auto-save timer, exit and setup. Pop-up dialogs get their
 * context through GlobalConfig fields set just before ShowDialog, since none of them takes
 * constructor arguments. dbbackup saves, obtains a machine id, dumps the database to a local .sql
 * file, restores it into a new server database and uploads pictures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Net;
using MySql.Data.MySqlClient;
using System.Text.RegularExpressions;

namespace main
{
    public partial class CellCountForm : Form
    {
        private void ccquerysetup()
        {
            // Pending grid edits are written before GlobalConfig.ccds is reloaded further down.
            // The return value is ignored, so a failed save does not stop the layout or the
            // reload.
            saveall();

            dateTimePicker1.Visible = true;
            dateTimePicker2.Visible = true;
            genusbox.Visible = false;
            end.Visible = true;
            // Controls sit at multiples of one sixth of the form width plus 30 px. For Width 1200
            // that step is 200, so end sits at 230, taxon at 430, label2 at 630 and operaterid at
            // 830. Each input box follows its label with a 20 px gap. query is right-aligned 80 px
            // from the edge, so the layout stays right after a resize.
            end.Left = this.Width / 6 + 30;
            dateTimePicker2.Left = this.Width / 6 + 30 + taxon.Width + 20;
            taxon.Left = this.Width / 6 * 2 + 30;
            taxbox.Left = this.Width / 6 * 2 + 30 + label2.Width + 20;
            label2.Left = this.Width / 6 * 3 + 30;
            smpidbox.Left = this.Width / 6 * 3 + 30 + label2.Width + 20;
            operaterid.Left = this.Width / 6 * 4 + 30;
            operatoridbox.Left = this.Width / 6 * 4 + 30 + operaterid.Width + 20;
            query.Left = this.Width - query.Width - 80;

            begin.Text = "开始";

            genusbox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            genusbox.AutoCompleteCustomSource = genussource;
            genusbox.AutoCompleteSource = AutoCompleteSource.CustomSource;

            taxon.Text = "藻种名";

            taxbox.Text = "";
            taxbox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            taxbox.AutoCompleteCustomSource = phytasource;
            taxbox.AutoCompleteSource = AutoCompleteSource.CustomSource;

            label2.Text = "样品名";

            // ToTable(true, ...) keeps only distinct morphology values, so each sample name
            // appears once in the dropdown. Tables[0] is read without a count check, so taxds must
            // already hold a table.
            DataTable dt = GlobalConfig.taxds.Tables[0].DefaultView.ToTable(true, new string[] { "morphology" });
            smpidbox.DataSource = dt;
            smpidbox.DisplayMember = "morphology";
            smpidbox.Text = "";

            operaterid.Text = "操作员";

            //操作员
            string selectstr = "SELECT * FROM " + GlobalConfig.cctb + ";";
            // Reloads the whole cc table into the shared GlobalConfig.ccds. When the query returns
            // no table, dt2 is null, and binding null empties the operator dropdown instead of
            // failing.
            GlobalConfig.ccds = linkDatabase.get(selectstr, GlobalConfig.cctdb, "pub");
            DataTable dt2;
            if (GlobalConfig.ccds.Tables.Count > 0)
            {
                // Distinct operator values, the same pattern as the sample dropdown above.
                dt2 = GlobalConfig.ccds.Tables[0].DefaultView.ToTable(true, new string[] { "operator" });
            }
            else dt2 = null;
            operatoridbox.DataSource = dt2;
            operatoridbox.DisplayMember = "operator";
            operatoridbox.Text = "";
            
        }

        /// <summary>
        /// Both layouts are rebuilt on every resize. Because ccquerysetup saves and re-queries the
        /// cc table, each resize event also triggers a save and a full table read.
        /// </summary>
        private void cc_Resize(object sender, EventArgs e)
        {
            taxquerysetup();
            ccquerysetup();
        }
        //---------------------------------------初始化资源----------------------------------------

        private void genussourcesetup()
        {
            string beginstr, selectstr;
            DateTime dt = DateTime.Today;
            dt = dt.AddDays(-30);
            // Midnight 30 days ago, formatted as 14 digits whose time part is 000000. It is
            // compared numerically with cc.id below, so only cc rows whose id is a later timestamp
            // in the same format count as recent.
            beginstr = dt.ToString("yyyyMMddHHmmss");
            // A union of selects, each producing one "key, Chinese name, English name" string. The
            // key is getPY of the taxon or genus name, or the Chinese, genus or English name
            // itself. Branches joined to cc add only taxa used since beginstr. The other branches
            // add the whole tax table. Separators differ (':  ', ': ', ':'), so the same taxon can
            // yield several distinct strings, because UNION DISTINCT only merges identical text.
            selectstr = "(select distinct concat_ws(':  ', getPY(taxoncn), taxoncn, taxonen) as tax from tax join cc on (cc.tax = tax.taxonen or cc.tax = tax.taxoncn) and cc.id > " + beginstr + " )  union distinct (select distinct concat_ws(':  ', getPY(genuscn), taxoncn, taxonen) as tax from tax join cc on (cc.tax = tax.taxonen or cc.tax = tax.taxoncn)  and cc.id > " + beginstr + "  where tax.genuscn = tax.taxoncn  ) union distinct (select distinct concat_ws(':  ', getPY(genuscn), taxoncn, taxonen) as tax from tax join cc on (cc.tax = tax.taxonen or cc.tax = tax.taxoncn)  and cc.id > " + beginstr + "  where (genuscn != taxoncn and genuscn != '') ) union distinct (select concat_ws(': ', getPY(genuscn), taxoncn, taxonen) as tax from tax where genuscn = taxoncn) union distinct (select concat_ws(':', getPY(genuscn), taxoncn, taxonen) as tax from tax where genuscn != taxoncn and genuscn != '') union distinct (select concat_ws(':', getPY(taxoncn), taxoncn, taxonen) as tax from tax where genuscn != taxoncn) union distinct (select distinct concat_ws(':  ', taxoncn, taxoncn, taxonen) as tax from tax join cc on (cc.tax = tax.taxonen or cc.tax = tax.taxoncn) and cc.id > " + beginstr + " ) union distinct (select distinct concat_ws(':  ', genuscn, taxoncn, taxonen) as tax from tax join cc on (cc.tax = tax.taxonen or cc.tax = tax.taxoncn) and cc.id > " + beginstr + "  where tax.genuscn = tax.taxoncn  ) union distinct (select distinct concat_ws(':  ', genuscn, taxoncn, taxonen) as tax from tax join cc on (cc.tax = tax.taxonen or cc.tax = tax.taxoncn) and cc.id > " + beginstr + " where (genuscn != taxoncn and genuscn != '')  ) union distinct (select concat_ws(': ', taxoncn, taxoncn, taxonen) as tax from tax where genuscn = taxoncn) union distinct (select concat_ws(':', genuscn, taxoncn, taxonen) as tax from tax where genuscn != taxoncn and genuscn != '') union distinct (select concat_ws(':', taxoncn, taxoncn, taxonen) as tax from tax where genuscn != taxoncn)  union distinct (select distinct concat_ws(':  ', taxonen, taxoncn, taxonen) as tax from tax join cc on (cc.tax = tax.taxonen or cc.tax = tax.taxoncn) and cc.id > " + beginstr + " ) union distinct (select distinct concat_ws(':  ', genusen, taxoncn, taxonen) as tax from tax join cc on (cc.tax = tax.taxonen or cc.tax = tax.taxoncn) and cc.id > " + beginstr + " where tax.genuscn = tax.taxoncn  ) union distinct (select distinct concat_ws(':  ', genusen, taxoncn, taxonen) as tax from tax join cc on (cc.tax = tax.taxonen or cc.tax = tax.taxoncn) and cc.id > " + beginstr + " where (genuscn != taxoncn and genuscn != '') ) union distinct (select concat_ws(': ', genusen, taxoncn, taxonen) as tax from tax where genuscn = taxoncn) union distinct (select concat_ws(':', genusen, taxoncn, taxonen) as tax from tax where genuscn != taxoncn and genuscn != '') union distinct (select concat_ws(':', taxonen, taxoncn, taxonen) as tax from tax where genuscn != taxoncn);";
            taxcompleteds = linkDatabase.get(selectstr, GlobalConfig.cctdb, "pub");
            if (taxcompleteds.Tables.Count > 0)
            {
                // Only the first column of each row is used. Nothing clears taxcompletesource
                // first, so repeated calls add to earlier entries.
                taxcompletesource.AddRange(taxcompleteds.Tables[0].Rows.Cast<DataRow>().Select(row => row[0].ToString()).ToArray());
            }

            // UNION puts English and Chinese names into one column and drops exact duplicates. The
            // result feeds genussource, which ccquerysetup attaches to genusbox autocomplete.
            selectstr = "select taxonen as tax from tax union select taxoncn as tax from tax;";
            taxnameds = linkDatabase.get(selectstr, GlobalConfig.cctdb, "pub");
            if (taxnameds.Tables.Count > 0)
            {
                genussource.AddRange(taxnameds.Tables[0].Rows.Cast<DataRow>().Select(row => row[0].ToString()).ToArray());
            }
        }

        private void phytasourcesetup()
        {
            // Column names come from taxhead at the configured English and Chinese phyta indexes.
            // The combined list becomes phytasource, the autocomplete for taxbox.
            string selectstr = "SELECT " + GlobalConfig.taxhead[GlobalConfig.taxphytaencol] + " FROM " + GlobalConfig.taxtb + " UNION SELECT " + GlobalConfig.taxhead[GlobalConfig.taxphytacncol] + " FROM " + GlobalConfig.taxtb + ";";
            phytanameds = linkDatabase.get(selectstr, GlobalConfig.cctdb, "pub");
            if (phytanameds.Tables.Count > 0)
            {
                phytasource.AddRange(phytanameds.Tables[0].Rows.Cast<DataRow>().Select(row => row[0].ToString()).ToArray());
            }
        }

        private void usersourcesetup()
        {
            // There is no DISTINCT here, so usersource gets one entry per cc row, and a user with
            // many rows appears many times.
            string selectstr = "SELECT " + GlobalConfig.cchead[GlobalConfig.ccusercol] + " FROM " + GlobalConfig.cctb + ";";
            userds = linkDatabase.get(selectstr, GlobalConfig.cctdb, "pub");
            if (userds.Tables.Count > 0)
            {
                usersource.AddRange(userds.Tables[0].Rows.Cast<DataRow>().Select(row => row[0].ToString()).ToArray());
            }
        }

        public void sitesourcesetup()
        {
            // Unlike the other source loaders, this one is public and stores both the DataSet and
            // the list in GlobalConfig rather than in form fields.
            string selectstr = "SELECT " + GlobalConfig.sthead[GlobalConfig.stcodecol] + " FROM " + GlobalConfig.sttb + ";";
            GlobalConfig.stds = linkDatabase.get(selectstr, GlobalConfig.cctdb, "pub");
            if (GlobalConfig.stds.Tables.Count > 0)
            {
                GlobalConfig.sitesource.AddRange(GlobalConfig.stds.Tables[0].Rows.Cast<DataRow>().Select(row => row[0].ToString()).ToArray());
            }
        }

        //退出系统窗口刷新
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The process ends only when both grids saved. Otherwise the form stays open, so
            // unsaved rows are not lost to a network failure. Environment.Exit ends the process at
            // once without the normal form-closing path.
            if (saveall())
            {
                System.Environment.Exit(0);
            }
            else
            {
                MessageBox.Show("网络连接异常，等待网络修复后再尝试关闭！");
            }

        }
        //修改密码
        private void modifypassToolStripMenuItem_Click(object sender, EventArgs e)
        {
            passreset pass = new passreset();
            pass.ShowDialog();
        }
        //软件注册
        private void registToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SoftRegister.frmRegisterForm reg = new SoftRegister.frmRegisterForm();
            reg.ShowDialog();
        }
        //设置载入时的数据表格式
        private void cc_Load(object sender, EventArgs e)
        {
            LoadForm();
            // The configured interval is in minutes. For example, 5 gives 5 × 60 × 1000 = 300000
            // ms. The timer starts only after LoadForm has run.
            datasave.Interval = GlobalConfig.datasaveinterval * 60 * 1000;
            datasave.Enabled = true;
        }

        //设置回车搜索
        private void genusbox_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData matches only an unmodified Enter, so Shift+Enter or Ctrl+Enter does not
            // start a search.
            if (e.KeyData == Keys.Return)
            {
                query_Click(sender, e);
            }
        }

        //设置回车搜索
        private void dateTimePicker1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                query_Click(sender, e);
            }
        }
        //设置回车搜索
        private void dateTimePicker2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                query_Click(sender, e);
            }
        }

        private void ccdgv_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Columns from ccncol onward are the count cells. Leaving one resets lastv and records
        /// oldcolind, which ccdgv_CellEnter uses to un-highlight the previous column. It also
        /// clears the blue mark that CellEnter put on the row's taxon cell.
        /// </summary>
        private void ccdgv_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= GlobalConfig.ccncol)
            {
                lastv = 0.0;
                oldcolind = e.ColumnIndex;
                // A fresh style object replaces the whole cell style, not just its back colour.
                CcDataGrid[GlobalConfig.cctaxcol, e.RowIndex].Style = new DataGridViewCellStyle() { BackColor = System.Drawing.Color.White };
            }
            // For size and volume cells: a filled cell turns white. An empty one turns OrangeRed
            // only when the type column is set. Volume is flagged for every type, but size is not
            // flagged when the type is exactly "cell".
            if ((e.ColumnIndex == GlobalConfig.ccsizecol || e.ColumnIndex == GlobalConfig.ccvolcol) && e.RowIndex > -1)
            {
                if (System.Convert.ToString(CcDataGrid[e.ColumnIndex, e.RowIndex].Value) != "")
                {
                    CcDataGrid[e.ColumnIndex, e.RowIndex].Style.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    if (System.Convert.ToString(CcDataGrid[GlobalConfig.cctypecol, e.RowIndex].Value) != "")
                    {
                        if (e.ColumnIndex == GlobalConfig.ccvolcol)
                        {
                            CcDataGrid[e.ColumnIndex, e.RowIndex].Style.BackColor = System.Drawing.Color.OrangeRed;
                        }
                        else if (System.Convert.ToString(CcDataGrid[GlobalConfig.cctypecol, e.RowIndex].Value) != "cell")
                        {
                            CcDataGrid[e.ColumnIndex, e.RowIndex].Style.BackColor = System.Drawing.Color.OrangeRed;
                        }
                    }
                }
            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            saveall();
        }

        private void taxbox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                query_Click(sender, e);
            }
        }

        private void smpidbox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                query_Click(sender, e);
            }
        }
        
        private void ccdgv_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab is turned into a Right arrow so it moves along the row. Enter is swallowed so it
            // does not jump to the next row. Ctrl+N sends Down instead.
            if (e.KeyCode == Keys.Tab)
            {
                SendKeys.Send("{RIGHT}");
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
            }

            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
            {
                粘贴ToolStripMenuItem_Click(CcDataGrid, EventArgs.Empty);
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.N)
            {
                SendKeys.Send("{DOWN}");
            }
        }
        private void taxdgv_KeyDown(object sender, KeyEventArgs e)
        {
            // In the taxon grid, Enter also moves right, unlike in the count grid where it is
            // swallowed.
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{RIGHT}");
                e.Handled = true;
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
            {
                粘贴ToolStripMenuItem_Click(TaxDataGrid, EventArgs.Empty);
            }
            
        }

        private void operatoridbox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                query_Click(sender, e);
            }
        }


        private void googlepicsetupToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            WebClient wc = new WebClient();
            try
            {
                // Writes the downloaded file straight to GlobalConfig.hostpath. Any exception,
                // such as a denied write, falls through to the second attempt.
                wc.DownloadFile(GlobalConfig.gghost, GlobalConfig.hostpath);
                MessageBox.Show("google图片搜索设置成功！");
            }
            catch (Exception ex)
            {
                try
                {
                    // The fallback saves the same download under rootpath and tells the user to
                    // copy it into the system etc folder by hand. The last message only appears if
                    // this download also fails.
                    wc.DownloadFile(GlobalConfig.gghost, GlobalConfig.rootpath + "/hosts");
                    MessageBox.Show("请将“" + GlobalConfig.rootpath + "/hosts”文件复制到“C:\\Windows\\System32\\drivers\\etc\\”下！");
                }
                catch (Exception)
                {
                    MessageBox.Show("google图片搜索设置失败，请检查网络连接！");
                }
            }
        }

        //设置自动保存计时器
        private void datasave_Tick(object sender, EventArgs e)
        {

            // Runs every GlobalConfig.datasaveinterval minutes once cc_Load starts the timer. A
            // failed save is not reported here.
            saveall();
        }
        


        /////////////////////////////////右键管理菜单操作/////////////////////////////////

        private void toolStripMenuItem21_Click(object sender, EventArgs e)
        {

        }

        private void ccdgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void ccdgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Shows the Chinese name as a tooltip on English taxon names. Doubling single quotes
            // keeps a name such as a'b valid in the DataTable.Select filter (taxonen = 'a''b').
            // The lookup runs on every formatting pass of the cell.
            if (e.ColumnIndex == GlobalConfig.cctaxcol && e.Value != null)
            {
                DataGridViewCell cell = CcDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                DataRow[] found = GlobalConfig.taxds.Tables[0].Select("taxonen = '" + System.Convert.ToString(e.Value).Replace("'", "''") + "'");
                if (found.Length != 0)
                {
                    cell.ToolTipText = System.Convert.ToString(found[0]["taxoncn"]);
                }
            }
        }

        private void ccdgv_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The status label shows the 1-based count column index. With ccncol 10, column 12 is
            // shown as 3. The label uses CurrentCell, not e.ColumnIndex.
            if (e.ColumnIndex >= GlobalConfig.ccncol)
            {
                if (enablecolhighlight)
                {
                    // oldcolind comes from the last CellLeave on a count column, so the previously
                    // lit column goes white before the new one is lit.
                    CcDataGrid.Columns[oldcolind].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    CcDataGrid.Columns[e.ColumnIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
                }
                CcDataGrid[GlobalConfig.cctaxcol, e.RowIndex].Style = new DataGridViewCellStyle() { BackColor = System.Drawing.Color.LightBlue };
                statuslbl.Text = "当前格子：" + (CcDataGrid.CurrentCell.ColumnIndex - GlobalConfig.ccncol + 1).ToString();
            }
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            // Entering a non-empty taxon cell runs a web search. The name is used as is if the
            // regex finds a character in the range A-z. Otherwise cntoen converts it first, and
            // the result is appended to searchstr and opened with openshell.
            if (e.ColumnIndex == GlobalConfig.cctaxcol && GlobalConfig.ggenabled)
            {
                if (System.Convert.ToString(CcDataGrid[e.ColumnIndex, e.RowIndex].Value) != "")
                {
                    // Focus and the current cell are set back to the taxon cell before the
                    // external program opens.
                    CcDataGrid.Focus();
                    CcDataGrid[GlobalConfig.cctaxcol, e.RowIndex].Selected = true;
                    CcDataGrid.CurrentCell = CcDataGrid[GlobalConfig.cctaxcol, e.RowIndex];
                    string taxname = System.Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, e.RowIndex].Value);
                    Match latin = Regex.Match(taxname, "[A-z]");
                    string keyword = latin.Success ? taxname : cntoen(taxname);
                    openshell(searchstr + keyword);
                }
            }
            else if (e.ColumnIndex == GlobalConfig.ccsmpcol && GlobalConfig.loadpicenabled && e.RowIndex >= 0)
            {
                if (System.Convert.ToString(CcDataGrid[e.ColumnIndex, e.RowIndex].Value) != "")
                {
                    // The row, sample id and picture list go into GlobalConfig for the micpic
                    // dialog. curpicind starts at the last picture, or -1 when the list is empty,
                    // in which case no dialog opens.
                    GlobalConfig.currowind = e.RowIndex;
                    GlobalConfig.cursmpid = System.Convert.ToString(CcDataGrid[GlobalConfig.ccsmpcol, e.RowIndex].Value);
                    List<string> pics = imglist(GlobalConfig.cursmpid);
                    GlobalConfig.curpicind = pics.Count - 1;
                    GlobalConfig.curpics = pics;
                    if (pics.Count != 0)
                    {
                        micpic pic = new micpic();
                        pic.ShowDialog();
                    }
                }
            }
            else if (e.ColumnIndex == GlobalConfig.ccsizecol && GlobalConfig.cellsizeenabled)
            {
                if (System.Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, e.RowIndex].Value) != "")
                {
                    // The grid is indexed here by column name from cchead rather than by number.
                    // The id, taxon, sample and row are stored for the cellsize dialog, which
                    // opens only when the row has a taxon.
                    GlobalConfig.curtimeid = System.Convert.ToString(CcDataGrid[GlobalConfig.cchead[GlobalConfig.ccidcol], e.RowIndex].Value);
                    GlobalConfig.curtax = System.Convert.ToString(CcDataGrid[GlobalConfig.cchead[GlobalConfig.cctaxcol], e.RowIndex].Value);
                    GlobalConfig.cursmpid = System.Convert.ToString(CcDataGrid[GlobalConfig.cchead[GlobalConfig.ccsmpcol], e.RowIndex].Value);
                    GlobalConfig.currowind = e.RowIndex;
                    cellsize size = new cellsize();
                    size.ShowDialog();
                }
            }
            else if (e.ColumnIndex == GlobalConfig.ccvolcol && GlobalConfig.cellvolenabled)
            {
                if (System.Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, e.RowIndex].Value) != "")
                {
                    // Same context setup as the size branch, but it opens the cellvol dialog.
                    GlobalConfig.curtimeid = System.Convert.ToString(CcDataGrid[GlobalConfig.cchead[GlobalConfig.ccidcol], e.RowIndex].Value);
                    GlobalConfig.curtax = System.Convert.ToString(CcDataGrid[GlobalConfig.cchead[GlobalConfig.cctaxcol], e.RowIndex].Value);
                    GlobalConfig.cursmpid = System.Convert.ToString(CcDataGrid[GlobalConfig.cchead[GlobalConfig.ccsmpcol], e.RowIndex].Value);
                    GlobalConfig.currowind = e.RowIndex;
                    cellvol vol = new cellvol();
                    vol.ShowDialog();
                }
            }
        }

        private void cc_MouseLeave(object sender, EventArgs e)
        {
        }

        private void ccdgv_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void ccdgv_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void taxdgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to a single selected cell in the picture path column of a data row. The
            // taxon name is taken from the English or the Chinese column depending on
            // GlobalConfig.taxlang.
            if (e.ColumnIndex == GlobalConfig.taxpicpathcol && e.RowIndex > -1 && TaxDataGrid.SelectedCells.Count == 1)
            {
                GlobalConfig.taxcurtax = TaxDataGrid[GlobalConfig.taxlang== "English"? GlobalConfig.taxtaxencol: GlobalConfig.taxtaxcncol, e.RowIndex].Value.ToString();
                GlobalConfig.taximgstr = TaxDataGrid.CurrentCell.Value.ToString();
                // Only one trailing semicolon is removed. For example, "a.jpg;b.jpg;" becomes
                // "a.jpg;b.jpg".
                if (GlobalConfig.taximgstr.EndsWith(";"))
                {
                    GlobalConfig.taximgstr = GlobalConfig.taximgstr.Substring(0, GlobalConfig.taximgstr.Length - 1);
                }
                
                taxpic pic = new taxpic();
                pic.ShowDialog();
            }

        }


        private void ccsaveallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves only the count grid. On failure the status text is set and Refresh repaints at
            // once, so the message shows even while the UI thread is busy.
            if (!ccput(GlobalConfig.ccrowschanged, true))
            {
                statuslbl.Text = "数据库连接失败，请检查网络连接，数据未保存！";
                this.Refresh();
            }
        }

        private bool saveall()
        {
            // The non-short-circuit & makes taxput run even when ccput fails. The result is true
            // only when both succeed.
            return ccput(GlobalConfig.ccrowschanged, true) & taxput(GlobalConfig.taxrowschanged, true);
        }

        private void helpmenu_Click(object sender, EventArgs e)
        {
            // 生成 PDF 文件
            var buffer = main.Properties.Resources .help ;
            // The embedded help resource is written to help.pdf in the current working directory,
            // replacing any existing file, and then opened.
            var stream = new MemoryStream(buffer); // 创建流
            var fs = new FileStream("help.pdf", FileMode.Create); // 创建输出文件
            stream.WriteTo(fs);
            fs.Close();
            stream.Close();

            // 打开 PDF 文件
            openshell("help.pdf");
        }

        private void 设置为样品首行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            smprow1setup();
        }

        private void 启用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Turning highlighting on lights the current column at once when it is a count column,
            // instead of waiting for the next CellEnter.
            enablecolhighlight = true;
            if (CcDataGrid.CurrentCell.ColumnIndex >= GlobalConfig.ccncol)
            {
                CcDataGrid.Columns[CcDataGrid.CurrentCell.ColumnIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
            } 
        }

        private void 禁用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Turning highlighting off whitens only the current column, whether or not it is a
            // count column. Other lit columns keep their colour.
            enablecolhighlight = false;
            //设置点击的那一列为其他列颜色
            CcDataGrid.Columns[CcDataGrid.CurrentCell.ColumnIndex].DefaultCellStyle.BackColor = System.Drawing.Color.White;
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            deletedata();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CcDataGrid.Focused)
            {
                // Copies the selected cells of whichever grid has focus. If neither grid has
                // focus, nothing is copied.
                Clipboard.SetDataObject(CcDataGrid.GetClipboardContent());
            }
            else if (TaxDataGrid.Focused)
            {
                Clipboard.SetDataObject(TaxDataGrid.GetClipboardContent());
            }
        }

        private void 设置样品首行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            smprow1setup();
        }

        private void deletedata()
        {
            // Nothing is deleted while a cell is being edited. Whole-row selections are removed
            // from the database through deleterows first, while SelectedRows still lists them, and
            // then from the grid. Partial selections go to deletecells.
            if (CcDataGrid.Focused && !CcDataGrid.IsCurrentCellInEditMode)
            {
                if (CcDataGrid.SelectedRows.Count > 0)
                {
                    deleterows(CcDataGrid, GlobalConfig.cctdb, GlobalConfig.cctb, GlobalConfig.cchead, GlobalConfig.ccpkeyind);
                    foreach (DataGridViewRow row in CcDataGrid.SelectedRows)
                    {
                        CcDataGrid.Rows.RemoveAt(row.Index);//删除所选整行   
                    }
                    // Afterwards the cursor moves to the pid column of the row after the index
                    // lastrowind returns.
                    CcDataGrid.CurrentCell = CcDataGrid[GlobalConfig.ccpidcol, lastrowind(CcDataGrid, GlobalConfig.ccpidcol) + 1];
                }
                else if (CcDataGrid.SelectedCells.Count > 0)
                {
                    deletecells(CcDataGrid);
                }
            }
            if (TaxDataGrid.Focused && !TaxDataGrid.IsCurrentCellInEditMode)
            {
                if (TaxDataGrid.SelectedRows.Count > 0)
                {
                    // Same row deletion for the taxon grid, using its own table, header and key
                    // index. No cursor move follows.
                    deleterows(TaxDataGrid, GlobalConfig.cctdb, GlobalConfig.taxtb, GlobalConfig.taxhead, GlobalConfig.taxpkeyind);
                    foreach (DataGridViewRow row in TaxDataGrid.SelectedRows)
                    {
                        TaxDataGrid.Rows.RemoveAt(row.Index);//删除所选整行   
                    }
                }
                else if (TaxDataGrid.SelectedCells.Count > 0)
                {
                    deletecells(TaxDataGrid);
                }
            }
        }

        private void smprow1setup()
        {

            // Requires the cursor on a non-empty sample cell and a confirmation. The chosen row
            // index is kept in cursmprow1 and that row is drawn dark orange in bold underlined
            // Arial 8.
            if (CcDataGrid.CurrentCell.ColumnIndex == GlobalConfig.ccsmpcol)
            {
                if(System.Convert.ToString(CcDataGrid.CurrentCell.Value) != "" )
                {
                    DialogResult r = MessageBox.Show("请确认是否进行“样品首行设置”？", "样品首行设置确认", MessageBoxButtons.OKCancel);
                    if(r == DialogResult.OK)
                    {
                        cursmprow1 = CcDataGrid.CurrentCell.RowIndex;
                        CcDataGrid.Rows[cursmprow1].DefaultCellStyle.ForeColor = System.Drawing.Color.DarkOrange;
                        CcDataGrid.Rows[cursmprow1].DefaultCellStyle.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
                    }
                }
                else
                {
                    MessageBox.Show("请选择非空样品首行样品格！");
                }
            }
            else
            {
                MessageBox.Show("请选择当前样品的样品首行样品列，然后重新设置！");
            }
        }

        private void copyfillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CcDataGrid.Focused)
            {
                // Fills down within the selection. The first and last selected cells set the
                // bounds, using min and max, because their order in SelectedCells may run either
                // way.
                if (CcDataGrid.SelectedCells.Count > 1)
                {
                    int nsel = CcDataGrid.SelectedCells.Count;
                    int x1 = Math.Min(
                        CcDataGrid.SelectedCells[0].ColumnIndex,
                        CcDataGrid.SelectedCells[nsel - 1].ColumnIndex
                    );
                    // The right edge is capped at ccncol, so count columns past it are not filled.
                    int x2 = Math.Min(
                        GlobalConfig.ccncol,
                        Math.Max(
                            CcDataGrid.SelectedCells[0].ColumnIndex,
                            CcDataGrid.SelectedCells[nsel - 1].ColumnIndex
                        )
                    );
                    int y1 = Math.Min(
                        CcDataGrid.SelectedCells[0].RowIndex,
                        CcDataGrid.SelectedCells[nsel - 1].RowIndex
                    );
                    int y2 = Math.Max(
                        CcDataGrid.SelectedCells[0].RowIndex,
                        CcDataGrid.SelectedCells[nsel - 1].RowIndex
                    );

                    // Every row below y1 copies row y1 in each column. For columns 2..5, rows 4..7
                    // and ccncol 3, columns 2 and 3 of rows 5, 6 and 7 take row 4's values.
                    for (int i = x1; i <= x2; i++)
                    {
                        for (int j = y1 + 1; j <= y2; j++)
                        {
                            CcDataGrid[i, j].Value = CcDataGrid[i, y1].Value;
                        }
                    }
                    // Range(y1 + 1, y2 - y1) gives exactly the filled rows. For y1 4 and y2 7 that
                    // is 5, 6, 7, which are queued for the next save. Rows already listed are
                    // added again.
                    GlobalConfig.ccrowschanged.AddRange(Enumerable.ToList(Enumerable.Range(y1 + 1, y2 - y1)));
                }
            }
            else if(TaxDataGrid.Focused)
            {
                if (TaxDataGrid.SelectedCells.Count > 1)
                {
                    // 9999999 is only a start value larger than any row index, so the first
                    // selected cell sets rowmin.
                    int rowmin = 9999999;
                    foreach(DataGridViewCell cell in TaxDataGrid.SelectedCells)
                    {
                        rowmin = rowmin < cell.RowIndex ? rowmin : cell.RowIndex;
                    }
                    foreach( DataGridViewCell cell in TaxDataGrid.SelectedCells)
                    {
                        // Each selected cell below the top row takes the value of the same column
                        // in the top row, even when that top cell is not selected. Its row is
                        // queued once per filled cell.
                        if (cell.RowIndex > rowmin)
                        {
                            cell.Value = TaxDataGrid[cell.ColumnIndex, rowmin].Value;
                            GlobalConfig.taxrowschanged.Add(cell.RowIndex);
                        }
                    }
                }
            }
        }

        private void taxdgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Control.MousePosition is in screen coordinates, which is what Show(x, y) expects
                // here.
                contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        private void keyhelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            KeyHelpForm k = new KeyHelpForm();
            k.ShowDialog();
        }

        private void taxdgv_VisibleChanged(object sender, EventArgs e)
        {

        }

        private void taxdgv_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // GlobalConfig.taximgstr carries the picture string set by taxdgv_CellClick. "-1"
            // means nothing is pending. If the value now differs from the cell, it is written back
            // and the row is queued for saving. The marker is reset every time the picture column
            // is left.
            if (TaxDataGrid.CurrentCell.ColumnIndex == GlobalConfig.taxpicpathcol)
            {
                if(TaxDataGrid.CurrentCell.Value.ToString() != GlobalConfig.taximgstr&& GlobalConfig.taximgstr !="-1")
                {
                    TaxDataGrid.CurrentCell.Value = GlobalConfig.taximgstr;
                    GlobalConfig.taxrowschanged.Add( e.RowIndex);
                }
                GlobalConfig.taximgstr = "-1";

            }
        }

        public void toolStripMenuItem14_Click(object sender, EventArgs e)
        {
            dbbackup();
        }

        public void dbbackup()
        {
            // The count grid is saved first, through the menu handler, so a failure shows in the
            // status label. The taxon grid is not saved here.
            ccsaveallToolStripMenuItem_Click(saveccToolStripMenuItem, EventArgs.Empty);
            string selectstr;
            // Looks up the id registered for this machine's number on the "init" connection. If
            // that query returns no table at all, GlobalConfig.idstr keeps its previous value.
            selectstr = "SELECT `uid` FROM `uid` WHERE `mnum` = '" + MySqlHelper.EscapeString(HardwareInfo.GetMNum()) + "';";
            DataSet mnts = linkDatabase.get(selectstr, GlobalConfig.cctdb, "init");
            if (mnts.Tables.Count > 0)
            {
                if (mnts.Tables[0].Rows.Count == 0)
                {
                    //取所有uid
                    selectstr = "SELECT `uid` FROM `uid`;";
                    mnts = linkDatabase.get(selectstr, GlobalConfig.cctdb, "init");
                    int maxuid = 0;
                    // A new id is one more than the largest value in the last four characters of
                    // any existing uid. For tmp0007 and tmp0012 the largest is 12, and the new id
                    // is tmp0013. Convert.ToInt16 throws on non-digit endings.
                    foreach (DataRow row in mnts.Tables[0].Rows)
                    {
                        string uidstr = row["uid"].ToString();
                        //截取uid最后四位
                        maxuid = Math.Max(maxuid, Convert.ToInt16(uidstr.Substring(uidstr.Length - 4, 4)));
                    }
                    maxuid++;

                    selectstr = "SELECT * FROM `user` WHERE `username` = '" + MySqlHelper.EscapeString(GlobalConfig.curuser) + "';";
                    mnts = linkDatabase.get(selectstr, GlobalConfig.cctdb, "pub");
                    // emailstr is inserted unquoted into the SQL. It stays the literal NULL when
                    // the user row is missing or has an empty email, and otherwise becomes an
                    // escaped, single-quoted string.
                    string emailstr = "NULL";
                    if (mnts.Tables[0].Rows.Count > 0)
                    {
                        emailstr = mnts.Tables[0].Rows[0]["email"].ToString();
                        if(emailstr.Length == 0)
                        {
                            emailstr = "NULL";
                        }
                        else
                        {
                            emailstr = "'" + MySqlHelper.EscapeString(emailstr) + "'";
                        }
                    }
                    
                    GlobalConfig.idstr = "tmp" + maxuid.ToString("D4");
                    selectstr = "INSERT INTO `uid` (`uid`, `mnum`, `uname`, `email`) VALUES ('" + GlobalConfig.idstr + "', '" + MySqlHelper.EscapeString(HardwareInfo.GetMNum()) + "', '" + MySqlHelper.EscapeString(GlobalConfig.curuser) + "', " + emailstr + ");";
                    linkDatabase.excute(selectstr, GlobalConfig.cctdb, "init");
                }
                else
                {
                    GlobalConfig.idstr = mnts.Tables[0].Rows[0]["uid"].ToString();
                }
            }
            bakstr = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            // The backup name is the database name, the machine id, an underscore and a 14-digit
            // timestamp. It is used for both the local .sql file and the new server database.
            string bkstr = GlobalConfig.cctdb + GlobalConfig.idstr + "_" + bakstr;
            bakdbname = bkstr;
            string connStr, path;
            connStr = linkDatabase.connstr(GlobalConfig.cctdb, "pub");
            if (!Directory.Exists(GlobalConfig.rootpath + "/backup/"))
            {
                Directory.CreateDirectory(GlobalConfig.rootpath + "/backup/");
            }
            // The backup folder is created beforehand because the dump writes straight to this
            // path.
            path = GlobalConfig.rootpath + "/backup/" + bkstr + ".sql";
            //备份数据库到本地sql
            linkDatabase.backup(connStr, path);

            // Creating and restoring the copy on the "pubbak" connection are in one try. Any
            // exception is swallowed, so the local .sql dump remains and uploadpics still runs.
            try
            {
                //新建一个pub数据库
                string selectstr2 = "CREATE DATABASE IF NOT EXISTS `" + bkstr + "` CHARACTER SET 'utf8' COLLATE 'utf8_general_ci'; ";
                linkDatabase.excute(selectstr2, "", "pubbak");
                //然后连接这个新建的pub数据库
                connStr = linkDatabase.connstr(bkstr, "pubbak");
                //导入数据库到服务器后台
                linkDatabase.restore(connStr, path);
            }
            catch (Exception e)
            {

            }
            uploadpics();
        }
    }
}
