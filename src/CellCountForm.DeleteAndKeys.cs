/*
 * Deletes selected rows from the cell count or taxonomy tables in MySQL, blanks selected grid
 * cells, adds rows for new taxon names to the taxonomy grid, and drives keyboard navigation in the
 * counting grid. deleterows first saves pending edits through ccput or taxput, then runs one
 * DELETE ... IN (...) built from the escaped key values, then resets the changed-row list and
 * reloads through ccget or taxget. deletecells and taxrecord only edit the grids and append row
 * indexes to GlobalConfig.ccrowschanged or taxrowschanged for a later save to use. ProcessCmdKey
 * intercepts keys for both grids and turns configured key names into cursor moves, many of them
 * queued with SendKeys. moved and moveq share the fields lastv, cursqind, curcolind, currowind,
 * curdone and dgvclast with ProcessCmdKey, which sets curcolind and currowind before they read
 * them.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace main
{
    public partial class CellCountForm : Form
    {
        /// <summary>
        /// Builds a DELETE whose WHERE clause matches column head[pkeyind] against the key cell of
        /// each selected row, skipping rows whose key cell is empty. For example, selected keys 7
        /// and 9 produce "DELETE FROM `t` WHERE `id` IN ('7', '9');" once the trailing ", " is cut.
        /// If no selected row has a key, nothing is saved or deleted and no message appears.
        /// </summary>
        void deleterows(DataGridView dgv, string dbname, string tbname, string[] head, int pkeyind)
        {
            // Becomes true once any selected row adds a key; it decides whether any database work
            // happens.
            bool isse = false;

            // The statement is left open after "IN ("; each key appends "'value', ", and the last
            // two characters are cut later before ");" closes it.
            string strExe = "DELETE FROM " + "`" + tbname + "`" + " " + "WHERE" + " " + "`" + head[pkeyind] + "`" + " " + "IN" + " (";

            foreach (DataGridViewRow dgvr in dgv.SelectedRows)
            {
                // Convert.ToString gives "" for both null and DBNull, so blank key cells add
                // nothing to the list.
                if (Convert.ToString(dgvr.Cells[pkeyind].Value) != "")
                {
                    isse = true;
                    // MySqlHelper.EscapeString escapes quote and backslash characters so a key
                    // value cannot end the quoted literal early.
                    strExe = strExe + "'" + MySqlHelper.EscapeString(Convert.ToString(dgvr.Cells[pkeyind].Value)) + "', ";
                }
            }

            if (isse)
            {
                // Only the cell count and taxonomy tables are handled. In each, the DELETE runs
                // only after the save of pending edits succeeds, and a failed save returns with a
                // status message and leaves the grid as it is.
                if (tbname == GlobalConfig.cctb)
                {
                    //数据库更新
                    bool ok = false;
                    // kk counts attempts. The first attempt runs at once, and every later one
                    // waits 5 s first and shows kk-1 as the retry number. After three failed
                    // attempts nothing is deleted, and the pending changes stay for a later save.
                    int kk = 0;
                    statuslbl.Text = "保存数据...";
                    // Refresh repaints the status label at once, because the save, the waits and
                    // the delete all block the UI thread and no paint would happen otherwise.
                    Refresh();
                    while (!ok && kk < 3)
                    {
                        kk++;
                        if (kk > 1)
                        {
                            Thread.Sleep(5000);
                            statuslbl.Text = "数据库连接失败，请检查网络连接，尝试保存数据：第" + (kk - 1).ToString() + "次...";
                            Refresh();
                        }
                        // ccput gets the list of changed row indexes and true, and its bool result
                        // decides whether the loop tries again.
                        ok = ccput(GlobalConfig.ccrowschanged, true);
                    }
                    if (!ok) { statuslbl.Text = "数据库保存失败，未删除数据！"; return; }
                    // Cuts the final ", " left by the last key and closes the IN list.
                    strExe = strExe.Substring(0, strExe.Length - 2) + ");";
                    ok = false;
                    // The counter is reset so the DELETE gets its own three attempts, separate
                    // from the save.
                    kk = 0;
                    statuslbl.Text = "保存数据...";
                    Refresh();
                    while (!ok && kk < 3)
                    {
                        kk++;
                        if (kk > 1)
                        {
                            Thread.Sleep(5000);
                            statuslbl.Text = "数据库连接失败，请检查网络连接，尝试保存数据：第" + (kk - 1).ToString() + "次...";
                            Refresh();
                        }
                        // Runs the finished statement against dbname; the result is true when it
                        // succeeded.
                        ok = linkDatabase.excute(strExe, dbname, "pub");
                    }
                    if (!ok) { statuslbl.Text = "数据库删除失败，请稍后再试！"; return; }
                    // The changed-row list is replaced only after both the save and the delete
                    // have worked, so a failure at either step keeps the pending indexes.
                    GlobalConfig.ccrowschanged = new List<int>();
                    // Reloads the cell count data so the grid no longer shows the deleted rows.
                    ccget();
                    statuslbl.Text = "数据保存成功！";
                    Refresh();
                }
                else if (tbname == GlobalConfig.taxtb)
                {
                    // Same save, delete and reload sequence as the cell count branch, using
                    // taxput, taxrowschanged and taxget. Here the success text is set before the
                    // reload and no Refresh follows it.
                    bool ok = false;
                    int kk = 0;
                    statuslbl.Text = "保存数据...";
                    Refresh();
                    while (!ok && kk < 3)
                    {
                        kk++;
                        if (kk > 1)
                        {
                            Thread.Sleep(5000);
                            statuslbl.Text = "数据库连接失败，请检查网络连接，尝试保存数据：第" + (kk - 1).ToString() + "次...";
                            Refresh();
                        }
                        ok = taxput(GlobalConfig.taxrowschanged, true);
                    }
                    if (!ok) { statuslbl.Text = "数据库保存失败，未删除数据！"; return; }
                    strExe = strExe.Substring(0, strExe.Length - 2) + ");";
                    ok = false;
                    kk = 0;
                    statuslbl.Text = "保存数据...";
                    Refresh();
                    while (!ok && kk < 3)
                    {
                        kk++;
                        if (kk > 1)
                        {
                            Thread.Sleep(5000);
                            statuslbl.Text = "数据库连接失败，请检查网络连接，尝试保存数据：第" + (kk - 1).ToString() + "次...";
                            Refresh();
                        }
                        ok = linkDatabase.excute(strExe, dbname, "pub");
                    }
                    if (!ok) { statuslbl.Text = "数据库删除失败，请稍后再试！"; return; }
                    statuslbl.Text = "数据库保存成功！";
                    //更新缓存
                    GlobalConfig.taxrowschanged = new List<int>();
                    taxget();
                }
                else
                {
                    // Any other table name gets only this message; no statement is sent.
                    MessageBox.Show("不支持该数据库删除行操作！");
                }
            }
        }

        /// <summary>
        /// Sets every selected cell to DBNull and records its row index for the next save. The grid
        /// is picked by its Name, so a grid named other than ccdgv or taxdgv is left untouched. The
        /// same row index is added once per selected cell, so a row with three cleared cells
        /// appears three times in the list.
        /// </summary>
        void deletecells(DataGridView dgv)
        {
            if (dgv.Name == "ccdgv")
            {
                foreach (DataGridViewCell dgvc in dgv.SelectedCells)
                {
                     dgvc.Value = DBNull.Value;
                     GlobalConfig.ccrowschanged.Add(dgvc.OwningRow.Index);
                }
            }
            else if (dgv.Name == "taxdgv")
            {
                foreach (DataGridViewCell dgvc in dgv.SelectedCells)
                {
                    dgvc.Value = DBNull.Value;
                    GlobalConfig.taxrowschanged.Add(dgvc.OwningRow.Index);
                }
            }
        }

        /// <summary>
        /// Checks whether taxname is already in the tax column of taxnameds. If it is not, or that
        /// table is empty, it appends a new row to the taxonomy grid, fills in the name and an id,
        /// and opens it for editing. The row index is added to taxrowschanged so the next save
        /// writes it.
        /// </summary>
        void taxrecord(string taxname)
        {
            bool isnewtax = false;
            if (taxnameds.Tables[0].Rows.Count == 0)
            {
                isnewtax = true;
            }
            else
            {
                // DataTable.Select expressions escape a single quote by doubling it, so a name
                // like O'Neil becomes O''Neil in the filter; null is passed through unchanged.
                string escapedname = taxname == null ? taxname : taxname.Replace("'", "''");
                DataRow[] drs = taxnameds.Tables[0].Select("tax = '" + escapedname + "'");
                if (drs.Length.Equals(0))
                {
                    isnewtax = true;
                }
            }
            // A new row is added at the end of taxds (the grid has no new-row placeholder: Mono's
            // breaks on a bound grid), and every write below fills it, at index Rows.Count - 1.
            if (isnewtax)
            {
                // showmode(3, true) switches the view before the grid takes focus and receives the
                // new row.
                showmode(3, true);
                TaxDataGrid.Focus();
                GlobalConfig.taxds.Tables[0].Rows.Add();
                // A name with Latin letters goes into the English name column, with the cursor left on
                // the Chinese one. Otherwise the name goes into the Chinese column and the cursor is
                // left on the English one.
                Match m = Regex.Match(taxname, "[A-z]");
                // m1 matches English names containing "nknown", so both Unknown and unknown count;
                // m2 matches the Chinese unknown-alga marker. Either match fills the genus,
                // species and phylum columns below.
                Match m1 = Regex.Match(taxname, "nknown");
                Match m2 = Regex.Match(taxname, "未知藻");
                if (m.Success)
                {
                    TaxDataGrid.CurrentCell = TaxDataGrid[GlobalConfig.taxtaxcncol, GlobalConfig.taxds.Tables[0].Rows.Count - 1];
                    TaxDataGrid[GlobalConfig.taxtaxencol, GlobalConfig.taxds.Tables[0].Rows.Count - 1].Value = taxname;
                }
                else
                {
                    TaxDataGrid.CurrentCell = TaxDataGrid[GlobalConfig.taxtaxencol, GlobalConfig.taxds.Tables[0].Rows.Count - 1];
                    TaxDataGrid[GlobalConfig.taxtaxcncol, GlobalConfig.taxds.Tables[0].Rows.Count - 1].Value = taxname;
                }
                // The id column gets the current local time in yyyyMMddHHmmss form, for example
                // 20240105093012.
                TaxDataGrid[GlobalConfig.taxidcol, GlobalConfig.taxds.Tables[0].Rows.Count - 1].Value = DateTime.Now.ToString("yyyyMMddHHmmss");

                // For an unknown taxon the name parts are derived from the entered text. Example
                // with "Unknown1 sp.": taxgenue is "Unknown1" and taxgenuec is "1", so the English
                // genus becomes "Unknown1" and the English species "Unknown1 sp.". Example with
                // "未知藻B": taxgenuec is "B" and taxgenue is "UnknownB".
                if (m1.Success || m2.Success)
                {
                    string taxgenue;
                    string taxgenuec;
                    if (m1.Success)
                    {
                        // Removes " sp." first, so taxgenue keeps the Unknown prefix and taxgenuec
                        // only keeps what follows it, including any leading space.
                        taxgenue = taxname.Replace(" sp.", "");
                        taxgenuec = taxgenue.Replace("Unknown", "").Replace("unknown", "");
                    }
                    else
                    {
                        taxgenuec = taxname.Replace("未知藻", "");
                        taxgenue = "Unknown" + taxgenuec;
                    }
                    TaxDataGrid[GlobalConfig.taxgenusencol, GlobalConfig.taxds.Tables[0].Rows.Count - 1].Value = taxgenue;
                    TaxDataGrid[GlobalConfig.taxgenuscncol, GlobalConfig.taxds.Tables[0].Rows.Count - 1].Value = "未知藻" + taxgenuec;
                    TaxDataGrid[GlobalConfig.taxspeciesencol, GlobalConfig.taxds.Tables[0].Rows.Count - 1].Value = taxgenue + " sp.";
                    TaxDataGrid[GlobalConfig.taxspeciescncol, GlobalConfig.taxds.Tables[0].Rows.Count - 1].Value = "未知藻" + taxgenuec;
                    TaxDataGrid[GlobalConfig.taxphytacncol, GlobalConfig.taxds.Tables[0].Rows.Count - 1].Value = "未知藻";
                    TaxDataGrid[GlobalConfig.taxphytaencol, GlobalConfig.taxds.Tables[0].Rows.Count - 1].Value = "Unknown";
                    // These two writes replace the name placed in one name column above, so both
                    // the Chinese and the English names end up in the normalised unknown form.
                    TaxDataGrid[GlobalConfig.taxtaxcncol, GlobalConfig.taxds.Tables[0].Rows.Count - 1].Value = "未知藻" + taxgenuec;
                    TaxDataGrid[GlobalConfig.taxtaxencol, GlobalConfig.taxds.Tables[0].Rows.Count - 1].Value = "Unknown" + taxgenuec + " sp.";
                    // The cursor is moved to the description column, since the message that
                    // follows asks the user to describe the taxon and to fill in the photo path.
                    TaxDataGrid.CurrentCell = TaxDataGrid[GlobalConfig.taxsimpledesccol, GlobalConfig.taxds.Tables[0].Rows.Count - 1];
                    MessageBox.Show("1. 请输入该未知藻种的详细描述！\n2. 请尽量确认该未知藻种到“门”水平，并更改相应列；\n3. 请用显微镜拍照；\n4. 点击“picpath”列相应数据行，选取对应的照片（按ctrl多选！），将照片文件名填入“picpath”列！");
                }

                // Puts the current cell into edit mode with its text selected before the queued
                // key strokes reach it; the A and Backspace pair together add no characters.
                TaxDataGrid.BeginEdit(true);
                // 模拟键盘输入A
                SendKeys.Send("A");
                // 模拟键盘输入BACK
                SendKeys.Send("{BACKSPACE}");
                //模拟键盘输入A结束
                GlobalConfig.taxrowschanged.Add(GlobalConfig.taxds.Tables[0].Rows.Count - 1);
                // Makes button1 visible once a new taxon row has been added.
                button1.Visible = true;
            }
        }

        /// <summary>
        /// Used by the taxon-done key. If the remembered cell dgvclast is on the last sample row,
        /// moveq moves to the next square column; otherwise the current column is remembered in
        /// cursqind and one Down key is queued. lastv is reset to 0 and curdone to -1 in both
        /// cases.
        /// </summary>
        private void moved()
        {
            lastv = 0;
            if (dgvclast.RowIndex == lastrowind(CcDataGrid, GlobalConfig.ccsmpcol))
            {
                moveq();
            }
            else
            {
                cursqind = curcolind;
                SendKeys.Send("{DOWN}");
            }
            curdone = -1;
        }

        /// <summary>
        /// Moves from the current square column to the top of the next one. The last square column
        /// is ccncol + sqno - 1; with ccncol 10 and 5 squares that is column 14. At column 12 on
        /// row 20 with cursmprow1 17, three Up keys and one Right key are queued and cursqind ends
        /// at 12. At column 14 nothing moves and cursqind is left at 15.
        /// </summary>
        private void moveq()
        {
            lastv = 0;
            cursqind = curcolind + 1;
            if (curcolind == GlobalConfig.ccncol + Convert.ToInt16(CcDataGrid[GlobalConfig.ccsqnocol, currowind].Value) - 1)
            {

            }
            else
            {
                for (int rr = currowind; rr > cursmprow1; rr--)
                {
                    SendKeys.Send("{UP}");
                }
                SendKeys.Send("{RIGHT}");
                cursqind--;
            }
            curdone = -1;
        }

        /// <summary>
        /// Runs before the focused control sees a key; returning true consumes the key. The first
        /// chain handles Delete, Tab, Escape and the configured hotkeys, which are compared by
        /// their Keys.ToString() name. Branches that do not return fall through to the
        /// grid-specific handling below, so a Delete also reaches that part.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Delete)
            {
                deletedata();
            }
            else if (keyData == Keys.Tab)
            {
                // Tab in the taxon or site column of the counting grid, or in the Chinese name,
                // English name or English genus column of the taxonomy grid, becomes a Down move.
                if ((CcDataGrid.IsCurrentCellInEditMode && (CcDataGrid.CurrentCell.ColumnIndex == GlobalConfig.cctaxcol || CcDataGrid.CurrentCell.ColumnIndex == GlobalConfig.ccsitecol)) || (TaxDataGrid.IsCurrentCellInEditMode && (TaxDataGrid.CurrentCell.ColumnIndex == GlobalConfig.taxtaxcncol || TaxDataGrid.CurrentCell.ColumnIndex == GlobalConfig.taxtaxencol || TaxDataGrid.CurrentCell.ColumnIndex == GlobalConfig.taxgenusencol)))
                {
                    SendKeys.Send("{DOWN}");
                    return true;
                }
                else
                {
                    #region 解决特殊输入模式enter无效问题

                    // Tab in any other editing cell is turned into Enter, but only when the
                    // message is addressed to that grid's editing control.
                    if (CcDataGrid.EditingControl != null && msg.HWnd == CcDataGrid.EditingControl.Handle)
                    {
                        SendKeys.Send("{ENTER}");

                        return true;
                    }
                    if (TaxDataGrid.EditingControl != null && msg.HWnd == TaxDataGrid.EditingControl.Handle)
                    {
                        SendKeys.Send("{ENTER}");
                        return true;
                    }
                    #endregion
                }
            }
            else if (keyData == Keys.Escape)
            {
                #region 解决特殊输入模式enter无效问题

                if (CcDataGrid.EditingControl != null && msg.HWnd == CcDataGrid.EditingControl.Handle)
                {
                    // Escape commits the edit through EndEdit with the CellEndEdit handler
                    // detached, so that handler's logic is skipped for this edit. It is attached
                    // again straight after.
                    CcDataGrid.CellEndEdit -= ccdgv_CellEndEdit;
                    CcDataGrid.EndEdit();
                    CcDataGrid.CellEndEdit += ccdgv_CellEndEdit;
                    return true;
                }
                if (TaxDataGrid.EditingControl != null && msg.HWnd == TaxDataGrid.EditingControl.Handle)
                {
                    TaxDataGrid.CellEndEdit -= taxdgv_CellEndEdit;
                    TaxDataGrid.EndEdit();
                    TaxDataGrid.CellEndEdit += taxdgv_CellEndEdit;
                    return true;
                }
                #endregion
            }
            else if (keyData.ToString() == GlobalConfig.ccopenkey)
            {
                showmode(1, true);
            }
            else if (keyData.ToString() == GlobalConfig.taxopenkey)
            {
                showmode(2, true);
            }
            else if (keyData.ToString() == GlobalConfig.ccquerykey)
            {
                showmode(4, true);
            }
            else if (keyData.ToString() == GlobalConfig.taxquerykey)
            {
                showmode(5, true);
            }
            else if (keyData.ToString() == GlobalConfig.picsearchkey)
            {
                Operate_DoubleClick(GlobalConfig.cctaxcol);
            }
            else if (keyData.ToString() == GlobalConfig.picloadkey)
            {
                Operate_DoubleClick(GlobalConfig.ccsmpcol);
            }
            else if (keyData.ToString() == GlobalConfig.ccdsnapkey)
            {
                // An empty process name opens the ccdsoftware dialog first; snap is then called
                // whether or not a name was set.
                if (GlobalConfig.ccdprocname.Length == 0)
                {
                    ccdsoftware f = new ccdsoftware();
                    f.ShowDialog();
                }
                controlapp app = new controlapp();
                app.snap();
            }

            // Saves the current cell into curcolind and currowind, which moved, moveq and the
            // Enter chain below rely on.
            if (CcDataGrid.Focused || CcDataGrid.IsCurrentCellInEditMode)
            {
                curcolind = CcDataGrid.CurrentCell.ColumnIndex;
                currowind = CcDataGrid.CurrentCell.RowIndex;
                // Columns before ccncol are the sample header fields. Enter in edit mode walks
                // pid, site, date, depth and rep, then goes to fuji or the taxon column, and from
                // the taxon column back to the remembered square column.
                if (curcolind < GlobalConfig.ccncol)
                {
                    if (CcDataGrid.IsCurrentCellInEditMode)
                    {
                        if (keyData == Keys.Enter)
                        {
                            if (curcolind == GlobalConfig.ccpidcol)
                            {
                                CcDataGrid.CurrentCell = CcDataGrid[GlobalConfig.ccsitecol, currowind];
                                return true;
                            }
                            else if (curcolind == GlobalConfig.ccsitecol)
                            {
                                CcDataGrid.CurrentCell = CcDataGrid[GlobalConfig.ccdatecol, currowind];
                                return true;
                            }
                            else if (curcolind == GlobalConfig.ccdatecol)
                            {
                                CcDataGrid.CurrentCell = CcDataGrid[GlobalConfig.ccdepthcol, currowind];
                                return true;
                            }
                            else if (curcolind == GlobalConfig.ccdepthcol)
                            {
                                CcDataGrid.CurrentCell = CcDataGrid[GlobalConfig.ccrepcol, currowind];
                                return true;
                            }
                            else if (curcolind == GlobalConfig.ccrepcol)
                            {
                                // From rep, Enter goes to fuji only when that cell is empty;
                                // otherwise it skips straight to the taxon column.
                                if (System.Convert.ToString(CcDataGrid[GlobalConfig.ccfujicol, currowind].Value) == "")
                                {
                                    CcDataGrid.CurrentCell = CcDataGrid[GlobalConfig.ccfujicol, currowind];
                                }
                                else
                                {
                                    CcDataGrid.CurrentCell = CcDataGrid[GlobalConfig.cctaxcol, currowind];
                                }
                                return true;
                            }
                            else if (curcolind == GlobalConfig.ccwujingcol)
                            {
                                CcDataGrid.CurrentCell = CcDataGrid[GlobalConfig.cctaxcol, currowind];
                                return true;
                            }
                            else if (curcolind == GlobalConfig.cctaxcol)
                            {
                                // cursqind holds the square column the user last counted in, so
                                // Enter after typing a taxon returns there on the same row.
                                CcDataGrid.CurrentCell = CcDataGrid[cursqind, currowind];
                                return true;
                            }
                            else
                            {
                                #region 解决特殊输入模式Enter无效问题
                                // Inside any other header column, Enter aimed at the editing
                                // control ends the edit and stays on the cell.
                                if (CcDataGrid.EditingControl != null && msg.HWnd == CcDataGrid.EditingControl.Handle)
                                {
                                    CcDataGrid.EndEdit();
                                    return true;
                                }
                                return base.ProcessCmdKey(ref msg, keyData);
                                #endregion
                            }
                        }
                    }
                    else
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                }
                else
                {
                    // Square columns: Enter while editing only ends the edit; the configured
                    // navigation keys below act only when the cell is not being edited.
                    if (CcDataGrid.IsCurrentCellInEditMode)
                    {
                        if (keyData == Keys.Enter)
                        {
                            #region 解决特殊输入模式enter无效问题

                            if (CcDataGrid.EditingControl != null && msg.HWnd == CcDataGrid.EditingControl.Handle)
                            {
                                CcDataGrid.EndEdit();
                                return true;
                            }
                            return base.ProcessCmdKey(ref msg, keyData);
                            #endregion
                        }
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                    else
                    {
                        // Navigation keys act only on rows that have a sample value; other rows
                        // get default handling.
                        if (System.Convert.ToString(CcDataGrid[GlobalConfig.ccsmpcol, currowind].Value) != "")
                        {


                            // Starts a new sample: newsmpkey, or taxdonekey at the last square on
                            // the last sample row, or sqdonekey at the last square column. The
                            // totals are computed for the row's square count, and the cursor moves
                            // to the site column of the row after the last sample row.
                            if (keyData.ToString() == GlobalConfig.newsmpkey || (keyData.ToString() == GlobalConfig.taxdonekey && CcDataGrid.CurrentCell.ColumnIndex == GlobalConfig.ccncol + System.Convert.ToInt16(CcDataGrid[GlobalConfig.ccsqnocol, currowind].Value) - 1 && CcDataGrid.CurrentCell.RowIndex == lastrowind(CcDataGrid, GlobalConfig.ccsmpcol)) || (keyData.ToString() == GlobalConfig.sqdonekey && CcDataGrid.CurrentCell.ColumnIndex == GlobalConfig.ccncol + System.Convert.ToInt16(CcDataGrid[GlobalConfig.ccsqnocol, currowind].Value) - 1))
                            {
                                lastv = 0;
                                calctotal(Convert.ToInt16(CcDataGrid[GlobalConfig.ccsqnocol, currowind].Value));
                                CcDataGrid.CurrentCell = CcDataGrid[GlobalConfig.ccsitecol, lastrowind(CcDataGrid, GlobalConfig.ccsmpcol) + 1];
                                return true;
                            }
                            else if (keyData.ToString() == GlobalConfig.newtaxkey)
                            {
                                lastv = 0;
                                // newtaxkey moves to the taxon column of the first row after the
                                // last sample row, so the next taxon is typed there.
                                CcDataGrid.CurrentCell = CcDataGrid[GlobalConfig.cctaxcol, lastrowind(CcDataGrid, GlobalConfig.ccsmpcol) + 1];
                                return true;
                            }
                            else if (keyData.ToString() == GlobalConfig.sqdonekey)
                            {
                                lastv = 0;
                                // dgvclast and curdone = 1 record the cell where this key was
                                // pressed; moveq and moved reset curdone to -1.
                                dgvclast = CcDataGrid.CurrentCell;

                                curdone = 1;

                                // The CellEndEdit handler is detached while moveq changes the cell
                                // and queues its moves, and attached again once it returns.
                                CcDataGrid.CellEndEdit -= ccdgv_CellEndEdit;
                                moveq();
                                CcDataGrid.CellEndEdit += ccdgv_CellEndEdit;

                                return true;
                            }
                            else if (keyData.ToString() == GlobalConfig.taxdonekey)
                            {
                                lastv = 0;
                                dgvclast = CcDataGrid.CurrentCell;
                                curdone = 1;
                                CcDataGrid.CellEndEdit -= ccdgv_CellEndEdit;
                                moved();
                                CcDataGrid.CellEndEdit += ccdgv_CellEndEdit;
                                return true;
                            }
                            else if (keyData.ToString() == GlobalConfig.downkey)
                            {
                                SendKeys.Send("{DOWN}");
                                return true;
                            }
                            else if (keyData.ToString() == GlobalConfig.upkey)
                            {
                                SendKeys.Send("{UP}");
                                return true;
                            }
                            else if (keyData.ToString() == GlobalConfig.leftkey)
                            {
                                SendKeys.Send("{LEFT}");
                                return true;
                            }
                            else if (keyData.ToString() == GlobalConfig.rightkey)
                            {
                                SendKeys.Send("{RIGHT}");
                                return true;
                            }
                            else if (keyData.ToString() == "F")
                            {
                                //数量列
                                cursqind = CcDataGrid.CurrentCell.ColumnIndex;
                                findtaxrow();
                                return true;
                            }
                            else if (keyData.ToString() == GlobalConfig.sqstartkey)
                            {
                                // Ctrl+Left jumps to the first visible column, and then one Right
                                // key is queued per visible column before ccncol (hidden columns
                                // are skipped by Right), so the cursor lands on the first square.
                                SendKeys.Send("^{LEFT}" + string.Join("", Enumerable.Repeat("{RIGHT}", CcDataGrid.Columns.Cast<DataGridViewColumn>().Count(c => c.Visible && c.Index < GlobalConfig.ccncol))));
                                return true;
                            }
                            else if (keyData.ToString() == GlobalConfig.sqendkey)
                            {
                                if (Convert.ToString(CcDataGrid[GlobalConfig.ccsqnocol, CcDataGrid.CurrentCell.RowIndex].Value) != "")
                                {
                                    // Queues one Right key for each column between cursqind and
                                    // the last square. With ccncol 10, 5 squares and cursqind 11
                                    // that is 10 + 5 - 11 - 1 = 3 presses, ending on column 14.
                                    // The count starts from cursqind, not from the current column.
                                    SendKeys.Send(string.Join("", Enumerable.Repeat("{RIGHT}", GlobalConfig.ccncol + Convert.ToInt16(CcDataGrid[GlobalConfig.ccsqnocol, CcDataGrid.CurrentCell.RowIndex].Value) - cursqind - 1)));
                                }
                                return true;
                            }
                            else if (keyData.ToString() == GlobalConfig.smpkey)
                            {
                                // smpkey queues a single Left key.
                                SendKeys.Send("{LEFT}");
                                return true;
                            }
                            else
                            {
                                return base.ProcessCmdKey(ref msg, keyData);
                            }
                        }
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                }
            }
            else if (TaxDataGrid.Focused)
            {
                // In the taxonomy grid, Enter outside edit mode moves one cell right, and
                // Ctrl+Enter during an edit switches to showmode(1). The Ctrl+Enter key itself
                // still goes on to the default handling below.
                if (!TaxDataGrid.IsCurrentCellInEditMode && keyData == Keys.Enter)
                {
                    SendKeys.Send("{RIGHT}");
                    return true;
                }
                else
                {
                    if (TaxDataGrid.IsCurrentCellInEditMode)
                    {
                        if (keyData == (Keys.Control | Keys.Enter))
                        {
                            showmode(1, true);
                        }
                    }
                }
            }
            // Keys that no branch consumed go to the form's default processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
