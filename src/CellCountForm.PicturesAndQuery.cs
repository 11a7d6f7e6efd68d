/*
 * Handles the counting grid's header toggles, picture bookkeeping, taxon-grid editing, CSV export
 * and the query panel for the cell-count form. Double-clicking the sample column keeps the picture
 * table in step with the photos in the CCD folder, links each new photo to a sample by its
 * timestamp, and underlines samples that have photos. cursmptime gives the time window of one
 * sample's rows. The query panel has two modes: the text of the begin label, set by the menu
 * handlers or taxquerysetup, chooses whether query_Click searches count records or the taxon
 * table. State lives in GlobalConfig, and settings persist through Properties.Settings.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.Data; //for DataSet, DataTable
using System.Text; //for stringbuilder

namespace main
{
    public partial class CellCountForm : Form
    {
        /// <summary>
        /// Makes a value usable inside a single-quoted SQL literal: null becomes an empty string,
        /// each quote is doubled, and each backslash is doubled for servers that treat backslash as
        /// an escape inside string literals.
        /// </summary>
        private static string sqlescape(string value)
        {
            return value == null ? "" : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Called with the index of a double-clicked column of CcDataGrid; each matched column
        /// flips its GlobalConfig flag and restyles its header and cells (salmon header, violet
        /// underlined text when on; grey and plain when off). Other column indexes do nothing.
        /// </summary>
        private void Operate_DoubleClick(int colind)
        {
            if (colind == GlobalConfig.cctaxcol) //分类单位
            {
                GlobalConfig.ggenabled = !GlobalConfig.ggenabled;
                CcDataGrid.Columns[colind].HeaderCell.Style.BackColor = GlobalConfig.ggenabled ? Color.LightSalmon : Color.LightGray;
                CcDataGrid.Columns[colind].DefaultCellStyle.Font = GlobalConfig.ggenabled ? new Font("Arial", 8, FontStyle.Underline) : new Font("Arial", 8, FontStyle.Regular);
                CcDataGrid.Columns[colind].DefaultCellStyle.ForeColor = GlobalConfig.ggenabled ? Color.BlueViolet : Color.Black;
            }
            else if (colind == GlobalConfig.ccsmpcol) //镜检样品编号 加载拍照图片
            {
                // The flag flips before the access check, so it also flips when there is no
                // picture access; the header colour set at the end of this branch follows the
                // flipped value either way.
                GlobalConfig.loadpicenabled = !GlobalConfig.loadpicenabled;
                if (GlobalConfig.picaccess)
                {
                    if (GlobalConfig.loadpicenabled)
                    {
                        // A missing folder gives an empty list, which then leads to the no-match
                        // prompt rather than an exception.
                        var myFiles = (Directory.Exists(GlobalConfig.ccdpicpath) ? Directory.EnumerateFiles(GlobalConfig.ccdpicpath, GlobalConfig.ccdfnpre + "*." + GlobalConfig.ccdfnformat.ToLower()) : Enumerable.Empty<string>()).ToList();
                        // The pattern is the prefix, exactly 14 digits, any one character and the
                        // lowercase extension, matched without regard to case anywhere in the full
                        // path.
                        var myregex = new System.Text.RegularExpressions.Regex(GlobalConfig.ccdfnpre + @"\d{14}." + GlobalConfig.ccdfnformat.ToLower(), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        var matches = myFiles.Where(f => myregex.IsMatch(f)).ToList();
                        if (matches.Count == 0)
                        {
                            // No matching picture: the user decides whether this computer has
                            // access to the picture path, and the answer is saved both in
                            // GlobalConfig and in the persisted settings.
                            DialogResult answer = MessageBox.Show("本地图片文件夹中无匹配图片！" + "\n" + "如该计算机不具备拍照图片路径访问权限，请点击“是”！", "显微镜CCD拍照图片路径", MessageBoxButtons.YesNo);
                            if (answer == DialogResult.Yes)
                            {
                                GlobalConfig.picaccess = false;
                                Properties.Settings.Default.picaccess = linkDatabase.setgsetupvalue(Properties.Settings.Default.picaccess, "false");
                                Properties.Settings.Default.Save();
                            }
                            else
                            {
                                GlobalConfig.picaccess = true;
                                Properties.Settings.Default.picaccess = linkDatabase.setgsetupvalue(Properties.Settings.Default.picaccess, "true");
                                Properties.Settings.Default.Save();
                            }
                        }
                        else
                        {
                            //本程序第三版加载拍照图片，图片文件名形式为 "CCtemp_YYYYMMDDHHMMSS.JPG"
                            int firstlen = matches[0].Length;
                            // Keeps only paths as long as the first match and cuts each down to
                            // its bare file name. For prefix "CCtemp_" and format "JPG", the
                            // substring starts 25 characters from the end and is 22 long
                            // ("CCtemp_20161111113553."), then "jpg" is appended, so names compare
                            // to the database with a lowercase extension.
                            matches = matches.Where(s => s.Length == firstlen).Select(s => s.Substring(firstlen - GlobalConfig.ccdfnformat.Length - 14 - GlobalConfig.ccdfnpre.Length - 1, 14 + GlobalConfig.ccdfnpre.Length + 1) + GlobalConfig.ccdfnformat.ToLower()).ToList();

                            string stst = "SELECT * FROM `" + GlobalConfig.pictb + "`;";
                            // The whole picture table is loaded into GlobalConfig.picds and kept
                            // there.
                            GlobalConfig.picds = linkDatabase.get(stst, GlobalConfig.cctdb, "pub");
                            if (GlobalConfig.picds.Tables.Count > 0)
                            {
                                // The folder and table are reconciled only when their counts
                                // differ; equal counts skip both the insert and the delete, even
                                // when the names themselves differ.
                                if (GlobalConfig.picds.Tables[0].Rows.Count != matches.Count())
                                {
                                    //获取数据库中无匹配图片
                                    var dbnames = GlobalConfig.picds.Tables[0].Rows.OfType<DataRow>().Select(dr => dr.Field<string>(GlobalConfig.pichead[GlobalConfig.picfncol])).ToList();
                                    // missing are files on disk with no table row; obsolete are
                                    // table rows with no file on disk.
                                    var missing = matches.Except(dbnames).ToList();
                                    var obsolete = dbnames.Except(matches).ToList();
                                    //添加缺失图片
                                    if (missing.Count > 0)
                                    {
                                        //CCtemp_20161111113553.jpg
                                        stst = "SELECT `" + GlobalConfig.cchead[GlobalConfig.ccidcol] + "`,`" + GlobalConfig.cchead[GlobalConfig.ccsmpcol] + "` FROM `" + GlobalConfig.cctb + "`;";
                                        // Count record ids are 14-digit timestamps read as
                                        // doubles; the list keeps the row order of dt, so an index
                                        // into it also indexes dt.Rows.
                                        DataSet idds = linkDatabase.get(stst, GlobalConfig.cctdb, "pub");
                                        if (idds.Tables.Count > 0)
                                        {
                                            DataTable dt = idds.Tables[0];
                                            var cctimeseries = dt.Rows.OfType<DataRow>().Select(dr => dr.Field<double>(GlobalConfig.cchead[GlobalConfig.ccidcol])).ToList();
                                            stst = "INSERT INTO `" + GlobalConfig.pictb + "` VALUES ";
                                            foreach (string x in missing)
                                            {
                                                // The 14 characters after the prefix are the photo's
                                                // timestamp.
                                                double timenumber = Convert.ToDouble(x.Substring(GlobalConfig.ccdfnpre.Length, 14));
                                                var earlier = (from t in cctimeseries where t < timenumber select t).ToList();
                                                // A photo older than every count record is inserted
                                                // with an empty sample.
                                                if (earlier.Count == 0)
                                                {
                                                    stst = stst + "('" + GlobalConfig.ccdfnpre + timenumber.ToString() + "." + GlobalConfig.ccdfnformat.ToLower() + "', ''), ";
                                                }
                                                else
                                                {
                                                    double prevtime = earlier.Max();
                                                    // Time between the photo and the latest record
                                                    // before it. For example, a photo taken 35 minutes
                                                    // after that record has a gap of about 0.58 hours
                                                    // and takes that record's sample.
                                                    TimeSpan gap = (DateTime.ParseExact(timenumber.ToString(), "yyyyMMddHHmmss", CultureInfo.InvariantCulture) - DateTime.ParseExact(prevtime.ToString(), "yyyyMMddHHmmss", CultureInfo.InvariantCulture));
                                                    // IndexOf returns the first row with that id, so
                                                    // with duplicate ids the first one is used.
                                                    var iReferenceIndex = cctimeseries.IndexOf(prevtime);
                                                    // Within one hour the photo takes the sample of the
                                                    // preceding record.
                                                    if (gap.TotalHours <= 1) stst = stst + "('" + GlobalConfig.ccdfnpre + timenumber.ToString() + "." + GlobalConfig.ccdfnformat.ToLower() + "', '" + sqlescape(dt.Rows[iReferenceIndex][GlobalConfig.cchead[GlobalConfig.ccsmpcol]].ToString()) + "'), ";
                                                    else if (iReferenceIndex != cctimeseries.Count - 1)
                                                    {
                                                        // Past one hour, the photo is still linked if the
                                                        // preceding record and the next row in the table
                                                        // carry the same sample, that is, the photo falls
                                                        // inside one sample's run; otherwise, or when the
                                                        // preceding record is the last row, the sample is
                                                        // left empty.
                                                        if (object.Equals(dt.Rows[iReferenceIndex][GlobalConfig.cchead[GlobalConfig.ccsmpcol]], dt.Rows[iReferenceIndex + 1][GlobalConfig.cchead[GlobalConfig.ccsmpcol]]))
                                                            stst = stst + "('" + GlobalConfig.ccdfnpre + timenumber.ToString() + "." + GlobalConfig.ccdfnformat.ToLower() + "', '" + sqlescape(dt.Rows[iReferenceIndex][GlobalConfig.cchead[GlobalConfig.ccsmpcol]].ToString()) + "'), ";
                                                        else stst = stst + "('" + GlobalConfig.ccdfnpre + timenumber.ToString() + "." + GlobalConfig.ccdfnformat.ToLower() + "', ''), ";
                                                    }
                                                    else stst = stst + "('" + GlobalConfig.ccdfnpre + timenumber.ToString() + "." + GlobalConfig.ccdfnformat.ToLower() + "', ''), ";
                                                }
                                            }
                                            // Drops the trailing ", " left by the last VALUES tuple.
                                            stst = stst.Substring(0, stst.Length - 2) + ";";
                                            // All missing photos go in one multi-row INSERT built
                                            // above.
                                            linkDatabase.excute(stst, GlobalConfig.cctdb, "pub");
                                        }
                                    }
                                    //删除无用数据
                                    if (obsolete.Count > 100)
                                    {
                                        MessageBox.Show("本地图片文件夹图片数量较少，已自动阻止程序删除数据库中图片！");
                                    }
                                    else
                                    {
                                        // An empty obsolete list yields IN (''), which matches
                                        // only rows whose file name is empty.
                                        stst = "DELETE FROM `" + GlobalConfig.pictb + "` WHERE `" + GlobalConfig.pichead[GlobalConfig.picfncol] + "` IN ('" + String.Join("', '", obsolete.Select(s => sqlescape(s))) + "');";
                                        linkDatabase.excute(stst, GlobalConfig.cctdb, "pub");
                                    }
                                }
                                // lastrowind gives the last grid row index for the sample column;
                                // -1 skips the marking.
                                int lastsmprow = lastrowind(CcDataGrid, GlobalConfig.ccsmpcol);
                                if (lastsmprow > -1)
                                {
                                    // Distinct non-null sample values of the grid, excluding the
                                    // new-row placeholder, form the IN list, so one query returns
                                    // every sample that has at least one picture.
                                    var smpids = CcDataGrid.Rows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow).Where(x => x.Cells[GlobalConfig.ccsmpcol].Value != null).Select(x => x.Cells[GlobalConfig.ccsmpcol].Value.ToString()).Distinct().ToList();
                                    bool recordexists = false;
                                    stst = "SELECT `" + GlobalConfig.pichead[GlobalConfig.picsmpcol] + "` FROM `" + GlobalConfig.pictb + "` WHERE `" + GlobalConfig.pichead[GlobalConfig.picsmpcol] + "` IN ('" + String.Join("', '", smpids.Select(s => sqlescape(s))) + "');";
                                    DataSet smppicds = linkDatabase.get(stst, GlobalConfig.cctdb, "pub");
                                    if (smppicds.Tables.Count > 0)
                                    {
                                        DataTable dt = smppicds.Tables[0];
                                        if (dt.Rows.Count > 0)
                                        {
                                            // The result is filtered in memory with
                                            // DataTable.Select; quotes in the sample value are
                                            // doubled for the filter expression.
                                            DataRow[] foundrow = dt.Select(GlobalConfig.pichead[GlobalConfig.picsmpcol] + " = '" + Convert.ToString(CcDataGrid[GlobalConfig.ccsmpcol, 0].Value).Replace("'", "''") + "'");
                                            if (foundrow.Count() > 0)
                                            {
                                                recordexists = true;
                                                // Row 0 is checked on its own because the loop below
                                                // compares each row with the one before it.
                                                CcDataGrid[GlobalConfig.ccsmpcol, 0].Style.Font = new Font("Arial", 8, FontStyle.Underline);
                                            }
                                            if (lastsmprow > 0)
                                            {
                                                for (int i = 1; i <= lastsmprow; i++)
                                                {
                                                    // A row whose sample value compares equal to the
                                                    // previous row's reuses the previous result without
                                                    // another lookup; a change of sample resets
                                                    // recordexists and looks the new value up.
                                                    if (CcDataGrid[GlobalConfig.ccsmpcol, i].Value == CcDataGrid[GlobalConfig.ccsmpcol, i - 1].Value)
                                                    {
                                                        if (recordexists) CcDataGrid[GlobalConfig.ccsmpcol, i].Style.Font = new Font("Arial", 8, FontStyle.Underline);
                                                    }
                                                    else
                                                    {
                                                        recordexists = false;
                                                        foundrow = dt.Select(GlobalConfig.pichead[GlobalConfig.picsmpcol] + " = '" + Convert.ToString(CcDataGrid[GlobalConfig.ccsmpcol, i].Value).Replace("'", "''") + "'");
                                                        if (foundrow.Count() > 0)
                                                        {
                                                            recordexists = true;
                                                            CcDataGrid[GlobalConfig.ccsmpcol, i].Style.Font = new Font("Arial", 8, FontStyle.Underline);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // With only row 0 marked, the column default font is
                                                // set to regular.
                                                CcDataGrid.Columns[colind].DefaultCellStyle.Font = new Font("Arial", 8, FontStyle.Regular);
                                            }
                                        }
                                    }
                                }


                            }
                        }
                    }
                    else
                    {
                        // Turning the picture view off resets the column default font to regular.
                        CcDataGrid.Columns[colind].DefaultCellStyle.Font = new Font("Arial", 8, FontStyle.Regular);
                    }
                }
                else
                {
                    // No picture access: the user can choose a folder, which is saved as the CCD
                    // picture path together with picaccess = true.
                    DialogResult answer = MessageBox.Show("该计算机不具备拍照图片路径访问权限！" + "\n" + "若能访问，请点击“是”设置路径：", "显微镜CCD拍照图片路径", MessageBoxButtons.YesNo);
                    if (answer == DialogResult.Yes)
                    {
                        FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                        folderBrowserDialog.SelectedPath = GlobalConfig.rootpath;
                        folderBrowserDialog.ShowNewFolderButton = true;
                        folderBrowserDialog.Description = "显微镜CCD拍照图片存储路径未设置，请选择：";
                        if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            GlobalConfig.ccdpicpath = folderBrowserDialog.SelectedPath;
                            GlobalConfig.picaccess = true;
                            Properties.Settings.Default.picaccess = linkDatabase.setgsetupvalue(Properties.Settings.Default.picaccess, "true");
                            Properties.Settings.Default.ccdpicpath = linkDatabase.setgsetupvalue(Properties.Settings.Default.ccdpicpath, GlobalConfig.ccdpicpath);
                            Properties.Settings.Default.Save();
                        }
                        // The flag was already flipped above and nothing was loaded, so the user
                        // is told to enable the picture view again.
                        MessageBox.Show("请重新启用图片浏览功能（如双击样品列头）！");
                    }
                }
                CcDataGrid.Columns[colind].HeaderCell.Style.BackColor = GlobalConfig.loadpicenabled ? Color.LightSalmon : Color.LightGray;
                CcDataGrid.Columns[colind].DefaultCellStyle.ForeColor = GlobalConfig.loadpicenabled ? Color.BlueViolet : Color.Black;
            }
            else if (colind == GlobalConfig.ccsizecol) //显微CCD大小开关
            {
                GlobalConfig.cellsizeenabled = !GlobalConfig.cellsizeenabled;
                CcDataGrid.Columns[colind].HeaderCell.Style.BackColor = GlobalConfig.cellsizeenabled ? Color.LightSalmon : Color.LightGray;
                CcDataGrid.Columns[colind].DefaultCellStyle.Font = GlobalConfig.cellsizeenabled ? new Font("Arial", 8, FontStyle.Underline) : new Font("Arial", 8, FontStyle.Regular);
                CcDataGrid.Columns[colind].DefaultCellStyle.ForeColor = GlobalConfig.cellsizeenabled ? Color.BlueViolet : Color.Black;
            }
            else if (colind == GlobalConfig.ccvolcol) //显微CCD体积开关
            {
                GlobalConfig.cellvolenabled = !GlobalConfig.cellvolenabled;
                CcDataGrid.Columns[colind].HeaderCell.Style.BackColor = GlobalConfig.cellvolenabled ? Color.LightSalmon : Color.LightGray;
                CcDataGrid.Columns[colind].DefaultCellStyle.Font = GlobalConfig.cellvolenabled ? new Font("Arial", 8, FontStyle.Underline) : new Font("Arial", 8, FontStyle.Regular);
                CcDataGrid.Columns[colind].DefaultCellStyle.ForeColor = GlobalConfig.cellvolenabled ? Color.BlueViolet : Color.Black;
            }
        }
        /// <summary>
        /// Returns {start, end} as yyyyMMddHHmmss numbers for the run of rows sharing currowind's
        /// sample, or {-1, -1} when the row's time cell is empty. The start is the id of the run's
        /// first row. The end is the run's last id plus one hour, capped by the next row's id. When
        /// the run reaches the last sample row, the end is the last id plus one hour.
        /// </summary>
        public double[] cursmptime(int currowind)
        {
            if (Convert.ToString(CcDataGrid[GlobalConfig.cctimecol, currowind].Value) != "")
            {
                int lastswind = currowind;
                // Walks down until the sample changes or the last sample row is passed; lastswind
                // ends on the first row after the run.
                while (lastswind <= lastrowind(CcDataGrid, GlobalConfig.ccsmpcol) && Convert.ToString(CcDataGrid[GlobalConfig.ccsmpcol, lastswind].Value) == Convert.ToString(CcDataGrid[GlobalConfig.ccsmpcol, currowind].Value)) { lastswind = lastswind + 1; }
                DateTime lastst = DateTime.ParseExact(Convert.ToString(CcDataGrid[GlobalConfig.ccidcol, lastswind - 1].Value), "yyyyMMddHHmmss", CultureInfo.InvariantCulture); //样品最后扫描时间
                DateTime agst = DateTime.ParseExact(Convert.ToString(CcDataGrid[GlobalConfig.ccidcol, lastrowind(CcDataGrid, GlobalConfig.ccsmpcol)].Value), "yyyyMMddHHmmss", CultureInfo.InvariantCulture); //最后扫描时间
                lastst = lastst.AddHours(1);
                agst = agst.AddHours(1); //多加一小时
                // For example, if the run ends at 08:10 and the next sample starts at 10:00, the
                // end is 09:10; if the next sample starts at 08:30, the end is 08:30.
                string hourst = Convert.ToString(Math.Min(Convert.ToDouble(lastst.ToString("yyyyMMddHHmmss")), Convert.ToDouble(CcDataGrid[GlobalConfig.ccidcol, lastswind].Value)));
                string hoursafter = lastswind <= lastrowind(CcDataGrid, GlobalConfig.ccsmpcol) ? hourst : agst.ToString("yyyyMMddHHmmss");
                lastswind = currowind;
                // Walks up until the sample changes or row -1; the run's first row is lastswind +
                // 1.
                while (lastswind >= 0 && Convert.ToString(CcDataGrid[GlobalConfig.ccsmpcol, lastswind].Value) == Convert.ToString(CcDataGrid[GlobalConfig.ccsmpcol, currowind].Value)) { lastswind = lastswind - 1; }
                string hoursbefore = Convert.ToString(CcDataGrid[GlobalConfig.ccidcol, lastswind + 1].Value);
                return new[] { Convert.ToDouble(hoursbefore), Convert.ToDouble(hoursafter) };
            }
            else return new double[] { -1, -1 };
        }
        private void taxondbStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Switches the form to mode 2, the taxon database view.
            showmode(2, true);
        }
        private void countingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches the form to mode 1, the counting view.
            showmode(1, true);
        }
        /// <summary>
        /// Runs after each cell edit in TaxDataGrid. It stamps an empty id with the current time,
        /// checks the English name for duplicates, capitalises the first letter, moves the cursor
        /// and records the row for the next save.
        /// </summary>
        private void taxdgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A new row gets a yyyyMMddHHmmss timestamp as its id when its id cell is empty.
            if (Convert.ToString(TaxDataGrid[GlobalConfig.taxidcol, e.RowIndex].Value) == "") TaxDataGrid[GlobalConfig.taxidcol, e.RowIndex].Value = DateTime.Now.ToString("yyyyMMddHHmmss");
            // The English name must be unique: a duplicate is cleared and the user is told which row
            // already holds it.
            if (e.ColumnIndex == GlobalConfig.taxtaxencol)
            {
                foreach (DataGridViewRow row in TaxDataGrid.Rows)
                {
                    if (Convert.ToString(row.Cells[GlobalConfig.taxtaxencol].Value) != "")
                    {
                        if (row.Cells[GlobalConfig.taxtaxencol].Value.ToString().Equals(Convert.ToString(TaxDataGrid[GlobalConfig.taxtaxencol, e.RowIndex].Value)))
                        {
                            // A row only matches itself when compared to its own index, so only a
                            // different row counts as a duplicate; the first such row is named
                            // 1-based in the message.
                            if (e.RowIndex != row.Index)
                            {
                                MessageBox.Show("与" + (row.Index + 1).ToString() + "行重复，请确认！");
                                TaxDataGrid[GlobalConfig.taxtaxencol, e.RowIndex].Value = "";
                                break;
                            }
                        }
                    }
                }
            }
            #region "列首字母大写"
            // Column 0 is left as typed; every other non-empty value gets its first character
            // upper-cased and the rest kept.
            if (e.ColumnIndex > 0)
            {
                if (Convert.ToString(TaxDataGrid[e.ColumnIndex, e.RowIndex].Value) != "")
                {
                    TaxDataGrid[e.ColumnIndex, e.RowIndex].Value = TaxDataGrid[e.ColumnIndex, e.RowIndex].Value.ToString().Substring(0, 1).ToUpper() + TaxDataGrid[e.ColumnIndex, e.RowIndex].Value.ToString().Substring(1);
                }
            }
            #endregion
            // After Enter has moved down, UP goes back to the edited row and RIGHT moves on to the
            // next column, so entry runs across a row.
            if (e.RowIndex < TaxDataGrid.Rows.Count - 1) SendKeys.Send("{UP}");//向上移动（末行时Enter不下移）
            SendKeys.Send("{RIGHT}");//向右移动  
            // The row index goes into the shared change list that taxput later saves.
            GlobalConfig.taxrowschanged.Add(TaxDataGrid.CurrentCell.RowIndex);
        }
        /// <summary>
        /// Draws the 1-based row number centred in the row header of the taxon grid after each row
        /// is painted.
        /// </summary>
        private void taxdgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            string rowIdx = (e.RowIndex + 1).ToString();
            StringFormat centerFormat = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            Rectangle headerBounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dgv.RowHeadersWidth, e.RowBounds.Height);
            e.Graphics.DrawString(rowIdx, this.Font, SystemBrushes.ControlText, headerBounds, centerFormat);
            centerFormat.Dispose();
        }

        /// <summary>
        /// Draws the 1-based row number centred in the row header of the counting grid.
        /// </summary>
        private void ccdgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            string rowIdx = (e.RowIndex + 1).ToString();
            StringFormat centerFormat = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            Rectangle headerBounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dgv.RowHeadersWidth, e.RowBounds.Height);
            e.Graphics.DrawString(rowIdx, this.Font, SystemBrushes.ControlText, headerBounds, centerFormat);
            centerFormat.Dispose();
        }

        /// <summary>
        /// A value the cell cannot accept is dropped by cancelling the edit, so the grid shows no
        /// error dialog.
        /// </summary>
        private void taxdgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            TaxDataGrid.CancelEdit();
        }

        /// <summary>
        /// Saves the changed taxon rows, rebuilds the genus search list and returns to the counting
        /// view; a failed save only shows a status message.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            bool syncres = taxput(GlobalConfig.taxrowschanged, true);
            if (!syncres) statuslbl.Text = "数据库连接失败，请检查网络连接，数据未保存，稍后再试！";
            genussourcesetup(); //更新检索目录
            showmode(1, true);
        }

        /// <summary>
        /// Writes every column and every row of a grid to a CSV file the user chooses. Commas
        /// inside headers and values become full-width commas, so fields need no quoting; cells are
        /// trimmed and null cells stay empty.
        /// </summary>
        private void DataGridViewToExcel(DataGridView dgv)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            //设置文件类型   
            sfd.Filter = "Execl files (*.csv)|*.csv";
            //设置默认文件类型显示顺序   
            sfd.FilterIndex = 0;
            //保存对话框是否记忆上次打开的目录   
            sfd.RestoreDirectory = true;
            sfd.CreatePrompt = true;
            sfd.Title = "保存为Excel文件";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                Stream myStream;
                myStream = sfd.OpenFile();
                // Encoding.GetEncoding(0) is the system's default code page, not UTF-8.
                StreamWriter sw = new StreamWriter(myStream, System.Text.Encoding.GetEncoding(0));
                string str = "";
                try
                {
                    //写标题 
                    for (int i = 0; i < dgv.ColumnCount; i++)
                    {
                        if (i > 0)
                        {str += ",";}
                        str += dgv.Columns[i].HeaderText.Replace(",", "，");
                    }
                    sw.WriteLine(str);
                    //写内容 
                    for (int j = 0; j < dgv.Rows.Count; j++)
                    {
                        string tempStr = "";
                        for (int k = 0; k < dgv.Columns.Count; k++)
                        {
                            if (k > 0)
                            {tempStr += ",";}
                            if (dgv.Rows[j].Cells[k].Value == null) tempStr = tempStr + "";
                            else tempStr += dgv.Rows[j].Cells[k].Value.ToString().Trim().Replace(",", "，");
                        }
                        sw.WriteLine(tempStr);
                    }
                    sw.Close();
                    myStream.Close();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                }
                finally
                {
                    sw.Close();
                    myStream.Close();
                }
            }
        }
        /// <summary>
        /// Exports the taxon grid to CSV.
        /// </summary>
        private void exporttaxdbToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewToExcel(TaxDataGrid);
        }
        /// <summary>
        /// Exports the counting grid to CSV.
        /// </summary>
        private void exportccdbToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewToExcel(CcDataGrid);
        }
        /// <summary>
        /// Shows the date range controls; setting begin.Text to "开始" is what makes query_Click run
        /// the count-record search.
        /// </summary>
        private void bytimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dateTimePicker1.Visible = true;
            dateTimePicker2.Visible = true;
            begin.Text = "开始";
            end.Text = "结束";
            begin.Visible = true;
            end.Visible = true;
            query.Visible = true;
        }
        private void m_ValueChanged(object sender, EventArgs e)
        {
            DateTimePicker dateTimePicker = sender as DateTimePicker;

            if (dateTimePicker != null)
            {
                DateTime valuenew = dateTimePicker.Value;
            }
        }
        /// <summary>
        /// Leaving the taxon grid saves its pending changed rows.
        /// </summary>
        private void taxdgv_Leave(object sender, EventArgs e)
        {
            taxput(GlobalConfig.taxrowschanged, true);
        }
        private void ccdgv_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Opens the global settings dialog modally.
        /// </summary>
        private void 全局设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gsetup gsf = new gsetup();
            gsf.ShowDialog();
        }
        /// <summary>
        /// Opens the user settings dialog modally.
        /// </summary>
        private void 用户设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            usetup usf = new usetup();
            usf.ShowDialog();
        }
        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }
        /// <summary>
        /// Switches to mode 5.
        /// </summary>
        private void 查询ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            showmode(5, true);
        }
        /// <summary>
        /// Builds a SELECT from the filled query boxes and binds the result to the matching grid;
        /// the mode is chosen by begin.Text. Each filter clause ends with a five-character " AND "
        /// or ") and " that is cut from the last clause before it is used.
        /// </summary>
        private void query_Click(object sender, EventArgs e)
        {
            string sso = "";
            if (begin.Text == "开始")
            {
                bool loadpictemp = false;
                if (GlobalConfig.loadpicenabled)
                {
                    // Picture loading is switched off during the reload and restored at the end if
                    // it was on.
                    GlobalConfig.loadpicenabled = false;
                    loadpictemp = true;
                }
                string starttime = "";
                // A date picker left on today adds no bound on its side, so today can never be
                // used as an explicit start or end date.
                if (dateTimePicker1.Value.ToString("yyyyMMdd") != DateTime.Today.ToString("yyyyMMdd"))
                    starttime = "`" + GlobalConfig.cchead[GlobalConfig.ccdatecol] + "` >= '" + dateTimePicker1.Value.ToString("yyyy-MM-dd") + "' AND ";
                string endtime = "";
                if (dateTimePicker2.Value.ToString("yyyyMMdd") != DateTime.Today.ToString("yyyyMMdd"))
                    endtime = "`" + GlobalConfig.cchead[GlobalConfig.ccdatecol] + "` <= '" + dateTimePicker2.Value.ToString("yyyy-MM-dd") + "' AND ";
                string taxid = "";
                // Text filters match anywhere in the column through LIKE '%...%' with escaped
                // input.
                if (taxbox.Text != "") taxid = "`" + GlobalConfig.cchead[GlobalConfig.cctaxcol] + "` LIKE '%" + sqlescape(taxbox.Text) + "%' AND ";
                string smpid = "";
                if (smpidbox.Text != "") smpid = "`" + GlobalConfig.cchead[GlobalConfig.ccsmpcol] + "` LIKE '%" + sqlescape(smpidbox.Text) + "%' AND ";
                string opertid = "";
                if (operatoridbox.Text != "") opertid = "`" + GlobalConfig.cchead[GlobalConfig.ccusercol] + "` LIKE '%" + sqlescape(operatoridbox.Text) + "%' AND ";
                string orig = starttime + endtime + taxid + smpid + opertid;
                if (orig.Length > 0)
                {
                    // The blktb table is always added with UNION, whatever the filters.
                    sso = "SELECT * FROM `" + GlobalConfig.cctb + "` WHERE " + orig.Substring(0, orig.Length - 5) + " UNION SELECT * FROM `" + GlobalConfig.blktb + "`;";
                }
                else sso = "SELECT * FROM `" + GlobalConfig.cctb + "` WHERE `" + GlobalConfig.cchead[GlobalConfig.ccidcol] + "` > " + DateTime.Today.AddDays(-GlobalConfig.ccnday).ToString("yyyyMMddHHmmss") + " UNION SELECT * FROM `" + GlobalConfig.blktb + "`;";
                GlobalConfig.ccds = linkDatabase.get(sso, GlobalConfig.cctdb, "pub");
                if (GlobalConfig.ccds.Tables.Count > 0)
                {
                    CcDataGrid.DataSource = GlobalConfig.ccds.Tables[0];
                }
                // Called after the grid is rebound to the new result.
                ccsizevolwarning();
                if (loadpictemp)
                {
                    GlobalConfig.loadpicenabled = true;
                }
            }
            else if (begin.Text == "属：")
            {
                string genus = "";
                // Genus and phylum text matches either the Chinese or the English name column.
                if (genusbox.Text != "") genus = "(`" + GlobalConfig.taxhead[GlobalConfig.taxgenuscncol] + "` LIKE '%" + sqlescape(genusbox.Text) + "%' OR `" + GlobalConfig.taxhead[GlobalConfig.taxgenusencol] + "` LIKE '%" + sqlescape(genusbox.Text) + "%') and ";
                string phyta = "";
                if (taxbox.Text != "") phyta = "(`" + GlobalConfig.taxhead[GlobalConfig.taxphytacncol] + "` LIKE '%" + sqlescape(taxbox.Text) + "%' OR `" + GlobalConfig.taxhead[GlobalConfig.taxphytaencol] + "` LIKE '%" + sqlescape(taxbox.Text) + "%') and ";
                string morphtax = "";
                if (smpidbox.Text != "") morphtax = "`" + GlobalConfig.taxhead[GlobalConfig.taxmorphcol] + "` LIKE '%" + sqlescape(smpidbox.Text) + "%' AND ";
                string habitat = "";
                if (operatoridbox.Text != "") habitat = "`" + GlobalConfig.taxhead[GlobalConfig.taxhabitatcol] + "` LIKE '%" + sqlescape(operatoridbox.Text) + "%' AND ";
                string orig = genus + phyta + morphtax + habitat;
                if (orig.Length > 0)
                {
                    sso = "SELECT * FROM `" + GlobalConfig.taxtb + "` WHERE " + orig.Substring(0, orig.Length - 5) + ";";
                }
                else sso = "SELECT * FROM `" + GlobalConfig.taxtb + "`;";
                GlobalConfig.taxds = linkDatabase.get(sso, GlobalConfig.cctdb, "pub");
                if (GlobalConfig.taxds.Tables.Count > 0)
                {
                    TaxDataGrid.DataSource = GlobalConfig.taxds.Tables[0];
                }
            }
        }
        private void 操作员ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Switches to mode 4 and then calls saveall.
        /// </summary>
        private void queryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showmode(4, true);
            saveall();
        }
        /// <summary>
        /// Turns the query panel into taxon search: hides the date pickers, places the label and
        /// box pairs at fifths of the form width, and sets begin.Text to "属：", which query_Click
        /// uses to pick taxon mode.
        /// </summary>
        private void taxquerysetup()
        {
            genusbox.Visible = true;
            dateTimePicker1.Visible = false;
            dateTimePicker2.Visible = false;
            end.Visible = false;
            taxon.Left = this.Width / 5 + 30;
            taxbox.Left = this.Width / 5 + 30 + taxon.Width + 20;
            label2.Left = this.Width / 5 * 2 + 30;
            smpidbox.Left = this.Width / 5 * 2 + 30 + label2.Width + 20;
            operaterid.Left = this.Width / 5 * 3 + 30;
            operatoridbox.Left = this.Width / 5 * 3 + 30 + operaterid.Width + 20;
            query.Left = this.Width - query.Width - 80;
            begin.Text = "属：";
            genusbox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // The genus and phylum boxes autocomplete from the prepared genussource and
            // phytasource lists.
            genusbox.AutoCompleteCustomSource = genussource; // 设置自动补全的字符串集合
            genusbox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            taxon.Text = "门：";
            taxbox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            taxbox.AutoCompleteCustomSource = phytasource; // 设置自动补全的字符串集合
            taxbox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            label2.Text = "形态：";
            taxbox.Text = "";
            string sso = "SELECT * FROM " + GlobalConfig.taxtb + ";";
            GlobalConfig.taxds = linkDatabase.get(sso, GlobalConfig.cctdb, "pub");
            // The whole taxon table is loaded again, and the morphology and habitat boxes list its
            // distinct values through DefaultView.ToTable(true, column); an empty DataSet binds
            // null.
            smpidbox.DataSource = GlobalConfig.taxds.Tables.Count > 0 ? GlobalConfig.taxds.Tables[0].DefaultView.ToTable(true, "morphology") : null;
            smpidbox.DisplayMember = "morphology";
            // The text is cleared after binding so that no filter is preset when the panel opens.
            smpidbox.Text = "";
            operaterid.Text = "生境：";
            operatoridbox.DataSource = GlobalConfig.taxds.Tables.Count > 0 ? GlobalConfig.taxds.Tables[0].DefaultView.ToTable(true, "habitat") : null;
            operatoridbox.DisplayMember = "habitat";
            operatoridbox.Text = "";
        }
    }
}
