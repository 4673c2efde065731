/*
 * Exercises the report layouts on copies of the shipped Layouts folders. Each test gets a fresh
 * instance and folder, because xUnit builds the class per test and calls Dispose after it. Pile
 * writes a synthetic .PITX with one wave, saves its analysis to .logx, and reloads it. Fill then
 * copies the layout's first table once per pile, the way the main window does. The exports to
 * Word, Excel and EMF are run through Export, and the files are read back with NPOI. Printing is
 * imitated by Pages, which calls the layout's private PrintPage handler and keeps each page as a
 * PNG string, so runs can be compared exactly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.XWPF.UserModel;
using VeldaDex.PIT;
using Xunit;

namespace RentaRo.Tests
{
    /// <summary>Report layouts and reports, on the default layouts shipped in Layouts/ and piles
    /// analysed into .logx files.</summary>
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance, so the layout editors' saves and deletes never touch the
        /// shipped files or another test's copies.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "reports-" + Guid.NewGuid().ToString("N"));

        public ReportTests()
        {
            // The shipped layouts are copied, so the editors and CLayoutSerialize write only here.
            foreach (string sub in new[] { "SinglePile", "Project", "Summary" })
            {
                string target = Path.Combine(_dir, "Layouts", sub);
                Directory.CreateDirectory(target);
                foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layouts", sub)))
                    File.Copy(f, Path.Combine(target, Path.GetFileName(f)));
            }
            // From here on, layout names such as Res("String65") + ".pjr" are read from and saved
            // to these copies.
            CPITGlobal.PileLayoutPath = Path.Combine(_dir, "Layouts", "SinglePile") + "/";
            CPITGlobal.ProjectLayoutPath = Path.Combine(_dir, "Layouts", "Project") + "/";
            CPITGlobal.SummaryLayoutPath = Path.Combine(_dir, "Layouts", "Summary") + "/";
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private static string Res(string name)
        {
            // Reads the generated Resources class's internal static property, so the expected
            // texts and the default layout name are taken from the program itself.
            return (string)typeof(CPITLayout).Assembly.GetType("RentaRo.Properties.Resources")
                .GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        /// <summary>A recording with one wave, analysed and saved as .logx, loaded as the report reads it.</summary>
        private CPITAnalyseLog Pile(string name, int integrityType, float speed)
        {
            // 1024 float samples: a Gaussian peak at index 20 and a negative echo of 0.3 at index
            // 230, matching pileTopPos 20 and pileBottomPos 230 in the XML.
            byte[] data = new byte[1024 * 4];
            for (int i = 0; i < 1024; i++)
                BitConverter.GetBytes((float)(Math.Exp(-Math.Pow((i - 20) / 6.0, 2)) - 0.3 * Math.Exp(-Math.Pow((i - 230) / 8.0, 2)))).CopyTo(data, i * 4);
            string path = Path.Combine(_dir, name + ".PITX");
            File.WriteAllText(path, "<pit><fileInfo/><prjCfg><pileLen>10000</pileLen><diam>800</diam><intensity>3</intensity>"
                + "<sampleLength>1024</sampleLength></prjCfg><waves><wave><pileTopPos>20</pileTopPos><pileBottomPos>230</pileBottomPos>"
                + "<defectPos/><interval>25</interval><data>" + Convert.ToBase64String(data) + "</data></wave></waves></pit>");
            CPITAnalyseLog log = new CPITAnalyseLog(path);
            log.GetCurChanelData().IntegrityType = integrityType;
            log.GetCurChanelData().RealPileSpeed = speed;
            log.WriteLogxFile(path + ".logx");
            return new CPITAnalyseLog(path);
        }

        /// <summary>As the main window does: one copy of the layout's table per pile, each cell
        /// taking its value from the pile's properties by field name.</summary>
        private static void Fill(CPITLayout layout, List<CPITAnalyseLog> logs)
        {
            // The layout's first table is the template. Tables is replaced by a new list, so the
            // template only survives in model.
            CTable model = layout.Tables[0];
            layout.Tables = new List<CTable>();
            layout.LogList = logs;
            foreach (CPITAnalyseLog log in logs)
            {
                // GetProperties fills log.Properties, which the lookup below reads.
                log.GetProperties();
                CTable table = new CTable();
                foreach (CRow row in model.Rows)
                {
                    CRow copy = new CRow { Count = row.Count };
                    foreach (CCell cell in row.Cells)
                    {
                        string value;
                        // A Custom cell keeps its own FieldValue. A field name the pile has no
                        // property for gets an empty string, not an error.
                        if (cell.FieldName == "Custom" || !log.Properties.TryGetValue(cell.FieldName, out value))
                            value = cell.FieldName == "Custom" ? cell.FieldValue : "";
                        copy.Cells.Add(new CCell(cell.Name, cell.FieldName, value));
                    }
                    table.Rows.Add(copy);
                }
                layout.Tables.Add(table);
            }
        }

        private List<CPITAnalyseLog> Piles(int count)
        {
            // Pile i gets integrity (i-1) % 4 and speed 3500 + 100i. P1 to P5 therefore have
            // integrities 0, 1, 2, 3, 0 and speeds 3600 to 4000 in steps of 100.
            return Enumerable.Range(1, count).Select(i => Pile("P" + i, (i - 1) % 4, 3500 + 100 * i)).ToList();
        }

        /// <summary>The exports end by opening the file; no program here opens .docx/.xls.</summary>
        private static void Export(Action export)
        {
            // Only Win32Exception is caught. The collection and finalizer wait then run before the
            // test goes on to read the file.
            try { export(); }
            catch (Win32Exception) { }
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>A print job of the layout, run as PrintDocument.Print runs it (which, like PrintPreview
        /// past its A4 paper size, needs a printer queue here): each page drawn on a bitmap; at most 20.</summary>
        private static List<string> Pages(CPITLayout layout, PrinterSettings settings)
        {
            // Binds directly to the layout's private PrintDocument_PrintPage, so no PrintDocument
            // or printer is needed.
            PrintPageEventHandler printPage = (PrintPageEventHandler)Delegate.CreateDelegate(typeof(PrintPageEventHandler), layout, "PrintDocument_PrintPage");
            List<string> pages = new List<string>();
            PrintPageEventArgs e;
            do
            {
                // 827 × 1169 is A4 at 100 pixels per inch.
                using (Bitmap page = new Bitmap(827, 1169))
                using (Graphics g = Graphics.FromImage(page))
                using (MemoryStream png = new MemoryStream())
                {
                    // The PageSettings built from settings carry PrintRange, FromPage and ToPage
                    // to the handler, so a partial print can be tested.
                    e = new PrintPageEventArgs(g, Rectangle.Empty, Rectangle.Empty, new PageSettings(settings));
                    printPage(null, e);
                    page.Save(png, ImageFormat.Png);
                    // Pages are compared as Base64 PNG strings, so two runs match only if they
                    // draw identical pixels.
                    pages.Add(Convert.ToBase64String(png.ToArray()));
                }
            } while (e.HasMorePages && pages.Count < 20);
            return pages;
        }

        [Theory]
        [InlineData(16, 2, 4)]
        [InlineData(17, 3, 1)]
        public void Project_report_to_word_puts_piles_on_pages_of_the_layout_grid(int piles, int pages, int lastPageRows)
        {
            CPITProjectLayout layout;
            Assert.True(CLayoutSerialize.ReadProjectLayout(out layout, Res("String65") + ".pjr"));
            // A 4 × 2 grid is 8 piles a page. 16 piles fill 2 pages with 4 rows on the last, and
            // 17 need 3 pages with 1 row on the last.
            Assert.Equal(4, layout.PileRows);
            Assert.Equal(2, layout.PileCols);
            Fill(layout, Piles(piles));
            string file = Path.Combine(_dir, "project.docx");
            Export(() => layout.ExportToWord(true, file));

            using (FileStream fs = File.OpenRead(file))
            {
                XWPFDocument doc = new XWPFDocument(fs);
                // One title and one grid table per page; the last page drops its empty grid rows.
                Assert.Equal(pages, doc.Tables.Count);
                Assert.Equal(pages, doc.Paragraphs.Count(p => p.Text == layout.Titile.Text));
                Assert.Equal(lastPageRows, doc.Tables.Last().Rows.Count);
                string lastPile = string.Join("", doc.Tables.Last().Rows.SelectMany(r => r.GetTableCells()).Select(c => c.GetTextRecursively()));
                Assert.Contains("桩号：P" + piles, lastPile);
                // The last pile is P<piles>, and its speed is 3500 + 100 × piles, as Piles assigns
                // it.
                Assert.Contains("波速(m/s)：" + (3500 + 100 * piles), lastPile);
            }
        }

        [Fact]
        public void Project_report_previewed_after_printing_runs_each_page_once()
        {
            CPITProjectLayout layout;
            CLayoutSerialize.ReadProjectLayout(out layout, Res("String65") + ".pjr");
            Fill(layout, Piles(9));
            List<string> pages = Pages(layout, new PrinterSettings());
            // 9 piles on the 8-per-page grid make 2 pages. The two repeat runs must match, so each
            // run starts from page one.
            Assert.Equal(2, pages.Count);
            // Printing takes the print dialog's range, all pages by default.
            Assert.Equal(pages, Pages(layout, new PrinterSettings { PrintRange = PrintRange.SomePages, FromPage = 1, ToPage = 2 }));
            Assert.Equal(pages, Pages(layout, new PrinterSettings()));
        }

        [Fact]
        public void Summary_report_prints_the_previewed_pages_again_and_in_part()
        {
            CPITSummaryLayout layout;
            CLayoutSerialize.ReadSummaryLayout(out layout, Res("String65") + ".psr");
            Fill(layout, Piles(40));
            List<string> pages = Pages(layout, new PrinterSettings());
            // All 40 piles fit the summary layout in 2 pages.
            Assert.Equal(2, pages.Count);
            // The preview window's print button runs the same document again.
            Assert.Equal(pages, Pages(layout, new PrinterSettings()));
            // Printing the second page alone gives that page; a preview afterwards is whole again.
            Assert.Equal(pages.Skip(1), Pages(layout, new PrinterSettings { PrintRange = PrintRange.SomePages, FromPage = 2, ToPage = 2 }));
            Assert.Equal(pages, Pages(layout, new PrinterSettings()));
        }

        [Fact]
        public void Summary_report_to_word_and_excel_counts_piles_by_integrity_and_rates_speeds()
        {
            CPITSummaryLayout layout;
            Assert.True(CLayoutSerialize.ReadSummaryLayout(out layout, Res("String65") + ".psr"));
            List<CPITAnalyseLog> logs = Piles(5);
            // A pile without a category counts in the total only.
            logs.Add(Pile("P6", -1, 4100));
            Fill(layout, logs);
            string docx = Path.Combine(_dir, "summary.docx");
            string xls = Path.Combine(_dir, "summary.xls");
            Export(() => layout.ExportToWord(true, docx));
            Export(() => layout.ExportToExcel(true, xls));

            using (FileStream fs = File.OpenRead(docx))
            {
                XWPFTable table = new XWPFDocument(fs).Tables[0];
                // One header row, six pile rows (1 to 6) and five summary rows (7 to 11).
                Assert.Equal(6 + 6, table.Rows.Count);
                Assert.Equal("P2", table.Rows[2].GetCell(1).GetText());
                Assert.Equal("3700", table.Rows[2].GetCell(5).GetText());
                Assert.Equal(string.Format(Res("String100"), 6), table.Rows[7].GetCell(1).GetText());
                // Integrity 0 is P1 and P5, so 2 of 6, 33.33%. Row 11 counts integrity 3, which is
                // only P4, 1 of 6.
                Assert.Equal(string.Format(Res("String101"), 2, 100.0d * 2 / 6), table.Rows[8].GetCell(1).GetText());
                Assert.Equal(string.Format(Res("String104"), 1, 100.0d / 6), table.Rows[11].GetCell(1).GetText());
            }
            using (FileStream fs = File.OpenRead(xls))
            {
                var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                // Excel row 6 is the sixth pile, P6: its number is 6 and its speed is 4100.
                Assert.Equal(6, sheet.GetRow(6).GetCell(0).NumericCellValue);
                Assert.Equal("4100", sheet.GetRow(6).GetCell(5).StringCellValue);
                // Speeds 3600..4100: max, min, mean, standard deviation and its ratio to the mean.
                float sigma = (float)Math.Sqrt(175000f / 6);
                Assert.Equal(string.Format(Res("String109"), 4100f, 3600f, 3850f, sigma, sigma / 3850f), sheet.GetRow(7).GetCell(0).StringCellValue);
            }
        }

        [Fact]
        public void Reports_to_emf_write_one_file_per_page()
        {
            CPITProjectLayout project;
            CPITSummaryLayout summary;
            CLayoutSerialize.ReadProjectLayout(out project, Res("String65") + ".pjr");
            CLayoutSerialize.ReadSummaryLayout(out summary, Res("String65") + ".psr");
            List<CPITAnalyseLog> logs = Piles(9);
            Fill(project, logs);
            Fill(summary, logs);
            Directory.CreateDirectory(Path.Combine(_dir, "emf"));
            // Project gets 2 page files (9 piles at 8 a page) and summary gets 1. A count of
            // "project_" does not match the project2_ files.
            Export(() => project.ExportToEMF(Path.Combine(_dir, "emf", "project.emf")));
            Export(() => summary.ExportToEMF(Path.Combine(_dir, "emf", "summary.emf")));
            // Exporting again, or previewing after an export, starts again at the first page.
            Export(() => project.ExportToEMF(Path.Combine(_dir, "emf", "project2.emf")));
            Export(() => summary.ExportToEMF(Path.Combine(_dir, "emf", "summary2.emf")));
            Assert.Equal(2, Pages(project, new PrinterSettings()).Count);

            // The page files are named "<dir>\<name>_<n>.emf"; off Windows the backslash stays in the name.
            string[] files = Directory.GetFiles(_dir, "*.emf", SearchOption.AllDirectories).Select(Path.GetFileName).ToArray();
            Assert.Equal(2, files.Count(f => f.Contains("project_")));
            Assert.Equal(1, files.Count(f => f.Contains("summary_")));
            // A project2_2 file shows the second export wrote pages 1 and 2 again, not pages 3 and
            // 4.
            Assert.Contains(files, f => f.EndsWith("project2_2.emf"));
            Assert.Contains(files, f => f.EndsWith("summary2_1.emf"));
        }

        [Fact]
        public void Pile_pictures_export_with_the_sketch_when_the_expand_bottom_is_empty()
        {
            CPITAnalyseLog log = Pile("P1", 0, 4000);
            // Pile writes no expand-bottom value, so this runs the sketch with an empty
            // ExpandBottom.
            Assert.Equal("", log.BasicInfo.ExpandBottom);
            using (var bmp = log.ExportBitmap(log.GetCurChanelData(), 400, 300, 0, true, true, true))
                Assert.Equal(300, bmp.Height);
            // The metafile gives its device context back, so collecting the helper Graphics is safe.
            log.ExportEmf(400, 300, 0, true, true, true);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.True(File.Exists(log.EMFPath));
        }

        [Fact]
        public void Pile_layout_editor_saves_under_a_new_name_but_never_over_the_default()
        {
            string defaultFile = Path.Combine(CPITGlobal.PileLayoutPath, Res("String65") + ".pir");
            byte[] before = File.ReadAllBytes(defaultFile);
            using (ELTEVEXFrmSetPileLayout form = new ELTEVEXFrmSetPileLayout())
            {
                // Showing the list selects the first layout, the default.
                form.Show();
                // The update button on the default layout leaves its file byte for byte unchanged.
                // Under mine.pir it writes a new file with the same title, field names and line
                // width.
                Assert.Equal(Res("String65") + ".pir", form.CurLayoutFileName);
                MethodInfo update = typeof(ELTEVEXFrmSetPileLayout).GetMethod("btnUpdate_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                update.Invoke(form, new object[] { null, null });
                Assert.Equal(before, File.ReadAllBytes(defaultFile));

                form.CurLayoutFileName = "mine.pir";
                update.Invoke(form, new object[] { null, null });
            }
            CPITPileLayout saved, original;
            Assert.True(CLayoutSerialize.ReadPileLayout(out saved, "mine.pir"));
            CLayoutSerialize.ReadPileLayout(out original, Res("String65") + ".pir");
            Assert.Equal(original.Titile.Text, saved.Titile.Text);
            Assert.Equal(original.Tables[0].Rows.SelectMany(r => r.Cells).Select(c => c.FieldName),
                saved.Tables[0].Rows.SelectMany(r => r.Cells).Select(c => c.FieldName));
            Assert.Equal(original.LineWidth, saved.LineWidth);
        }

        /// <summary>Runs act while a timer gives each dialog it opens the name and the result.</summary>
        private static void Answer(string name, DialogResult result, Action act)
        {
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Every modal form open at a tick gets the text in any txtFileName box and the
                    // result. That includes message boxes, which closes them as well.
                    foreach (Form o in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        foreach (Control box in o.Controls.Find("txtFileName", true))
                            box.Text = name;
                        o.DialogResult = result;
                    }
                };
                timer.Start();
                act();
            }
        }

        [Fact]
        public void Layout_editors_save_as_rename_and_delete_keep_one_entry_per_file()
        {
            Form[] forms = { new ELTEVEXFrmSetPileLayout(), new FENLATORFrmSetProjectLayout() };
            string[] dirs = { CPITGlobal.PileLayoutPath, CPITGlobal.ProjectLayoutPath };
            for (int i = 0; i < forms.Length; i++)
            {
                Form form = forms[i];
                ListView list = (ListView)form.GetType().GetField("lvLayoutList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Action<string> click = name => form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
                Action<string> listed = selected =>
                {
                    // The list must show exactly the files in the layout folder, whatever the
                    // order, and the selected item must be the given name.
                    Assert.Equal(Directory.GetFiles(dirs[i]).Select(Path.GetFileName).OrderBy(n => n), list.Items.Cast<ListViewItem>().Select(it => it.Text).OrderBy(n => n));
                    Assert.Equal(selected, Path.GetFileNameWithoutExtension(list.SelectedItems[0].Text));
                };
                form.Show();
                // Save As twice under one name, then under a name the update refuses.
                Answer("a", DialogResult.Yes, () => click("btnSaveAs_Click"));
                Answer("a", DialogResult.Yes, () => click("btnSaveAs_Click"));
                Answer("x" + Res("String65"), DialogResult.Yes, () => click("btnSaveAs_Click"));
                listed("a");
                // Rename to its own name, to a refused name and closed with the close box.
                Answer("a", DialogResult.OK, () => click("buttonModify_Click"));
                Answer(Res("String65") + "2", DialogResult.OK, () => click("buttonModify_Click"));
                // Cancel, as from the close box, keeps the name "a". Renaming to "b" then moves
                // both the file and the selection.
                Answer("", DialogResult.Cancel, () => click("buttonModify_Click"));
                listed("a");
                Answer("b", DialogResult.OK, () => click("buttonModify_Click"));
                listed("b");
                // Delete with the selection cleared deletes nothing.
                list.SelectedItems.Clear();
                Answer(null, DialogResult.OK, () => click("btnDelete_Click"));
                // The default layout and "b" remain.
                Assert.Equal(2, Directory.GetFiles(dirs[i]).Length);
                form.Dispose();
            }
        }

        [Fact]
        public void Layout_editors_refuse_a_layout_without_title_size()
        {
            Form[] forms = { new ELTEVEXFrmSetPileLayout(), new FENLATORFrmSetProjectLayout() };
            string[] messages = { Res("String69"), "提示：标题区输入错误" };
            for (int i = 0; i < forms.Length; i++)
            {
                Type type = forms[i].GetType();
                Func<string, object> field = name => type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(forms[i]);
                type.GetField("CurLayoutFileName").SetValue(forms[i], "mine");
                ((ComboBox)field("cbTitleSize")).SelectedIndex = -1;
                type.GetMethod("btnUpdate_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(forms[i], new object[] { null, null });
                Assert.Equal(messages[i], ((Label)field("lblStatus")).Text);
                forms[i].Dispose();
            }
            // Neither editor wrote a file named "mine" anywhere under the test folder.
            Assert.Empty(Directory.GetFiles(_dir, "mine", SearchOption.AllDirectories));
        }
    }
}
