// Stand-in for the chart control of System.Windows.Forms.DataVisualization: Mono's copy of that
// assembly throws NotImplementedException, so the cell size dialog could not open. Only the members
// this program calls are here; it draws each series as columns from its data source.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Column }

    public class ChartArea { public string Name { get; set; } }

    public class Legend { public string Name { get; set; } }

    public class Series
    {
        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; }
        public string YValueMembers { get; set; }
    }

    public class SeriesCollection : List<Series>
    {
        public Series this[string name] { get { return this.First(s => s.Name == name); } }

        public Series Add(string name)
        {
            Series s = new Series { Name = name };
            Add(s);
            return s;
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Legend> Legends { get; } = new List<Legend>();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public object DataSource { get; set; }

        public Chart()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.White;
        }

        public void BeginInit() { }

        public void EndInit() { }

        public void DataBind()
        {
            Invalidate();
        }

        /// <summary>
        /// Draws only a DataTable source, as plain steel-blue columns scaled to the largest value,
        /// with negative values drawn as zero. ChartType, chart areas and legends are ignored. The
        /// library chart instead draws axes, legends, the chosen chart type and negative columns.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DataTable dt = DataSource as DataTable;
            if (dt == null) return;
            foreach (Series s in Series.Where(x => dt.Columns.Contains(x.YValueMembers ?? "")))
            {
                double[] v = dt.Rows.Cast<DataRow>().Select(r => r[s.YValueMembers] is DBNull ? 0 : Convert.ToDouble(r[s.YValueMembers])).ToArray();
                double max = v.Length > 0 ? Math.Max(v.Max(), 1e-9) : 1;
                float w = (float)(Width - 20) / Math.Max(v.Length, 1);
                for (int i = 0; i < v.Length; i++)
                {
                    float h = (float)((Height - 20) * Math.Max(v[i], 0) / max);
                    e.Graphics.FillRectangle(Brushes.SteelBlue, 10 + i * w + w * 0.1f, Height - 10 - h, w * 0.8f, h);
                }
            }
        }
    }
}
