using System;
using System.Windows.Forms;

namespace SoftRegister
{
    public partial class frmRegisterForm : Form
    {
        public frmRegisterForm()
        {
            InitializeComponent();
        }

        private void frmRegisterForm_Load(object sender, EventArgs e)
        {
            mnumbox.Text = main.HardwareInfo.GetMNum();
        }

        private void register_Click(object sender, EventArgs e)
        {
            // No registration key exists, so every code is refused and nothing is stored.
            MessageBox.Show("注册码无效！");
        }
    }
}
