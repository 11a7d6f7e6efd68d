/*
 * Reacts to the end of each edit in the cell-count grid, branching on the edited column. Sample,
 * site, date, depth and replicate edits stamp the row with a creation time and a numeric id. A
 * taxon edit fills counting settings from GlobalConfig, the historical volume and the sample
 * fields, then queues taxrecord. Count cells from ccncol onward are read by the row's count type
 * (cell, length or area): lastv carries a running value and curdone says whether the cursor moves
 * on. After that the row subtotal is recomputed and calctotal runs calctotalsingle over the
 * current sample's rows, starting at cursmprow1. calcrowschangedtotal recomputes subtotal, total
 * and biovolume for a list of row indexes like the one this handler appends to.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;


namespace main
{
    public partial class CellCountForm : Form
    {
        private void ccdgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Kept in fields because the branches below, calctotal and the cursor moves read them
            // after this line.
            curcolind = e.ColumnIndex;
            currowind = e.RowIndex;
            string curcolname = CcDataGrid.CurrentCell.OwningColumn.Name;
            if (curcolind == GlobalConfig.ccsmpcol && Convert.ToString(CcDataGrid[e.ColumnIndex, e.RowIndex].Value) != "")
            {
                // Resets the square index to the first count column, so later calls to
                // calctotal(cursqind - ccncol + 1) get 1 until cursqind changes.
                cursqind = GlobalConfig.ccncol;
                // The timestamp and id are written only while the time cell is empty, so a row
                // keeps the values from its first qualifying edit.
                if (Convert.ToString(CcDataGrid[GlobalConfig.cctimecol, currowind].Value) == "")
                {
                    CcDataGrid[GlobalConfig.cctimecol, currowind].Value = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // The id is the timestamp with '-', ':' and spaces removed, read as a number:
                    // "2017-10-08 14:05:09" becomes 20171008140509.
                    CcDataGrid[GlobalConfig.ccidcol, currowind].Value = Convert.ToDouble(Regex.Replace(Convert.ToString(CcDataGrid[GlobalConfig.cctimecol, currowind].Value), "[-: ]", ""));
                }
            }
            else if (curcolind == GlobalConfig.ccsitecol && Convert.ToString(CcDataGrid[e.ColumnIndex, e.RowIndex].Value) != "")
            {
                cursqind = GlobalConfig.ccncol;
                // Marks this row as the first row of the current sample; calctotal starts its loop
                // here.
                cursmprow1 = currowind;
                CcDataGrid.Rows[cursmprow1].DefaultCellStyle.ForeColor = Color.DarkRed;
                CcDataGrid.Rows[cursmprow1].DefaultCellStyle.Font = new Font("Arial", 8, FontStyle.Bold | FontStyle.Underline);
                string tmp = Convert.ToString(CcDataGrid[e.ColumnIndex, e.RowIndex].Value);
                // Underscores are not allowed in site names, so each one is turned into a dot
                // before the name is used.
                if (tmp.Contains("_"))
                {
                    CcDataGrid[e.ColumnIndex, e.RowIndex].Value = tmp.Replace("_", ".");
                    MessageBox.Show("不能包含“_”！，已修改为“.”。");
                }
                // Reads the cell after the replacement above, so sitedbsetup gets the name with
                // dots.
                sitedbsetup(Convert.ToString(CcDataGrid.CurrentCell.Value));
                if (Convert.ToString(CcDataGrid[GlobalConfig.cctimecol, currowind].Value) == "")
                {
                    CcDataGrid[GlobalConfig.cctimecol, currowind].Value = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    CcDataGrid[GlobalConfig.ccidcol, currowind].Value = Convert.ToDouble(Regex.Replace(Convert.ToString(CcDataGrid[GlobalConfig.cctimecol, currowind].Value), "[-: ]", ""));
                }
                // Row 0 has no row above it, so only later rows inherit an empty pid from the
                // previous row.
                if (currowind > 0)
                {
                    if (Convert.ToString(CcDataGrid[GlobalConfig.ccpidcol, currowind].Value) == "") { CcDataGrid[GlobalConfig.ccpidcol, currowind].Value = CcDataGrid[GlobalConfig.ccpidcol, currowind - 1].Value; }
                }
            }
            else if (curcolind == GlobalConfig.ccdatecol && Convert.ToString(CcDataGrid[e.ColumnIndex, e.RowIndex].Value) != "")
            {
                if (Convert.ToString(CcDataGrid[GlobalConfig.cctimecol, currowind].Value) == "")
                {
                    CcDataGrid[GlobalConfig.cctimecol, currowind].Value = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    CcDataGrid[GlobalConfig.ccidcol, currowind].Value = Convert.ToDouble(Regex.Replace(Convert.ToString(CcDataGrid[GlobalConfig.cctimecol, currowind].Value), "[-: ]", ""));
                }
                try
                {
                    // Normalises any date DateTime.Parse accepts under the current culture, so
                    // "2017/10/8" is stored as "2017-10-08"; input it cannot parse lands in the
                    // catch.
                    CcDataGrid[e.ColumnIndex, e.RowIndex].Value = System.DateTime.Parse(Convert.ToString(CcDataGrid[e.ColumnIndex, e.RowIndex].Value)).ToString("yyyy-MM-dd");
                }
                catch (Exception)
                {
                    MessageBox.Show("请按日期格式输入：yyyy-mm-dd，如：2017-10-08");
                    CcDataGrid[e.ColumnIndex, e.RowIndex].Value = "";
                    // The handler is detached while EndEdit runs so committing the cleared cell
                    // does not re-enter this method; it is attached again right after.
                    CcDataGrid.CellEndEdit -= ccdgv_CellEndEdit;
                    CcDataGrid.EndEdit();
                    CcDataGrid.CellEndEdit += ccdgv_CellEndEdit;
                }
            }
            else if (curcolind == GlobalConfig.ccdepthcol && Convert.ToString(CcDataGrid[e.ColumnIndex, e.RowIndex].Value) != "")
            {
                if (Convert.ToString(CcDataGrid[GlobalConfig.cctimecol, currowind].Value) == "")
                {
                    CcDataGrid[GlobalConfig.cctimecol, currowind].Value = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    CcDataGrid[GlobalConfig.ccidcol, currowind].Value = Convert.ToDouble(Regex.Replace(Convert.ToString(CcDataGrid[GlobalConfig.cctimecol, currowind].Value), "[-: ]", ""));
                }
            }
            else if (curcolind == GlobalConfig.ccrepcol && Convert.ToString(CcDataGrid[e.ColumnIndex, e.RowIndex].Value) != "")
            {
                if (Convert.ToString(CcDataGrid[GlobalConfig.cctimecol, currowind].Value) == "")
                {
                    CcDataGrid[GlobalConfig.cctimecol, currowind].Value = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    CcDataGrid[GlobalConfig.ccidcol, currowind].Value = Convert.ToDouble(Regex.Replace(Convert.ToString(CcDataGrid[GlobalConfig.cctimecol, currowind].Value), "[-: ]", ""));
                }
            }
            else if (curcolind == GlobalConfig.cctaxcol && Convert.ToString(CcDataGrid[e.ColumnIndex, e.RowIndex].Value) != "")
            {
                // A new taxon value resets this cell's colour and font to black regular text.
                CcDataGrid[e.ColumnIndex, e.RowIndex].Style.ForeColor = Color.Black;
                CcDataGrid[e.ColumnIndex, e.RowIndex].Style.Font = new Font("Arial", 8, FontStyle.Regular);
                // A value with exactly three ':'-separated parts takes part 2 when taxlang is
                // English and part 1 otherwise: "k:alpha:beta" becomes "Beta" or "Alpha". Any
                // other value only has its first character upper-cased.
                string[] taxparts = Convert.ToString(CcDataGrid[curcolind, currowind].Value).Split(':');
                if (taxparts[0] != null)
                {
                    if (taxparts.Length == 3)
                    {
                        if (GlobalConfig.taxlang == "English")
                        {
                            string tmp = taxparts[2].Trim();
                            CcDataGrid[curcolind, currowind].Value = tmp.Substring(0, 1).ToUpper() + tmp.Substring(1);
                        }
                        else
                        {
                            string tmp = taxparts[1].Trim();
                            CcDataGrid[curcolind, currowind].Value = tmp.Substring(0, 1).ToUpper() + tmp.Substring(1);
                        }
                    }
                    else
                    {
                        CcDataGrid[curcolind, currowind].Value = CcDataGrid[curcolind, currowind].Value.ToString().Substring(0, 1).ToUpper() + CcDataGrid[curcolind, currowind].Value.ToString().Substring(1);
                    }
                    
                }
                // The identification mode is the first character of countmode read as a number. A
                // mode of 1 copies sqno into the square-number column; any other value copies
                // fvno.
                CcDataGrid[GlobalConfig.ccidentcol, currowind].Value = Convert.ToInt16(GlobalConfig.countmode.Substring(0, 1));
                CcDataGrid[GlobalConfig.ccsqnocol, currowind].Value = (Convert.ToInt16(CcDataGrid[GlobalConfig.ccidentcol, currowind].Value) == 1) ? GlobalConfig.sqno : GlobalConfig.fvno;
                // Snapshots the current totals, counting volume and ruler length onto the row, so
                // later changes to GlobalConfig do not alter rows already entered.
                CcDataGrid[GlobalConfig.cctotsqnocol, currowind].Value = GlobalConfig.totsqno;
                CcDataGrid[GlobalConfig.cctotsqvolcol, currowind].Value = GlobalConfig.countingvol;
                CcDataGrid[GlobalConfig.cctotfvnocol, currowind].Value = GlobalConfig.totfvno;
                CcDataGrid[GlobalConfig.cctotfvvolcol, currowind].Value = GlobalConfig.totfvvol;
                CcDataGrid[GlobalConfig.ccrulerlengthcol, currowind].Value = GlobalConfig.rulerlength;
                if (Convert.ToString(CcDataGrid[GlobalConfig.cctimecol, currowind].Value) == "")
                {
                    CcDataGrid[GlobalConfig.cctimecol, currowind].Value = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    CcDataGrid[GlobalConfig.ccidcol, currowind].Value = Convert.ToDouble(Regex.Replace(Convert.ToString(CcDataGrid[GlobalConfig.cctimecol, currowind].Value), "[-: ]", ""));
                }
                CcDataGrid[GlobalConfig.ccusercol, currowind].Value = GlobalConfig.curuser;
                // Fills the volume column from the historical average for this taxon, if any.
                hisvol(e.RowIndex);
                // A taxon row without a sample copies the sample fields from the row above; the
                // first row has none above it.
                if (Convert.ToString(CcDataGrid[GlobalConfig.ccsmpcol, currowind].Value) == "" && currowind > 0)
                {
                    CcDataGrid[GlobalConfig.ccsmpcol, currowind].Value = CcDataGrid[GlobalConfig.ccsmpcol, currowind - 1].Value;
                    CcDataGrid[GlobalConfig.ccpidcol, currowind].Value = CcDataGrid[GlobalConfig.ccpidcol, currowind - 1].Value;
                    CcDataGrid[GlobalConfig.ccsitecol, currowind].Value = CcDataGrid[GlobalConfig.ccsitecol, currowind - 1].Value;
                    CcDataGrid[GlobalConfig.ccdatecol, currowind].Value = CcDataGrid[GlobalConfig.ccdatecol, currowind - 1].Value;
                    CcDataGrid[GlobalConfig.ccdepthcol, currowind].Value = CcDataGrid[GlobalConfig.ccdepthcol, currowind - 1].Value;
                    CcDataGrid[GlobalConfig.ccrepcol, currowind].Value = CcDataGrid[GlobalConfig.ccrepcol, currowind - 1].Value;
                    CcDataGrid[GlobalConfig.ccidentcol, currowind].Value = CcDataGrid[GlobalConfig.ccidentcol, currowind - 1].Value;
                    CcDataGrid[GlobalConfig.ccfujicol, currowind].Value = CcDataGrid[GlobalConfig.ccfujicol, currowind - 1].Value;
                    CcDataGrid[GlobalConfig.ccwujingcol, currowind].Value = CcDataGrid[GlobalConfig.ccwujingcol, currowind - 1].Value;
                    CcDataGrid[GlobalConfig.ccsqnocol, currowind].Value = CcDataGrid[GlobalConfig.ccsqnocol, currowind - 1].Value;
                    CcDataGrid[GlobalConfig.cctotsqnocol, currowind].Value = CcDataGrid[GlobalConfig.cctotsqnocol, currowind - 1].Value;
                    CcDataGrid[GlobalConfig.cctotsqvolcol, currowind].Value = CcDataGrid[GlobalConfig.cctotsqvolcol, currowind - 1].Value;
                    CcDataGrid[GlobalConfig.cctotfvnocol, currowind].Value = CcDataGrid[GlobalConfig.cctotfvnocol, currowind - 1].Value;
                    CcDataGrid[GlobalConfig.cctotfvvolcol, currowind].Value = CcDataGrid[GlobalConfig.cctotfvvolcol, currowind - 1].Value;
                    CcDataGrid[GlobalConfig.ccrulerlengthcol, currowind].Value = CcDataGrid[GlobalConfig.ccrulerlengthcol, currowind - 1].Value;
                }
                // Run once the edit has ended: Mono's EndEdit gives the focus back to this grid after the handler.
                BeginInvoke(new Action<string>(taxrecord), CcDataGrid.CurrentCell.Value.ToString());
            }
            else if (curcolind == GlobalConfig.ccfujicol || curcolind == GlobalConfig.ccsubcol || curcolind == GlobalConfig.cctotcol || curcolind == GlobalConfig.ccbiocol || curcolind == GlobalConfig.ccsizecol || curcolind == GlobalConfig.ccvolcol)
            {
                // Non-empty values in these numeric columns must parse as decimals. On success the
                // cursor moves one cell right; on failure a message is shown and the cursor stays.
                try
                {
                    if (Convert.ToString(CcDataGrid.CurrentCell.Value) != "") { Convert.ToDecimal(Convert.ToString(CcDataGrid.CurrentCell.Value)); }
                    SendKeys.Send("{RIGHT}");
                }
                catch (Exception) { MessageBox.Show("格式错误!"); }
            }
            else if (curcolind == GlobalConfig.ccwujingcol || curcolind == GlobalConfig.ccsqnocol)
            {
                // These two columns must hold integers when not empty.
                try
                {
                    if (Convert.ToString(CcDataGrid.CurrentCell.Value) != "")
                    {
                        Convert.ToInt32(CcDataGrid.CurrentCell.Value);
                    }
                    if (curcolind == GlobalConfig.ccsqnocol)
                    {
                        // After a square-number edit, sends one RIGHT press per column between the
                        // wujing column and cursqind. There is one press fewer for each of the
                        // seven listed columns that is hidden, because arrow keys skip invisible
                        // columns. Example: a distance of 10 with two hidden columns gives 8
                        // presses.
                        for (int i = cursqind - GlobalConfig.ccwujingcol + (CcDataGrid.Columns[GlobalConfig.cctimecol].Visible ? 0 : -1) + (CcDataGrid.Columns[GlobalConfig.ccusercol].Visible ? 0 : -1) + (CcDataGrid.Columns[GlobalConfig.cctotsqnocol].Visible ? 0 : -1) + (CcDataGrid.Columns[GlobalConfig.cctotsqvolcol].Visible ? 0 : -1) + (CcDataGrid.Columns[GlobalConfig.cctotfvnocol].Visible ? 0 : -1) + (CcDataGrid.Columns[GlobalConfig.cctotfvvolcol].Visible ? 0 : -1) + (CcDataGrid.Columns[GlobalConfig.ccrulerlengthcol].Visible ? 0 : -1); i > 0; --i) { SendKeys.Send("{RIGHT}"); }
                    }
                }
                catch (Exception) { MessageBox.Show("格式错误!"); }
            }
            else
            {
                // Columns from ccncol onward hold the per-square counts or measurements.
                if (curcolind >= GlobalConfig.ccncol)
                {
                    string currentv = Convert.ToString(CcDataGrid.CurrentCell.Value);
                    // When no sample start is known, scans upward for the first row whose sample
                    // differs from the row above it. With rows 0–2 in sample A and rows 3–5 in B,
                    // editing row 5 sets cursmprow1 to 3. If every row matches, it stays 0.
                    if (cursmprow1 == 0)
                    {
                        if (e.RowIndex > 0)
                        {
                            for (int i = e.RowIndex; i > 0; --i)
                            {
                                if (Convert.ToString(CcDataGrid[GlobalConfig.ccsmpcol, i].Value) != Convert.ToString(CcDataGrid[GlobalConfig.ccsmpcol, i - 1].Value))
                                {
                                    cursmprow1 = i;
                                    CcDataGrid.Rows[cursmprow1].DefaultCellStyle.ForeColor = Color.DarkRed;
                                    CcDataGrid.Rows[cursmprow1].DefaultCellStyle.Font = new Font("Arial", 8, FontStyle.Bold | FontStyle.Underline);
                                    break;
                                }
                            }

                        }
                    }
                    // True only for input made of digits and dots; it lets an untyped row with
                    // such input enter the length branch.
                    bool isnumeric = Regex.IsMatch(currentv, @"^[0-9.]+$");
                    // Empty input leaves the cursor where it is.
                    if (currentv.Length == 0)
                    {
                        curdone = 0;
                    }
                    else if (currentv.Substring(0, 1) == " " || Convert.ToString(CcDataGrid[GlobalConfig.cctypecol, currowind].Value) == "cell")
                    {
                        // The cell branch is reached when the input starts with a space or the row
                        // is already of type cell. The first entry on an untyped row decides its
                        // type, checked against counttypedt history matched by the English or
                        // Chinese taxon name.
                        if (Convert.ToString(CcDataGrid[GlobalConfig.cctypecol, currowind].Value) == "")
                        {
                            List<string> sscoutingtype = counttypedt.Select("taxonen = '" + Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, currowind].Value) + "' OR taxoncn = '" + Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, currowind].Value) + "'").AsEnumerable().Select(s => s.Field<string>("counttype")).ToList();
                            // Unlike the length and area branches, any history at all brings up
                            // the prompt here, even history that includes cell counts.
                            if (sscoutingtype.Count > 0)
                            {
                                DialogResult dr = MessageBox.Show(Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, currowind].Value)
                                    + "的计数类型不匹配！\n历史计数类型为：“" + string.Join("、", sscoutingtype)
                                    + "”；\n当前记录类型为“细胞”；\n\n点击“确认”恢复为“" + sscoutingtype.Last()
                                    + "”；\n点击“取消”继续以“细胞”方式计数!", "计数类型确认", MessageBoxButtons.YesNo);
                                // Yes restores the last historical type, but only the two names
                                // handled by the switch change the type cell; any other last type
                                // leaves it empty.
                                if (dr == DialogResult.Yes)
                                {
                                    switch (sscoutingtype.Last())
                                    {
                                        case "长度":
                                            CcDataGrid[GlobalConfig.cctypecol, currowind].Value = "length";
                                            break;
                                        case "面积":
                                            CcDataGrid[GlobalConfig.cctypecol, currowind].Value = "area";
                                            break;
                                    }
                                    MessageBox.Show("请重新根据新的计数方式调整计数数据！");
                                }
                                else
                                {
                                    CcDataGrid[GlobalConfig.cctypecol, currowind].Value = "cell";
                                }
                            }
                            else { CcDataGrid[GlobalConfig.cctypecol, currowind].Value = "cell"; }
                            // Simple mode is switched on only when it is enabled and the sample
                            // column is visible.
                            if (enablesimplemode)
                            {
                                if (CcDataGrid.Columns[GlobalConfig.ccsmpcol].Visible)
                                {
                                    simplemode(true);
                                }
                            }
                        }
                        try
                        {
                            // A numeric entry is stored as an integer. Otherwise the entry's
                            // length becomes the count, so typing three spaces records 3.
                            CcDataGrid.CurrentCell.Value = Convert.ToInt32(CcDataGrid.CurrentCell.Value);
                        }
                        catch (Exception) { CcDataGrid.CurrentCell.Value = currentv.Length; }
                        // A cell-type entry is complete in one keystroke sequence, so the cursor
                        // advances.
                        curdone = 1;
                    }

                    else if (Convert.ToString(CcDataGrid[GlobalConfig.cctypecol, currowind].Value) == "length" || (Convert.ToString(CcDataGrid[GlobalConfig.cctypecol, currowind].Value) == "" && isnumeric))
                    {
                        // The length branch covers rows already typed as length and untyped rows
                        // whose input is purely numeric.
                        if (Convert.ToString(CcDataGrid[GlobalConfig.cctypecol, currowind].Value) == "")
                        {
                            List<string> sscoutingtype = counttypedt.Select("taxonen = '" + Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, currowind].Value) + "' OR taxoncn = '" + Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, currowind].Value) + "'").AsEnumerable().Select(s => s.Field<string>("counttype")).ToList();
                            // The prompt appears only when history exists and none of it is of the
                            // length type.
                            if (sscoutingtype.Count > 0 && !sscoutingtype.Contains("长度"))
                            {
                                DialogResult dr = MessageBox.Show(Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, currowind].Value)
                                    + "的计数类型不匹配！\n历史计数类型为：“" + string.Join("、", sscoutingtype)
                                    + "”；\n当前记录类型为“长度”；\n\n点击“确认”恢复为“" + sscoutingtype.Last()
                                    + "”；\n点击“取消”继续以“长度”方式计数!", "计数类型确认", MessageBoxButtons.YesNo);
                                if (dr == DialogResult.Yes)
                                {
                                    switch (sscoutingtype.Last())
                                    {
                                        case "长度":
                                            CcDataGrid[GlobalConfig.cctypecol, currowind].Value = "length";
                                            break;
                                        case "面积":
                                            CcDataGrid[GlobalConfig.cctypecol, currowind].Value = "area";
                                            break;
                                    }
                                    MessageBox.Show("请重新根据新的计数方式调整计数数据！");
                                }
                                else
                                {
                                    CcDataGrid[GlobalConfig.cctypecol, currowind].Value = "length";
                                }
                            }
                            else { CcDataGrid[GlobalConfig.cctypecol, currowind].Value = "length"; }
                            if (enablesimplemode)
                            {
                                if (CcDataGrid.Columns[GlobalConfig.ccsmpcol].Visible)
                                {
                                    simplemode(true);
                                }
                            }
                            // Fills the size column from the historical average size for this
                            // taxon.
                            hissize(e.RowIndex);
                        }
                        try
                        {
                            // Lengths accumulate: with lastv 12.5, typing 3 stores 15.5 and lastv
                            // becomes 15.5.
                            CcDataGrid.CurrentCell.Value = Convert.ToDouble(CcDataGrid.CurrentCell.Value) + lastv;
                            lastv = Convert.ToDouble(CcDataGrid.CurrentCell.Value);
                        }
                        catch (Exception)
                        {
                            // On bad input the cell shows the running value so far.
                            MessageBox.Show("格式错误!"); CcDataGrid.CurrentCell.Value = lastv;
                        }
                        // Entering "0" adds nothing, ends the series, lets the cursor move and
                        // resets lastv for the next cell.
                        if (currentv != "0")
                        {
                            curdone = 0;
                        }
                        else
                        {
                            curdone = 1;
                            lastv = 0;
                        }

                    }

                    else if (Convert.ToString(CcDataGrid[GlobalConfig.cctypecol, currowind].Value) == "area" || currentv.Contains("*"))
                    {
                        // The area branch covers rows typed as area and any input containing '*'.
                        if (Convert.ToString(CcDataGrid[GlobalConfig.cctypecol, currowind].Value) == "")
                        {
                            List<string> sscoutingtype = counttypedt.Select("taxonen = '" + Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, currowind].Value) + "' OR taxoncn = '" + Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, currowind].Value) + "'").AsEnumerable().Select(s => s.Field<string>("counttype")).ToList();
                            if (sscoutingtype.Count > 0 && !sscoutingtype.Contains("面积"))
                            {
                                DialogResult dr = MessageBox.Show(Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, currowind].Value)
                                    + "的计数类型不匹配！\n历史计数类型为：“" + string.Join("、", sscoutingtype)
                                    + "”；\n当前记录类型为“面积”；\n\n点击“确认”恢复为“" + sscoutingtype.Last()
                                    + "”；\n点击“取消”继续以“面积”方式计数!", "计数类型确认", MessageBoxButtons.YesNo);
                                if (dr == DialogResult.Yes)
                                {
                                    switch (sscoutingtype.Last())
                                    {
                                        case "长度":
                                            CcDataGrid[GlobalConfig.cctypecol, currowind].Value = "length";
                                            break;
                                        case "面积":
                                            CcDataGrid[GlobalConfig.cctypecol, currowind].Value = "area";
                                            break;
                                    }
                                    MessageBox.Show("请重新根据新的计数方式调整计数数据！");
                                }
                                else
                                {
                                    CcDataGrid[GlobalConfig.cctypecol, currowind].Value = "area";
                                }
                            }
                            else { CcDataGrid[GlobalConfig.cctypecol, currowind].Value = "area"; }
                            if (enablesimplemode)
                            {
                                if (CcDataGrid.Columns[GlobalConfig.ccsmpcol].Visible)
                                {
                                    simplemode(true);
                                }
                            }
                            hissize(e.RowIndex);
                        }

                        // A trailing '*' is stripped and the rest is evaluated, but the series
                        // continues. Only a lone "*" ends it.
                        if (currentv != "*")
                        {
                            if (currentv.Substring(currentv.Length - 1, 1) == "*")
                            {
                                currentv = currentv.Substring(0, currentv.Length - 1);
                            }
                            try
                            {
                                // DataTable.Compute evaluates the expression, so "3*4" adds 12 to
                                // lastv.
                                CcDataGrid.CurrentCell.Value = Convert.ToDouble(new DataTable().Compute(currentv, "")) + lastv;
                                lastv = Convert.ToDouble(CcDataGrid.CurrentCell.Value);
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("格式错误!"); CcDataGrid.CurrentCell.Value = lastv;
                            }
                            curdone = 0;
                        }
                        else
                        {
                            // A lone "*" stores the accumulated area, lets the cursor move and
                            // resets lastv.
                            CcDataGrid.CurrentCell.Value = lastv;
                            curdone = 1;
                            lastv = 0;
                        }
                    }
                    else
                    {
                        // Input that fits no branch, such as letters on an untyped row, clears the
                        // cell and returns before the row is recorded as changed.
                        CcDataGrid.CurrentCell.Value = null;
                        MessageBox.Show("输入错误！");
                        curdone = 0;
                        return;
                    }
                    // A zero result is shown as an empty cell.
                    if (Convert.ToString(CcDataGrid.CurrentCell.Value) == "0")
                    {
                        CcDataGrid.CurrentCell.Value = "";
                    }
                    // Sums this row's count cells from ccncol up to the edited column only, with
                    // empty cells counted as 0: values 5, empty and 3 give 8.
                    double subtot = 0;

                    for (int j = GlobalConfig.ccncol; j <= curcolind; ++j)
                    {
                        if (Convert.ToString(CcDataGrid[j, currowind].Value) == "")
                        {
                            subtot += 0;
                        }
                        else { subtot += Convert.ToString(CcDataGrid[j, currowind].Value) == "" ? 0 : Convert.ToDouble(CcDataGrid[j, currowind].Value); }
                    }
                    CcDataGrid[GlobalConfig.ccsubcol, currowind].Value = subtot;
                    // Recomputes totals for every row of the current sample with a square count
                    // derived from cursqind; it is 1 while cursqind equals ccncol.
                    calctotal(cursqind - GlobalConfig.ccncol + 1);

                    dgvclast = CcDataGrid.CurrentCell;
                    if (curdone == 1)//光标移动
                    {
                        dgvclast = CcDataGrid.CurrentCell;
                        // The sample is finished when this is the last row with a sample value and
                        // the edited column is the last square, ccncol + sqno - 1 (ccncol 20 with
                        // sqno 5 gives column 24). In that case totals are redone with the row's
                        // sqno and the cursor jumps to the site column of the next row. Otherwise
                        // moved() advances the cursor.
                        if (CcDataGrid.CurrentCell.RowIndex == lastrowind(CcDataGrid, GlobalConfig.ccsmpcol) && CcDataGrid.CurrentCell.ColumnIndex == GlobalConfig.ccncol + Convert.ToInt16(CcDataGrid[GlobalConfig.ccsqnocol, CcDataGrid.CurrentCell.RowIndex].Value) - 1)
                        {
                            lastv = 0;
                            calctotal(Convert.ToInt16(CcDataGrid[GlobalConfig.ccsqnocol, currowind].Value));
                            CcDataGrid.CurrentCell = CcDataGrid[GlobalConfig.ccsitecol, lastrowind(CcDataGrid, GlobalConfig.ccsmpcol) + 1];
                        }
                        else
                        {
                            moved();
                        }
                    }
                }

            }
            // The row index is added again on every edit, so the list can repeat a row;
            // calcrowschangedtotal removes repeats with Distinct.
            GlobalConfig.ccrowschanged.Add(currowind);
        }
        /// <summary>
        /// Averages every historical cellvol recorded for the taxon under either name, using
        /// escaped values in the SQL. The average is rounded to 4 decimals and stored negated;
        /// biovolume uses its absolute value, so the sign does not change the result.
        /// </summary>
        private void hisvol(int rowind)//更新体积
        {
            string sqlvol = "SELECT `cellvol` FROM " + GlobalConfig.voltb + " WHERE `taxonen` = '"
                + MySqlHelper.EscapeString(Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, rowind].Value)) + "' OR `taxoncn` = '"
                + MySqlHelper.EscapeString(Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, rowind].Value)) + "';";
            DataSet vols = linkDatabase.get(sqlvol, GlobalConfig.cctdb, "pub");
            // The query result may contain no table or no rows; in either case the volume cell is
            // left untouched.
            if (vols.Tables.Count > 0)
            {
                DataTable hisvoldt = vols.Tables[0];
                if (hisvoldt.Rows.Count > 0)
                {
                    // AVG over only null values gives DBNull, which Convert.ToString turns into
                    // "", so no value is written then.
                    string hisv = Convert.ToString(hisvoldt.Compute("AVG(cellvol)", null));
                    if (hisv != "")
                    {
                        CcDataGrid[GlobalConfig.ccvolcol, rowind].Value = -Math.Round(Convert.ToDouble(hisv), 4);
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup as hisvol, but for cellsize in sizetb. It writes the negated 4-decimal
        /// average into the size column and resets that cell's background to white.
        /// </summary>
        private void hissize(int rowind)
        {
            string sqlsize = "SELECT `cellsize` FROM " + GlobalConfig.sizetb + " WHERE `taxonen` = '" + MySqlHelper.EscapeString(Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, rowind].Value)) + "' OR `taxoncn` = '" + MySqlHelper.EscapeString(Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, rowind].Value)) + "';";
            DataSet sizes = linkDatabase.get(sqlsize, GlobalConfig.cctdb, "pub");
            if (sizes.Tables.Count > 0)
            {
                DataTable hissizedt = sizes.Tables[0];
                if (hissizedt.Rows.Count > 0)
                {
                    string hisss = Convert.ToString(hissizedt.Compute("AVG(cellsize)", null));
                    if (hisss != "")
                    {
                        CcDataGrid[GlobalConfig.ccsizecol, rowind].Value = -Math.Round(Convert.ToDouble(hisss), 4);
                        CcDataGrid[GlobalConfig.ccsizecol, rowind].Style.BackColor = Color.White;
                    }

                }
            }
        }
        /// <summary>
        /// The total is the type-specific helper's result divided by 10000 and rounded to 2
        /// decimals. A row type other than cell, length or area leaves the total as it was.
        /// </summary>
        private void calctotalsingle(int rowind, int sqnocount)
        {
            switch (Convert.ToString(CcDataGrid[GlobalConfig.cctypecol, rowind].Value))
            {
                case "cell":
                    CcDataGrid[GlobalConfig.cctotcol, rowind].Value = Math.Round(celltotal(rowind, sqnocount) / 10000, 2);
                    break;
                case "length":
                    CcDataGrid[GlobalConfig.cctotcol, rowind].Value = Math.Round(lengthtotal(rowind, sqnocount) / 10000, 2);
                    break;
                case "area":
                    CcDataGrid[GlobalConfig.cctotcol, rowind].Value = Math.Round(areatotal(rowind, sqnocount) / 10000, 2);
                    break;
            }
            // A row with no total gets no biovolume. An empty volume gives -1. Otherwise biovolume
            // is total × |volume| / 100000 rounded to 8 decimals: total 2.5 with volume -400 gives
            // 0.01.
            if (Convert.ToString(CcDataGrid[GlobalConfig.cctotcol, rowind].Value) == "")
            {
                return;
            }
            else if (Convert.ToString(CcDataGrid[GlobalConfig.ccvolcol, rowind].Value) == "")//体积列为空时计算biovolume值为-1            
            {
                CcDataGrid[GlobalConfig.ccbiocol, rowind].Value = -1;
            }
            else { CcDataGrid[GlobalConfig.ccbiocol, rowind].Value = Math.Round(Convert.ToDouble(CcDataGrid[GlobalConfig.cctotcol, rowind].Value) * Math.Abs(Convert.ToDouble(CcDataGrid[GlobalConfig.ccvolcol, rowind].Value)) / 100000, 8); }

        }
        /// <summary>
        /// Runs from cursmprow1 through the last row with a sample value, re-evaluated on each
        /// pass. Every row uses the same sqnocount, not its own square-number column.
        /// </summary>
        private void calctotal(int sqnocount)
        {
            for (int i = cursmprow1; i <= lastrowind(CcDataGrid, GlobalConfig.ccsmpcol); ++i)
            {
                calctotalsingle(i, sqnocount);
            }                  //当前样本所有行全部计算
        }
        /// <summary>
        /// Unlike the edit-time path, each row here uses its own square number, and its subtotal
        /// covers the full square range.
        /// </summary>
        private void calcrowschangedtotal(List<int> rowschanged)//根据rowschanged记录的行编号，统一计算subtotal和biovolume
        {
            foreach (int i in rowschanged.Distinct().ToArray().Distinct().ToArray())
            {
                // Rows missing the fuji or wujing value are skipped with a message each, so one
                // call can show several messages.
                if (Convert.ToString(CcDataGrid[GlobalConfig.ccfujicol, i].Value) != "" && Convert.ToString(CcDataGrid[GlobalConfig.ccwujingcol, i].Value) != "")
                {
                    double subtot = 0;
                    if (Convert.ToString(CcDataGrid[GlobalConfig.ccsqnocol, i].Value) != "")
                    {
                        // Sums columns ccncol through ccncol + sqno - 1 (sqno 3 and ccncol 20 give
                        // columns 20–22). Cells that are empty or a single space count as 0, and
                        // an empty square number leaves the subtotal at 0.
                        for (int j = GlobalConfig.ccncol; j < GlobalConfig.ccncol + Convert.ToInt16(CcDataGrid[GlobalConfig.ccsqnocol, i].Value); j++)
                        {
                            if (Convert.ToString(CcDataGrid[j, i].Value) == "" || Convert.ToString(CcDataGrid[j, i].Value) == " ")
                            {
                                subtot += 0;
                            }
                            else { subtot += Convert.ToString(CcDataGrid[j, i].Value) == "" ? 0 : Convert.ToDouble(CcDataGrid[j, i].Value); }
                        }
                    }
                    CcDataGrid[GlobalConfig.ccsubcol, i].Value = subtot;
                    switch (Convert.ToString(CcDataGrid[GlobalConfig.cctypecol, i].Value))
                    {
                        case "cell":
                            CcDataGrid[GlobalConfig.cctotcol, i].Value = Math.Round(celltotal(i, Convert.ToInt16(CcDataGrid[GlobalConfig.ccsqnocol, i].Value)) / 10000, 2);
                            break;
                        case "length":
                            CcDataGrid[GlobalConfig.cctotcol, i].Value = Math.Round(lengthtotal(i, Convert.ToInt16(CcDataGrid[GlobalConfig.ccsqnocol, i].Value)) / 10000, 2);
                            break;
                        case "area":
                            CcDataGrid[GlobalConfig.cctotcol, i].Value = Math.Round(areatotal(i, Convert.ToInt16(CcDataGrid[GlobalConfig.ccsqnocol, i].Value)) / 10000, 2);
                            break;
                    }
                    // An empty total leaves the biovolume cell unchanged; otherwise the same -1 or
                    // product rule as calctotalsingle applies.
                    if (Convert.ToString(CcDataGrid[GlobalConfig.cctotcol, i].Value) == "")
                    {
                    }
                    else if (Convert.ToString(CcDataGrid[GlobalConfig.ccvolcol, i].Value) == "")//体积列为空时计算biovolume值为-1            
                    {
                        CcDataGrid[GlobalConfig.ccbiocol, i].Value = -1;
                    }
                    else { CcDataGrid[GlobalConfig.ccbiocol, i].Value = Math.Round(Convert.ToDouble(CcDataGrid[GlobalConfig.cctotcol, i].Value) * Math.Abs(Convert.ToDouble(CcDataGrid[GlobalConfig.ccvolcol, i].Value)) / 100000, 8); }
                }
                else
                {
                    MessageBox.Show("数据输入错误，请检查“物镜”，“富集”等列是否为空！");
                }
            }
        }
    }
}
