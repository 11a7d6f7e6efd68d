namespace main
{
    partial class site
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
            this.sitedgv = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.savebtn = new System.Windows.Forms.Button();
            this.delbtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.sitedgv)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sitedgv
            // 
            this.sitedgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sitedgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sitedgv.Location = new System.Drawing.Point(0, 32);
            this.sitedgv.Name = "sitedgv";
            this.sitedgv.RowTemplate.Height = 23;
            this.sitedgv.Size = new System.Drawing.Size(684, 429);
            this.sitedgv.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.delbtn);
            this.panel1.Controls.Add(this.savebtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 32);
            this.panel1.TabIndex = 1;
            // 
            // savebtn
            // 
            this.savebtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.savebtn.Location = new System.Drawing.Point(12, 4);
            this.savebtn.Name = "savebtn";
            this.savebtn.Size = new System.Drawing.Size(75, 23);
            this.savebtn.TabIndex = 0;
            this.savebtn.Text = "保存";
            this.savebtn.UseVisualStyleBackColor = true;
            this.savebtn.Click += new System.EventHandler(this.savebtn_Click);
            // 
            // delbtn
            // 
            this.delbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.delbtn.Location = new System.Drawing.Point(100, 4);
            this.delbtn.Name = "delbtn";
            this.delbtn.Size = new System.Drawing.Size(75, 23);
            this.delbtn.TabIndex = 1;
            this.delbtn.Text = "删除";
            this.delbtn.UseVisualStyleBackColor = true;
            this.delbtn.Click += new System.EventHandler(this.delbtn_Click);
            // 
            // site
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.sitedgv);
            this.Controls.Add(this.panel1);
            this.Name = "site";
            this.Text = "采样点数据库";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.site_FormClosing);
            this.Load += new System.EventHandler(this.site_Load);
            this.Shown += new System.EventHandler(this.site_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.sitedgv)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView sitedgv;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button savebtn;
        private System.Windows.Forms.Button delbtn;
    }
}
