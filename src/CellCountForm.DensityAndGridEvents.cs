/*
 * Computes per-row densities for the counting grid and handles that form's grid, header and
 * closing events. celltotal gives a count per volume from the cells of one CcDataGrid row, and
 * lengthtotal and areatotal scale that same figure by the ruler length and objective and divide by
 * the size column. The closing handler keeps calling the save routines until all of them report
 * success; the closed handler then uploads pictures and ends the process. A column-header click
 * starts timer1, so a single click only sorts after three ticks, while a double-click on certain
 * headers stops the timer first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Management;
using Renci.SshNet;
using Renci.SshNet.Common;
namespace main
{
#pragma warning disable IDE1006 // Naming Styles
    public partial class CellCountForm : Form
    {
        /// <summary>
        /// Picks a formula from the identifier column: 1 divides the count by sqnocount, multiplies
        /// by the total square count, divides by the square volume, multiplies by 1000 and divides
        /// by the enrichment column. Example: 50/5*400/0.1*1000/10 = 4,000,000. Any other
        /// identifier returns -1, which callers must treat as "no value".
        /// </summary>
        private double celltotal(int rowind, int sqnocount)
        {
            try
            {
                if (Convert.ToInt16(CcDataGrid[GlobalConfig.ccidentcol, rowind].Value) == 1)
                { //血球计数板
                    return Convert.ToDouble(CcDataGrid[GlobalConfig.ccsubcol, rowind].Value) / sqnocount * Convert.ToDouble(CcDataGrid[GlobalConfig.cctotsqnocol, rowind].Value) /
                        Convert.ToDouble(CcDataGrid[GlobalConfig.cctotsqvolcol, rowind].Value) * 1000 / Convert.ToDouble(CcDataGrid[GlobalConfig.ccfujicol, rowind].Value);
                }
                else if (Convert.ToInt16(CcDataGrid[GlobalConfig.ccidentcol, rowind].Value) == 2)
                { //浮游生物计数框
                    // Identifier 2 replaces the square terms with field count times
                    // (objective/10)^2 over field volume. With objective 10 the factor is 1, so
                    // this reduces to count/sqnocount*fields/volume*1000/enrichment.
                    return Convert.ToDouble(CcDataGrid[GlobalConfig.ccsubcol, rowind].Value) / sqnocount * (Convert.ToDouble(CcDataGrid[GlobalConfig.cctotfvnocol, rowind].Value)
                        * Math.Pow(Convert.ToInt16(CcDataGrid[GlobalConfig.ccwujingcol, rowind].Value) / 10.0, 2)) / Convert.ToDouble(CcDataGrid[GlobalConfig.cctotfvvolcol, rowind].Value) * 1000 /
                        Convert.ToDouble(CcDataGrid[GlobalConfig.ccfujicol, rowind].Value);
                }
                else
                {
                    // -1 is a sentinel and is not an exception, so no message is shown for an
                    // unknown identifier.
                    return -1;
                }
            }
            catch (Exception)
            {
                // Reached when a cell cannot be converted, such as an empty string in a numeric
                // column. A zero divisor does not land here, because double division gives
                // Infinity or NaN rather than throwing.
                MessageBox.Show("数据输入错误，请检查“物镜”，“富集”等列是否为空！");
                return -1;
            }
        }

        /// <summary>
        /// Returns the celltotal density times ruler length times (10/objective), divided by the
        /// absolute size value, rounded to 4 decimals. Example: density 1000, ruler 2, objective
        /// 10, size 4 gives 1000*2*1/4 = 500.
        /// </summary>
        private double lengthtotal(int rowind, int sqnocount)
        {
            try
            {
                // Convert.ToString turns a null cell into an empty string, so both null and blank
                // size cells return -1 before any arithmetic is done.
                if (Convert.ToString(CcDataGrid[GlobalConfig.ccsizecol, rowind].Value) == "")
                {
                    return -1;
                }
                else
                {
                    if (Convert.ToInt16(CcDataGrid[GlobalConfig.ccidentcol, rowind].Value) == 1)
                    {//血球计数板
                        // The leading part repeats the celltotal identifier-1 expression inline. A
                        // change to that density formula therefore has to be made in celltotal,
                        // lengthtotal and areatotal alike.
                        return Math.Round((Convert.ToDouble(CcDataGrid[GlobalConfig.ccsubcol, rowind].Value) / sqnocount * Convert.ToDouble(CcDataGrid[GlobalConfig.cctotsqnocol, rowind].Value) /
                            Convert.ToDouble(CcDataGrid[GlobalConfig.cctotsqvolcol, rowind].Value) * 1000 / Convert.ToDouble(CcDataGrid[GlobalConfig.ccfujicol, rowind].Value) *
                            Convert.ToDouble(CcDataGrid[GlobalConfig.ccrulerlengthcol, rowind].Value) *
                            (10 / Convert.ToDouble(CcDataGrid[GlobalConfig.ccwujingcol, rowind].Value)) / Math.Abs(Convert.ToDouble(CcDataGrid[GlobalConfig.ccsizecol, rowind].Value))), 4);
                    }
                    else if (Convert.ToInt16(CcDataGrid[GlobalConfig.ccidentcol, rowind].Value) == 2)
                    {//浮游生物计数框
                        return Math.Round((Convert.ToDouble(CcDataGrid[GlobalConfig.ccsubcol, rowind].Value) / sqnocount * (Convert.ToDouble(CcDataGrid[GlobalConfig.cctotfvnocol, rowind].Value)
                            * Math.Pow(Convert.ToInt16(CcDataGrid[GlobalConfig.ccwujingcol, rowind].Value) / 10.0, 2)) / Convert.ToDouble(CcDataGrid[GlobalConfig.cctotfvvolcol, rowind].Value) * 1000 /
                            Convert.ToDouble(CcDataGrid[GlobalConfig.ccfujicol, rowind].Value) *
                            Convert.ToDouble(CcDataGrid[GlobalConfig.ccrulerlengthcol, rowind].Value) *
                            (10 / Convert.ToDouble(CcDataGrid[GlobalConfig.ccwujingcol, rowind].Value)) / Math.Abs(Convert.ToDouble(CcDataGrid[GlobalConfig.ccsizecol, rowind].Value))), 4);
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("数据输入错误，请检查“物镜”，“富集”等列是否为空！");
                return -1;
            }


        }

        /// <summary>
        /// Like lengthtotal, but the ruler term is squared: density*(ruler*10/objective)^2/|size|.
        /// Example: density 1000, ruler 2, objective 10, size 4 gives 1000*4/4 = 1000.
        /// </summary>
        private double areatotal(int rowind, int sqnocount)
        {
            try
            {
                // A null or blank size cell returns -1 here as well, and the message box is
                // skipped.
                if (Convert.ToString(CcDataGrid[GlobalConfig.ccsizecol, rowind].Value) == "")
                {
                    return -1;
                }
                else
                {
                    if (Convert.ToInt16(CcDataGrid[GlobalConfig.ccidentcol, rowind].Value) == 1)
                    {//血球计数板
                        return Math.Round((Convert.ToDouble(CcDataGrid[GlobalConfig.ccsubcol, rowind].Value) / sqnocount * Convert.ToDouble(CcDataGrid[GlobalConfig.cctotsqnocol, rowind].Value) /
                            Convert.ToDouble(CcDataGrid[GlobalConfig.cctotsqvolcol, rowind].Value) * 1000 / Convert.ToDouble(CcDataGrid[GlobalConfig.ccfujicol, rowind].Value) *
                            Math.Pow(Convert.ToDouble(CcDataGrid[GlobalConfig.ccrulerlengthcol, rowind].Value) * 10 / Convert.ToDouble(CcDataGrid[GlobalConfig.ccwujingcol, rowind].Value), 2) /
                            Math.Abs(Convert.ToDouble(CcDataGrid[GlobalConfig.ccsizecol, rowind].Value))), 4);
                    }
                    else if (Convert.ToInt16(CcDataGrid[GlobalConfig.ccidentcol, rowind].Value) == 2)
                    {//浮游生物计数框
                        return Math.Round((Convert.ToDouble(CcDataGrid[GlobalConfig.ccsubcol, rowind].Value) / sqnocount * (Convert.ToDouble(CcDataGrid[GlobalConfig.cctotfvnocol, rowind].Value)
                            * Math.Pow(Convert.ToInt16(CcDataGrid[GlobalConfig.ccwujingcol, rowind].Value) / 10.0, 2)) / Convert.ToDouble(CcDataGrid[GlobalConfig.cctotfvvolcol, rowind].Value) * 1000 /
                            Convert.ToDouble(CcDataGrid[GlobalConfig.ccfujicol, rowind].Value) *
                            Math.Pow(Convert.ToDouble(CcDataGrid[GlobalConfig.ccrulerlengthcol, rowind].Value) * 10 / Convert.ToDouble(CcDataGrid[GlobalConfig.ccwujingcol, rowind].Value), 2) /
                            Math.Abs(Convert.ToDouble(CcDataGrid[GlobalConfig.ccsizecol, rowind].Value))), 4);
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("数据输入错误，请检查“物镜”，“富集”等列是否为空！");
                return -1;
            }


        }

        /// <summary>
        /// Copies the grid's current selection, in the formats GetClipboardContent produces, onto
        /// the system clipboard.
        /// </summary>
        public void DataGridViewEnableCopy(DataGridView p_Data)
        {
            Clipboard.SetDataObject(p_Data.GetClipboardContent());
        }

        /// <summary>
        /// Scans only the last blknline rows, and never row 0, for the first blank cell in colind,
        /// returning the row above it. Example: 100 rows, blknline 20, blank at row 85 returns 84.
        /// If no blank cell is found, it returns the final row index.
        /// </summary>
        public int lastrowind(DataGridView dgv, int colind)
        {
            for (int i = Math.Max(1, dgv.Rows.Count - GlobalConfig.blknline); i < dgv.Rows.Count; i++)
            {
                if (Convert.ToString(dgv[colind, i].Value) == "")
                {
                    return i - 1;
                }
            }
            return dgv.Rows.Count - 1;
        }

        private void countingform_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every save below must succeed in a single pass; otherwise the whole set runs again.
            // There is no attempt limit, so closing blocks until the saves succeed.
            bool allsaved = false;
            int trycount = 0;
            statuslbl.Text = "保存数据...";
            // The loop runs on the UI thread, so Refresh forces the status text to paint before
            // the blocking database calls.
            Refresh();
            while (!allsaved)
            {
                trycount = trycount + 1;
                //关闭窗口前先上传数据到数据库中
                bool resultcc = ccput(GlobalConfig.ccrowschanged, false); //先检验一次
                if (TaxDataGrid.CurrentCell != null)
                {
                    if (TaxDataGrid.CurrentCell.ColumnIndex == GlobalConfig.taxpicpathcol && TaxDataGrid.CurrentCell.RowIndex > -1)
                    {
                        // "-1" in taximgstr means no image string is pending, so the cell is left
                        // alone.
                        if (GlobalConfig.taximgstr != "-1")
                        {
                            if (TaxDataGrid.CurrentCell.Value.ToString() != GlobalConfig.taximgstr)
                            {
                                TaxDataGrid.CurrentCell.Value = GlobalConfig.taximgstr;
                                // The row is added to taxrowschanged before taxput runs, so the
                                // written image path is included in this pass.
                                GlobalConfig.taxrowschanged.Add(TaxDataGrid.CurrentCell.RowIndex);
                            }
                        }
                    }
                }
                bool resultcc2 = ccput(GlobalConfig.ccrowschanged, true); //第二次再判断一遍
                bool resulttax = taxput(GlobalConfig.taxrowschanged, true);
                bool resultsampleid = updatesampleid(GlobalConfig.sampleidchanged);

                if (GlobalConfig.ccdautoname == "启用")
                {
                    try
                    {
                        // This runs on every pass of the loop. Any exception from Kill, for
                        // example when the process has already exited, is swallowed.
                        GlobalConfig.mp.Kill(); // 关闭摄像头
                    }
                    catch (Exception)
                    {
                    }
                }

                allsaved = resultcc && resultcc2 && resulttax && resultsampleid;

                // The first failure retries at once. From the second pass on, it waits 5 seconds
                // after each pass, and this wait also happens when that pass succeeded.
                if (trycount > 1)
                {
                    Thread.Sleep(5000);
                    statuslbl.Text = "网络异常，正在保存数据：重试第" + (trycount - 1).ToString() + "次...";
                    Refresh();
                }
            }
            statuslbl.Text = "数据保存成功，关闭软件。";
            Refresh();
        }

        private void countingform_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The window is hidden first, so the picture upload runs without the form staying on
            // screen.
            Hide();
            uploadpics();
            // Exit ends the whole process, including any foreground threads that would otherwise
            // keep it alive after the form closes.
            Environment.Exit(0); //主动完成线程

        }


        private void ccdgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // MousePosition is in screen coordinates, so the menu opens at the cursor
                // whichever cell was clicked.
                contextMenuStrip1.Show(MousePosition.X, MousePosition.Y);
            }
        }

        /// <summary>
        /// DataGridView reuses one editing TextBox across cells. Each branch therefore sets the
        /// autocomplete mode again, or turns it off, so settings from one column do not carry over
        /// to the next.
        /// </summary>
        private void ccdgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (CcDataGrid.CurrentCell.ColumnIndex == GlobalConfig.cctaxcol)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    tb.AutoCompleteCustomSource = taxcompletesource;
                    tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    // Only the taxon column moves the editor to (200,200) and makes it three times
                    // the form width.
                    tb.Location = new Point(200, 200);
                    tb.AcceptsTab = true;
                    tb.Width = Width * 3;
                    tb.Visible = true;
                }
            }
            else if (CcDataGrid.CurrentCell.ColumnIndex == GlobalConfig.ccsitecol)
            {
                // The site source is rebuilt before it is attached, so suggestions reflect the
                // current site list each time editing starts.
                sitesourcesetup();
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    tb.AutoCompleteCustomSource = GlobalConfig.sitesource;
                    tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
                }
            }
            else
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.AutoCompleteMode = AutoCompleteMode.None;
                }
            }

        }

        private void taxdgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The single | evaluates all three comparisons; they have no side effects, so the
            // result equals ||.
            if (TaxDataGrid.CurrentCell.ColumnIndex == GlobalConfig.taxtaxencol | TaxDataGrid.CurrentCell.ColumnIndex == GlobalConfig.taxspeciesencol
                | TaxDataGrid.CurrentCell.ColumnIndex == GlobalConfig.taxgenusencol//此为开启自动补充的列
                )
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    tb.AutoCompleteCustomSource = genussource;
                    tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
                }
            }
            else if (TaxDataGrid.CurrentCell.ColumnIndex == GlobalConfig.taxphytaencol)
            {
                // The phyta source is rebuilt on each edit start, as with sites in the counting
                // grid.
                phytasourcesetup();
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    tb.AutoCompleteCustomSource = phytasource;
                    tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
                }
            }
            else
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.AutoCompleteMode = AutoCompleteMode.None;
                }
            }

        }

        /// <summary>
        /// Looks up the English taxon name for a Chinese name, escaping the input and treating null
        /// as an empty string. It returns "" when no row matches, and the first row when several
        /// match.
        /// </summary>
        private string cntoen(string taxcn)
        {
            string st = "SELECT " + GlobalConfig.taxhead[GlobalConfig.taxtaxencol] + " FROM "
                + GlobalConfig.taxtb + " WHERE " + GlobalConfig.taxhead[GlobalConfig.taxtaxcncol] + " = '"
                + MySqlHelper.EscapeString(taxcn ?? "") + "';";
            DataSet ds = linkDatabase.get(st, GlobalConfig.cctdb, "pub"); //获取数据列表
            if (ds.Tables[0].Rows.Count == 0) { return ""; }
            else return ds.Tables[0].Rows[0][GlobalConfig.taxhead[GlobalConfig.taxtaxencol]].ToString();

        }

        private void ccdgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private List<string> imglist(string smpid)
        {
           // Forward slashes in the configured path are turned into backslashes before the
           // existence check and before the paths are built.
           if (Directory.Exists(GlobalConfig.ccdpicpath.Replace("/", "\\")))
            {
                string st = "SELECT `" + GlobalConfig.pichead[GlobalConfig.picfncol] + "` FROM `" + GlobalConfig.pictb + "` WHERE `" + GlobalConfig.pichead[GlobalConfig.picsmpcol] + "` = '" + MySqlHelper.EscapeString(smpid ?? "") + "';";
                DataSet ds = linkDatabase.get(st, GlobalConfig.cctdb, "pub"); //获取数据列表
                if (ds.Tables.Count > 0)
                {
                    // Builds each full path from the directory plus the file name column of every
                    // picture row for this sample. An empty result set gives an empty list.
                    return ds.Tables[0].Rows.Cast<DataRow>().Select(x => GlobalConfig.ccdpicpath.Replace("/", "\\") + "\\" + x.Field<string>(GlobalConfig.pichead[GlobalConfig.picfncol])).ToList();
                }
                else
                {
                    return new List<string>();
                }
            }
            else
            {//路径需要在设置选项卡里设置，并写入txt文件保存
                // A missing directory is reported only in the status label, and the caller
                // receives an empty list.
                statuslbl.Text = "显微镜（CCD）图片路径“" + GlobalConfig.ccdpicpath + "”不存在!";
                return new List<string>();
            }
        }

        private List<string> imglist_old(double[] cursmptimerange)
        {
           if (Directory.Exists(GlobalConfig.ccdpicpath.Replace("/", "\\")))
            {
                IEnumerable<string> fileList = Directory.EnumerateFiles(GlobalConfig.ccdpicpath, "*." + GlobalConfig.ccdfnformat.ToLower());
                List<string> pathlist = new List<string>();

                foreach (string f in fileList)
                {
                    // Only file names of one exact total length are considered, so the
                    // 14-character substring parsed next always lies inside the path.
                    if (f.Length == GlobalConfig.ccdpicpath.Length + 3 + 14 + 4)
                    {
                        // The range is half-open: a value equal to cursmptimerange[1] is excluded.
                        // A non-numeric substring throws, because there is no catch here.
                        if (Convert.ToDouble(f.Substring(GlobalConfig.ccdpicpath.Length + 3, 14)) >= cursmptimerange[0] && Convert.ToDouble(f.Substring(GlobalConfig.ccdpicpath.Length + 3, 14)) < cursmptimerange[1])
                        {
                            // Unlike imglist, the returned paths use forward slashes.
                            pathlist.Add(f.Replace("\\", "/"));
                        }
                    }
                }
                return pathlist;
            }
            else
            {//路径需要在设置选项卡里设置，并写入txt文件保存
                statuslbl.Text = "显微镜（CCD）图片路径“" + GlobalConfig.ccdpicpath + "”不存在!";
                return new List<string>();
            }
        }

        private void countingform_ResizeEnd(object sender, EventArgs e)
        {
            CcDataGrid.Width = Width - 1;
        }

        private void ccdgv_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == GlobalConfig.ccsmpcol || e.ColumnIndex == GlobalConfig.cctaxcol
                || e.ColumnIndex == GlobalConfig.ccsizecol || e.ColumnIndex == GlobalConfig.ccvolcol)
            {
                // Stopping the timer and resetting nclick cancels the pending single-click sort
                // started by the first click of this double-click.
                timer1.Enabled = false;
                nclick = 0;
                Operate_DoubleClick(e.ColumnIndex);
            }
        }

        private void ccdgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The column index is stored for Operate_Click, which runs later from the timer,
                // after the click event has finished.
                curcolind = e.ColumnIndex;
                timer1.Enabled = true;
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            nclick++;

            // A single click only acts after three timer ticks, which leaves time for a
            // double-click to cancel it. The delay depends on timer1's interval.
            if (nclick == 3)
            {
                Operate_Click();
                timer1.Enabled = false;
                nclick = 0;
            }
        }

        private void Operate_Click()
        {
            // Columns whose sort mode is not Programmatic are ignored, so only those columns are
            // sorted by this handler.
            if (CcDataGrid.Columns[curcolind].SortMode == DataGridViewColumnSortMode.Programmatic)
            {
                DataGridViewColumn newColumn = CcDataGrid.Columns[curcolind];
                DataGridViewColumn oldColumn = CcDataGrid.SortedColumn;
                ListSortDirection direction;

                // If oldColumn is null, then the DataGridView is not sorted.
                if (oldColumn != null)
                {
                    // Sort the same column again, reversing the SortOrder.
                    if (oldColumn == newColumn &&
                        CcDataGrid.SortOrder == SortOrder.Ascending)
                    {
                        direction = ListSortDirection.Descending;
                    }
                    else
                    {
                        // Sort a new column and remove the old SortGlyph.
                        direction = ListSortDirection.Ascending;
                        oldColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                    }
                }
                else
                {
                    direction = ListSortDirection.Ascending;
                }
                if (newColumn != null)
                {
                    // Sort on a column reorders the rows. The glyph is then set by hand so that
                    // the header shows the direction that was applied.
                    CcDataGrid.Sort(newColumn, direction);
                    newColumn.HeaderCell.SortGlyphDirection =
                        direction == ListSortDirection.Ascending ?
                        SortOrder.Ascending : SortOrder.Descending;
                }
            }
        }
    }
}
#pragma warning restore IDE1006 // Naming Styles
