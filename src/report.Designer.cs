namespace main
{
    partial class report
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
            this.label1 = new System.Windows.Forms.Label();
            this.smpbox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pidbox = new System.Windows.Forms.ComboBox();
            this.copy = new System.Windows.Forms.Button();
            this.dgv = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "样品编号";
            // 
            // smpbox
            // 
            this.smpbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.smpbox.FormattingEnabled = true;
            this.smpbox.Location = new System.Drawing.Point(71, 11);
            this.smpbox.Name = "smpbox";
            this.smpbox.Size = new System.Drawing.Size(150, 20);
            this.smpbox.TabIndex = 1;
            this.smpbox.SelectedIndexChanged += new System.EventHandler(this.smpbox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(240, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "项目编号";
            // 
            // pidbox
            // 
            this.pidbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pidbox.FormattingEnabled = true;
            this.pidbox.Location = new System.Drawing.Point(299, 11);
            this.pidbox.Name = "pidbox";
            this.pidbox.Size = new System.Drawing.Size(150, 20);
            this.pidbox.TabIndex = 3;
            this.pidbox.SelectedIndexChanged += new System.EventHandler(this.pidbox_SelectedIndexChanged);
            // 
            // copy
            // 
            this.copy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.copy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.copy.Location = new System.Drawing.Point(467, 10);
            this.copy.Name = "copy";
            this.copy.Size = new System.Drawing.Size(95, 23);
            this.copy.TabIndex = 4;
            this.copy.Text = "复制到剪切板";
            this.copy.UseVisualStyleBackColor = true;
            this.copy.Click += new System.EventHandler(this.copy_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Location = new System.Drawing.Point(12, 42);
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(550, 400);
            this.dgv.TabIndex = 5;
            // 
            // report
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 454);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.copy);
            this.Controls.Add(this.pidbox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.smpbox);
            this.Controls.Add(this.label1);
            this.Name = "report";
            this.Text = "分析报告";
            this.Load += new System.EventHandler(this.report_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox smpbox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox pidbox;
        private System.Windows.Forms.Button copy;
        private System.Windows.Forms.DataGridView dgv;
    }
}
