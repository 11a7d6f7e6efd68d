using System;
using System.Windows.Forms;

namespace main {
    partial class gsetup {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(gsetup));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.globalsetup = new System.Windows.Forms.GroupBox();
            this.unidentfolder = new System.Windows.Forms.TextBox();
            this.identfolder = new System.Windows.Forms.TextBox();
            this.rootpath = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.picsearch = new System.Windows.Forms.ComboBox();
            this.taxlang = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.blknline = new System.Windows.Forms.TextBox();
            this.ccnday = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rulerlength = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbcountmode = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.totfvvol = new System.Windows.Forms.TextBox();
            this.totfvno = new System.Windows.Forms.TextBox();
            this.fvno = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.countingvol = new System.Windows.Forms.TextBox();
            this.totsqno = new System.Windows.Forms.TextBox();
            this.sqno = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cachedbname = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cachedbpass = new System.Windows.Forms.TextBox();
            this.cachedbuid = new System.Windows.Forms.TextBox();
            this.cachedbport = new System.Windows.Forms.TextBox();
            this.cachedbhost = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.mysqltogsetup = new System.Windows.Forms.Button();
            this.gsetuptomysql = new System.Windows.Forms.Button();
            this.ccdautofolder = new System.Windows.Forms.TextBox();
            this.ccdautonamepre = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.ccdautoname = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.ccdprocname = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.datasaveinterval = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.init = new System.Windows.Forms.Button();
            this.ccdfnformat = new System.Windows.Forms.ComboBox();
            this.ccdpicpath = new System.Windows.Forms.TextBox();
            this.ccdfnpre = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.globalsetup.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(410, 413);
            this.panel1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(410, 413);
            this.tabControl1.TabIndex = 16;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitContainer2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(402, 387);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "常规设置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.globalsetup);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer2.Size = new System.Drawing.Size(396, 381);
            this.splitContainer2.SplitterDistance = 179;
            this.splitContainer2.TabIndex = 15;
            // 
            // globalsetup
            // 
            this.globalsetup.Controls.Add(this.unidentfolder);
            this.globalsetup.Controls.Add(this.identfolder);
            this.globalsetup.Controls.Add(this.rootpath);
            this.globalsetup.Controls.Add(this.label4);
            this.globalsetup.Controls.Add(this.label3);
            this.globalsetup.Controls.Add(this.label1);
            this.globalsetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.globalsetup.Location = new System.Drawing.Point(0, 0);
            this.globalsetup.Margin = new System.Windows.Forms.Padding(10);
            this.globalsetup.Name = "globalsetup";
            this.globalsetup.Size = new System.Drawing.Size(396, 179);
            this.globalsetup.TabIndex = 10;
            this.globalsetup.TabStop = false;
            this.globalsetup.Text = "工作路径设置";
            this.globalsetup.Enter += new System.EventHandler(this.globalsetup_Enter);
            // 
            // unidentfolder
            // 
            this.unidentfolder.Location = new System.Drawing.Point(239, 90);
            this.unidentfolder.Name = "unidentfolder";
            this.unidentfolder.Size = new System.Drawing.Size(141, 21);
            this.unidentfolder.TabIndex = 3;
            this.unidentfolder.Text = "unidentified";
            // 
            // identfolder
            // 
            this.identfolder.Location = new System.Drawing.Point(239, 57);
            this.identfolder.Name = "identfolder";
            this.identfolder.Size = new System.Drawing.Size(141, 21);
            this.identfolder.TabIndex = 2;
            this.identfolder.Text = "identified";
            // 
            // rootpath
            // 
            this.rootpath.Location = new System.Drawing.Point(239, 26);
            this.rootpath.Name = "rootpath";
            this.rootpath.Size = new System.Drawing.Size(141, 21);
            this.rootpath.TabIndex = 1;
            this.rootpath.Text = "d:/cc";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 13;
            this.label4.Text = "未鉴定文件夹";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "鉴定文件夹";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(179, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "根目录(不含空格，用“/”分隔)";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.picsearch);
            this.groupBox3.Controls.Add(this.taxlang);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.blknline);
            this.groupBox3.Controls.Add(this.ccnday);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(396, 198);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "显示设置";
            // 
            // picsearch
            // 
            this.picsearch.FormattingEnabled = true;
            this.picsearch.ItemHeight = 12;
            this.picsearch.Items.AddRange(new object[] {
            "google",
            "bing",
            "baidu"});
            this.picsearch.Location = new System.Drawing.Point(243, 130);
            this.picsearch.Name = "picsearch";
            this.picsearch.Size = new System.Drawing.Size(137, 20);
            this.picsearch.TabIndex = 27;
            this.picsearch.Text = "bing";
            // 
            // taxlang
            // 
            this.taxlang.FormattingEnabled = true;
            this.taxlang.ItemHeight = 12;
            this.taxlang.Items.AddRange(new object[] {
            "English",
            "Chinese"});
            this.taxlang.Location = new System.Drawing.Point(243, 92);
            this.taxlang.Name = "taxlang";
            this.taxlang.Size = new System.Drawing.Size(137, 20);
            this.taxlang.TabIndex = 26;
            this.taxlang.Text = "English";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(30, 133);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 12);
            this.label13.TabIndex = 24;
            this.label13.Text = "图片搜索引擎";
            // 
            // blknline
            // 
            this.blknline.Location = new System.Drawing.Point(243, 59);
            this.blknline.Name = "blknline";
            this.blknline.Size = new System.Drawing.Size(137, 21);
            this.blknline.TabIndex = 5;
            this.blknline.Text = "100";
            this.blknline.TextChanged += new System.EventHandler(this.blknline_TextChanged);
            // 
            // ccnday
            // 
            this.ccnday.Location = new System.Drawing.Point(243, 26);
            this.ccnday.Name = "ccnday";
            this.ccnday.Size = new System.Drawing.Size(137, 21);
            this.ccnday.TabIndex = 4;
            this.ccnday.Text = "7";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(30, 63);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(113, 12);
            this.label16.TabIndex = 12;
            this.label16.Text = "空行显示_行(整数）";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(30, 96);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(89, 12);
            this.label17.TabIndex = 11;
            this.label17.Text = "藻种名默认语言";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(30, 30);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(149, 12);
            this.label18.TabIndex = 10;
            this.label18.Text = "数据筛选（最后_天,整数）";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox6);
            this.tabPage4.Controls.Add(this.groupBox5);
            this.tabPage4.Controls.Add(this.groupBox2);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(402, 387);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "计数模式";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.rulerlength);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.cmbcountmode);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Location = new System.Drawing.Point(3, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(386, 83);
            this.groupBox6.TabIndex = 31;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "公式相关设置";
            // 
            // rulerlength
            // 
            this.rulerlength.Location = new System.Drawing.Point(239, 48);
            this.rulerlength.Name = "rulerlength";
            this.rulerlength.Size = new System.Drawing.Size(141, 21);
            this.rulerlength.TabIndex = 9;
            this.rulerlength.Text = "19.51";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(18, 53);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(203, 12);
            this.label9.TabIndex = 31;
            this.label9.Text = "单位测微尺对应长度(10倍物镜，µm）";
            // 
            // cmbcountmode
            // 
            this.cmbcountmode.FormattingEnabled = true;
            this.cmbcountmode.Items.AddRange(new object[] {
            "1:计数板格子",
            "2:目镜视野"});
            this.cmbcountmode.Location = new System.Drawing.Point(239, 18);
            this.cmbcountmode.Name = "cmbcountmode";
            this.cmbcountmode.Size = new System.Drawing.Size(143, 20);
            this.cmbcountmode.TabIndex = 8;
            this.cmbcountmode.Text = "2:目镜视野";
            this.cmbcountmode.SelectedIndexChanged += new System.EventHandler(this.countmode_SelectedIndexChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(20, 21);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(77, 12);
            this.label27.TabIndex = 29;
            this.label27.Text = "默认计数模式";
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox5.Controls.Add(this.totfvvol);
            this.groupBox5.Controls.Add(this.totfvno);
            this.groupBox5.Controls.Add(this.fvno);
            this.groupBox5.Controls.Add(this.label28);
            this.groupBox5.Controls.Add(this.label29);
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Location = new System.Drawing.Point(3, 259);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(386, 122);
            this.groupBox5.TabIndex = 30;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "目镜视野计数模式";
            // 
            // totfvvol
            // 
            this.totfvvol.Location = new System.Drawing.Point(235, 90);
            this.totfvvol.Name = "totfvvol";
            this.totfvvol.Size = new System.Drawing.Size(145, 21);
            this.totfvvol.TabIndex = 15;
            this.totfvvol.Text = "0.1208";
            // 
            // totfvno
            // 
            this.totfvno.Location = new System.Drawing.Point(235, 56);
            this.totfvno.Name = "totfvno";
            this.totfvno.Size = new System.Drawing.Size(145, 21);
            this.totfvno.TabIndex = 14;
            this.totfvno.Text = "100";
            // 
            // fvno
            // 
            this.fvno.Location = new System.Drawing.Point(235, 23);
            this.fvno.Name = "fvno";
            this.fvno.Size = new System.Drawing.Size(145, 21);
            this.fvno.TabIndex = 13;
            this.fvno.Text = "100";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(26, 93);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(185, 12);
            this.label28.TabIndex = 27;
            this.label28.Text = "10X物镜下总视野数对应体积（mL)";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(26, 60);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(167, 12);
            this.label29.TabIndex = 26;
            this.label29.Text = "10X物镜下总视野数（取整数）";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(26, 28);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(155, 12);
            this.label30.TabIndex = 25;
            this.label30.Text = "默认计数视野（整数1-100）";
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox2.Controls.Add(this.countingvol);
            this.groupBox2.Controls.Add(this.totsqno);
            this.groupBox2.Controls.Add(this.sqno);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Location = new System.Drawing.Point(3, 107);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(386, 127);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "计数板格子计数模式";
            // 
            // countingvol
            // 
            this.countingvol.Location = new System.Drawing.Point(239, 86);
            this.countingvol.Name = "countingvol";
            this.countingvol.Size = new System.Drawing.Size(141, 21);
            this.countingvol.TabIndex = 12;
            this.countingvol.Text = "0.1";
            // 
            // totsqno
            // 
            this.totsqno.Location = new System.Drawing.Point(239, 53);
            this.totsqno.Name = "totsqno";
            this.totsqno.Size = new System.Drawing.Size(141, 21);
            this.totsqno.TabIndex = 11;
            this.totsqno.Text = "100";
            // 
            // sqno
            // 
            this.sqno.Location = new System.Drawing.Point(239, 19);
            this.sqno.Name = "sqno";
            this.sqno.Size = new System.Drawing.Size(141, 21);
            this.sqno.TabIndex = 10;
            this.sqno.Text = "10";
            this.sqno.Leave += new System.EventHandler(this.sqno_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(30, 90);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(119, 12);
            this.label10.TabIndex = 12;
            this.label10.Text = "计数板装样体积（mL)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(30, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(137, 12);
            this.label11.TabIndex = 11;
            this.label11.Text = "计数板总格子数（整数）";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(30, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(155, 12);
            this.label12.TabIndex = 10;
            this.label12.Text = "默认计数格子（整数1-100）";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitContainer1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(402, 387);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "数据库设置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Size = new System.Drawing.Size(396, 381);
            this.splitContainer1.SplitterDistance = 179;
            this.splitContainer1.TabIndex = 16;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cachedbname);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cachedbpass);
            this.groupBox1.Controls.Add(this.cachedbuid);
            this.groupBox1.Controls.Add(this.cachedbport);
            this.groupBox1.Controls.Add(this.cachedbhost);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(396, 179);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "本地缓存Mysql数据库设置（待开发）";
            // 
            // cachedbname
            // 
            this.cachedbname.Location = new System.Drawing.Point(242, 151);
            this.cachedbname.Name = "cachedbname";
            this.cachedbname.Size = new System.Drawing.Size(137, 21);
            this.cachedbname.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "数据库名称";
            // 
            // cachedbpass
            // 
            this.cachedbpass.Location = new System.Drawing.Point(243, 120);
            this.cachedbpass.Name = "cachedbpass";
            this.cachedbpass.PasswordChar = '*';
            this.cachedbpass.Size = new System.Drawing.Size(137, 21);
            this.cachedbpass.TabIndex = 19;
            // 
            // cachedbuid
            // 
            this.cachedbuid.Location = new System.Drawing.Point(243, 89);
            this.cachedbuid.Name = "cachedbuid";
            this.cachedbuid.Size = new System.Drawing.Size(137, 21);
            this.cachedbuid.TabIndex = 18;
            this.cachedbuid.Text = "root";
            // 
            // cachedbport
            // 
            this.cachedbport.Location = new System.Drawing.Point(243, 57);
            this.cachedbport.Name = "cachedbport";
            this.cachedbport.Size = new System.Drawing.Size(137, 21);
            this.cachedbport.TabIndex = 17;
            this.cachedbport.Text = "3306";
            // 
            // cachedbhost
            // 
            this.cachedbhost.Location = new System.Drawing.Point(243, 26);
            this.cachedbhost.Name = "cachedbhost";
            this.cachedbhost.Size = new System.Drawing.Size(137, 21);
            this.cachedbhost.TabIndex = 16;
            this.cachedbhost.Text = "localhost";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "服务器地址";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(30, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "端口";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(30, 125);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 17;
            this.label8.Text = "密码";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(30, 93);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "用户名";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(402, 387);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "高级";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.mysqltogsetup);
            this.groupBox4.Controls.Add(this.gsetuptomysql);
            this.groupBox4.Controls.Add(this.ccdautofolder);
            this.groupBox4.Controls.Add(this.ccdautonamepre);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.ccdautoname);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.ccdprocname);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.datasaveinterval);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.init);
            this.groupBox4.Controls.Add(this.ccdfnformat);
            this.groupBox4.Controls.Add(this.ccdpicpath);
            this.groupBox4.Controls.Add(this.ccdfnpre);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(10);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(396, 381);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "高级设置";
            // 
            // mysqltogsetup
            // 
            this.mysqltogsetup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mysqltogsetup.Location = new System.Drawing.Point(194, 354);
            this.mysqltogsetup.Name = "mysqltogsetup";
            this.mysqltogsetup.Size = new System.Drawing.Size(186, 23);
            this.mysqltogsetup.TabIndex = 41;
            this.mysqltogsetup.Text = "从数据库下载设置";
            this.mysqltogsetup.UseVisualStyleBackColor = true;
            this.mysqltogsetup.Click += new System.EventHandler(this.mysqltogsetup_Click);
            // 
            // gsetuptomysql
            // 
            this.gsetuptomysql.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gsetuptomysql.Location = new System.Drawing.Point(194, 326);
            this.gsetuptomysql.Name = "gsetuptomysql";
            this.gsetuptomysql.Size = new System.Drawing.Size(186, 23);
            this.gsetuptomysql.TabIndex = 40;
            this.gsetuptomysql.Text = "该设置已审核，保存至数据库";
            this.gsetuptomysql.UseVisualStyleBackColor = true;
            this.gsetuptomysql.Click += new System.EventHandler(this.gsetuptomysql_Click);
            // 
            // ccdautofolder
            // 
            this.ccdautofolder.Location = new System.Drawing.Point(242, 284);
            this.ccdautofolder.Name = "ccdautofolder";
            this.ccdautofolder.Size = new System.Drawing.Size(138, 21);
            this.ccdautofolder.TabIndex = 39;
            this.ccdautofolder.Text = "d:/CCD/";
            // 
            // ccdautonamepre
            // 
            this.ccdautonamepre.Location = new System.Drawing.Point(242, 250);
            this.ccdautonamepre.Name = "ccdautonamepre";
            this.ccdautonamepre.Size = new System.Drawing.Size(138, 21);
            this.ccdautonamepre.TabIndex = 28;
            this.ccdautonamepre.Text = "CCD";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(30, 255);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(131, 12);
            this.label25.TabIndex = 37;
            this.label25.Text = "CCD自动拍照文件名前缀";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(30, 287);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(209, 12);
            this.label26.TabIndex = 38;
            this.label26.Text = "CCD保存路径(不含空格，用“/”分隔)";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label24.Location = new System.Drawing.Point(31, 229);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(149, 12);
            this.label24.TabIndex = 36;
            this.label24.Text = "如: AC20180101083015.jpg";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label23.Location = new System.Drawing.Point(31, 215);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(173, 12);
            this.label23.TabIndex = 35;
            this.label23.Text = "拍照软件不支持格式设置时启用";
            // 
            // ccdautoname
            // 
            this.ccdautoname.FormattingEnabled = true;
            this.ccdautoname.ItemHeight = 12;
            this.ccdautoname.Items.AddRange(new object[] {
            "启用",
            "禁用"});
            this.ccdautoname.Location = new System.Drawing.Point(242, 198);
            this.ccdautoname.Name = "ccdautoname";
            this.ccdautoname.Size = new System.Drawing.Size(138, 20);
            this.ccdautoname.TabIndex = 34;
            this.ccdautoname.Text = "禁用";
            this.ccdautoname.SelectedIndexChanged += new System.EventHandler(this.ccdautoname_SelectedIndexChanged);
            this.ccdautoname.SelectedValueChanged += new System.EventHandler(this.ccdautoname_SelectedValueChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label22.Location = new System.Drawing.Point(30, 201);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(131, 12);
            this.label22.TabIndex = 33;
            this.label22.Tag = "";
            this.label22.Text = "CCD拍照文件自动重命名";
            // 
            // ccdprocname
            // 
            this.ccdprocname.FormattingEnabled = true;
            this.ccdprocname.ItemHeight = 12;
            this.ccdprocname.Items.AddRange(new object[] {
            "cellsens"});
            this.ccdprocname.Location = new System.Drawing.Point(242, 126);
            this.ccdprocname.Name = "ccdprocname";
            this.ccdprocname.Size = new System.Drawing.Size(138, 20);
            this.ccdprocname.TabIndex = 32;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(30, 134);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(83, 12);
            this.label21.TabIndex = 31;
            this.label21.Text = "CCD软件进程名";
            // 
            // datasaveinterval
            // 
            this.datasaveinterval.Location = new System.Drawing.Point(242, 162);
            this.datasaveinterval.Name = "datasaveinterval";
            this.datasaveinterval.Size = new System.Drawing.Size(138, 21);
            this.datasaveinterval.TabIndex = 26;
            this.datasaveinterval.Text = "5";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(30, 166);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(167, 12);
            this.label19.TabIndex = 29;
            this.label19.Text = "计数数据自动保存间隔（min）";
            // 
            // init
            // 
            this.init.Cursor = System.Windows.Forms.Cursors.Hand;
            this.init.Location = new System.Drawing.Point(6, 354);
            this.init.Name = "init";
            this.init.Size = new System.Drawing.Size(135, 23);
            this.init.TabIndex = 28;
            this.init.Text = "初始化所有全局参数";
            this.init.UseVisualStyleBackColor = true;
            this.init.Click += new System.EventHandler(this.init_Click);
            // 
            // ccdfnformat
            // 
            this.ccdfnformat.FormattingEnabled = true;
            this.ccdfnformat.ItemHeight = 12;
            this.ccdfnformat.Items.AddRange(new object[] {
            "jpg",
            "png",
            "gif",
            "tif",
            "bmp"});
            this.ccdfnformat.Location = new System.Drawing.Point(242, 60);
            this.ccdfnformat.Name = "ccdfnformat";
            this.ccdfnformat.Size = new System.Drawing.Size(138, 20);
            this.ccdfnformat.TabIndex = 27;
            this.ccdfnformat.Text = "jpg";
            // 
            // ccdpicpath
            // 
            this.ccdpicpath.Location = new System.Drawing.Point(242, 92);
            this.ccdpicpath.Name = "ccdpicpath";
            this.ccdpicpath.Size = new System.Drawing.Size(138, 21);
            this.ccdpicpath.TabIndex = 23;
            this.ccdpicpath.Text = "d:/cc/image";
            // 
            // ccdfnpre
            // 
            this.ccdfnpre.Location = new System.Drawing.Point(242, 26);
            this.ccdfnpre.Name = "ccdfnpre";
            this.ccdfnpre.Size = new System.Drawing.Size(138, 21);
            this.ccdfnpre.TabIndex = 21;
            this.ccdfnpre.Text = "cc";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(30, 30);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(89, 12);
            this.label14.TabIndex = 14;
            this.label14.Text = "图片文件名前缀";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(30, 63);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(95, 12);
            this.label15.TabIndex = 15;
            this.label15.Text = "CCD拍照图片格式";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(30, 96);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(191, 12);
            this.label20.TabIndex = 16;
            this.label20.Text = "图片路径(不含空格，用“/”分隔)";
            // 
            // gsetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 413);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "gsetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "全局设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.gsetup_FormClosing);
            this.Load += new System.EventHandler(this.gsetup_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.globalsetup.ResumeLayout(false);
            this.globalsetup.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }


        private Panel panel1;
        private GroupBox groupBox1;
        private Label label5;
        private Label label6;
        private Label label8;
        private Label label7;
        private GroupBox globalsetup;
        private Label label4;
        private Label label3;
        private Label label1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private SplitContainer splitContainer2;
        private TextBox unidentfolder;
        private TextBox identfolder;
        private TextBox rootpath;
        private TabPage tabPage2;
        private SplitContainer splitContainer1;
        private TextBox cachedbpass;
        private TextBox cachedbuid;
        private TextBox cachedbport;
        private TextBox cachedbhost;
        private TabPage tabPage3;
        private GroupBox groupBox4;
        private TextBox ccdpicpath;
        private TextBox ccdfnpre;
        private Label label14;
        private Label label15;
        private Label label20;
        private ComboBox ccdfnformat;
        private Button init;
        private TextBox datasaveinterval;
        private Label label19;
        private ComboBox ccdprocname;
        private Label label21;
        private TextBox cachedbname;
        private Label label2;
        private ComboBox ccdautoname;
        private Label label22;
        private Label label24;
        private Label label23;
        private TextBox ccdautofolder;
        private TextBox ccdautonamepre;
        private Label label25;
        private Label label26;
        private GroupBox groupBox3;
        private ComboBox picsearch;
        private ComboBox taxlang;
        private Label label13;
        private TextBox blknline;
        private TextBox ccnday;
        private Label label16;
        private Label label17;
        private Label label18;
        private TabPage tabPage4;
        private GroupBox groupBox6;
        private TextBox rulerlength;
        private Label label9;
        private ComboBox cmbcountmode;
        private Label label27;
        private GroupBox groupBox5;
        private TextBox totfvvol;
        private TextBox totfvno;
        private TextBox fvno;
        private Label label28;
        private Label label29;
        private Label label30;
        private GroupBox groupBox2;
        private TextBox countingvol;
        private TextBox totsqno;
        private TextBox sqno;
        private Label label10;
        private Label label11;
        private Label label12;
        private Button mysqltogsetup;
        private Button gsetuptomysql;
    }
}
