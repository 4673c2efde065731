/*
 * Produces a pile-integrity summary report from `Tables` and `LogList` in one of four forms: a
 * Word table, an Excel sheet, one EMF page file per page, or a printed or previewed document. Each
 * form lists one row per record, five statistics rows, and, in the paged forms, a closing
 * signature line. The EMF and printer paths share the counter `_curRecord` and `CurPageIndex` with
 * `printReportCells`. That method draws one page and advances the counter, so the callers keep
 * requesting pages until every row is used. `CLayoutSerialize` stores and loads summary, project
 * and pile layouts as binary-serialized files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Novacode;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using VeldaDex.PIT;

namespace RentaRo
{
    /// <summary>
    /// Marked serializable so that `CLayoutSerialize` can write and read whole layout objects with
    /// `BinaryFormatter`.
    /// </summary>
    [Serializable]
    public class CPITSummaryLayout : CPITLayout
    {
        /// <summary>
        /// Paging cursor shared by `ExportToEMF`, `PrintDocument_PrintPage` and `printReportCells`,
        /// counted in rows: 0 to `Tables.Count` covers the data rows, the next 5 are the statistics
        /// rows, and further rows are consumed by the signature line. A document is finished once
        /// it reaches `Tables.Count + 6`, and the cursor is reset to 0 before and after each run.
        /// </summary>
        private int _curRecord;

        #region word 输出
        /// <summary>
        /// Forwards to `ExportToWord_Do` whatever the flag says.
        /// </summary>
        public void ExportToWord(bool isDocX, string filename)
        {
                ExportToWord_Do(filename);
        }
        /// <summary>
        /// Builds a .docx at `filename` with a progress window sized to one step per record. Errors
        /// are shown in a message box instead of being thrown, and the file is opened with its
        /// associated program only when every step succeeded.
        /// </summary>
        public void ExportToWord_Do(string filename)
        {
            bool isOK = true;
            FrmProgress = new ELTEVEXFrmProgress(
                0, Tables.Count);
            try
            {
                DocX doc = DocX.Create(filename,
                    Novacode.DocumentTypes.Document);

                insertHeaderFooter(doc);

                insertTitle(doc, Titile.Text);

                // 打开进度条提示窗口
                FrmProgress.Show();

                insertTable_Do(doc);

                // Writes the document to the path given to `DocX.Create`.
                doc.Save();
            }
            catch (Exception err)
            {
                isOK = false;
                MessageBox.Show(err.Message, Properties.Resources.String94,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on both success and failure, so the progress window never stays open after
                // an exception.
                FrmProgress.Close();
            }
            // When the export failed, `isOK` stays false and the half-built file is not opened.
            if (isOK)
            {
                System.Diagnostics.Process.Start(filename);
            }
        }

        /// <summary>
        /// 插入总体评定表格。
        /// </summary>
        /// <param name="document"></param>
        private void insertTable_Do(DocX document)
        {
            // 指定输出字体
            System.Drawing.FontFamily family = new System.Drawing.FontFamily("宋体");

            // 表前面的文字
            Paragraph p2 = document.InsertParagraph();
            p2.Append(SignatureTop.Text);
            p2.Font(family);
            p2.FontSize(SignatureTop.FontSize);
            p2.SetLineSpacing(LineSpacingTypeAuto.AutoBefore);

            // One header row, one row per record and five statistics rows. For example,
            // `Tables.Count = 3` gives 9 rows: row 0 is the header, rows 1 to 3 hold data, and
            // rows 4 to 8 hold statistics. The extra column holds the sequence number. `Tables[0]`
            // supplies the column set for every record, and only `Rows[0]` of each table is read.
            int rowCount = Tables.Count + 6;
            int colCount = Tables[0].Rows[0].Count + 1;
            Novacode.Table table = document.InsertTable(rowCount, colCount);

            // 设置内部线
            Border innerBorder = new Border(Novacode.BorderStyle.Tcbs_single,
                BorderSize.two, 0, Color.Black);
            table.SetBorder(Novacode.TableBorderType.InsideH, innerBorder);
            table.SetBorder(Novacode.TableBorderType.InsideV, innerBorder);

            // 设置外框线
            Border outerBorder = new Border(Novacode.BorderStyle.Tcbs_single,
                BorderSize.two, 0, Color.Black);
            table.SetBorder(TableBorderType.Top, outerBorder);
            table.SetBorder(TableBorderType.Bottom, outerBorder);
            table.SetBorder(TableBorderType.Left, outerBorder);
            table.SetBorder(TableBorderType.Right, outerBorder);

            // Specify some properties for this Table.
            // Provide Left Padding for every cell in this table.
            table.SetTableCellMargin(Novacode.TableCellMarginType.left, 1d);
            // Provide Right Padding for every cell in this table.
            table.SetTableCellMargin(Novacode.TableCellMarginType.right, 1d);

            // Vertical centering is applied before any text is added, so it covers every cell,
            // including those merged later.
            foreach (Row rw in table.Rows)
                foreach (Cell cl in rw.Cells)
                    cl.VerticalAlignment = Novacode.VerticalAlignment.Center;

            // 插入标题
            int row = 0;
            // The first header cell is the sequence-number caption. The other headers come from
            // the field names of the first record's first row.
            Paragraph headerTitle = table.Rows[row].Cells[0].Paragraphs[0];
            headerTitle.Append("序号");
            headerTitle.Font(family);
            headerTitle.FontSize(SignatureTop.FontSize);
            headerTitle.Alignment = Alignment.center;
            for (int i = 1; i < colCount; i++)
            {
                Paragraph cellTitle = table.Rows[row].Cells[i].Paragraphs[0];
                cellTitle.Append(Tables[0].Rows[0].Cells[i - 1].Name);
                cellTitle.Font(family);
                cellTitle.FontSize(SignatureTop.FontSize);
                cellTitle.Alignment = Alignment.center;
            }
            row++;

            // 插入每个灌注桩的统计项目
            for (int i = row; i < rowCount - 5; i++)
            {
                // Row index `i` doubles as the printed sequence number because data rows start at
                // table row 1. Each data row advances the progress window by one of its
                // `Tables.Count` steps.
                Paragraph cellNum = table.Rows[i].Cells[0].Paragraphs[0];
                cellNum.Append(i.ToString());
                cellNum.Font(family);
                cellNum.FontSize(SignatureTop.FontSize);
                cellNum.Alignment = Alignment.center;
                for (int j = 1; j < colCount; j++)
                {
                    Paragraph cellContent = table.Rows[i].Cells[j].Paragraphs[0];
                    cellContent.Append(Tables[i - 1].Rows[0].Cells[j - 1].FieldValue);
                    cellContent.Font(family);
                    cellContent.FontSize(SignatureTop.FontSize);
                    cellContent.Alignment = Alignment.center;
                }
                FrmProgress.Run();
            }

            // 统计各个类别桩的个数
            int rc = LogList.Count;
            // Counts records by `IntegrityType` values 0 to 3 into the four classes. Any other
            // value is counted in none of them but still included in the total `rc`.
            int class1Count = 0;    // Ⅰ类桩
            int class2Count = 0;    // Ⅱ类桩
            int class3Count = 0;    // Ⅲ类桩
            int class4Count = 0;    // Ⅳ类桩
            for (int i = 0; i < rc; i++)
            {
                if (LogList[i].GetCurChanelData().IntegrityType == 0)
                    class1Count++;
                else if (LogList[i].GetCurChanelData().IntegrityType == 1)
                    class2Count++;
                else if (LogList[i].GetCurChanelData().IntegrityType == 2)
                    class3Count++;
                else if (LogList[i].GetCurChanelData().IntegrityType == 3)
                    class4Count++;
            }

            // The statistics rows are the last five: the total count, then one row per class with
            // its count and percentage. For example, 2 of 8 piles gives 100.0 × 2 / 8 = 25.
            Paragraph countDesc = table.Rows[rowCount - 5].Cells[1].Paragraphs[0];
            countDesc.Append(string.Format(Properties.Resources.String100, rc));
            countDesc.Font(family);
            countDesc.FontSize(SignatureTop.FontSize);
            countDesc.Alignment = Alignment.center;
            Paragraph c0 = table.Rows[rowCount - 4].Cells[1].Paragraphs[0];
            c0.Append(string.Format(Properties.Resources.String101, class1Count, 100.0d * class1Count / rc));
            c0.Font(family);
            c0.FontSize(SignatureTop.FontSize);
            c0.Alignment = Alignment.center;
            Paragraph c1 = table.Rows[rowCount - 3].Cells[1].Paragraphs[0];
            c1.Append(string.Format(Properties.Resources.String102, class2Count, 100.0d * class2Count / rc));
            c1.Font(family);
            c1.FontSize(SignatureTop.FontSize);
            c1.Alignment = Alignment.center;
            Paragraph c2 = table.Rows[rowCount - 2].Cells[1].Paragraphs[0];
            c2.Append(string.Format(Properties.Resources.String103, class3Count, 100.0d * class3Count / rc));
            c2.Font(family);
            c2.FontSize(SignatureTop.FontSize);
            c2.Alignment = Alignment.center;
            Paragraph c3 = table.Rows[rowCount - 1].Cells[1].Paragraphs[0];
            c3.Append(string.Format(Properties.Resources.String104, class4Count, 100.0d * class4Count / rc));
            c3.Font(family);
            c3.FontSize(SignatureTop.FontSize);
            c3.Alignment = Alignment.center;
            // The label is written into column 0 of the first statistics row, which later becomes
            // the top of a cell merged vertically over all five rows.
            Paragraph countLabel = table.Rows[rowCount - 5].Cells[0].Paragraphs[0];
            countLabel.Append(Properties.Resources.String105);
            countLabel.Font(family);
            countLabel.FontSize(SignatureTop.FontSize);
            countLabel.Alignment = Alignment.center;

            // 合并解释面单元格
            double firstColWidth = table.Rows[0].Cells[0].Width;
            // Each statistics row merges columns 1 to the end into one wide cell. Its width is set
            // to the first column's width times the number of merged columns. Paragraphs at index
            // 1 are then removed repeatedly so that only the first paragraph, which holds the
            // text, remains.
            table.Rows[rowCount - 5].MergeCells(1, colCount - 1);
            table.Rows[rowCount - 5].Cells[1].Width = firstColWidth * (colCount - 1);
            for (int i = 1; i < colCount; i++)
                table.Rows[rowCount - 5].Cells[1].RemoveParagraphAt(1);
            table.Rows[rowCount - 4].MergeCells(1, colCount - 1);
            table.Rows[rowCount - 4].Cells[1].Width = firstColWidth * (colCount - 1);
            for (int i = 1; i < colCount; i++)
                table.Rows[rowCount - 4].Cells[1].RemoveParagraphAt(1);
            table.Rows[rowCount - 3].MergeCells(1, colCount - 1);
            table.Rows[rowCount - 3].Cells[1].Width = firstColWidth * (colCount - 1);
            for (int i = 1; i < colCount; i++)
                table.Rows[rowCount - 3].Cells[1].RemoveParagraphAt(1);
            table.Rows[rowCount - 2].MergeCells(1, colCount - 1);
            table.Rows[rowCount - 2].Cells[1].Width = firstColWidth * (colCount - 1);
            for (int i = 1; i < colCount; i++)
                table.Rows[rowCount - 2].Cells[1].RemoveParagraphAt(1);
            table.Rows[rowCount - 1].MergeCells(1, colCount - 1);
            table.Rows[rowCount - 1].Cells[1].Width = firstColWidth * (colCount - 1);
            for (int i = 1; i < colCount; i++)
                table.Rows[rowCount - 1].Cells[1].RemoveParagraphAt(1);
            // Joins column 0 over the five statistics rows so the single label spans them.
            table.MergeCellsInColumn(0, rowCount - 5, rowCount - 1);

            // 表后面的文字
            Paragraph p3 = document.InsertParagraph();
            // The closing text after the table is right-aligned and uses `SignatureDown`'s own
            // font size. Everything else in the table uses `SignatureTop`'s size.
            p3.Append(SignatureDown.Text);
            p3.Font(family);
            p3.FontSize(SignatureDown.FontSize);
            p3.Alignment = Alignment.right;
            p3.SetLineSpacing(LineSpacingTypeAuto.AutoBefore);
        }

        #endregion

        #region excel 输出
        /// <summary>
        /// Forwards to `ExportToExcel_Np` whatever the flag says.
        /// </summary>
        public void ExportToExcel(bool isNPOI, string filename)
        {
                ExportToExcel_Np(filename);
        }
        /// <summary>
        /// Writes an .xls workbook with NPOI, shows any error in a message box, and opens the file
        /// only when writing succeeded.
        /// </summary>
        public void ExportToExcel_Np(string filename)
        {
            bool isOK = true;
            HSSFWorkbook workbook = new HSSFWorkbook();
            try
            {
                // Fills the workbook's document-summary and summary property sets from resource
                // strings before any data is added.
                DocumentSummaryInformation dsi =
                    PropertySetFactory.CreateDocumentSummaryInformation();
                dsi.Company = Properties.Resources.String106;
                workbook.DocumentSummaryInformation = dsi;
                SummaryInformation si =
                    PropertySetFactory.CreateSummaryInformation();
                si.Subject = Properties.Resources.String107;
                workbook.SummaryInformation = si;

                // Row layout is 0 for headers, 1 to `Tables.Count` for data, and `Tables.Count +
                // 1` for the single statistics line. Unlike the Word table, there is no per-class
                // breakdown here.
                ISheet sheet = workbook.CreateSheet("sheet1");
                // 创建行
                int rowcount = Tables.Count + 2;  // 报告生成过程里行数有规律变化
                int colcount = Tables[0].Rows[0].Count + 1;

                // 输出数据
                IRow row = sheet.CreateRow(0);
                // Header cell 0 holds the sequence-number caption, and columns 1 onward take the
                // field names of `Tables[0].Rows[0]`.
                ICell cell = row.CreateCell(0);
                cell.SetCellValue(Properties.Resources.String108);
                for (int k = 1; k < colcount; k++)
                {
                    cell = row.CreateCell(k);
                    cell.SetCellValue(Tables[0].Rows[0].Cells[k - 1].Name);
                }
                string info = "";
                for (int i = 1; i < rowcount - 1; i++)
                {
                    row = sheet.CreateRow(i);
                    cell = row.CreateCell(0);
                    // The row index is stored as a number, not text, so the sequence column sorts
                    // numerically in Excel.
                    cell.SetCellValue(i);
                    for (int k = 1; k < colcount; k++)
                    {
                        cell = row.CreateCell(k);
                        info = Tables[i - 1].Rows[0].Cells[k - 1].FieldValue;
                        cell.SetCellValue(info);
                    }
                }

                // Statistics are computed only when there are logs. The merged region below is
                // added either way, over a row that may then stay empty.
                if (LogList.Count > 0)
                {
                    // Starting values of ±100000000 make the first real speed replace both `max`
                    // and `min`.
                    float max = -100000000;
                    float min = 100000000;
                    float avg = 0;
                    float sigma = 0;
                    float k_bsl = 0;

                    int cCount = LogList.Count;
                    float val = 0;
                    for (int i = 0; i < cCount; i++)
                    {
                        val = LogList[i].GetCurChanelData().RealPileSpeed;
                        if (val > max)
                            max = val;
                        if (val < min)
                            min = val;
                        avg += val;
                    }
                    // Mean speed. For example, speeds of 4000, 4200 and 4400 give an average of
                    // 4200.
                    avg = avg / cCount;
                    val = 0;
                    for (int i = 0; i < cCount; i++)
                    {
                        val = LogList[i].GetCurChanelData().RealPileSpeed;
                        sigma += (val - avg) * (val - avg);
                    }
                    // Population standard deviation, divided by the count rather than count − 1.
                    // For the same speeds, the squared deviations sum to 80000, and √(80000 / 3) ≈
                    // 163.3.
                    sigma = Convert.ToSingle(Math.Sqrt(sigma / cCount));
                    // Coefficient of variation: 163.3 / 4200 ≈ 0.039 for the example.
                    k_bsl = sigma / avg;

                    row = sheet.CreateRow(rowcount - 1);
                    cell = row.CreateCell(0);
                    info = String.Format(Properties.Resources.String109,
                        max, min, avg, sigma, k_bsl);
                    cell.SetCellValue(info);
                }
                // Spans the statistics line across every column, from 0 to `colcount − 1`.
                sheet.AddMergedRegion(new CellRangeAddress(rowcount - 1, rowcount - 1, 0, colcount - 1));

                // `FileMode.Create` overwrites an existing file of the same name.
                using (FileStream fs = new FileStream(filename, FileMode.Create))
                {
                    workbook.Write(fs);//向打开的这个xls文件中写入mySheet表并保存。
                    fs.Close();
                }
            }
            catch (Exception err)
            {
                isOK = false;
                System.Windows.Forms.MessageBox.Show(Properties.Resources.String110 + err.Message,
                    Properties.Resources.String2, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
            if (isOK)
            {
                System.Diagnostics.Process.Start(filename);
            }
        }
        #endregion

        #region emf 输出
        /// <summary>
        /// Renders the report as one EMF file per A4 page, named after `filename` with the
        /// one-based page number appended, such as `report_1.emf` and `report_2.emf` in the same
        /// folder.
        /// </summary>
        public void ExportToEMF(string filename)
        {
            // Reads the vertical DPI from a temporary control's screen `Graphics`. It is used to
            // size the reference bitmap in pixels.
            float dpiY = 0;
            using (Panel p = new Panel())
            {
                Graphics graph = Graphics.FromHwnd(p.Handle);
                dpiY = graph.DpiY;
                graph.Dispose();
            }
            // Each pass draws one page, and `printReportCells` advances `_curRecord`. The loop
            // stops once data, statistics and signature rows have all been consumed.
            _curRecord = 0;
            while (_curRecord < Tables.Count + 6)
            {
                string emfFileName = String.Format(@"{0}\{1}_{2}.emf",
                    Path.GetDirectoryName(filename),
                    Path.GetFileNameWithoutExtension(filename),
                    CurPageIndex + 1);
                // Converts A4 from millimetres to pixels. At 96 DPI this gives 210 × 96 / 25.4 ≈
                // 793 wide and 297 × 96 / 25.4 ≈ 1122 high.
                int w = (int)(210 * dpiY / 25.4);
                int h = (int)(297 * dpiY / 25.4);

                // 新建的bmp 为了继承DPI 信息
                Bitmap bmp = new Bitmap(w, h, PixelFormat.Format24bppRgb);
                // The metafile is created against the bitmap's device context so that it takes on
                // that reference DPI. The context is released once the metafile exists.
                Graphics graph1 = Graphics.FromImage(bmp);
                Metafile mf = new Metafile(emfFileName, graph1.GetHdc());
                Graphics graph = Graphics.FromImage(mf);
                graph1.ReleaseHdc();
                graph.Clear(Color.White);
                graph.DrawRectangle(Pens.White, 0, 0, w, h);
                //设置文档的单位，默认是Inch
                graph.PageUnit = GraphicsUnit.Millimeter;

                PrintReportHeader(ref graph);
                // The report title appears only on the first page, matching `printReportCells`,
                // which starts the body lower on that page.
                if (CurPageIndex == 0)
                    PrintReportTitle(ref graph);
                printReportCells(ref graph);

                PrintReportFooter(ref graph);
                PrintReportPageNum(ref graph);

                // Advanced after drawing, so the next file name and the title check both see the
                // following page.
                ++CurPageIndex;

                graph.Save();
                graph.Dispose();
                mf.Dispose();
                graph1.Dispose();
                bmp.Dispose();
            }
            // Resets the page index so that later print or export runs start at page 1.
            CurPageIndex = 0;
        }
        #endregion
        /// <summary>
        /// Builds a fresh print document and its dialogs for each call. It either shows the printer
        /// dialog and prints, or shows a maximized preview. Pages are produced by
        /// `PrintDocument_PrintPage`.
        /// </summary>
        public void PrintPreview(bool print)
        {
            try
            {
                PrintDoc = new PrintDocument();
                PrintPrevDlg = new PrintPreviewDlg();
                PrintDlg = new PrintDialog();
                // Clears the column widths and the row cursor so that the first page of this run
                // measures columns again.
                _colWidthList = new List<float>();
                _curRecord = 0;

                // The paper size is given in hundredths of an inch (8.27 × 11.69 in), which is A4.
                PrintDoc.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("PaperA4", 827, 1169);
                PrintDoc.DefaultPageSettings.PaperSize.RawKind = (int)PaperKind.A4;

                PrintDoc.PrintPage += PrintDocument_PrintPage;
                PrintPrevDlg.Document = PrintDoc;
                PrintPrevDlg.PrintPreviewControl.DoubleClick += PrintPreview_Zoom;
                PrintPrevDlg.PrintPreviewControl.MouseWheel += PrintPreview_MouseWheel;

                // A single space is used as the document name.
                PrintDoc.DocumentName = " ";
                if (print)
                {
                    PrintDlg.Document = PrintDoc;
                    if (PrintDlg.ShowDialog() == DialogResult.OK)
                        PrintDoc.Print();
                }
                else
                {
                    // The preview is maximized at 100 % zoom; the comment notes this keeps the
                    // zoom ratio correct.
                    PrintPrevDlg.WindowState = FormWindowState.Maximized;// 缩放比例正确
                    PrintPrevDlg.PrintPreviewControl.Zoom = 1;
                    PrintPrevDlg.ShowDialog();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(Properties.Resources.String111 + err.Message, Properties.Resources.String112,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs whether printing succeeded, failed or was cancelled. It disposes the
                // dialogs and the document created above.
                PrintPrevDlg.Dispose();
                PrintDlg.Dispose();
                PrintDoc.Dispose();
            }
        }
        // 针对打印机设备打印或者打印预览
        void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics graphics = e.Graphics;
            // 设置文字抗锯齿
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 设置进行绘制时像素的呈现方式
            graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            // 设置双三次插值算法
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // 设置不出现锯齿，呈现平滑的图像 
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

            // Clearing to white and working in millimetres matches the EMF path, so both outputs
            // draw with the same coordinates.
            graphics.Clear(Color.White);
            //设置文档的单位，默认是Display，这里选择Millimeter.
            graphics.PageUnit = GraphicsUnit.Millimeter;

            // 解决连续打印时出现第2页为空白的错误
            int fromPage = e.PageSettings.PrinterSettings.FromPage - 1;
            // Page numbers from the dialog are one-based and are turned into zero-based indices
            // here.
            int toPage = e.PageSettings.PrinterSettings.ToPage - 1;
            if (e.PageSettings.PrinterSettings.PrintRange == PrintRange.SomePages)
            {
                // Estimates the page count for a page range. For example, 40 records give 46 rows;
                // with 6 mm rows and 20 mm top and bottom margins, 46 × 6 / (297 − 40 − 6) ≈ 1.1,
                // which truncates to 1 and then becomes 2 pages.
                float rowHeight = SignatureTop.Height * Factor * 1.2f;
                int totalRowCout = Tables.Count + 6;
                float totalHeight = 297 - Margin.Top - Margin.Bottom - rowHeight;
                int realCount = (int)(totalRowCout * rowHeight / totalHeight) + 1;

                // Clamps the range into 0 to `realCount − 1`, with `fromPage` never above
                // `toPage`.
                fromPage = fromPage < 0 ? 0 : fromPage;
                toPage = toPage < 0 ? 0 : toPage;
                toPage = toPage >= realCount ? realCount - 1 : toPage;
                fromPage = fromPage > toPage ? toPage : fromPage;
                // 增加对部分面的打印
                // 页号调整：跳过的页在空裁剪区内绘制，记录下标随之前移
                graphics.SetClip(Rectangle.Empty);
                // Pages before `fromPage` are "drawn" under an empty clip, so nothing appears but
                // `_curRecord` and `CurPageIndex` advance to where the first requested page
                // begins.
                for (; CurPageIndex < fromPage; ++CurPageIndex)
                    printReportCells(ref graphics);
                graphics.ResetClip();
            }
            // Every page gets a header, footer, body and page number, and only page 0 gets the
            // title.
            PrintReportHeader(ref graphics);
            PrintReportFooter(ref graphics);
            if (CurPageIndex == 0)
                PrintReportTitle(ref graphics);
            printReportCells(ref graphics);
            PrintReportPageNum(ref graphics);

            // Advanced after drawing, so the range check and the next call see the following page.
            ++CurPageIndex;
            // 按照指定页面打印时，判断是否出错
            // 解决不是按照指定页面打印时，第2页为空报的状况。
            if (e.PageSettings.PrinterSettings.PrintRange == PrintRange.SomePages &&
                CurPageIndex > toPage)
            {
                // Once past the last requested page, the cursor and page index reset and
                // `HasMorePages` keeps its default of false, which ends the job.
                CurPageIndex = 0;
                _curRecord = 0;
                return;
            }
            // 判断是否结束
            if (_curRecord >= Tables.Count + 6)
            {
                CurPageIndex = 0;
                _curRecord = 0;
                // The full document is done when all rows up to `Tables.Count + 6` are consumed.
                e.HasMorePages = false;
                return;
            }
            else
                e.HasMorePages = true;
        }
        /// <summary>
        /// Column widths, in millimetres, captured while drawing the header row. Index 0 is the
        /// sequence column, and index i + 1 is the width of field i. The data rows read only these
        /// leading entries.
        /// </summary>
        private List<float> _colWidthList = new List<float>();

        /// <summary>
        /// Draws the body of the current page. On page 0 that is an intro line; then come the
        /// column headers, as many data rows as fit, and as many statistics rows as fit, and
        /// finally the right-aligned signature line once the statistics are done. `_curRecord`
        /// advances by every row used, so calling again continues on the next page.
        /// </summary>
        private void printReportCells(ref Graphics graph)
        {
            // 绘制字体为Millimeter单位的字体
            System.Drawing.Font pFont = new System.Drawing.Font("宋体", SignatureTop.FontSize * Factor, FontStyle.Regular, GraphicsUnit.Millimeter);

            // A 0.01 mm pen gives the thinnest possible cell borders.
            Pen blackPen = new Pen(Color.Black, 0.01f);
            StringFormat drawFormat = new StringFormat();
            drawFormat.LineAlignment = StringAlignment.Center;
            drawFormat.Alignment = StringAlignment.Center;

            // 页面内容可绘制区域
            float usefulWidth = 210 - Margin.Left - Margin.Right;
            // On the first page the body starts below the title, which takes `Titile.Height *
            // Factor` mm.
            float usefulTop = CurPageIndex != 0 ? Margin.Top : Margin.Top + Titile.Height * Factor;
            float usefulBottom = 297 - Margin.Bottom;

            // Each row is 1.2 times the text height, with the same rule as the page estimate in
            // `PrintDocument_PrintPage`.
            float rowHeight = SignatureTop.Height * Factor * 1.2f;
            RectangleF rect = new RectangleF(Margin.Left, usefulTop, usefulWidth, rowHeight);
            // 前面多出一列，用于输出序号
            float colWidth_Num = usefulWidth / (Tables[0].Rows[0].Count + 1);

            // 报告介绍
            drawFormat.Alignment = StringAlignment.Near;
            // Row 0 of the body is the intro line, left-aligned and drawn only on page 0. Its
            // space is reserved on every page.
            if (CurPageIndex == 0)
                graph.DrawString(Properties.Resources.String113, pFont, Brushes.Black, rect, drawFormat);

            #region 输出标题
            // The header row is repeated on every page, one row below the top.
            rect.Y += rowHeight;
            drawFormat.Alignment = StringAlignment.Center;
            // The sequence column has a fixed width of 1.75 row-heights. The other columns share
            // what is left.
            rect.Width = SignatureTop.Height * Factor * 1.75f;
            _colWidthList.Add(rect.Width);
            graph.DrawRectangle(blackPen, rect.X, rect.Y, rect.Width, rect.Height);
            graph.DrawString(Properties.Resources.String108, pFont, Brushes.Black, rect, drawFormat);
            rect.X += rect.Width;

            // Searches for an `IntegrityDetail` column. If one exists, it gets 40 % of the
            // remaining width and the other columns split the other 60 % evenly.
            int colCount = Tables[0].Rows[0].Count;
            bool isRemark = false;
            for (int i = 0; i < colCount; i++)
            {
                if (Tables[0].Rows[0].Cells[i].FieldName == "IntegrityDetail")
                {
                    isRemark = true;
                    break;
                }
            }
            // Example: 170 mm usable, 10.5 mm sequence column and 5 fields including
            // `IntegrityDetail` give 159.5 × 0.6 / 4 ≈ 23.9 mm per column and 159.5 × 0.4 = 63.8
            // mm for the detail column.
            float rsTotalWidth = usefulWidth - _colWidthList[0];
            float rsColWidth = rsTotalWidth / colCount;
            if (isRemark)
                rsColWidth = rsTotalWidth * 0.6f / (colCount - 1);
            for (int i = 0; i < colCount; i++)
            {
                if (Tables[0].Rows[0].Cells[i].FieldName == "IntegrityDetail")
                    rect.Width = rsTotalWidth * 0.4f;
                else
                    rect.Width = rsColWidth;
                _colWidthList.Add(rect.Width);
                graph.DrawRectangle(blackPen, rect.X, rect.Y, rect.Width, rect.Height);
                graph.DrawString(Tables[0].Rows[0].Cells[i].Name, pFont, Brushes.Black, rect, drawFormat);
                rect.X += rect.Width;
            }
            #endregion 输出标题

            #region 输出每个灌注桩数据
            // 下移2行
            usefulTop += rowHeight * 2;
            // Data rows start two rows below the top, under the intro and header rows. The initial
            // width is replaced per cell from `_colWidthList`.
            rect = new RectangleF(Margin.Left, usefulTop, colWidth_Num, rowHeight);
            // Draws records until the page bottom or the last record. A row that would cross the
            // bottom margin is skipped without drawing, and it ends the loop for this page.
            while (rect.Y < usefulBottom && _curRecord < Tables.Count)
            {
                if (rect.Y + rowHeight <= usefulBottom)
                {
                    // 输出序号
                    rect.Width = _colWidthList[0];
                    graph.DrawRectangle(blackPen, rect.X, rect.Y, rect.Width, rect.Height);
                    graph.DrawString((_curRecord + 1).ToString(), pFont, Brushes.Black, rect, drawFormat);
                    rect.X += rect.Width;

                    for (int i = 0; i < Tables[0].Rows[0].Count; i++)
                    {
                        rect.Width = _colWidthList[i + 1];
                        graph.DrawRectangle(blackPen, rect.X, rect.Y, rect.Width, rect.Height);
                        graph.DrawString(Tables[_curRecord].Rows[0].Cells[i].FieldValue,
                            pFont, Brushes.Black, rect, drawFormat);
                        rect.X += rect.Width;
                    }
                    // 增加灌注桩序号
                    ++_curRecord;
                }
                // Returns to the left margin for the next row.
                rect.X = Margin.Left;
                rect.Y += rowHeight;
            }
            if (_curRecord >= Tables.Count &&
                _curRecord < Tables.Count + 5)
            {
                // 下面是5行解释信息
                #region 统计信息

                // 统计各个类别桩的个数
                int rc = LogList.Count;
                // Reached only while some of the five statistics rows remain. Class counts are
                // recomputed on each page that draws them, with the same 0 to 3 mapping as the
                // Word table.
                int class1Count = 0;    // Ⅰ类桩
                int class2Count = 0;    // Ⅱ类桩
                int class3Count = 0;    // Ⅲ类桩
                int class4Count = 0;    // Ⅳ类桩
                for (int i = 0; i < rc; i++)
                {
                    if (LogList[i].GetCurChanelData().IntegrityType == 0)
                        class1Count++;
                    else if (LogList[i].GetCurChanelData().IntegrityType == 1)
                        class2Count++;
                    else if (LogList[i].GetCurChanelData().IntegrityType == 2)
                        class3Count++;
                    else if (LogList[i].GetCurChanelData().IntegrityType == 3)
                        class4Count++;
                }
                List<int> classCounts = new List<int>();
                classCounts.Add(class1Count);
                classCounts.Add(class2Count);
                classCounts.Add(class3Count);
                classCounts.Add(class4Count);

                #endregion 统计信息

                #region 分页打印

                // The number of whole rows still free above the bottom margin. When it is 0,
                // nothing is drawn and the statistics continue on the next page.
                int realRowCount = (int)((usefulBottom - rect.Y) / rowHeight);

                if (realRowCount != 0)
                {
                    // When at most five rows fit, the label cell spans those rows. The total line
                    // comes first, and class lines follow for the rows left, indexed from the
                    // first class.
                    if (realRowCount <= 5)
                    {
                        rect.Width = _colWidthList[0];
                        rect.Height = rowHeight * realRowCount;
                        graph.DrawRectangle(blackPen, rect.X, rect.Y, rect.Width, rect.Height);
                        graph.DrawString(Properties.Resources.String114, pFont, Brushes.Black, rect, drawFormat);
                        rect.X += rect.Width;

                        rect.Width = usefulWidth - rect.Width;
                        rect.Height = rowHeight;
                        graph.DrawRectangle(blackPen, rect.X, rect.Y, rect.Width, rect.Height);
                        graph.DrawString(string.Format(Properties.Resources.String100, rc),
                            pFont, Brushes.Black, rect, drawFormat);

                        for (int i = 1; i < realRowCount; i++)
                        {
                            rect.Y += rowHeight;
                            graph.DrawRectangle(blackPen, rect.X, rect.Y, rect.Width, rect.Height);
                            graph.DrawString(
                                string.Format(Properties.Resources.String115,
                                CPITGlobal.IntegrityDesc[i - 1], classCounts[i - 1], 100.0d * classCounts[i - 1] / rc),
                                pFont, Brushes.Black, rect, drawFormat);
                        }
                        // When exactly five rows were drawn, `rect.Y` moves below the last one, so
                        // the signature check measures space from there.
                        if (realRowCount == 5)
                            rect.Y += rowHeight;
                    }
                    else
                    {
                        // 剩余空间足以打印完剩余的解释行
                        realRowCount = Tables.Count + 5 - _curRecord;
                        // When more than five rows fit, all remaining statistics rows are drawn.
                        // For example, with 3 rows left, `row = 3` and the loop draws classes 2 to
                        // 4, using `IntegrityDesc` indices 1 to 3.
                        int row = realRowCount;
                        rect.Width = _colWidthList[0];
                        rect.Height = rowHeight * realRowCount;
                        graph.DrawRectangle(blackPen, rect.X, rect.Y, rect.Width, rect.Height);
                        graph.DrawString(Properties.Resources.String114, pFont, Brushes.Black, rect, drawFormat);
                        rect.X += rect.Width;

                        rect.Width = usefulWidth - rect.Width;
                        rect.Height = rowHeight;
                        // The total line is drawn only when none of the five rows has been printed
                        // yet. It also reduces `row`, so the class loop then starts at the first
                        // class.
                        if (realRowCount == 5)
                        {
                            graph.DrawRectangle(blackPen, rect.X, rect.Y, rect.Width, rect.Height);
                            graph.DrawString(string.Format(Properties.Resources.String100, rc),
                                pFont, Brushes.Black, rect, drawFormat);
                            rect.Y += rowHeight;
                            --row;
                        }

                        for (int i = 5 - row; i < 5; i++)
                        {
                            graph.DrawRectangle(blackPen, rect.X, rect.Y, rect.Width, rect.Height);
                            graph.DrawString(string.Format(Properties.Resources.String115,
                                CPITGlobal.IntegrityDesc[i - 1], classCounts[i - 1], 100.0d * classCounts[i - 1] / rc), pFont,
                                Brushes.Black, rect, drawFormat);
                            rect.Y += rowHeight;
                        }
                    }
                }
                // Counts the statistics rows drawn on this page. They feed the check below and the
                // end-of-document test in the callers.
                _curRecord += realRowCount;

                #endregion 分页打印
            }
            if (_curRecord >= Tables.Count + 5)
            {
                // Free rows left after the statistics. The signature line is drawn only when at
                // least one remains.
                int remainingRowCount = (int)((usefulBottom - rect.Y) / rowHeight);
                if (remainingRowCount > 0)
                {
                    #region 解释面
                    drawFormat.Alignment = StringAlignment.Far;
                    rect = new RectangleF(Margin.Left, rect.Y, usefulWidth, rowHeight);
                    graph.DrawString(Properties.Resources.String116, pFont, Brushes.Black, rect, drawFormat);
                    #endregion 解释面
                }
                // Adding the free rows pushes `_curRecord` to `Tables.Count + 6` or beyond when
                // the signature fit. With none free, the count stays at `Tables.Count + 5` and the
                // signature goes to the next page.
                _curRecord += remainingRowCount;
            }

            #endregion 输出每个灌注桩数据

            blackPen.Dispose();
            pFont.Dispose();
        }
    }

    /// <summary>
    /// 报告布局配置文件序列化类
    /// </summary>
    public class CLayoutSerialize
    {
        /// <summary>
        /// Loads a summary layout from `CPITGlobal.SummaryLayoutPath` plus `fname`. It returns
        /// false with a null layout when the file is missing or deserialization throws. If the file
        /// holds another type, the `as` cast yields null but the result is still true.
        /// </summary>
        public static bool ReadSummaryLayout(out CPITSummaryLayout layout, string fname)
        {
            // The folder path and the name are joined by plain string concatenation, so the folder
            // value must already end with a separator.
            string fn = CPITGlobal.SummaryLayoutPath + fname;
            if (!File.Exists(fn))
            {
                layout = null;
                return false;
            }
            try
            {
                IFormatter formatter = new BinaryFormatter();
                using (FileStream fsIn = new FileStream(fn, FileMode.Open,FileAccess.Read))
                    layout = formatter.Deserialize(fsIn) as CPITSummaryLayout;
            }
            catch (Exception)
            {
                layout = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Serializes the layout to the summary folder, overwriting any file of that name. Any
        /// exception becomes a false result.
        /// </summary>
        public static bool SaveSummaryLayout(CPITSummaryLayout layout, string fname)
        {
            string fn = CPITGlobal.SummaryLayoutPath + fname;

            try
            {
                IFormatter formatter = new BinaryFormatter();
                using (FileStream fsOut = new FileStream(fn, FileMode.Create,FileAccess.Write))
                    formatter.Serialize(fsOut, layout);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        // 读取工程配置信息
        // 工程名称 工程编号 报告人 附加信息
        public static bool ReadProjectLayout(out CPITProjectLayout layout, string fname)
        {
            // Same pattern as the summary reader, using the project-layout folder and type.
            string fn = CPITGlobal.ProjectLayoutPath + fname;
            if (!File.Exists(fn))
            {
                layout = null;
                return false;
            }
            try
            {
                IFormatter formatter = new BinaryFormatter();
                using (FileStream fsIn = new FileStream(fn, FileMode.Open,FileAccess.Read))
                    layout = formatter.Deserialize(fsIn) as CPITProjectLayout;
            }
            catch (Exception)
            {
                layout = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same pattern as the summary writer, using the project-layout folder.
        /// </summary>
        public static bool SaveProjectLayout(CPITProjectLayout layout, string fname)
        {
            string fn = CPITGlobal.ProjectLayoutPath + fname;
            try
            {
                IFormatter formatter = new BinaryFormatter();
                using (FileStream fsOut = new FileStream(fn, FileMode.Create, FileAccess.Write))
                    formatter.Serialize(fsOut, layout);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads a pile layout. A missing file gives false, but deserialization errors propagate to
        /// the caller instead of producing false.
        /// </summary>
        public static bool ReadPileLayout(out CPITPileLayout layout, string fname)
        {
            string fn = CPITGlobal.PileLayoutPath + fname;
            if (!File.Exists(fn))
            {
                layout = null;
                return false;
            }
            try
            {
                IFormatter formatter = new BinaryFormatter();
                using (FileStream fsIn = new FileStream(fn, FileMode.Open,FileAccess.Read))
                    layout = formatter.Deserialize(fsIn) as CPITPileLayout;
            }
            catch (Exception err)
            {
                // Rethrows the caught exception to the caller.
                throw err;
            }
            return true;
        }

        /// <summary>
        /// Same pattern as the other writers, using the pile-layout folder; failures return false.
        /// </summary>
        public static bool SavePileLayout(CPITPileLayout layout, string fname)
        {
            string fn = CPITGlobal.PileLayoutPath + fname;
            try
            {
                IFormatter formatter = new BinaryFormatter();
                using (FileStream fsOut = new FileStream(fn, FileMode.Create, FileAccess.Write))
                    formatter.Serialize(fsOut, layout);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
