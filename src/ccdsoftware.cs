/*
 * A small dialog that shows GlobalConfig.ccdprocname. On OK it stores the trimmed entry there,
 * passes it through setgsetupvalue into the saved user settings, saves them and closes.
 */
using System;
using System.Windows.Forms;

namespace main
{
    public partial class ccdsoftware : Form
    {
        public ccdsoftware()
        {
            InitializeComponent();
        }

        private void ccdsoftware_Load(object sender, EventArgs e)
        {
            ccdprocname.Text = GlobalConfig.ccdprocname;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            GlobalConfig.ccdprocname = ccdprocname.Text.Trim();
            LinkDataBase ldb = new LinkDataBase();
            Properties.Settings.Default.ccdprocname = ldb.setgsetupvalue(Properties.Settings.Default.ccdprocname, GlobalConfig.ccdprocname);
            Properties.Settings.Default.Save();
            Close();
        }
    }
}
