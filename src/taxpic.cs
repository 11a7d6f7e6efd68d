using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace main
{
    public partial class taxpic : Form
    {
        public taxpic()
        {
            InitializeComponent();
        }
        List<string> fns;
        int ind;

        // The picture folder may be written with backslashes; off Windows they are turned into slashes.
        private string picdir()
        {
            return Path.DirectorySeparatorChar == '\\' ? GlobalConfig.ccdpicpath : GlobalConfig.ccdpicpath.Replace('\\', '/');
        }

        private void showpic()
        {
            if (pictureBox1.Image != null)
            {
                pictureBox1.Image.Dispose();
                pictureBox1.Image = null;
            }
            if (fns.Count == 0)
            {
                fnlbl.Text = "无图片";
            }
            else
            {
                try
                {
                    // Read into memory so the file is not kept locked.
                    using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(Path.Combine(picdir(), fns[ind]))))
                    using (Image img = Image.FromStream(ms))
                    {
                        pictureBox1.Image = new Bitmap(img);
                    }
                }
                catch (Exception) { }
                fnlbl.Text = fns[ind] + "（" + (ind + 1) + "/" + fns.Count + "）";
            }
            prevbtn.Enabled = ind > 0;
            nextbtn.Enabled = ind < fns.Count - 1;
            delbtn.Enabled = fns.Count > 0;
        }

        private void taxpic_Load(object sender, EventArgs e)
        {
            Text = "藻种图片 - " + GlobalConfig.taxcurtax;
            fns = GlobalConfig.taximgstr.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            ind = 0;
            openFileDialog1.InitialDirectory = picdir();
            showpic();
        }

        private void prevbtn_Click(object sender, EventArgs e)
        {
            if (ind > 0)
            {
                ind--;
                showpic();
            }
        }

        private void nextbtn_Click(object sender, EventArgs e)
        {
            if (ind < fns.Count - 1)
            {
                ind++;
                showpic();
            }
        }

        private void addbtn_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Directory.CreateDirectory(picdir());
            foreach (string f in openFileDialog1.FileNames)
            {
                // The cell holds file names only, so a picture from elsewhere is copied into the picture folder.
                string fn = Path.GetFileName(f);
                string dest = Path.Combine(picdir(), fn);
                if (!File.Exists(dest))
                {
                    File.Copy(f, dest);
                }
                if (!fns.Contains(fn))
                {
                    fns.Add(fn);
                }
                ind = fns.IndexOf(fn);
            }
            showpic();
        }

        private void delbtn_Click(object sender, EventArgs e)
        {
            if (fns.Count > 0)
            {
                fns.RemoveAt(ind);
                ind = Math.Max(0, Math.Min(ind, fns.Count - 1));
                showpic();
            }
        }

        private void taxpic_FormClosing(object sender, FormClosingEventArgs e)
        {
            GlobalConfig.taximgstr = string.Join(";", fns);
        }
    }
}
