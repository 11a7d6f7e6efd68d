/*
 * Records and summarises the apparent cell size of the current taxon. Load first reads every size
 * row for that taxon into celldt, then derives the current-sample and historical means into labels
 * and GlobalConfig, and plots cellsize as a column chart. calc_Click divides a total by a cell
 * count, inserts the result as a new row and reloads celldt and the current mean. The grid shows
 * celldt for review, and the Delete key or the context menu removes the selected rows from the
 * database by primary key before reloading. On closing, one of the means, or DBNull, is written
 * into the shared dataset row and that row is recorded as changed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;

namespace main
{
    public partial class cellsize : Form
    {
        public cellsize()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Database helper behind every scalar, excute and get call here; each call passes the
        /// "pub" argument.
        /// </summary>
        LinkDataBase ldb = new LinkDataBase();
        /// <summary>
        /// Start of a VALUES list built in calc_Click: time id, Latin name, Chinese name, then an
        /// opening quote for the count type literal.
        /// </summary>
        public string subsqlstr;
        /// <summary>
        /// Size rows for the current taxon; it stays null until getcurtaxsize runs, so every method
        /// that reads it needs that call first.
        /// </summary>
        DataTable celldt;

        /// <summary>
        /// Called after each binding, so clicking a header never reorders the rows shown.
        /// </summary>
        private void disablesort(DataGridView dgv)
        {
            // Enumerate the columns shown in the grid view and disable sorting on them.
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        private void calc_Click(object sender, EventArgs e)
        {
            // All three inputs must be non-empty; otherwise the click does nothing and shows no
            // message.
            if (counttypebox.Text.Length > 0 && totalbox.Text.Length > 0 && cellnumbox.Text.Length > 0)
            {
                string curtax = MySqlHelper.EscapeString(GlobalConfig.curtax);
                // A leading ASCII letter means curtax is taken as the Latin name, and the Chinese
                // name is looked up; otherwise the Latin name is looked up. Both branches emit
                // Latin before Chinese.
                Match m = Regex.Match(GlobalConfig.curtax, @"^[a-zA-Z]");
                if (m.Success)
                {
                    string sqlstr = "SELECT `taxoncn` FROM " + GlobalConfig.taxtb + " WHERE `taxonen` = '" + curtax + "';";
                    subsqlstr = GlobalConfig.curtimeid + ", '" + curtax + "', '" + MySqlHelper.EscapeString(ldb.scalar(sqlstr, GlobalConfig.cctdb, "pub")) + "', '";
                }
                else
                {
                    string sqlstr = "SELECT `taxonen` FROM " + GlobalConfig.taxtb + " WHERE `taxoncn` = '" + curtax + "';";
                    subsqlstr = GlobalConfig.curtimeid + ", '" + MySqlHelper.EscapeString(ldb.scalar(sqlstr, GlobalConfig.cctdb, "pub")) + "', '" + curtax + "', '";
                }
                
                double total, cellnum;
                // The taxon lookup above has already run, but nothing is inserted when either
                // parse fails or the count is zero.
                if (!double.TryParse(totalbox.Text, out total) || !double.TryParse(cellnumbox.Text, out cellnum) || cellnum == 0)
                {
                    MessageBox.Show("请输入数值，细胞数不能为0！");
                    return;
                }
                // Example: total 120 and 8 cells give 15; 100 and 3 give 33.3333.
                cellsizelbl.Text = Convert.ToString(Math.Round(total / cellnum, 4));
                
                // Values follow sizehead order: the primary key expression, then the subsqlstr
                // parts, the count type (closing the quote opened there) and the size, which is
                // six columns in the order the grid labels later assume.
                string str = "INSERT INTO " + GlobalConfig.sizetb + " (" + String.Join(", ", GlobalConfig.sizehead) + ") VALUES ((" + GlobalConfig.sizehead[GlobalConfig.sizepkeyind] + "), " + subsqlstr + MySqlHelper.EscapeString(counttypebox.Text) + "', " + cellsizelbl.Text + ");";
                
                ldb.excute(str, GlobalConfig.cctdb, "pub");
                // The new row carries curtimeid, so only the current mean can change and the
                // historical mean is not recomputed.
                getcurtaxsize();
                cursmpcellsize();
                chart1.DataSource = celldt;
                chart1.Refresh();
            }

        }

        private void cellsize_Load(object sender, EventArgs e)
        {
            GlobalConfig.curcellsize = 0;
            GlobalConfig.hiscellsize = 0;
            // Order matters: getcurtaxsize fills celldt, which each later call reads.
            getcurtaxsize();
            counttypehis();
            cursmpcellsize();
            plotcellsize();
            hissmpcellsize();
        }

        private void counttypehis()
        {
            if (celldt.Rows.Count > 0)
            {
                // The count type of the last row read preselects the combo box.
                counttypebox.Text = Convert.ToString(celldt.Rows[celldt.Rows.Count - 1]["counttype"]);
            }
        }

        private void getcurtaxsize()
        {
            string curtax = MySqlHelper.EscapeString(GlobalConfig.curtax);
            // Matches curtax against column 2 or column 3, so either the Latin or the Chinese form
            // finds the rows.
            string sqlstr = "SELECT * FROM " + GlobalConfig.sizetb + " WHERE `" + GlobalConfig.sizehead[2] + "` = '" +
                curtax +"' OR `"+GlobalConfig.sizehead[3]+"` = '"+curtax +"';";
            celldt = ldb.get(sqlstr, GlobalConfig.cctdb, "pub").Tables[0];
            
        }

        private void cursmpcellsize()
        {
            // Compute yields DBNull when no row has the current time id; Convert.ToString turns
            // that into "", which takes the else branch. Example: sizes 10 and 14 for this id give
            // 12.
            string curmean = Convert.ToString(celldt.Compute("AVG(cellsize)", "smptimeid=" + GlobalConfig.curtimeid.ToString()));
            if (curmean != "")
            {
                GlobalConfig.curcellsize = Convert.ToDouble(curmean);
                meancellsizelbl.Text = Math.Round(GlobalConfig.curcellsize, 4).ToString();
            }
            else
            {
                GlobalConfig.curcellsize = 0;
                meancellsizelbl.Text = "";
            }
        }

        private void hissmpcellsize()
        {
            // Averages the rows of all other time ids; the label shows 2 decimals while
            // GlobalConfig keeps the full value.
            string hismean = Convert.ToString(celldt.Compute("AVG(cellsize)", "smptimeid<>" + GlobalConfig.curtimeid.ToString()));
            if (hismean != "")
            {
                GlobalConfig.hiscellsize = Convert.ToDouble(hismean);
                hismeancellsizelbl.Text = Math.Round(GlobalConfig.hiscellsize, 2).ToString();
            }
            else
            {
                GlobalConfig.hiscellsize = 0;
                hismeancellsizelbl.Text = "";
            }
        }

        private void plotcellsize()
        {
            
            // Y values come from the cellsize column with no X member, so points appear in row
            // order.
            chart1.Series.Add("cellsize");

            chart1.Series["cellsize"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            chart1.Series["cellsize"].YValueMembers = "cellsize";

            chart1.DataSource = celldt;

            chart1.DataBind();
        }


        private void datareview_Click(object sender, EventArgs e)
        {
            // The button text is the mode flag: "完成删除" means the grid is open, and clicking
            // reloads the data and hides the grid.
            if (datareview.Text == "完成删除")
            {
                getcurtaxsize();
                cursmpcellsize();
                chart1.DataSource = celldt;
                chart1.Refresh();
                dgv.Visible = false;
                dgv.DataSource = null;
                datareview.Text = "删除错误行";
            }
            else
            {
                dgv.Visible = true;
                // Mono fails when columns are bound in AllCells mode, so it is set after binding.
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                dgv.DataSource = celldt;
                // Column 0 is the primary key, so it is hidden; the header labels assume the
                // column order of sizetb.
                dgv.Columns[0].Visible = false;
                disablesort(dgv);
                dgv.Columns[1].HeaderCell.Value = "时间标签";
                dgv.Columns[2].HeaderCell.Value = "藻种拉丁名";
                dgv.Columns[3].HeaderCell.Value = "藻种中文名";
                dgv.Columns[4].HeaderCell.Value = "计数类型";
                dgv.Columns[5].HeaderCell.Value = "细胞表观大小";
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                datareview.Text = "完成删除";
            }
        }

        

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Delete)
            {
                // Delete acts only when the grid has focus and is not editing, so Delete in the
                // text boxes behaves normally; the key still reaches base.ProcessCmdKey
                // afterwards.
                if (dgv.Focused && !dgv.IsCurrentCellInEditMode)
                {
                    if (dgv.SelectedRows.Count > 0)
                    {
                        deleterows(dgv, GlobalConfig.cctdb, GlobalConfig.sizetb, GlobalConfig.sizehead, GlobalConfig.sizepkeyind);

                        // Reloads the table and both means after deleting so the labels match
                        // the database.
                        getcurtaxsize();
                        cursmpcellsize();
                        hissmpcellsize();
                    }
                }
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Builds one DELETE … IN list from the pkeyind cell of each selected row, which assumes
        /// the grid column index equals the sizehead index; rows with an empty key are skipped.
        /// </summary>
        private void deleterows(DataGridView dgv, string dbname, string tbname, string[] head, int pkeyind)
        {
            bool haschecked = true;
            bool haschanged = false;  // 选中行主键值不为空时，该条件为真，执行后续数据引擎的删行操作
            if (haschecked)   // 所有的删除行操作统一于该条件内
            {
                // 删除数据库的相应行
                string sqlstr = "DELETE FROM `" + tbname + "` WHERE `" + head[pkeyind] + "` IN (";
                foreach (DataGridViewRow row in dgv.SelectedRows)
                {
                    if (Convert.ToString(row.Cells[pkeyind].Value) != "")
                    {
                        haschanged = true;
                        sqlstr = sqlstr + "'" + MySqlHelper.EscapeString(Convert.ToString(row.Cells[pkeyind].Value)) + "', ";
                    }
                }

                if (haschanged)
                {
                    // Drops the trailing ", ". Example: keys 5 and 9 give IN ('5', '9'); when no
                    // row had a key, no query is sent.
                    sqlstr = sqlstr.Substring(0, sqlstr.Length - 2) + ");";
                    ldb.excute(sqlstr, dbname, "pub");
                }
            }
        }

        private void counttypebox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relabels the inputs for the chosen measure; any other text leaves the labels as they
            // are.
            switch (counttypebox.Text)
            {
                case "长度":
                    unitlbl.Text = "单位（µm）";
                    totallbl.Text = "总长度";
                    calc.Text = "计算表观细胞长度";
                    curmeanlbl.Text = "当前样品细胞平均长度";
                    break;
                case "面积":
                    unitlbl.Text = "单位（µm²）";
                    totallbl.Text = "总面积";
                    calc.Text = "计算表观细胞面积";
                    curmeanlbl.Text = "当前样品细胞平均面积";
                    break;
                case "体积":
                    unitlbl.Text = "单位（µm³）";
                    totallbl.Text = "总体积";
                    calc.Text = "计算表观细胞体积";
                    curmeanlbl.Text = "当前样品细胞平均体积";
                    break;
                default:
                    break;
            }
        }

        private void cellsize_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Priority: the current-sample mean; else the historical mean stored negated, so it
            // differs in sign from a current mean; else DBNull. The last test always holds when
            // reached.
            if (GlobalConfig.curcellsize != 0)
            {
                GlobalConfig.ccds.Tables[0].Rows[GlobalConfig.currowind][GlobalConfig.ccsizecol] = Math.Round(GlobalConfig.curcellsize, 4);
                GlobalConfig.ccrowschanged.Add(GlobalConfig.currowind);
            }
            else if (GlobalConfig.hiscellsize != 0)
            {
                GlobalConfig.ccds.Tables[0].Rows[GlobalConfig.currowind][GlobalConfig.ccsizecol] = -Math.Round(GlobalConfig.hiscellsize, 4);
                GlobalConfig.ccrowschanged.Add(GlobalConfig.currowind);
            }
            else if (GlobalConfig.hiscellsize == 0)
            {
                GlobalConfig.ccds.Tables[0].Rows[GlobalConfig.currowind][GlobalConfig.ccsizecol] = DBNull.Value;
                GlobalConfig.ccrowschanged.Add(GlobalConfig.currowind);
            }
        }

        private void allcellsize_Click(object sender, EventArgs e)
        {
            // Uses the same grid as datareview, but each button tracks its own mode through its
            // own text.
            if (allcellsize.Text == "浏览所有当前藻种数据")
            {
                dgv.Visible = true;
                // Mono fails when columns are bound in AllCells mode, so it is set after binding.
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                dgv.DataSource = celldt;
                dgv.Columns[0].Visible = false;
                disablesort(dgv);
                dgv.Columns[1].HeaderCell.Value = "时间标签";
                dgv.Columns[2].HeaderCell.Value = "藻种拉丁名";
                dgv.Columns[3].HeaderCell.Value = "藻种中文名";
                dgv.Columns[4].HeaderCell.Value = "计数类型";
                dgv.Columns[5].HeaderCell.Value = "细胞表观大小";
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                allcellsize.Text = "隐藏藻种数据";
            }
            else
            {
                dgv.Visible = false;
                dgv.DataSource = null;
                allcellsize.Text = "浏览所有当前藻种数据";
            }
        }

        private void sizecopy_Click(object sender, EventArgs e)
        {
            // Copies the selected grid cells in the grid's clipboard formats.
            DataObject dataObj = dgv.GetClipboardContent();
            Clipboard.SetDataObject(dataObj);
        }

        private void sizedelrow_Click(object sender, EventArgs e)
        {
            // Same guard and reload as the Delete key path in ProcessCmdKey.
            if (dgv.Focused && !dgv.IsCurrentCellInEditMode)
            {
                if (dgv.SelectedRows.Count > 0)
                {
                    deleterows(dgv, GlobalConfig.cctdb, GlobalConfig.sizetb, GlobalConfig.sizehead, GlobalConfig.sizepkeyind);

                    getcurtaxsize();
                    cursmpcellsize();
                    hissmpcellsize();
                }
            }
        }

        private void delrow_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void dgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Shows the menu at the cursor's screen position; right-clicking does not change the
            // row selection.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                contextMenuStrip1.Show(System.Windows.Forms.Control.MousePosition.X,
                    System.Windows.Forms.Control.MousePosition.Y);
            }
        }

        private void cellsize_ResizeEnd(object sender, EventArgs e)
        {
            // Puts the splitter 20 pixels above the bottom, so the upper input panel takes the
            // rest of the height.
            splitContainer2.SplitterDistance = splitContainer2.Height - 20;
        }
    }
}
