using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace main
{
    public partial class report : Form
    {
        public report()
        {
            InitializeComponent();
        }

        private DataTable cc;

        private void report_Load(object sender, EventArgs e)
        {
            // 只汇总已保存到计数表中的数据
            cc = new LinkDataBase().get("SELECT * FROM `" + GlobalConfig.cctb + "`;", GlobalConfig.cctdb, "pub").Tables[0];
            smpbox.Items.AddRange(ids(GlobalConfig.ccsmpcol));
            pidbox.Items.AddRange(ids(GlobalConfig.ccpidcol));
        }

        // 计数表中某列的非空、不重复的值
        private object[] ids(int col)
        {
            return rows().Select(r => Convert.ToString(r[GlobalConfig.cchead[col]]).Trim()).Where(s => s.Length > 0).Distinct().OrderBy(s => s, StringComparer.Ordinal).ToArray<object>();
        }

        private IEnumerable<DataRow> rows()
        {
            return cc.Rows.Cast<DataRow>();
        }

        private void smpbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (smpbox.SelectedIndex < 0) return;
            pidbox.SelectedIndex = -1;
            fill(GlobalConfig.ccsmpcol, smpbox.Text);
        }

        private void pidbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pidbox.SelectedIndex < 0) return;
            smpbox.SelectedIndex = -1;
            fill(GlobalConfig.ccpidcol, pidbox.Text);
        }

        // 按藻种汇总所选样品（或项目全部样品）的细胞密度和生物量，末行为合计
        private void fill(int col, string id)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("藻种");
            dt.Columns.Add("细胞密度(万个/L)", typeof(double));
            dt.Columns.Add("生物量(µL/L)", typeof(double));
            var taxa = rows().Where(r => Convert.ToString(r[GlobalConfig.cchead[col]]).Trim() == id)
                .GroupBy(r => Convert.ToString(r[GlobalConfig.cchead[GlobalConfig.cctaxcol]]).Trim())
                .Where(g => g.Key.Length > 0);
            double tot = 0, bio = 0;
            foreach (var g in taxa)
            {
                double t = g.Sum(r => num(r[GlobalConfig.cchead[GlobalConfig.cctotcol]]));
                // 生物量-1表示缺细胞体积（未知），不计入
                double b = g.Sum(r => Math.Max(0, num(r[GlobalConfig.cchead[GlobalConfig.ccbiocol]])));
                dt.Rows.Add(g.Key, Math.Round(t, 4), Math.Round(b, 4));
                tot += t;
                bio += b;
            }
            dt.Rows.Add("合计", Math.Round(tot, 4), Math.Round(bio, 4));
            dgv.DataSource = dt;
            dgv.AutoResizeColumns();
        }

        private double num(object v)
        {
            double d;
            return double.TryParse(Convert.ToString(v), out d) ? d : 0;
        }

        private void copy_Click(object sender, EventArgs e)
        {
            if (dgv.Rows.Count == 0) return;
            dgv.SelectAll();
            CellCountForm.Instance.DataGridViewEnableCopy(dgv);
        }
    }
}
