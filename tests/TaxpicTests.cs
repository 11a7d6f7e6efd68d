/*
 * Checks that photos attached to a taxon survive a save and a new login. The test writes two tiny
 * images and creates a taxon with a time-based id. OpenPictures then opens the picture dialog from
 * the taxon grid's picture cell, where both files are added through the file dialog. After saving,
 * it checks the stored name list and the copied image file. A fresh login reopens the dialog and
 * steps through both pictures.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace main.Tests
{
    public class TaxpicTests
    {
        /// <summary>Clicks the taxon's picture cell; onDialog drives the picture dialog it opens, then the cell is left.</summary>
        static DataGridView OpenPictures(CellCountForm f, double id, Action<Form> onDialog)
        {
            DataGridView tax = Harness.Get<DataGridView>(f, "TaxDataGrid");
            // The Equals call compares boxed values, so it matches only a cell holding a double
            // equal to id; Single throws unless exactly one row matches.
            int r = tax.Rows.Cast<DataGridViewRow>().Single(x => Equals(x.Cells[GlobalConfig.taxidcol].Value, id)).Index;
            // The taxon view is opened first, as the user sees the grid before clicking into it.
            Harness.Call(f, "showmode", 2, false);
            tax.CurrentCell = tax[GlobalConfig.taxpicpathcol, r];
            Harness.Run(() => Harness.Call(f, "taxdgv_CellClick", tax, new DataGridViewCellEventArgs(GlobalConfig.taxpicpathcol, r)), d =>
            {
                if (d is taxpic) onDialog(d);
            });
            // Runs the leave handler after the dialog closes, as it would run when the user moves
            // away from the cell.
            Harness.Call(f, "taxdgv_CellLeave", tax, new DataGridViewCellEventArgs(GlobalConfig.taxpicpathcol, r));
            return tax;
        }

        [Fact]
        public void PhotosAddedInTheDialogAreSavedWithTheTaxonAndShownAgain()
        {
            Harness.Init();
            // A yyyyMMddHHmmss stamp has 14 digits, about 10^13, which a double holds exactly
            // because that is below 2^53.
            double id = Convert.ToDouble(DateTime.Now.ToString("yyyyMMddHHmmss"));
            Harness.Sql("INSERT INTO tax (id, taxonen, taxoncn) VALUES (" + id + ", 'Pediastrum duplex', '二角盘星藻');");
            string dir = Path.Combine(Harness.Root, "photos");
            Directory.CreateDirectory(dir);
            string[] photos = { Path.Combine(dir, "pd1.jpg"), Path.Combine(dir, "pd2.png") };
            foreach (string p in photos)
            {
                using (Bitmap b = new Bitmap(8, 6)) b.Save(p, p.EndsWith("png") ? ImageFormat.Png : ImageFormat.Jpeg);
            }

            CellCountForm f = Harness.Login("root", "root");
            List<string> seen = new List<string>();
            DataGridView tax = OpenPictures(f, id, d =>
            {
                // The add button's file dialog: type both names and press its Open button.
                Harness.Run(() => Harness.Click(d, "addbtn_Click"), fd =>
                {
                    // The file name box is the editable drop-down whose type is exactly ComboBox;
                    // several files go in as quoted names joined by spaces, like "a" "b".
                    fd.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = "\"" + string.Join("\" \"", photos) + "\"";
                    ((Button)fd.AcceptButton).PerformClick();
                });
                // After both files are added, the label shows the last one with its position,
                // pd2.png（2/2）.
                seen.Add(Harness.Get<Label>(d, "fnlbl").Text);
                d.Close();
            });
            // The cell holds only the file names, joined by semicolons and without folders.
            Assert.Equal("pd1.jpg;pd2.png", tax[GlobalConfig.taxpicpathcol, tax.CurrentCell.RowIndex].Value);
            Harness.Click(f, "button1_Click");
            Assert.Equal("pd1.jpg;pd2.png", Harness.Sql("SELECT picpath FROM tax WHERE id = " + id + ";").Rows[0][0]);
            // Adding a photo copies the file into the image folder under Harness.Root.
            Assert.True(File.Exists(Path.Combine(Harness.Root, "image", "pd2.png")));

            // A fresh login reloads the taxon from the database, so the dialog shows only what was
            // saved.
            OpenPictures(Harness.Login("root", "root"), id, d =>
            {
                seen.Add(Harness.Get<Label>(d, "fnlbl").Text + " " + Harness.Get<PictureBox>(d, "pictureBox1").Image?.Width);
                Harness.Click(d, "nextbtn_Click");
                seen.Add(Harness.Get<Label>(d, "fnlbl").Text + " " + Harness.Get<PictureBox>(d, "pictureBox1").Image?.Width);
                d.Close();
            });
            // The reopened dialog starts at the first photo and nextbtn moves to the second; a
            // width of 8 shows each image really loaded.
            Assert.Equal(new[] { "pd2.png（2/2）", "pd1.jpg（1/2） 8", "pd2.png（2/2） 8" }, seen);
        }
    }
}
