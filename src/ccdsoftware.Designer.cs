namespace main
{
    partial class ccdsoftware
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
            this.ccdprocname = new System.Windows.Forms.ComboBox();
            this.ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "拍照软件进程名";
            // 
            // ccdprocname
            // 
            this.ccdprocname.FormattingEnabled = true;
            this.ccdprocname.Items.AddRange(new object[] {
            "cellsens"});
            this.ccdprocname.Location = new System.Drawing.Point(130, 24);
            this.ccdprocname.Name = "ccdprocname";
            this.ccdprocname.Size = new System.Drawing.Size(138, 20);
            this.ccdprocname.TabIndex = 1;
            // 
            // ok
            // 
            this.ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ok.Location = new System.Drawing.Point(193, 62);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 2;
            this.ok.Text = "确定";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // ccdsoftware
            // 
            this.AcceptButton = this.ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 101);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.ccdprocname);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ccdsoftware";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "拍照软件设置";
            this.Load += new System.EventHandler(this.ccdsoftware_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ccdprocname;
        private System.Windows.Forms.Button ok;
    }
}
