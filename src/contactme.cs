/*
 * Shows a fixed about-and-contact dialog whose single button closes it.
 */
using System;
using System.Windows.Forms;

namespace main
{
    public partial class contactme : Form
    {
        public contactme()
        {
            InitializeComponent();
        }
    }
}
