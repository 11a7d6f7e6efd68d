/*
 * Records algal cell volumes for the current taxon. The user picks a cell shape and enters its
 * dimensions, and each computed volume is inserted into the volume table. refreshvol reloads every
 * row for the taxon into the grid and recomputes two means, one for the current sample time and
 * one for all other times, which are kept in fields. Rows can be deleted or copied from the grid.
 * When the form closes, the chosen mean is written back into the shared count dataset and its row
 * index is recorded as changed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;

namespace main
{
    public partial class cellvol : Form
    {
        public cellvol()
        {
            InitializeComponent();
        }
        LinkDataBase ldb = new LinkDataBase();
        /// <summary>
        /// Every row for the current taxon as last loaded by refreshvol; it backs the grid and both
        /// mean computations.
        /// </summary>
        DataTable celldt;
        /// <summary>
        /// Mean volume for the current sample time, or 0 when that time has no rows; read when the
        /// form closes.
        /// </summary>
        double curcellvol;
        /// <summary>
        /// Mean volume over all other sample times, with the same 0-for-none rule; used on closing
        /// only when curcellvol is 0.
        /// </summary>
        double hiscellvol;

        private void cellvol_Load(object sender, EventArgs e)
        {
            // Selecting the first shape raises SelectedIndexChanged, which sets the labels,
            // visible boxes and picture before any calculation can run.
            shapebox.SelectedIndex = 0;
            refreshvol();
        }

        private void refreshvol()
        {
            using (MySqlConnection conn = ldb.getconn(GlobalConfig.cctdb, "pub"))
            {
                // Matching either name column finds the rows whether curtax holds the Latin or the
                // Chinese name. Fill opens and closes the connection itself, so no Open call is
                // needed here.
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM `" + GlobalConfig.voltb + "` WHERE `" + GlobalConfig.volhead[2] + "` = @tax OR `" + GlobalConfig.volhead[3] + "` = @tax;", conn);
                cmd.Parameters.AddWithValue("@tax", GlobalConfig.curtax);
                celldt = new DataTable();
                new MySqlDataAdapter(cmd).Fill(celldt);
            }
            // Compute returns DBNull when no row matches, which Convert.ToString turns into "".
            string curmean = Convert.ToString(celldt.Compute("AVG(cellvol)", "smptimeid=" + GlobalConfig.curtimeid));
            // For example, rows at the current time with volumes 10 and 20 give "15", so
            // curcellvol becomes 15; with no such rows it is 0 and the label is blank.
            curcellvol = curmean != "" ? Convert.ToDouble(curmean) : 0;
            meancellvollbl.Text = curmean != "" ? Math.Round(curcellvol, 4).ToString() : "";
            // The filter is a DataTable expression built from curtimeid and selects every row from
            // the other sample times.
            string hismean = Convert.ToString(celldt.Compute("AVG(cellvol)", "smptimeid<>" + GlobalConfig.curtimeid));
            hiscellvol = hismean != "" ? Convert.ToDouble(hismean) : 0;
            hismeancellvollbl.Text = hismean != "" ? Math.Round(hiscellvol, 4).ToString() : "";

            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dgv.DataSource = celldt;
            // Sorting is turned off on every column so the rows stay in the order the query
            // returned them.
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Columns are addressed by position, so this relies on the column order of the volume
            // table; the first one is hidden.
            dgv.Columns[0].Visible = false;
            dgv.Columns[1].HeaderCell.Value = "时间标签";
            dgv.Columns[2].HeaderCell.Value = "藻种拉丁名";
            dgv.Columns[3].HeaderCell.Value = "藻种中文名";
            dgv.Columns[4].HeaderCell.Value = "细胞体积(µm³)";
            // Set only after binding: Mono fails when columns are added in AllCells mode.
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }

        private void shapebox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cases must match the combo items set in the designer.
            switch (shapebox.Text)
            {
                case "球体":
                    shapepic.Image = Properties.Resources.球体;
                    setdims("直径 d", "", "", "V = πd³/6");
                    break;
                case "圆柱体":
                    shapepic.Image = Properties.Resources.圆柱体;
                    setdims("直径 d", "高 h", "", "V = πd²h/4");
                    break;
                case "椭球体":
                    shapepic.Image = Properties.Resources.椭球体;
                    setdims("轴长 a", "轴长 b", "轴长 c", "V = πabc/6");
                    break;
                case "纺锤体":
                    shapepic.Image = Properties.Resources.纺锤体;
                    setdims("直径 d", "长 h", "", "V = πd²h/24（两个底面相接的圆锥）");
                    break;
                case "长方体":
                    shapepic.Image = Properties.Resources.长方体;
                    setdims("长 a", "宽 b", "高 c", "V = abc");
                    break;
            }
        }

        /// <summary>
        /// Fills the three dimension labels and the formula text. An empty string for b or c hides
        /// that label and its text box, and calc_Click parses only the boxes that are visible; for
        /// a sphere only the first box shows.
        /// </summary>
        private void setdims(string a, string b, string c, string formula)
        {
            albl.Text = a;
            blbl.Text = b;
            clbl.Text = c;
            blbl.Visible = bbox.Visible = b != "";
            clbl.Visible = cbox.Visible = c != "";
            formulalbl.Text = formula;
        }

        private void calc_Click(object sender, EventArgs e)
        {
            double a, b = 0, c = 0;
            // Because of short-circuit order, a hidden box is never parsed and its value stays 0.
            // Any visible box with non-numeric text stops the calculation before anything is
            // stored.
            if (!double.TryParse(abox.Text, out a) || (bbox.Visible && !double.TryParse(bbox.Text, out b)) || (cbox.Visible && !double.TryParse(cbox.Text, out c)))
            {
                MessageBox.Show("请输入数字！");
                return;
            }
            double v = 0;
            // The boxes map by position to the formulas set in shapebox_SelectedIndexChanged. For
            // example, a cylinder with d = 2 and h = 3 gives π·4·3/4 ≈ 9.4248. A shape that
            // matches no case leaves v at 0.
            switch (shapebox.Text)
            {
                case "球体": v = Math.PI * a * a * a / 6; break;
                case "圆柱体": v = Math.PI * a * a * b / 4; break;
                case "椭球体": v = Math.PI * a * b * c / 6; break;
                case "纺锤体": v = Math.PI * a * a * b / 24; break;
                case "长方体": v = a * b * c; break;
            }
            // Rounding before the insert makes the stored value equal the one shown.
            v = Math.Round(v, 4);
            cellvollbl.Text = v.ToString();

            // A name starting with an ASCII letter is the Latin name and the Chinese name is looked
            // up; otherwise it is the Chinese name and the Latin one is looked up.
            bool latin = Regex.IsMatch(GlobalConfig.curtax, @"^[a-zA-Z]");
            using (MySqlConnection conn = ldb.getconn(GlobalConfig.cctdb, "pub"))
            {
                // ExecuteScalar needs an open connection, unlike the adapter fill in refreshvol.
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(latin ? "SELECT `taxoncn` FROM `" + GlobalConfig.taxtb + "` WHERE `taxonen` = @tax;" : "SELECT `taxonen` FROM `" + GlobalConfig.taxtb + "` WHERE `taxoncn` = @tax;", conn);
                cmd.Parameters.AddWithValue("@tax", GlobalConfig.curtax);
                // When the taxon table has no match, ExecuteScalar returns null and
                // Convert.ToString yields an empty string, which is then inserted as the other
                // name.
                string other = Convert.ToString(cmd.ExecuteScalar());
                cmd = new MySqlCommand("INSERT INTO `" + GlobalConfig.voltb + "` (`" + GlobalConfig.volhead[1] + "`, `" + GlobalConfig.volhead[2] + "`, `" + GlobalConfig.volhead[3] + "`, `" + GlobalConfig.volhead[4] + "`) VALUES (@timeid, @taxonen, @taxoncn, @cellvol);", conn);
                cmd.Parameters.AddWithValue("@timeid", GlobalConfig.curtimeid);
                cmd.Parameters.AddWithValue("@taxonen", latin ? GlobalConfig.curtax : other);
                cmd.Parameters.AddWithValue("@taxoncn", latin ? other : GlobalConfig.curtax);
                cmd.Parameters.AddWithValue("@cellvol", v);
                cmd.ExecuteNonQuery();
            }
            // Reloading recomputes both means, so the new volume is counted in curcellvol before
            // the form closes.
            refreshvol();
        }

        private void deleterows()
        {
            // With nothing selected, no connection is opened and the grid is not reloaded.
            if (dgv.SelectedRows.Count > 0)
            {
                using (MySqlConnection conn = ldb.getconn(GlobalConfig.cctdb, "pub"))
                {
                    conn.Open();
                    // One command is reused for all rows; only the id parameter changes per row.
                    MySqlCommand cmd = new MySqlCommand("DELETE FROM `" + GlobalConfig.voltb + "` WHERE `" + GlobalConfig.volhead[GlobalConfig.volpkeyind] + "` = @id;", conn);
                    cmd.Parameters.Add("@id", MySqlDbType.Int32);
                    foreach (DataGridViewRow row in dgv.SelectedRows)
                    {
                        // Rows whose key cell is empty are skipped. The key's index into volhead
                        // is also used as the grid cell index, so both must follow the same column
                        // order.
                        if (Convert.ToString(row.Cells[GlobalConfig.volpkeyind].Value) != "")
                        {
                            cmd.Parameters["@id"].Value = row.Cells[GlobalConfig.volpkeyind].Value;
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                refreshvol();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Delete acts only when the grid has focus and no cell is being edited, so the key
            // still works normally in the text boxes. Escape closes the form, which runs
            // cellvol_FormClosing. The key is passed on to the base handler in every case.
            if (keyData == Keys.Delete && dgv.Focused && !dgv.IsCurrentCellInEditMode)
            {
                deleterows();
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void volcopy_Click(object sender, EventArgs e)
        {
            // GetClipboardContent returns null when no cells are selected, and the clipboard is
            // then left untouched.
            DataObject dataObj = dgv.GetClipboardContent();
            if (dataObj != null)
            {
                Clipboard.SetDataObject(dataObj);
            }
        }

        private void voldelrow_Click(object sender, EventArgs e)
        {
            deleterows();
        }

        private void cellvol_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The current-sample mean is stored positive; without it the historical mean is stored
            // negated (marking a fallback); with neither the cell is cleared.
            if (curcellvol != 0)
            {
                // For example, with no current rows and a historical mean of 12.34567, the cell
                // gets -12.3457. A mean of exactly 0 cannot be told apart from no rows and falls
                // through to the next branch.
                GlobalConfig.ccds.Tables[0].Rows[GlobalConfig.currowind][GlobalConfig.ccvolcol] = Math.Round(curcellvol, 4);
            }
            else if (hiscellvol != 0)
            {
                GlobalConfig.ccds.Tables[0].Rows[GlobalConfig.currowind][GlobalConfig.ccvolcol] = -Math.Round(hiscellvol, 4);
            }
            else
            {
                GlobalConfig.ccds.Tables[0].Rows[GlobalConfig.currowind][GlobalConfig.ccvolcol] = DBNull.Value;
            }
            // The row index is recorded in every branch, including when the cell is cleared.
            GlobalConfig.ccrowschanged.Add(GlobalConfig.currowind);
        }
    }
}
