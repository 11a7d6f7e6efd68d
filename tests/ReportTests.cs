/*
 * Both tests share Count, which seeds catalogue taxa with cell volumes, logs in, types a new
 * sample with one row per taxon and saves it. The first opens the analysis report form, picks the
 * sample and compares its table and clipboard text with the density and biomass read back from the
 * cc table. The second makes the report for the selected sample cell, checks the written PDF and
 * xlsx by their first bytes and that the PDF was opened, then expects a refusal on an empty cell.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace main.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Logs in and counts a new sample, one row per catalogue taxon (each with a past cell volume),
        /// saves it and returns its sample id; r is its first row.
        /// </summary>
        static string Count(out CellCountForm form, out int r, params string[] taxa)
        {
            Harness.Init();
            Harness.Sql("INSERT IGNORE INTO tax (id, taxonen, taxoncn) VALUES (31, 'Microcystis wesenbergii', '惠氏微囊藻'), (32, 'Anabaena spiroides', '螺旋鱼腥藻');"
                + "INSERT IGNORE INTO cellvol (id, smptimeid, taxonen, cellvol) VALUES (31, 1, 'Microcystis wesenbergii', 100), (32, 1, 'Anabaena spiroides', 200);");
            CellCountForm f = form = Harness.Login("root", "root");
            f.Width -= 10; // a resize reloads the window's query lists; the rows below come after it
            int first = r = f.lastrowind(Harness.Get<DataGridView>(f, "CcDataGrid"), GlobalConfig.ccsmpcol) + 1;
            string smp = "R" + DateTime.Now.ToString("HHmmssfff");
            Harness.Run(() =>
            {
                CountingTests.Type(f, GlobalConfig.ccsmpcol, first, smp);
                CountingTests.Type(f, GlobalConfig.ccpidcol, first, "P1");
                CountingTests.Type(f, GlobalConfig.ccfujicol, first, 10);
                CountingTests.Type(f, GlobalConfig.ccwujingcol, first, 40);
                for (int i = 0; i < taxa.Length; i++)
                {
                    if (i > 0) Thread.Sleep(1000); // a row's id is its time to the second
                    CountingTests.Type(f, GlobalConfig.cctaxcol, first + i, taxa[i]); // a new row takes the sample from the row above
                    // Row i gets i + 2 spaces in the count column, e.g. two, three and four spaces
                    // for three taxa, so the rows differ.
                    CountingTests.Type(f, GlobalConfig.ccncol, first + i, new string(' ', i + 2));
                }
                Harness.Click(f, "ccsaveallToolStripMenuItem_Click");
            });
            return smp;
        }

        [Fact]
        public void AnalysisReportListsTheSavedSampleTaxaWithDensityBiomassAndTotal()
        {
            Harness.Init();
            // Having no cellvol row, this taxon is saved with a biomass of -1, which the report
            // shows as 0.
            Harness.Sql("INSERT IGNORE INTO tax (id, taxonen, taxoncn) VALUES (33, 'Aphanizomenon flos-aquae', '水华束丝藻');"); // no cell volume
            string smp = Count(out CellCountForm f, out int r, "Microcystis wesenbergii", "Anabaena spiroides", "Aphanizomenon flos-aquae");
            DataTable shown = null;
            string copied = null;
            Harness.Run(() => Harness.Click(f, "分析报告betaToolStripMenuItem_Click"), form =>
            {
                // Clicked once before any sample is picked, so copying from an empty form must run
                // without error.
                Harness.Click(form, "copy_Click"); // nothing picked yet
                Harness.Get<ComboBox>(form, "smpbox").SelectedItem = smp;
                shown = (DataTable)Harness.Get<DataGridView>(form, "dgv").DataSource;
                Harness.Click(form, "copy_Click");
                copied = Clipboard.GetText();
                form.Close();
            });

            DataTable saved = Harness.Sql("SELECT tax, tot, bio FROM cc WHERE smpid = '" + smp + "' ORDER BY id;");
            Func<int, int, double> v = (row, col) => Convert.ToDouble(saved.Rows[row][col]);
            // Ordering by id follows typing order, one second apart, so rows 0 to 2 are the three
            // taxa in turn.
            Assert.True(v(0, 1) > 0 && v(0, 2) > 0 && v(1, 2) > 0);
            Assert.Equal(-1, v(2, 2));
            // Each report row is taxon, density and biomass rounded to four places; the total row
            // adds the densities of all rows but leaves the -1 biomass out.
            Assert.Equal(new[]
            {
                new object[] { "Microcystis wesenbergii", Math.Round(v(0, 1), 4), Math.Round(v(0, 2), 4) },
                new object[] { "Anabaena spiroides", Math.Round(v(1, 1), 4), Math.Round(v(1, 2), 4) },
                new object[] { "Aphanizomenon flos-aquae", Math.Round(v(2, 1), 4), 0.0 },
                new object[] { "合计", Math.Round(v(0, 1) + v(1, 1) + v(2, 1), 4), Math.Round(v(0, 2) + v(1, 2), 4) },
            }, shown.Rows.Cast<DataRow>().Select(x => x.ItemArray));
            // The copied text separates taxon and density by a tab.
            Assert.Contains("Anabaena spiroides\t" + Math.Round(v(1, 1), 4), copied);
        }

        [Fact]
        public void ReportMakingWritesThePdfAndRawDataForTheSampleCellAndOpensThePdf()
        {
            string smp = Count(out CellCountForm f, out int r, "Microcystis wesenbergii");
            DataGridView cc = Harness.Get<DataGridView>(f, "CcDataGrid");
            Harness.Click(f, "simplemodedisableToolStripMenuItem1_Click"); // counting hid the sample column
            cc.CurrentCell = cc[GlobalConfig.ccsmpcol, r];
            Harness.Run(() => Harness.Click(f, "toolStripMenuItem15_Click"));

            // The report folder is under the root folder, named from the sample id and the
            // window's bakstr.
            string dir = Path.Combine(Harness.Root, "report", smp + "_" + f.bakstr);
            // %PDF starts a PDF file and PK the zip container of an xlsx file.
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(dir, smp + ".pdf")));
            Assert.StartsWith("PK", File.ReadAllText(Path.Combine(dir, "rawdata-" + smp + ".xlsx")));
            Assert.True(WebTests.Opened(smp + ".pdf"));

            // The row after a one-taxon sample is empty, so the same command must refuse with one
            // message.
            cc.CurrentCell = cc[GlobalConfig.ccsmpcol, r + 1];
            Assert.Equal(new[] { "请选中“样品ID”中单个非空“样品单元格”或选中“项目ID”列中单个非空“项目单元格”后重新开始！" }, Harness.Run(() => Harness.Click(f, "toolStripMenuItem15_Click")));
        }
    }
}
