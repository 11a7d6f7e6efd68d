namespace main
{
    partial class cellvol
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.unitlbl = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.shapebox = new System.Windows.Forms.ComboBox();
            this.shapepic = new System.Windows.Forms.PictureBox();
            this.formulalbl = new System.Windows.Forms.Label();
            this.albl = new System.Windows.Forms.Label();
            this.abox = new System.Windows.Forms.TextBox();
            this.blbl = new System.Windows.Forms.Label();
            this.bbox = new System.Windows.Forms.TextBox();
            this.clbl = new System.Windows.Forms.Label();
            this.cbox = new System.Windows.Forms.TextBox();
            this.calc = new System.Windows.Forms.Button();
            this.cellvollbl = new System.Windows.Forms.Label();
            this.curmeanlbl = new System.Windows.Forms.Label();
            this.meancellvollbl = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.hismeancellvollbl = new System.Windows.Forms.Label();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.volcopy = new System.Windows.Forms.ToolStripMenuItem();
            this.voldelrow = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shapepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.unitlbl);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.shapebox);
            this.splitContainer1.Panel1.Controls.Add(this.shapepic);
            this.splitContainer1.Panel1.Controls.Add(this.formulalbl);
            this.splitContainer1.Panel1.Controls.Add(this.albl);
            this.splitContainer1.Panel1.Controls.Add(this.abox);
            this.splitContainer1.Panel1.Controls.Add(this.blbl);
            this.splitContainer1.Panel1.Controls.Add(this.bbox);
            this.splitContainer1.Panel1.Controls.Add(this.clbl);
            this.splitContainer1.Panel1.Controls.Add(this.cbox);
            this.splitContainer1.Panel1.Controls.Add(this.calc);
            this.splitContainer1.Panel1.Controls.Add(this.cellvollbl);
            this.splitContainer1.Panel1.Controls.Add(this.curmeanlbl);
            this.splitContainer1.Panel1.Controls.Add(this.meancellvollbl);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.hismeancellvollbl);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgv);
            this.splitContainer1.Size = new System.Drawing.Size(994, 457);
            this.splitContainer1.SplitterDistance = 450;
            this.splitContainer1.TabIndex = 0;
            // 
            // unitlbl
            // 
            this.unitlbl.AutoSize = true;
            this.unitlbl.Location = new System.Drawing.Point(34, 20);
            this.unitlbl.Name = "unitlbl";
            this.unitlbl.Size = new System.Drawing.Size(113, 12);
            this.unitlbl.TabIndex = 0;
            this.unitlbl.Text = "单位（µm/µm³）";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "细胞形状";
            // 
            // shapebox
            // 
            this.shapebox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.shapebox.FormattingEnabled = true;
            this.shapebox.Items.AddRange(new object[] {
            "球体",
            "圆柱体",
            "椭球体",
            "纺锤体",
            "长方体"});
            this.shapebox.Location = new System.Drawing.Point(120, 46);
            this.shapebox.Name = "shapebox";
            this.shapebox.Size = new System.Drawing.Size(97, 20);
            this.shapebox.TabIndex = 2;
            this.shapebox.SelectedIndexChanged += new System.EventHandler(this.shapebox_SelectedIndexChanged);
            // 
            // shapepic
            // 
            this.shapepic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.shapepic.Location = new System.Drawing.Point(250, 20);
            this.shapepic.Name = "shapepic";
            this.shapepic.Size = new System.Drawing.Size(180, 150);
            this.shapepic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.shapepic.TabIndex = 3;
            this.shapepic.TabStop = false;
            // 
            // formulalbl
            // 
            this.formulalbl.AutoSize = true;
            this.formulalbl.Location = new System.Drawing.Point(34, 80);
            this.formulalbl.Name = "formulalbl";
            this.formulalbl.Size = new System.Drawing.Size(0, 12);
            this.formulalbl.TabIndex = 4;
            // 
            // albl
            // 
            this.albl.AutoSize = true;
            this.albl.Location = new System.Drawing.Point(34, 185);
            this.albl.Name = "albl";
            this.albl.Size = new System.Drawing.Size(0, 12);
            this.albl.TabIndex = 5;
            // 
            // abox
            // 
            this.abox.Location = new System.Drawing.Point(120, 181);
            this.abox.Name = "abox";
            this.abox.Size = new System.Drawing.Size(97, 21);
            this.abox.TabIndex = 6;
            // 
            // blbl
            // 
            this.blbl.AutoSize = true;
            this.blbl.Location = new System.Drawing.Point(34, 215);
            this.blbl.Name = "blbl";
            this.blbl.Size = new System.Drawing.Size(0, 12);
            this.blbl.TabIndex = 7;
            // 
            // bbox
            // 
            this.bbox.Location = new System.Drawing.Point(120, 211);
            this.bbox.Name = "bbox";
            this.bbox.Size = new System.Drawing.Size(97, 21);
            this.bbox.TabIndex = 8;
            // 
            // clbl
            // 
            this.clbl.AutoSize = true;
            this.clbl.Location = new System.Drawing.Point(34, 245);
            this.clbl.Name = "clbl";
            this.clbl.Size = new System.Drawing.Size(0, 12);
            this.clbl.TabIndex = 9;
            // 
            // cbox
            // 
            this.cbox.Location = new System.Drawing.Point(120, 241);
            this.cbox.Name = "cbox";
            this.cbox.Size = new System.Drawing.Size(97, 21);
            this.cbox.TabIndex = 10;
            // 
            // calc
            // 
            this.calc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.calc.Location = new System.Drawing.Point(34, 285);
            this.calc.Name = "calc";
            this.calc.Size = new System.Drawing.Size(99, 23);
            this.calc.TabIndex = 11;
            this.calc.Text = "计算细胞体积";
            this.calc.UseVisualStyleBackColor = true;
            this.calc.Click += new System.EventHandler(this.calc_Click);
            // 
            // cellvollbl
            // 
            this.cellvollbl.AutoSize = true;
            this.cellvollbl.Location = new System.Drawing.Point(173, 290);
            this.cellvollbl.Name = "cellvollbl";
            this.cellvollbl.Size = new System.Drawing.Size(0, 12);
            this.cellvollbl.TabIndex = 12;
            // 
            // curmeanlbl
            // 
            this.curmeanlbl.AutoSize = true;
            this.curmeanlbl.Location = new System.Drawing.Point(34, 340);
            this.curmeanlbl.Name = "curmeanlbl";
            this.curmeanlbl.Size = new System.Drawing.Size(125, 12);
            this.curmeanlbl.TabIndex = 13;
            this.curmeanlbl.Text = "当前样品细胞平均体积";
            // 
            // meancellvollbl
            // 
            this.meancellvollbl.AutoSize = true;
            this.meancellvollbl.Location = new System.Drawing.Point(173, 340);
            this.meancellvollbl.Name = "meancellvollbl";
            this.meancellvollbl.Size = new System.Drawing.Size(0, 12);
            this.meancellvollbl.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 380);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "历史细胞平均体积";
            // 
            // hismeancellvollbl
            // 
            this.hismeancellvollbl.AutoSize = true;
            this.hismeancellvollbl.Location = new System.Drawing.Point(173, 380);
            this.hismeancellvollbl.Name = "hismeancellvollbl";
            this.hismeancellvollbl.Size = new System.Drawing.Size(0, 12);
            this.hismeancellvollbl.TabIndex = 16;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.ContextMenuStrip = this.contextMenuStrip1;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(536, 453);
            this.dgv.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.volcopy,
            this.voldelrow});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(143, 48);
            // 
            // volcopy
            // 
            this.volcopy.Name = "volcopy";
            this.volcopy.Size = new System.Drawing.Size(142, 22);
            this.volcopy.Text = "复制到剪切板";
            this.volcopy.Click += new System.EventHandler(this.volcopy_Click);
            // 
            // voldelrow
            // 
            this.voldelrow.Name = "voldelrow";
            this.voldelrow.Size = new System.Drawing.Size(142, 22);
            this.voldelrow.Text = "删除错误行";
            this.voldelrow.Click += new System.EventHandler(this.voldelrow_Click);
            // 
            // cellvol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 457);
            this.Controls.Add(this.splitContainer1);
            this.Name = "cellvol";
            this.Text = "细胞体积";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.cellvol_FormClosing);
            this.Load += new System.EventHandler(this.cellvol_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shapepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label unitlbl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox shapebox;
        private System.Windows.Forms.PictureBox shapepic;
        private System.Windows.Forms.Label formulalbl;
        private System.Windows.Forms.Label albl;
        private System.Windows.Forms.TextBox abox;
        private System.Windows.Forms.Label blbl;
        private System.Windows.Forms.TextBox bbox;
        private System.Windows.Forms.Label clbl;
        private System.Windows.Forms.TextBox cbox;
        private System.Windows.Forms.Button calc;
        private System.Windows.Forms.Label cellvollbl;
        private System.Windows.Forms.Label curmeanlbl;
        private System.Windows.Forms.Label meancellvollbl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label hismeancellvollbl;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem volcopy;
        private System.Windows.Forms.ToolStripMenuItem voldelrow;
    }
}
