namespace main
{
    partial class cellsize
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cellsize));
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.counttypebox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.totallbl = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.curmeanlbl = new System.Windows.Forms.Label();
            this.totalbox = new System.Windows.Forms.TextBox();
            this.cellnumbox = new System.Windows.Forms.TextBox();
            this.calc = new System.Windows.Forms.Button();
            this.unitlbl = new System.Windows.Forms.Label();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.datareview = new System.Windows.Forms.Button();
            this.cellsizelbl = new System.Windows.Forms.Label();
            this.meancellsizelbl = new System.Windows.Forms.Label();
            this.allcellsize = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.hismeancellsizelbl = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sizecopy = new System.Windows.Forms.ToolStripMenuItem();
            this.sizedelrow = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.SynchronizingObject = this;
            // 
            // chart1
            // 
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(536, 453);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            // 
            // counttypebox
            // 
            this.counttypebox.FormattingEnabled = true;
            this.counttypebox.Items.AddRange(new object[] {
            "长度",
            "面积",
            "体积"});
            this.counttypebox.Location = new System.Drawing.Point(175, 54);
            this.counttypebox.Name = "counttypebox";
            this.counttypebox.Size = new System.Drawing.Size(97, 20);
            this.counttypebox.TabIndex = 1;
            this.counttypebox.SelectedIndexChanged += new System.EventHandler(this.counttypebox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "计数方式";
            // 
            // totallbl
            // 
            this.totallbl.AutoSize = true;
            this.totallbl.Location = new System.Drawing.Point(34, 119);
            this.totallbl.Name = "totallbl";
            this.totallbl.Size = new System.Drawing.Size(101, 12);
            this.totallbl.TabIndex = 3;
            this.totallbl.Text = "总长度/面积/体积";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 178);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "细胞个数";
            // 
            // curmeanlbl
            // 
            this.curmeanlbl.AutoSize = true;
            this.curmeanlbl.Location = new System.Drawing.Point(32, 306);
            this.curmeanlbl.Name = "curmeanlbl";
            this.curmeanlbl.Size = new System.Drawing.Size(101, 12);
            this.curmeanlbl.TabIndex = 6;
            this.curmeanlbl.Text = "当前细胞平均大小";
            // 
            // totalbox
            // 
            this.totalbox.Location = new System.Drawing.Point(175, 118);
            this.totalbox.Name = "totalbox";
            this.totalbox.Size = new System.Drawing.Size(97, 21);
            this.totalbox.TabIndex = 7;
            // 
            // cellnumbox
            // 
            this.cellnumbox.Location = new System.Drawing.Point(175, 184);
            this.cellnumbox.Name = "cellnumbox";
            this.cellnumbox.Size = new System.Drawing.Size(97, 21);
            this.cellnumbox.TabIndex = 8;
            // 
            // calc
            // 
            this.calc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.calc.Location = new System.Drawing.Point(34, 237);
            this.calc.Name = "calc";
            this.calc.Size = new System.Drawing.Size(99, 21);
            this.calc.TabIndex = 9;
            this.calc.Text = "表观细胞长度/面积/体积";
            this.calc.UseVisualStyleBackColor = true;
            this.calc.Click += new System.EventHandler(this.calc_Click);
            // 
            // unitlbl
            // 
            this.unitlbl.AutoSize = true;
            this.unitlbl.Location = new System.Drawing.Point(34, 20);
            this.unitlbl.Name = "unitlbl";
            this.unitlbl.Size = new System.Drawing.Size(113, 12);
            this.unitlbl.TabIndex = 12;
            this.unitlbl.Text = "单位（µm/µm²/µm³）";
            // 
            // dgv
            // 
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Location = new System.Drawing.Point(3, 39);
            this.dgv.Name = "dgv";
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(446, 412);
            this.dgv.TabIndex = 13;
            this.dgv.Visible = false;
            this.dgv.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseDown);
            // 
            // datareview
            // 
            this.datareview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.datareview.Location = new System.Drawing.Point(12, 2);
            this.datareview.Name = "datareview";
            this.datareview.Size = new System.Drawing.Size(85, 23);
            this.datareview.TabIndex = 23;
            this.datareview.Text = "删除错误行";
            this.datareview.UseVisualStyleBackColor = true;
            this.datareview.Click += new System.EventHandler(this.datareview_Click);
            // 
            // cellsizelbl
            // 
            this.cellsizelbl.AutoSize = true;
            this.cellsizelbl.Location = new System.Drawing.Point(173, 242);
            this.cellsizelbl.Name = "cellsizelbl";
            this.cellsizelbl.Size = new System.Drawing.Size(0, 12);
            this.cellsizelbl.TabIndex = 24;
            // 
            // meancellsizelbl
            // 
            this.meancellsizelbl.AutoSize = true;
            this.meancellsizelbl.Location = new System.Drawing.Point(173, 299);
            this.meancellsizelbl.Name = "meancellsizelbl";
            this.meancellsizelbl.Size = new System.Drawing.Size(71, 12);
            this.meancellsizelbl.TabIndex = 25;
            this.meancellsizelbl.Text = "curcellsize";
            // 
            // allcellsize
            // 
            this.allcellsize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.allcellsize.Location = new System.Drawing.Point(120, 2);
            this.allcellsize.Name = "allcellsize";
            this.allcellsize.Size = new System.Drawing.Size(117, 23);
            this.allcellsize.TabIndex = 26;
            this.allcellsize.Text = "浏览所有当前藻种数据";
            this.allcellsize.UseVisualStyleBackColor = true;
            this.allcellsize.Click += new System.EventHandler(this.allcellsize_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgv);
            this.splitContainer1.Panel2.Controls.Add(this.chart1);
            this.splitContainer1.Size = new System.Drawing.Size(994, 457);
            this.splitContainer1.SplitterDistance = 450;
            this.splitContainer1.TabIndex = 27;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.hismeancellsizelbl);
            this.splitContainer2.Panel1.Controls.Add(this.label2);
            this.splitContainer2.Panel1.Controls.Add(this.calc);
            this.splitContainer2.Panel1.Controls.Add(this.cellnumbox);
            this.splitContainer2.Panel1.Controls.Add(this.totalbox);
            this.splitContainer2.Panel1.Controls.Add(this.counttypebox);
            this.splitContainer2.Panel1.Controls.Add(this.unitlbl);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            this.splitContainer2.Panel1.Controls.Add(this.curmeanlbl);
            this.splitContainer2.Panel1.Controls.Add(this.meancellsizelbl);
            this.splitContainer2.Panel1.Controls.Add(this.label3);
            this.splitContainer2.Panel1.Controls.Add(this.totallbl);
            this.splitContainer2.Panel1.Controls.Add(this.cellsizelbl);
            this.splitContainer2.Panel1MinSize = 450;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.allcellsize);
            this.splitContainer2.Panel2.Controls.Add(this.datareview);
            this.splitContainer2.Panel2MinSize = 36;
            this.splitContainer2.Size = new System.Drawing.Size(450, 457);
            this.splitContainer2.SplitterDistance = 450;
            this.splitContainer2.TabIndex = 27;
            // 
            // hismeancellsizelbl
            // 
            this.hismeancellsizelbl.AutoSize = true;
            this.hismeancellsizelbl.Location = new System.Drawing.Point(173, 355);
            this.hismeancellsizelbl.Name = "hismeancellsizelbl";
            this.hismeancellsizelbl.Size = new System.Drawing.Size(71, 12);
            this.hismeancellsizelbl.TabIndex = 27;
            this.hismeancellsizelbl.Text = "hiscellsize";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 355);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 26;
            this.label2.Text = "历史细胞平均大小";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sizecopy,
            this.sizedelrow});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(143, 48);
            // 
            // sizecopy
            // 
            this.sizecopy.Name = "sizecopy";
            this.sizecopy.Size = new System.Drawing.Size(142, 22);
            this.sizecopy.Text = "复制到剪切板";
            this.sizecopy.Click += new System.EventHandler(this.sizecopy_Click);
            // 
            // sizedelrow
            // 
            this.sizedelrow.Name = "sizedelrow";
            this.sizedelrow.Size = new System.Drawing.Size(142, 22);
            this.sizedelrow.Text = "删除错误行";
            this.sizedelrow.Click += new System.EventHandler(this.sizedelrow_Click);
            this.sizedelrow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.delrow_MouseUp);
            // 
            // cellsize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 457);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "cellsize";
            this.Text = "细胞表观大小";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.cellsize_FormClosing);
            this.Load += new System.EventHandler(this.cellsize_Load);
            this.ResizeEnd += new System.EventHandler(this.cellsize_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Button calc;
        private System.Windows.Forms.TextBox cellnumbox;
        private System.Windows.Forms.TextBox totalbox;
        private System.Windows.Forms.Label curmeanlbl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label totallbl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox counttypebox;
        private System.Windows.Forms.Label unitlbl;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.Button datareview;
        private System.Windows.Forms.Label cellsizelbl;
        private System.Windows.Forms.Label meancellsizelbl;
        private System.Windows.Forms.Button allcellsize;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem sizecopy;
        private System.Windows.Forms.ToolStripMenuItem sizedelrow;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label hismeancellsizelbl;
        private System.Windows.Forms.Label label2;
    }
}
