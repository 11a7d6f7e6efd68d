/*
 * Supports a taxon search box over the cell-count grid, a set of menu handlers, duplicate-name
 * highlighting in the taxon grid, and form disposal. findtaxrow walks the grid rows from
 * cursmprow1 to the last sample row and stores, in row order, the completion entry that matches
 * each row's taxon. It uses the same entries as the search box's autocomplete source.
 * taxsearchbox_KeyDown relies on that order: the position of the typed name in cursmptaxs is added
 * to cursmprow1 to find the grid row. findtaxrow must therefore run before a search is submitted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Diagnostics;
using System.Management;
using System.Data.SqlClient;
using Renci.SshNet;
using System.Drawing.Drawing2D;






namespace main
{
    public partial class CellCountForm : System.Windows.Forms.Form
    {


        void findtaxrow()
        {



            // Both collections are replaced on each call, so entries from an earlier sample do not
            // carry over.
            cursmptaxs = new List<String>();
            cursmptaxsource = new AutoCompleteStringCollection();


            // The loop bound is inclusive, so the row index returned by lastrowind for the sample
            // column is processed too.
            for (int i = cursmprow1; i <= lastrowind(CcDataGrid, GlobalConfig.ccsmpcol); i++)
            {




                // Picks the first column of the first completion row whose text contains a space
                // followed by the cell's taxon. For example, a cell value X matches any entry
                // containing " X".
                cursmptaxs.Add((from x in taxcompleteds.Tables[0].Rows.OfType<DataRow>()
                                where x[0].ToString().Contains(" " + Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, (i)].Value))
                                select x[0]).ToList<object>()[0].ToString());
                // Runs the same query again so the autocomplete list holds the same entries, in
                // the same order, as cursmptaxs.
                cursmptaxsource.Add((from x in taxcompleteds.Tables[0].Rows.OfType<DataRow>()
                                     where x[0].ToString().Contains(" " + Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, (i)].Value))
                                     select x[0]).ToList<object>()[0].ToString());



            }
            taxsearchbox.Visible = true;
            taxsearchbox.Focus();
            taxsearchbox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            taxsearchbox.AutoCompleteCustomSource = cursmptaxsource;
            taxsearchbox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            taxsearchbox.Width = 300;
            // Width is set first because the left edge is the current cell's right edge minus 300.
            // For example, a cell whose right edge is at 500 puts the box at x = 200, level with
            // the cell's top.
            taxsearchbox.Location = new System.Drawing.Point(CcDataGrid.GetCellDisplayRectangle(CcDataGrid.CurrentCell.ColumnIndex, CcDataGrid.CurrentCell.RowIndex, true).Right - taxsearchbox.Width, CcDataGrid.GetCellDisplayRectangle(CcDataGrid.CurrentCell.ColumnIndex, CcDataGrid.CurrentCell.RowIndex, true).Y);
            taxsearchbox.AcceptsTab = true;
            taxsearchbox.Visible = true;
        }

        private void taxsearchbox_TextChanged(object sender, EventArgs e)
        {


        }

        private void taxsearchbox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The box hides on Enter whether or not anything was typed.
                taxsearchbox.Visible = false;
                if (taxsearchbox.Text != "")
                {
                    string targettax = taxsearchbox.Text;
                    // Matches the whole string, ignoring case, and returns -1 when no entry
                    // matches.
                    int taxind = cursmptaxs.FindIndex(x => x.Equals(targettax, StringComparison.OrdinalIgnoreCase));

                    if (taxind >= 0)
                    {
                        // Converts the list index back to a grid row, so index 3 with cursmprow1 =
                        // 10 selects row 13 in column cursqind.
                        CcDataGrid.CurrentCell = CcDataGrid[cursqind, (cursmprow1 + taxind)];

                    }

                    else
                    {
                        MessageBox.Show("当前样品无“" + taxsearchbox.Text + "”");

                    }
                }



                // Focus returns to the grid after every Enter, including empty or failed searches.
                CcDataGrid.Focus();

            }
        }

        private void simplemodeenableToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            // The enable and disable items differ only in the flag they pass to simplemode.
            simplemode(true);

        }

        private void simplemodedisableToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            simplemode(false);

        }

        private void taxdgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            // Applies only to the two taxon-name columns and to data rows; the header row has
            // index -1.
            if ((e.ColumnIndex == GlobalConfig.taxtaxencol || e.ColumnIndex == GlobalConfig.taxtaxcncol) && (e.RowIndex > -1))
            {

                if (Convert.ToString(e.Value) != "")
                {
                    // Builds a DataTable.Select filter of the form "column = 'value'", doubling
                    // single quotes so a name like O'B becomes 'O''B'. The column name is looked
                    // up in taxhead by the grid column index.
                    System.Data.DataRow[] dr1 = GlobalConfig.taxds.Tables[0].Select(GlobalConfig.taxhead[e.ColumnIndex] + " = '" + System.Convert.ToString(e.Value).Replace("'", "''") + "'");

                    // A name found in more than one row is shown in dark red, bold and underlined.
                    if (dr1.Length > 1)
                    {

                        e.CellStyle.ForeColor = Color.DarkRed;
                        e.CellStyle.Font = new System.Drawing.Font("Arial", 8, FontStyle.Underline | FontStyle.Bold);
                    }
                }
            }
        }


        private void 常见错误ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("如果软件更新后无法运行，可以尝试删除软件旧版本，具体如下：\n\r Win 7: 删除类似“C:\\Documents and Settings\\当前用户名\\AppData\\Local\\Apps\\2.0”文件夹下相关文件；\n\r XP：删除“C:\\Documents and Settings\\当前用户名\\Local Settings\\Apps\\2.0”文件夹下相关文件。");
        }







        private void cc_Enter(object sender, EventArgs e)
        {


        }

        private void ccdidentifyToolStripMenuItem_Click(object sender, EventArgs e)
        {


            // Passes the sample column index to Operate_DoubleClick.
            Operate_DoubleClick(GlobalConfig.ccsmpcol);


        }

        private void 启用在线图片搜索ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Operate_DoubleClick(GlobalConfig.cctaxcol);

        }


        private void voldbToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog opens only if cellvolenabled is true once Operate_DoubleClick returns.
            Operate_DoubleClick(GlobalConfig.ccvolcol);

            if (GlobalConfig.cellvolenabled)
            {
                GlobalConfig.currowind = CcDataGrid.CurrentCell.RowIndex;
                // Rows with an empty taxon cell are skipped and open nothing.
                if (Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, (GlobalConfig.currowind)].Value) != "")
                {
                    // Stores the row's id, taxon and sample id in shared GlobalConfig fields
                    // before the dialog is created. These cells are read by column name through
                    // cchead, not by index.
                    GlobalConfig.curtimeid = Convert.ToString(CcDataGrid[GlobalConfig.cchead[GlobalConfig.ccidcol], (GlobalConfig.currowind)].Value);
                    GlobalConfig.curtax = Convert.ToString(CcDataGrid[GlobalConfig.cchead[GlobalConfig.cctaxcol], (GlobalConfig.currowind)].Value);
                    GlobalConfig.cursmpid = Convert.ToString(CcDataGrid[GlobalConfig.cchead[GlobalConfig.ccsmpcol], (GlobalConfig.currowind)].Value);
                    // The using block disposes the modal dialog after ShowDialog returns.
                    using (var cellvol1 = new cellvol())
                        cellvol1.ShowDialog();


                }
            }
        }

        private void sizedbToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same flow as the volume item, but gated by cellsizeenabled and opening the cellsize
            // dialog.
            Operate_DoubleClick(GlobalConfig.ccsizecol);

            if (GlobalConfig.cellsizeenabled)
            {
                GlobalConfig.currowind = CcDataGrid.CurrentCell.RowIndex;
                if (Convert.ToString(CcDataGrid[GlobalConfig.cctaxcol, (GlobalConfig.currowind)].Value) != "")
                {
                    GlobalConfig.curtimeid = Convert.ToString(CcDataGrid[GlobalConfig.cchead[GlobalConfig.ccidcol], (GlobalConfig.currowind)].Value);
                    GlobalConfig.curtax = Convert.ToString(CcDataGrid[GlobalConfig.cchead[GlobalConfig.cctaxcol], (GlobalConfig.currowind)].Value);
                    GlobalConfig.cursmpid = Convert.ToString(CcDataGrid[GlobalConfig.cchead[GlobalConfig.ccsmpcol], (GlobalConfig.currowind)].Value);
                    using (var cellsize1 = new cellsize())
                        cellsize1.ShowDialog();


                }

            }
        }

        private void contactmeToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            var contactme1 = new contactme();
            contactme1.ShowDialog();


        }

        private void installtoolStripMenuItem1_Click(object sender, EventArgs e)
        {

            // The four training-video items each pass a different video location to openshell.
            openshell("http://203.0.113.10/trainning/cct_trainning1-1080P.mp4");



        }



        private void setuptoolStripMenuItem1_Click(object sender, EventArgs e)
        {

            openshell("http://203.0.113.10/trainning/cct_trainning2-1080P.mp4");


        }

        private void operatetoolStripMenuItem1_Click(object sender, EventArgs e)
        {

            openshell("http://203.0.113.10/trainning/cct_trainning3-1080P.mp4");


        }

        private void analysistoolStripMenuItem1_Click(object sender, EventArgs e)
        {

            openshell("http://203.0.113.10/trainning/cct_trainning4-1080P.mp4");



        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



    }
}
