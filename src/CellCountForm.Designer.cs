namespace main
{
    partial class CellCountForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.startmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.savealltoolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.closetoolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ccdbmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.countingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveccToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出计数数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置为样品首行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.计数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taxdbmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.savetaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查询ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.导出藻种数据库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opentaxtoolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.exporttaxtoolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.querytaxtoolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.otherdbmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.sitedbToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sizedbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voldbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ccdidentifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlinesearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.更新样品IDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.数据分析ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.分析报告ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.在线分析ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.报告制作ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.全局设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.用户设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改密码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.google图片设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.列高亮ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.启用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.禁用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.简易计数模式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.启用ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.禁用ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.keyhelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normalerrorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.产品注册ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactmeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.关于细胞计数系统ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helptoolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.trainning = new System.Windows.Forms.ToolStripMenuItem();
            this.installtoolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.setuptoolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.operatetoolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.analysistoolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制数据到剪切板ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.粘贴ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制填充ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置样品首行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statuslbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.begin = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.genusbox = new System.Windows.Forms.TextBox();
            this.end = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.taxon = new System.Windows.Forms.Label();
            this.taxbox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.smpidbox = new System.Windows.Forms.ComboBox();
            this.operaterid = new System.Windows.Forms.Label();
            this.operatoridbox = new System.Windows.Forms.ComboBox();
            this.query = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.taxsearchbox = new System.Windows.Forms.TextBox();
            this.CcDataGrid = new System.Windows.Forms.DataGridView();
            this.TaxDataGrid = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.delete = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.datasave = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CcDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxDataGrid)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startmenu,
            this.ccdbmenu,
            this.taxdbmenu,
            this.otherdbmenu,
            this.reportmenu,
            this.setupmenu,
            this.帮助ToolStripMenuItem,
            this.trainning});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1280, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // startmenu
            // 
            this.startmenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.savealltoolStripMenuItem2,
            this.toolStripMenuItem14,
            this.closetoolStripMenuItem3,
            this.openToolStripMenuItem,
            this.打开ToolStripMenuItem,
            this.关闭ToolStripMenuItem});
            this.startmenu.Name = "startmenu";
            this.startmenu.Size = new System.Drawing.Size(36, 22);
            this.startmenu.Text = "文件";
            // 
            // savealltoolStripMenuItem2
            // 
            this.savealltoolStripMenuItem2.Name = "savealltoolStripMenuItem2";
            this.savealltoolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.savealltoolStripMenuItem2.Text = "保存全部数据";
            this.savealltoolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem14.Text = "数据备份";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.toolStripMenuItem14_Click);
            // 
            // closetoolStripMenuItem3
            // 
            this.closetoolStripMenuItem3.Name = "closetoolStripMenuItem3";
            this.closetoolStripMenuItem3.Size = new System.Drawing.Size(180, 22);
            this.closetoolStripMenuItem3.Text = "退出系统";
            this.closetoolStripMenuItem3.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openToolStripMenuItem.Text = "打开";
            this.openToolStripMenuItem.Visible = false;
            // 
            // 打开ToolStripMenuItem
            // 
            this.打开ToolStripMenuItem.Name = "打开ToolStripMenuItem";
            this.打开ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.打开ToolStripMenuItem.Text = "打开";
            this.打开ToolStripMenuItem.Visible = false;
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Visible = false;
            // 
            // ccdbmenu
            // 
            this.ccdbmenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.countingToolStripMenuItem,
            this.saveccToolStripMenuItem,
            this.查询ToolStripMenuItem,
            this.导出计数数据ToolStripMenuItem,
            this.设置为样品首行ToolStripMenuItem,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.计数ToolStripMenuItem,
            this.databaseToolStripMenuItem});
            this.ccdbmenu.Name = "ccdbmenu";
            this.ccdbmenu.Size = new System.Drawing.Size(60, 22);
            this.ccdbmenu.Text = "计数数据";
            // 
            // countingToolStripMenuItem
            // 
            this.countingToolStripMenuItem.Name = "countingToolStripMenuItem";
            this.countingToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.countingToolStripMenuItem.Text = "打开计数表";
            this.countingToolStripMenuItem.Click += new System.EventHandler(this.countingToolStripMenuItem_Click);
            // 
            // saveccToolStripMenuItem
            // 
            this.saveccToolStripMenuItem.Name = "saveccToolStripMenuItem";
            this.saveccToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.saveccToolStripMenuItem.Text = "保存计数数据";
            this.saveccToolStripMenuItem.Click += new System.EventHandler(this.ccsaveallToolStripMenuItem_Click);
            // 
            // 查询ToolStripMenuItem
            // 
            this.查询ToolStripMenuItem.Name = "查询ToolStripMenuItem";
            this.查询ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.查询ToolStripMenuItem.Text = "查询计数数据";
            this.查询ToolStripMenuItem.Click += new System.EventHandler(this.queryToolStripMenuItem_Click);
            // 
            // 导出计数数据ToolStripMenuItem
            // 
            this.导出计数数据ToolStripMenuItem.Name = "导出计数数据ToolStripMenuItem";
            this.导出计数数据ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.导出计数数据ToolStripMenuItem.Text = "导出计数数据";
            this.导出计数数据ToolStripMenuItem.Click += new System.EventHandler(this.exportccdbToolStripMenuItem_Click);
            // 
            // 设置为样品首行ToolStripMenuItem
            // 
            this.设置为样品首行ToolStripMenuItem.Name = "设置为样品首行ToolStripMenuItem";
            this.设置为样品首行ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.设置为样品首行ToolStripMenuItem.Text = "设置为样品首行";
            this.设置为样品首行ToolStripMenuItem.Click += new System.EventHandler(this.设置为样品首行ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem5.Text = "打开";
            this.toolStripMenuItem5.Visible = false;
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem6.Text = "导出";
            this.toolStripMenuItem6.Visible = false;
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem7.Text = "查询";
            this.toolStripMenuItem7.Visible = false;
            // 
            // 计数ToolStripMenuItem
            // 
            this.计数ToolStripMenuItem.Name = "计数ToolStripMenuItem";
            this.计数ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.计数ToolStripMenuItem.Text = "计数";
            this.计数ToolStripMenuItem.Visible = false;
            // 
            // databaseToolStripMenuItem
            // 
            this.databaseToolStripMenuItem.Name = "databaseToolStripMenuItem";
            this.databaseToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.databaseToolStripMenuItem.Text = "数据库";
            this.databaseToolStripMenuItem.Visible = false;
            // 
            // taxdbmenu
            // 
            this.taxdbmenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem1,
            this.savetaxToolStripMenuItem,
            this.查询ToolStripMenuItem1,
            this.导出藻种数据库ToolStripMenuItem,
            this.opentaxtoolStripMenuItem10,
            this.exporttaxtoolStripMenuItem11,
            this.querytaxtoolStripMenuItem12});
            this.taxdbmenu.Name = "taxdbmenu";
            this.taxdbmenu.Size = new System.Drawing.Size(60, 22);
            this.taxdbmenu.Text = "藻种数据";
            // 
            // openToolStripMenuItem1
            // 
            this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            this.openToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.openToolStripMenuItem1.Text = "打开藻种库";
            this.openToolStripMenuItem1.Click += new System.EventHandler(this.taxondbStripMenuItem1_Click);
            // 
            // savetaxToolStripMenuItem
            // 
            this.savetaxToolStripMenuItem.Name = "savetaxToolStripMenuItem";
            this.savetaxToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.savetaxToolStripMenuItem.Text = "保存藻种数据";
            this.savetaxToolStripMenuItem.Click += new System.EventHandler(this.button1_Click);
            // 
            // 查询ToolStripMenuItem1
            // 
            this.查询ToolStripMenuItem1.Name = "查询ToolStripMenuItem1";
            this.查询ToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.查询ToolStripMenuItem1.Text = "查询藻种";
            this.查询ToolStripMenuItem1.Click += new System.EventHandler(this.查询ToolStripMenuItem1_Click);
            // 
            // 导出藻种数据库ToolStripMenuItem
            // 
            this.导出藻种数据库ToolStripMenuItem.Name = "导出藻种数据库ToolStripMenuItem";
            this.导出藻种数据库ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.导出藻种数据库ToolStripMenuItem.Text = "导出藻种数据库";
            this.导出藻种数据库ToolStripMenuItem.Click += new System.EventHandler(this.exporttaxdbToolStripMenuItem_Click);
            // 
            // opentaxtoolStripMenuItem10
            // 
            this.opentaxtoolStripMenuItem10.Name = "opentaxtoolStripMenuItem10";
            this.opentaxtoolStripMenuItem10.Size = new System.Drawing.Size(180, 22);
            this.opentaxtoolStripMenuItem10.Text = "打开";
            this.opentaxtoolStripMenuItem10.Visible = false;
            // 
            // exporttaxtoolStripMenuItem11
            // 
            this.exporttaxtoolStripMenuItem11.Name = "exporttaxtoolStripMenuItem11";
            this.exporttaxtoolStripMenuItem11.Size = new System.Drawing.Size(180, 22);
            this.exporttaxtoolStripMenuItem11.Text = "导出";
            this.exporttaxtoolStripMenuItem11.Visible = false;
            // 
            // querytaxtoolStripMenuItem12
            // 
            this.querytaxtoolStripMenuItem12.Name = "querytaxtoolStripMenuItem12";
            this.querytaxtoolStripMenuItem12.Size = new System.Drawing.Size(180, 22);
            this.querytaxtoolStripMenuItem12.Text = "查询";
            this.querytaxtoolStripMenuItem12.Visible = false;
            // 
            // otherdbmenu
            // 
            this.otherdbmenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sitedbToolStripMenuItem1,
            this.sizedbToolStripMenuItem,
            this.voldbToolStripMenuItem,
            this.ccdidentifyToolStripMenuItem,
            this.onlinesearchToolStripMenuItem,
            this.更新样品IDToolStripMenuItem});
            this.otherdbmenu.Name = "otherdbmenu";
            this.otherdbmenu.Size = new System.Drawing.Size(72, 22);
            this.otherdbmenu.Text = "其他数据库";
            // 
            // sitedbToolStripMenuItem1
            // 
            this.sitedbToolStripMenuItem1.Name = "sitedbToolStripMenuItem1";
            this.sitedbToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.sitedbToolStripMenuItem1.Text = "采样点数据库";
            this.sitedbToolStripMenuItem1.Click += new System.EventHandler(this.打开ToolStripMenuItem1_Click);
            // 
            // sizedbToolStripMenuItem
            // 
            this.sizedbToolStripMenuItem.Name = "sizedbToolStripMenuItem";
            this.sizedbToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.sizedbToolStripMenuItem.Text = "细胞大小数据库";
            this.sizedbToolStripMenuItem.Click += new System.EventHandler(this.sizedbToolStripMenuItem_Click);
            // 
            // voldbToolStripMenuItem
            // 
            this.voldbToolStripMenuItem.Name = "voldbToolStripMenuItem";
            this.voldbToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.voldbToolStripMenuItem.Text = "细胞体积数据库";
            this.voldbToolStripMenuItem.Click += new System.EventHandler(this.voldbToolStripMenuItem_Click);
            // 
            // ccdidentifyToolStripMenuItem
            // 
            this.ccdidentifyToolStripMenuItem.Name = "ccdidentifyToolStripMenuItem";
            this.ccdidentifyToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ccdidentifyToolStripMenuItem.Text = "显微镜图片鉴定";
            this.ccdidentifyToolStripMenuItem.Click += new System.EventHandler(this.ccdidentifyToolStripMenuItem_Click);
            // 
            // onlinesearchToolStripMenuItem
            // 
            this.onlinesearchToolStripMenuItem.Name = "onlinesearchToolStripMenuItem";
            this.onlinesearchToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.onlinesearchToolStripMenuItem.Text = "在线图片搜索";
            this.onlinesearchToolStripMenuItem.Click += new System.EventHandler(this.启用在线图片搜索ToolStripMenuItem_Click);
            // 
            // 更新样品IDToolStripMenuItem
            // 
            this.更新样品IDToolStripMenuItem.Name = "更新样品IDToolStripMenuItem";
            this.更新样品IDToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.更新样品IDToolStripMenuItem.Text = "更新样品ID";
            this.更新样品IDToolStripMenuItem.Click += new System.EventHandler(this.更新样品IDToolStripMenuItem_Click);
            // 
            // reportmenu
            // 
            this.reportmenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.数据分析ToolStripMenuItem,
            this.报告制作ToolStripMenuItem});
            this.reportmenu.Name = "reportmenu";
            this.reportmenu.Size = new System.Drawing.Size(60, 22);
            this.reportmenu.Text = "分析报告";
            // 
            // 数据分析ToolStripMenuItem
            // 
            this.数据分析ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.分析报告ToolStripMenuItem,
            this.在线分析ToolStripMenuItem});
            this.数据分析ToolStripMenuItem.Name = "数据分析ToolStripMenuItem";
            this.数据分析ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.数据分析ToolStripMenuItem.Text = "数据分析";
            // 
            // 分析报告ToolStripMenuItem
            // 
            this.分析报告ToolStripMenuItem.Name = "分析报告ToolStripMenuItem";
            this.分析报告ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.分析报告ToolStripMenuItem.Text = "分析报告";
            this.分析报告ToolStripMenuItem.Click += new System.EventHandler(this.分析报告betaToolStripMenuItem_Click);
            // 
            // 在线分析ToolStripMenuItem
            // 
            this.在线分析ToolStripMenuItem.Name = "在线分析ToolStripMenuItem";
            this.在线分析ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.在线分析ToolStripMenuItem.Text = "在线分析";
            this.在线分析ToolStripMenuItem.Click += new System.EventHandler(this.在线分析ToolStripMenuItem_Click);
            // 
            // 报告制作ToolStripMenuItem
            // 
            this.报告制作ToolStripMenuItem.Name = "报告制作ToolStripMenuItem";
            this.报告制作ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.报告制作ToolStripMenuItem.Text = "报告制作";
            this.报告制作ToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem15_Click);
            // 
            // setupmenu
            // 
            this.setupmenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.全局设置ToolStripMenuItem,
            this.用户设置ToolStripMenuItem,
            this.修改密码ToolStripMenuItem,
            this.google图片设置ToolStripMenuItem,
            this.设置ToolStripMenuItem,
            this.toolStripMenuItem17,
            this.toolStripMenuItem18,
            this.toolStripMenuItem19});
            this.setupmenu.Name = "setupmenu";
            this.setupmenu.Size = new System.Drawing.Size(36, 22);
            this.setupmenu.Text = "设置";
            // 
            // 全局设置ToolStripMenuItem
            // 
            this.全局设置ToolStripMenuItem.Name = "全局设置ToolStripMenuItem";
            this.全局设置ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.全局设置ToolStripMenuItem.Text = "全局设置";
            this.全局设置ToolStripMenuItem.Click += new System.EventHandler(this.全局设置ToolStripMenuItem_Click);
            // 
            // 用户设置ToolStripMenuItem
            // 
            this.用户设置ToolStripMenuItem.Name = "用户设置ToolStripMenuItem";
            this.用户设置ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.用户设置ToolStripMenuItem.Text = "用户设置";
            this.用户设置ToolStripMenuItem.Click += new System.EventHandler(this.用户设置ToolStripMenuItem_Click);
            // 
            // 修改密码ToolStripMenuItem
            // 
            this.修改密码ToolStripMenuItem.Name = "修改密码ToolStripMenuItem";
            this.修改密码ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.修改密码ToolStripMenuItem.Text = "修改密码";
            this.修改密码ToolStripMenuItem.Click += new System.EventHandler(this.modifypassToolStripMenuItem_Click);
            // 
            // google图片设置ToolStripMenuItem
            // 
            this.google图片设置ToolStripMenuItem.Name = "google图片设置ToolStripMenuItem";
            this.google图片设置ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.google图片设置ToolStripMenuItem.Text = "google图片设置";
            this.google图片设置ToolStripMenuItem.Click += new System.EventHandler(this.googlepicsetupToolStripMenuItem1_Click);
            // 
            // 设置ToolStripMenuItem
            // 
            this.设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.列高亮ToolStripMenuItem,
            this.简易计数模式ToolStripMenuItem});
            this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            this.设置ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.设置ToolStripMenuItem.Text = "显示设置";
            // 
            // 列高亮ToolStripMenuItem
            // 
            this.列高亮ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.启用ToolStripMenuItem,
            this.禁用ToolStripMenuItem});
            this.列高亮ToolStripMenuItem.Name = "列高亮ToolStripMenuItem";
            this.列高亮ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.列高亮ToolStripMenuItem.Text = "列高亮";
            // 
            // 启用ToolStripMenuItem
            // 
            this.启用ToolStripMenuItem.Name = "启用ToolStripMenuItem";
            this.启用ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.启用ToolStripMenuItem.Text = "启用";
            this.启用ToolStripMenuItem.Click += new System.EventHandler(this.启用ToolStripMenuItem_Click);
            // 
            // 禁用ToolStripMenuItem
            // 
            this.禁用ToolStripMenuItem.Name = "禁用ToolStripMenuItem";
            this.禁用ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.禁用ToolStripMenuItem.Text = "禁用";
            this.禁用ToolStripMenuItem.Click += new System.EventHandler(this.禁用ToolStripMenuItem_Click);
            // 
            // 简易计数模式ToolStripMenuItem
            // 
            this.简易计数模式ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.启用ToolStripMenuItem1,
            this.禁用ToolStripMenuItem1});
            this.简易计数模式ToolStripMenuItem.Name = "简易计数模式ToolStripMenuItem";
            this.简易计数模式ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.简易计数模式ToolStripMenuItem.Text = "简易计数模式";
            // 
            // 启用ToolStripMenuItem1
            // 
            this.启用ToolStripMenuItem1.Name = "启用ToolStripMenuItem1";
            this.启用ToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.启用ToolStripMenuItem1.Text = "启用";
            this.启用ToolStripMenuItem1.Click += new System.EventHandler(this.simplemodeenableToolStripMenuItem1_Click);
            // 
            // 禁用ToolStripMenuItem1
            // 
            this.禁用ToolStripMenuItem1.Name = "禁用ToolStripMenuItem1";
            this.禁用ToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.禁用ToolStripMenuItem1.Text = "禁用";
            this.禁用ToolStripMenuItem1.Click += new System.EventHandler(this.simplemodedisableToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem17.Text = "全局设置";
            this.toolStripMenuItem17.Visible = false;
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem18.Text = "用户设置";
            this.toolStripMenuItem18.Visible = false;
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem19.Text = "修改密码";
            this.toolStripMenuItem19.Visible = false;
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看帮助ToolStripMenuItem,
            this.产品注册ToolStripMenuItem,
            this.contactmeToolStripMenuItem1,
            this.关于细胞计数系统ToolStripMenuItem,
            this.helptoolStripMenuItem20,
            this.toolStripMenuItem22,
            this.toolStripMenuItem23});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(36, 22);
            this.帮助ToolStripMenuItem.Text = "帮助";
            // 
            // 查看帮助ToolStripMenuItem
            // 
            this.查看帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpmenu,
            this.keyhelpToolStripMenuItem,
            this.normalerrorToolStripMenuItem});
            this.查看帮助ToolStripMenuItem.Name = "查看帮助ToolStripMenuItem";
            this.查看帮助ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.查看帮助ToolStripMenuItem.Text = "查看帮助";
            // 
            // helpmenu
            // 
            this.helpmenu.Name = "helpmenu";
            this.helpmenu.Size = new System.Drawing.Size(180, 22);
            this.helpmenu.Text = "使用说明书";
            this.helpmenu.Click += new System.EventHandler(this.helpmenu_Click);
            // 
            // keyhelpToolStripMenuItem
            // 
            this.keyhelpToolStripMenuItem.Name = "keyhelpToolStripMenuItem";
            this.keyhelpToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.keyhelpToolStripMenuItem.Text = "快捷键说明";
            this.keyhelpToolStripMenuItem.Click += new System.EventHandler(this.keyhelpToolStripMenuItem_Click);
            // 
            // normalerrorToolStripMenuItem
            // 
            this.normalerrorToolStripMenuItem.Name = "normalerrorToolStripMenuItem";
            this.normalerrorToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.normalerrorToolStripMenuItem.Text = "常见错误";
            this.normalerrorToolStripMenuItem.Click += new System.EventHandler(this.常见错误ToolStripMenuItem_Click);
            // 
            // 产品注册ToolStripMenuItem
            // 
            this.产品注册ToolStripMenuItem.Name = "产品注册ToolStripMenuItem";
            this.产品注册ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.产品注册ToolStripMenuItem.Text = "产品注册";
            this.产品注册ToolStripMenuItem.Click += new System.EventHandler(this.registToolStripMenuItem_Click);
            // 
            // contactmeToolStripMenuItem1
            // 
            this.contactmeToolStripMenuItem1.Name = "contactmeToolStripMenuItem1";
            this.contactmeToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.contactmeToolStripMenuItem1.Text = "联系我们";
            this.contactmeToolStripMenuItem1.Click += new System.EventHandler(this.contactmeToolStripMenuItem1_Click);
            // 
            // 关于细胞计数系统ToolStripMenuItem
            // 
            this.关于细胞计数系统ToolStripMenuItem.Name = "关于细胞计数系统ToolStripMenuItem";
            this.关于细胞计数系统ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.关于细胞计数系统ToolStripMenuItem.Text = "关于细胞计数系统";
            // 
            // helptoolStripMenuItem20
            // 
            this.helptoolStripMenuItem20.Name = "helptoolStripMenuItem20";
            this.helptoolStripMenuItem20.Size = new System.Drawing.Size(180, 22);
            this.helptoolStripMenuItem20.Text = "帮助";
            this.helptoolStripMenuItem20.Visible = false;
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem22.Text = "注册";
            this.toolStripMenuItem22.Visible = false;
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem23.Text = "关于";
            this.toolStripMenuItem23.Visible = false;
            // 
            // trainning
            // 
            this.trainning.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.installtoolStripMenuItem1,
            this.setuptoolStripMenuItem1,
            this.operatetoolStripMenuItem1,
            this.analysistoolStripMenuItem1});
            this.trainning.Name = "trainning";
            this.trainning.Size = new System.Drawing.Size(60, 22);
            this.trainning.Text = "培训视频";
            // 
            // installtoolStripMenuItem1
            // 
            this.installtoolStripMenuItem1.Name = "installtoolStripMenuItem1";
            this.installtoolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.installtoolStripMenuItem1.Text = "软件安装";
            this.installtoolStripMenuItem1.Click += new System.EventHandler(this.installtoolStripMenuItem1_Click);
            // 
            // setuptoolStripMenuItem1
            // 
            this.setuptoolStripMenuItem1.Name = "setuptoolStripMenuItem1";
            this.setuptoolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.setuptoolStripMenuItem1.Text = "软件设置";
            this.setuptoolStripMenuItem1.Click += new System.EventHandler(this.setuptoolStripMenuItem1_Click);
            // 
            // operatetoolStripMenuItem1
            // 
            this.operatetoolStripMenuItem1.Name = "operatetoolStripMenuItem1";
            this.operatetoolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.operatetoolStripMenuItem1.Text = "计数操作";
            this.operatetoolStripMenuItem1.Click += new System.EventHandler(this.operatetoolStripMenuItem1_Click);
            // 
            // analysistoolStripMenuItem1
            // 
            this.analysistoolStripMenuItem1.Name = "analysistoolStripMenuItem1";
            this.analysistoolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.analysistoolStripMenuItem1.Text = "数据分析";
            this.analysistoolStripMenuItem1.Click += new System.EventHandler(this.analysistoolStripMenuItem1_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel1,
            this.statuslbl,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4});
            this.statusStrip1.Location = new System.Drawing.Point(0, 738);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1280, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked);
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel6.Size = new System.Drawing.Size(35, 17);
            this.toolStripStatusLabel6.Text = "用户：";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(11, 17);
            this.toolStripStatusLabel1.Text = "|";
            // 
            // statuslbl
            // 
            this.statuslbl.Name = "statuslbl";
            this.statuslbl.Size = new System.Drawing.Size(1219, 17);
            this.statuslbl.Spring = true;
            this.statuslbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(0, 17);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainer3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1280, 713);
            this.panel1.TabIndex = 1;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitter1);
            this.splitContainer3.Panel2Collapsed = true;
            this.splitContainer3.Size = new System.Drawing.Size(1280, 713);
            this.splitContainer3.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 713);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.panel2);
            this.splitContainer2.Panel1MinSize = 1;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer2.Panel2MinSize = 25;
            this.splitContainer2.Size = new System.Drawing.Size(1280, 713);
            this.splitContainer2.SplitterDistance = 30;
            this.splitContainer2.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.begin);
            this.panel2.Controls.Add(this.dateTimePicker1);
            this.panel2.Controls.Add(this.genusbox);
            this.panel2.Controls.Add(this.end);
            this.panel2.Controls.Add(this.dateTimePicker2);
            this.panel2.Controls.Add(this.taxon);
            this.panel2.Controls.Add(this.taxbox);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.smpidbox);
            this.panel2.Controls.Add(this.operaterid);
            this.panel2.Controls.Add(this.operatoridbox);
            this.panel2.Controls.Add(this.query);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1280, 30);
            this.panel2.TabIndex = 0;
            // 
            // begin
            // 
            this.begin.AutoSize = true;
            this.begin.Location = new System.Drawing.Point(30, 9);
            this.begin.Name = "begin";
            this.begin.Size = new System.Drawing.Size(29, 12);
            this.begin.TabIndex = 0;
            this.begin.Text = "开始";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(70, 4);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(120, 21);
            this.dateTimePicker1.TabIndex = 1;
            this.dateTimePicker1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateTimePicker1_KeyDown);
            // 
            // genusbox
            // 
            this.genusbox.Location = new System.Drawing.Point(70, 4);
            this.genusbox.Name = "genusbox";
            this.genusbox.Size = new System.Drawing.Size(120, 21);
            this.genusbox.TabIndex = 2;
            this.genusbox.Visible = false;
            this.genusbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.genusbox_KeyDown);
            // 
            // end
            // 
            this.end.AutoSize = true;
            this.end.Location = new System.Drawing.Point(243, 9);
            this.end.Name = "end";
            this.end.Size = new System.Drawing.Size(29, 12);
            this.end.TabIndex = 3;
            this.end.Text = "结束";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(304, 4);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(120, 21);
            this.dateTimePicker2.TabIndex = 4;
            this.dateTimePicker2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateTimePicker2_KeyDown);
            // 
            // taxon
            // 
            this.taxon.AutoSize = true;
            this.taxon.Location = new System.Drawing.Point(456, 9);
            this.taxon.Name = "taxon";
            this.taxon.Size = new System.Drawing.Size(41, 12);
            this.taxon.TabIndex = 5;
            this.taxon.Text = "藻种名";
            // 
            // taxbox
            // 
            this.taxbox.Location = new System.Drawing.Point(517, 4);
            this.taxbox.Name = "taxbox";
            this.taxbox.Size = new System.Drawing.Size(130, 21);
            this.taxbox.TabIndex = 6;
            this.taxbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.taxbox_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(670, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "样品名";
            // 
            // smpidbox
            // 
            this.smpidbox.FormattingEnabled = true;
            this.smpidbox.Location = new System.Drawing.Point(731, 4);
            this.smpidbox.Name = "smpidbox";
            this.smpidbox.Size = new System.Drawing.Size(130, 20);
            this.smpidbox.TabIndex = 8;
            this.smpidbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.smpidbox_KeyDown);
            // 
            // operaterid
            // 
            this.operaterid.AutoSize = true;
            this.operaterid.Location = new System.Drawing.Point(883, 9);
            this.operaterid.Name = "operaterid";
            this.operaterid.Size = new System.Drawing.Size(41, 12);
            this.operaterid.TabIndex = 9;
            this.operaterid.Text = "操作员";
            // 
            // operatoridbox
            // 
            this.operatoridbox.FormattingEnabled = true;
            this.operatoridbox.Location = new System.Drawing.Point(944, 4);
            this.operatoridbox.Name = "operatoridbox";
            this.operatoridbox.Size = new System.Drawing.Size(130, 20);
            this.operatoridbox.TabIndex = 10;
            this.operatoridbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.operatoridbox_KeyDown);
            // 
            // query
            // 
            this.query.Location = new System.Drawing.Point(1125, 3);
            this.query.Name = "query";
            this.query.Size = new System.Drawing.Size(75, 23);
            this.query.TabIndex = 11;
            this.query.Text = "查询";
            this.query.UseVisualStyleBackColor = true;
            this.query.Click += new System.EventHandler(this.query_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.taxsearchbox);
            this.splitContainer1.Panel1.Controls.Add(this.CcDataGrid);
            this.splitContainer1.Panel1MinSize = 25;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.TaxDataGrid);
            this.splitContainer1.Panel2.Controls.Add(this.button1);
            this.splitContainer1.Panel2MinSize = 25;
            this.splitContainer1.Size = new System.Drawing.Size(1280, 679);
            this.splitContainer1.SplitterDistance = 420;
            this.splitContainer1.TabIndex = 0;
            // 
            // taxsearchbox
            // 
            this.taxsearchbox.Location = new System.Drawing.Point(0, 0);
            this.taxsearchbox.Name = "taxsearchbox";
            this.taxsearchbox.Size = new System.Drawing.Size(300, 21);
            this.taxsearchbox.TabIndex = 1;
            this.taxsearchbox.Visible = false;
            this.taxsearchbox.TextChanged += new System.EventHandler(this.taxsearchbox_TextChanged);
            this.taxsearchbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.taxsearchbox_KeyDown);
            // 
            // CcDataGrid
            // 
            this.CcDataGrid.AllowUserToAddRows = false;
            this.CcDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CcDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CcDataGrid.Location = new System.Drawing.Point(0, 0);
            this.CcDataGrid.Name = "ccdgv";
            this.CcDataGrid.RowHeadersWidth = 50;
            this.CcDataGrid.RowTemplate.Height = 23;
            this.CcDataGrid.Size = new System.Drawing.Size(1280, 420);
            this.CcDataGrid.TabIndex = 0;
            this.CcDataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ccdgv_CellClick);
            this.CcDataGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.ccdgv_CellEndEdit);
            this.CcDataGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.ccdgv_CellEnter);
            this.CcDataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.ccdgv_CellFormatting);
            this.CcDataGrid.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.ccdgv_CellLeave);
            this.CcDataGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ccdgv_CellMouseClick);
            this.CcDataGrid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ccdgv_CellMouseDown);
            this.CcDataGrid.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.ccdgv_CellMouseEnter);
            this.CcDataGrid.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.ccdgv_CellMouseLeave);
            this.CcDataGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.ccdgv_CellPainting);
            this.CcDataGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.ccdgv_CellValueChanged);
            this.CcDataGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ccdgv_ColumnHeaderMouseClick);
            this.CcDataGrid.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ccdgv_ColumnHeaderMouseDoubleClick);
            this.CcDataGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ccdgv_DataError);
            this.CcDataGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.ccdgv_EditingControlShowing);
            this.CcDataGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.ccdgv_RowPostPaint);
            this.CcDataGrid.Click += new System.EventHandler(this.ccdgv_Click);
            this.CcDataGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.ccdgv_Paint);
            this.CcDataGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ccdgv_KeyDown);
            this.CcDataGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ccdgv_KeyUp);
            this.CcDataGrid.Leave += new System.EventHandler(this.ccdgv_Leave);
            // 
            // TaxDataGrid
            // 
            this.TaxDataGrid.AllowUserToAddRows = false;
            this.TaxDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TaxDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TaxDataGrid.Location = new System.Drawing.Point(0, 0);
            this.TaxDataGrid.Name = "taxdgv";
            this.TaxDataGrid.RowHeadersWidth = 50;
            this.TaxDataGrid.RowTemplate.Height = 23;
            this.TaxDataGrid.Size = new System.Drawing.Size(1280, 232);
            this.TaxDataGrid.TabIndex = 0;
            this.TaxDataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.taxdgv_CellClick);
            this.TaxDataGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.taxdgv_CellEndEdit);
            this.TaxDataGrid.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.taxdgv_CellLeave);
            this.TaxDataGrid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.taxdgv_CellMouseDown);
            this.TaxDataGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.taxdgv_CellPainting);
            this.TaxDataGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.taxdgv_DataError);
            this.TaxDataGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.taxdgv_EditingControlShowing);
            this.TaxDataGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.taxdgv_RowPostPaint);
            this.TaxDataGrid.VisibleChanged += new System.EventHandler(this.taxdgv_VisibleChanged);
            this.TaxDataGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.taxdgv_KeyDown);
            this.TaxDataGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.taxdgv_KeyUp);
            this.TaxDataGrid.Leave += new System.EventHandler(this.taxdgv_Leave);
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button1.Location = new System.Drawing.Point(0, 232);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(1280, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "保存藻种数据";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除ToolStripMenuItem,
            this.复制数据到剪切板ToolStripMenuItem,
            this.粘贴ToolStripMenuItem,
            this.复制填充ToolStripMenuItem,
            this.设置样品首行ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 114);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.ShortcutKeyDisplayString = "Del";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 复制数据到剪切板ToolStripMenuItem
            // 
            this.复制数据到剪切板ToolStripMenuItem.Name = "复制数据到剪切板ToolStripMenuItem";
            this.复制数据到剪切板ToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+C";
            this.复制数据到剪切板ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.复制数据到剪切板ToolStripMenuItem.Text = "复制数据到剪切板";
            this.复制数据到剪切板ToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // 粘贴ToolStripMenuItem
            // 
            this.粘贴ToolStripMenuItem.Name = "粘贴ToolStripMenuItem";
            this.粘贴ToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+V";
            this.粘贴ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.粘贴ToolStripMenuItem.Text = "粘贴";
            this.粘贴ToolStripMenuItem.Click += new System.EventHandler(this.粘贴ToolStripMenuItem_Click);
            // 
            // 复制填充ToolStripMenuItem
            // 
            this.复制填充ToolStripMenuItem.Name = "复制填充ToolStripMenuItem";
            this.复制填充ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.复制填充ToolStripMenuItem.Text = "复制填充";
            this.复制填充ToolStripMenuItem.Click += new System.EventHandler(this.copyfillToolStripMenuItem_Click);
            // 
            // 设置样品首行ToolStripMenuItem
            // 
            this.设置样品首行ToolStripMenuItem.Name = "设置样品首行ToolStripMenuItem";
            this.设置样品首行ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.设置样品首行ToolStripMenuItem.Text = "设置样品首行";
            this.设置样品首行ToolStripMenuItem.Click += new System.EventHandler(this.设置样品首行ToolStripMenuItem_Click);
            // 
            // delete
            // 
            this.delete.Name = "delete";
            this.delete.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(61, 4);
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // datasave
            // 
            this.datasave.Interval = 300000;
            this.datasave.Tick += new System.EventHandler(this.datasave_Tick);
            // 
            // CellCountForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 760);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = "CellCountForm";
            this.Text = "藻类细胞计数系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.countingform_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.countingform_FormClosed);
            this.Load += new System.EventHandler(this.cc_Load);
            this.ResizeEnd += new System.EventHandler(this.countingform_ResizeEnd);
            this.Enter += new System.EventHandler(this.cc_Enter);
            this.MouseLeave += new System.EventHandler(this.cc_MouseLeave);
            this.Resize += new System.EventHandler(this.cc_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CcDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxDataGrid)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
