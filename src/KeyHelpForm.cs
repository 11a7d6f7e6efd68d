/*
 * When the form loads, fills a read-only three-column grid with one row per shortcut, taking key
 * names from GlobalConfig and turning number pad names into readable labels.
 */
using System;
using System.Windows.Forms;

namespace main
{
    public partial class KeyHelpForm : Form
    {
        public KeyHelpForm()
        {
            InitializeComponent();
        }

        private void KeyHelpForm_Load(object sender, EventArgs e)
        {
            // Read at load so the list always shows the keys CellCountForm.ProcessCmdKey compares with.
            string all = "计数窗口任意位置";
            // There are two scope labels: anywhere in the counting window, or the count columns
            // only, while not editing and when the row has a sample id.
            string grid = "计数列（非编辑状态，当前行有样品编号）";
            addkey(GlobalConfig.ccopenkey, "保存数据并显示计数表格", all);
            addkey(GlobalConfig.taxopenkey, "保存数据并显示藻种表格", all);
            addkey(GlobalConfig.ccquerykey, "保存数据并打开计数数据查询", all);
            addkey(GlobalConfig.taxquerykey, "保存数据并打开藻种数据查询", all);
            addkey(GlobalConfig.picsearchkey, "开启/关闭藻种名称网络图片搜索（点击藻种名称搜索）", all);
            addkey(GlobalConfig.picloadkey, "开启/关闭显微镜拍照图片加载（点击样品编号查看）", all);
            addkey(GlobalConfig.ccdsnapkey, "显微镜相机拍照（未设置相机程序时先设置）", all);
            addkey(GlobalConfig.newsmpkey, "计算当前样品合计，转到下一空行开始新样品", grid);
            addkey(GlobalConfig.newtaxkey, "转到当前样品之后的空行，输入新藻种", grid);
            addkey(GlobalConfig.sqdonekey, "当前方格计数完成，转到下一方格的第一行（最后一个方格时计算合计并开始新样品）", grid);
            addkey(GlobalConfig.taxdonekey, "当前藻种计数完成，转到下一行（最后一行时转到下一方格，最后一个方格时计算合计并开始新样品）", grid);
            addkey(GlobalConfig.upkey, "向上移动一格", grid);
            addkey(GlobalConfig.downkey, "向下移动一格", grid);
            addkey(GlobalConfig.leftkey, "向左移动一格", grid);
            addkey(GlobalConfig.rightkey, "向右移动一格", grid);
            addkey(GlobalConfig.smpkey, "向左移动一格", grid);
            addkey(GlobalConfig.sqstartkey, "转到第一个方格", grid);
            addkey(GlobalConfig.sqendkey, "转到最后一个方格", grid);
            // F is written here literally rather than read from GlobalConfig, so changing the
            // search key elsewhere leaves this row as it is.
            addkey("F", "输入藻种名，在当前样品中查找并转到该藻种行（列不变）", grid);
        }

        /// <summary>
        /// Rows appear in call order. Any key name other than the four number pad names is shown
        /// unchanged: F2 stays F2, while Add becomes 小键盘 +.
        /// </summary>
        private void addkey(string key, string func, string where)
        {
            // Keys.ToString() names the number pad keys Add, Subtract, Multiply and Divide.
            switch (key)
            {
                case "Add": key = "小键盘 +"; break;
                case "Subtract": key = "小键盘 -"; break;
                case "Multiply": key = "小键盘 *"; break;
                case "Divide": key = "小键盘 /"; break;
            }
            keydgv.Rows.Add(key, func, where);
        }
    }
}
