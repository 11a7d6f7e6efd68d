using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace main
{
    public partial class site : Form
    {
        public site()
        {
            InitializeComponent();
        }
        LinkDataBase ldb = new LinkDataBase();
        DataTable sitedt;

        private void site_Load(object sender, EventArgs e)
        {
            sitedt = ldb.get("SELECT * FROM " + GlobalConfig.sttb, GlobalConfig.cctdb, "pub").Tables[0];
            if (GlobalConfig.cursite != "" && sitedt.Select().All(r => Convert.ToString(r[GlobalConfig.stcodecol]) != GlobalConfig.cursite))
            {
                // An unknown code starts a new row; it counts as unsaved, so closing saves it.
                DataRow dr = sitedt.NewRow();
                dr[GlobalConfig.stcodecol] = GlobalConfig.cursite;
                sitedt.Rows.Add(dr);
            }
            bindsite();
        }

        private void bindsite()
        {
            sitedgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            sitedgv.DataSource = null;
            sitedgv.DataSource = sitedt;
            foreach (DataGridViewColumn column in sitedgv.Columns)
            {
                // Sorting is off, as in the other grids.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            string[] headtext = { "站点编码", "站点名称", "水体", "经度", "纬度", "备注" };
            for (int i = 0; i < headtext.Length && i < sitedgv.Columns.Count; i++)
            {
                sitedgv.Columns[i].HeaderCell.Value = headtext[i];
            }
            // Set only after binding: Mono fails when columns are added in AllCells mode.
            sitedgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }

        private void site_Shown(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in sitedgv.Rows)
            {
                if (GlobalConfig.cursite != "" && !row.IsNewRow && Convert.ToString(row.Cells[GlobalConfig.stcodecol].Value) == GlobalConfig.cursite)
                {
                    // The cursor waits on the field after the code.
                    sitedgv.CurrentCell = row.Cells[GlobalConfig.stcodecol + 1];
                    sitedgv.Focus();
                    sitedgv.BeginEdit(true);
                }
            }
        }

        private void endedit()
        {
            sitedgv.EndEdit();
            BindingContext[sitedt].EndCurrentEdit();
        }

        private List<int> changedrows()
        {
            endedit();
            List<int> rows = new List<int>();
            foreach (DataGridViewRow row in sitedgv.Rows)
            {
                DataRowView drv = row.DataBoundItem as DataRowView;
                if (drv != null && (drv.Row.RowState == DataRowState.Added || drv.Row.RowState == DataRowState.Modified))
                {
                    rows.Add(row.Index);
                }
            }
            return rows;
        }

        private void reloadsite()
        {
            GlobalConfig.stdt = ldb.get("SELECT * FROM " + GlobalConfig.sttb + ";", GlobalConfig.cctdb, "pub").Tables[0];
            CellCountForm.Instance.sitesourcesetup();
        }

        private void savesite()
        {
            string sqlstr = CellCountForm.Instance.makesqlstr(sitedgv, changedrows(), GlobalConfig.sttb, GlobalConfig.sthead, GlobalConfig.sttype);
            if (ldb.excute(sqlstr, GlobalConfig.cctdb, "pub"))
            {
                sitedt.AcceptChanges();
                reloadsite();
            }
            else
            {
                MessageBox.Show("数据库连接失败，数据未保存，请稍后再试！");
            }
        }

        private void savebtn_Click(object sender, EventArgs e)
        {
            savesite();
        }

        private void delbtn_Click(object sender, EventArgs e)
        {
            endedit();
            List<DataRow> rows = sitedgv.SelectedRows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => ((DataRowView)r.DataBoundItem).Row).ToList();
            // The grid is unbound while rows are deleted and then bound again, since Mono's grid
            // does not follow rows removed from its data source.
            sitedgv.DataSource = null;
            try
            {
                using (MySqlConnection conn = ldb.getconn(GlobalConfig.cctdb, "pub"))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("DELETE FROM `" + GlobalConfig.sttb + "` WHERE `" + GlobalConfig.sthead[GlobalConfig.stcodecol] + "` = @code;", conn);
                    cmd.Parameters.Add("@code", MySqlDbType.VarChar);
                    foreach (DataRow dr in rows)
                    {
                        cmd.Parameters["@code"].Value = Convert.ToString(dr[GlobalConfig.stcodecol]);
                        cmd.ExecuteNonQuery();
                        dr.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("数据库连接失败，请稍后再试！");
            }
            bindsite();
            reloadsite();
        }

        private void site_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (changedrows().Count > 0)
            {
                savesite();
            }
        }
    }
}
