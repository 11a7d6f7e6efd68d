using System;
using System.Windows.Forms;

namespace main
{
    partial class dbinit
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
            this.dbhost = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dbport = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dbuid = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dbpass = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dbname = new System.Windows.Forms.TextBox();
            this.test = new System.Windows.Forms.Button();
            this.save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 33);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "服务器：";
            // 
            // dbhost
            // 
            this.dbhost.Location = new System.Drawing.Point(110, 30);
            this.dbhost.Name = "dbhost";
            this.dbhost.Size = new System.Drawing.Size(180, 21);
            this.dbhost.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 63);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "端口：";
            // 
            // dbport
            // 
            this.dbport.Location = new System.Drawing.Point(110, 60);
            this.dbport.Name = "dbport";
            this.dbport.Size = new System.Drawing.Size(180, 21);
            this.dbport.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 93);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "用户名：";
            // 
            // dbuid
            // 
            this.dbuid.Location = new System.Drawing.Point(110, 90);
            this.dbuid.Name = "dbuid";
            this.dbuid.Size = new System.Drawing.Size(180, 21);
            this.dbuid.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 123);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "密码：";
            // 
            // dbpass
            // 
            this.dbpass.Location = new System.Drawing.Point(110, 120);
            this.dbpass.Name = "dbpass";
            this.dbpass.PasswordChar = '*';
            this.dbpass.Size = new System.Drawing.Size(180, 21);
            this.dbpass.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 153);
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "数据库名：";
            // 
            // dbname
            // 
            this.dbname.Location = new System.Drawing.Point(110, 150);
            this.dbname.Name = "dbname";
            this.dbname.Size = new System.Drawing.Size(180, 21);
            this.dbname.TabIndex = 9;
            // 
            // test
            // 
            this.test.Location = new System.Drawing.Point(110, 190);
            this.test.Name = "test";
            this.test.Size = new System.Drawing.Size(80, 28);
            this.test.TabIndex = 10;
            this.test.Text = "测试连接";
            this.test.UseVisualStyleBackColor = true;
            this.test.Click += new System.EventHandler(this.test_Click);
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(210, 190);
            this.save.Name = "save";
            this.save.Size = new System.Drawing.Size(80, 28);
            this.save.TabIndex = 11;
            this.save.Text = "保存";
            this.save.UseVisualStyleBackColor = true;
            this.save.Click += new System.EventHandler(this.save_Click);
            // 
            // dbinit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 240);
            this.Controls.Add(this.save);
            this.Controls.Add(this.test);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dbname);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dbpass);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dbuid);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dbport);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dbhost);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "dbinit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据库连接设置";
            this.Load += new System.EventHandler(this.dbinit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox dbhost;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox dbport;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox dbuid;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox dbpass;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox dbname;
        private System.Windows.Forms.Button test;
        private System.Windows.Forms.Button save;
    }
}
