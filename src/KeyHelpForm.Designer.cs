namespace main
{
    partial class KeyHelpForm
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
            this.keydgv = new System.Windows.Forms.DataGridView();
            this.keycol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.funccol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wherecol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.keydgv)).BeginInit();
            this.SuspendLayout();
            // 
            // keydgv
            // 
            this.keydgv.AllowUserToAddRows = false;
            this.keydgv.AllowUserToDeleteRows = false;
            this.keydgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.keydgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.keydgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.keycol,
            this.funccol,
            this.wherecol});
            this.keydgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keydgv.Location = new System.Drawing.Point(0, 0);
            this.keydgv.Name = "keydgv";
            this.keydgv.ReadOnly = true;
            this.keydgv.RowHeadersVisible = false;
            this.keydgv.RowTemplate.Height = 23;
            this.keydgv.Size = new System.Drawing.Size(840, 480);
            this.keydgv.TabIndex = 0;
            // 
            // keycol
            // 
            this.keycol.HeaderText = "按键";
            this.keycol.Name = "keycol";
            this.keycol.ReadOnly = true;
            this.keycol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // funccol
            // 
            this.funccol.HeaderText = "功能";
            this.funccol.Name = "funccol";
            this.funccol.ReadOnly = true;
            this.funccol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // wherecol
            // 
            this.wherecol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.wherecol.HeaderText = "适用位置";
            this.wherecol.Name = "wherecol";
            this.wherecol.ReadOnly = true;
            this.wherecol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // KeyHelpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 480);
            this.Controls.Add(this.keydgv);
            this.Name = "KeyHelpForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "快捷键说明";
            this.Load += new System.EventHandler(this.KeyHelpForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.keydgv)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView keydgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn keycol;
        private System.Windows.Forms.DataGridViewTextBoxColumn funccol;
        private System.Windows.Forms.DataGridViewTextBoxColumn wherecol;
    }
}
