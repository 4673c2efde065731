/*
 * Holds a report's serializable page layout (margins, header, footer, title, two signature areas,
 * field tables and page number) plus runtime-only state for generating and printing reports. Word
 * output goes through insertHeaderFooter and insertTitle, which convert millimetre margins to
 * points with Factor4 and write into the document's odd header and footer. Printing goes through
 * the PrintReport* methods. Each one builds a rectangle on a 210 × 297 mm page from the margins
 * and an area height converted by Factor, then draws through printText. Both paths share
 * pageNumFormat, and the printed page number needs CurPageIndex and PrintDoc set by the caller
 * before each page is drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using VeldaDex.PIT;
using DocX = Novacode.DocX;
using Novacode;

namespace RentaRo
{
    /// <summary>
    /// 报告布局基类：页边距、页眉、页脚、标题、签名区、页码和表格，
    /// 以及单桩、工程和汇总报告共用的 Word 页眉页尾、标题和打印输出
    /// </summary>
    [Serializable]
    public class CPITLayout
    {
        #region 布局

        /// <summary>
        /// 页边距(毫米)
        /// </summary>
        public CMargin Margin = new CMargin();
        /// <summary>
        /// 页头
        /// </summary>
        public CPageHeader PageHeader = new CPageHeader();
        /// <summary>
        /// 页尾
        /// </summary>
        public CPageFooter PageFooter = new CPageFooter();
        /// <summary>
        /// 标题
        /// </summary>
        public CTitile Titile = new CTitile();
        /// <summary>
        /// 上部签名区(其字号也是表格字段的字号)
        /// </summary>
        public CSignature SignatureTop = new CSignature();
        /// <summary>
        /// 下部签名区
        /// </summary>
        public CSignature SignatureDown = new CSignature();
        /// <summary>
        /// 表格：布局文件中为一张字段表；生成报告时每根桩一张
        /// </summary>
        public List<CTable> Tables = new List<CTable>();
        /// <summary>
        /// 页码
        /// </summary>
        public CPageNum PageNum = new CPageNum();

        #endregion

        #region 生成报告时使用(不保存)

        /// <summary>
        /// 每根桩的分析记录，与 Tables 一一对应
        /// </summary>
        [NonSerialized]
        public List<CPITAnalyseLog> LogList = new List<CPITAnalyseLog>();
        /// <summary>
        /// 进度条窗口
        /// </summary>
        [NonSerialized]
        public ELTEVEXFrmProgress FrmProgress;
        /// <summary>
        /// 当前页下标(从0开始)
        /// </summary>
        [NonSerialized]
        public int CurPageIndex;
        /// <summary>
        /// PrintReportPageNum reads its DocumentName as the total page count. If PrintDoc is null,
        /// or the text does not parse as an integer, no total is printed.
        /// </summary>
        [NonSerialized]
        public PrintDocument PrintDoc;
        /// <summary>
        /// Both zoom handlers dereference this dialog's preview control, so it must be assigned
        /// before they are attached.
        /// </summary>
        [NonSerialized]
        public PrintPreviewDlg PrintPrevDlg;
        [NonSerialized]
        public PrintDialog PrintDlg;

        /// <summary>
        /// 磅转毫米
        /// </summary>
        public float Factor
        {
            // Turns stored point heights and font sizes into millimetre lengths for the printing
            // methods; the Word path uses Factor4 for the opposite direction.
            get { return CPITGlobal.Factor3; }
        }

        #endregion

        #region word 输出

        /// <summary>
        /// 设置页边距，插入页眉、页尾和页码
        /// </summary>
        /// <param name="document"></param>
        public void insertHeaderFooter(DocX document)
        {
            // 毫米转磅
            document.MarginLeft = Margin.Left * CPITGlobal.Factor4;
            document.MarginRight = Margin.Right * CPITGlobal.Factor4;
            document.MarginTop = Margin.Top * CPITGlobal.Factor4;
            document.MarginBottom = Margin.Bottom * CPITGlobal.Factor4;

            FontFamily family = new FontFamily("宋体");

            if (PageHeader.ShowOrNot)
            {
                // Creates the header parts before Headers.odd is used; only the odd header
                // receives text.
                document.AddHeaders();
                Paragraph p = document.Headers.odd.InsertParagraph();
                p.Append(PageHeader.Text);
                p.Font(family);
                p.FontSize(PageHeader.FontSize);
                p.Alignment = toAlignment(PageHeader.Align);
            }

            // Footers are added once when either the footer text or the page number is shown. Both
            // paragraphs then go into the same odd footer, footer text first.
            if (PageFooter.ShowOrNot || PageNum.Show)
            {
                document.AddFooters();
                if (PageFooter.ShowOrNot)
                {
                    Paragraph p = document.Footers.odd.InsertParagraph();
                    p.Append(PageFooter.Text);
                    p.Font(family);
                    p.FontSize(PageFooter.FontSize);
                    p.Alignment = toAlignment(PageFooter.Align);
                }
                if (PageNum.Show)
                {
                    // 页码格式：1 / -1- / 第1页 / 第1页 共N页
                    Paragraph p = document.Footers.odd.InsertParagraph();
                    // The format is cut at the braces and each piece is rebuilt. For example, "-
                    // {0} -" splits into "- ", "0" and " -", giving literal text, a live
                    // page-number field and literal text. "1" becomes the page-count field, and
                    // empty pieces, such as those around "{0}", are skipped. true is passed
                    // because Word computes the total itself.
                    string[] parts = pageNumFormat(true).Split('{', '}');
                    for (int i = 0; i < parts.Length; i++)
                    {
                        if (parts[i] == "0")
                            p.AppendPageNumber(PageNumberFormat.normal);
                        else if (parts[i] == "1")
                            p.AppendPageCount(PageNumberFormat.normal);
                        else if (parts[i] != "")
                            p.Append(parts[i]);
                        // Novacode formatting applies to the most recently appended run, so font
                        // and size are set after every piece. The size is half the area height: 8
                        // pt for the default height of 16.
                        p.Font(family);
                        p.FontSize(PageNum.Height / 2);
                    }
                    p.Alignment = toAlignment(PageNum.Align);
                }
            }
        }

        /// <summary>
        /// 插入标题(居中、加粗)
        /// </summary>
        /// <param name="document"></param>
        /// <param name="title">标题文字</param>
        public void insertTitle(DocX document, string title)
        {
            // InsertParagraph appends at the end of the body, so the title lands wherever the
            // caller is in building the document.
            Paragraph p = document.InsertParagraph();
            p.Append(title);
            p.Font(new FontFamily("宋体"));
            p.FontSize(Titile.FontSize);
            p.Bold();
            p.Alignment = Alignment.center;
        }

        /// <summary>
        /// Anything other than Left or Right, including Center, maps to centred text.
        /// </summary>
        private static Alignment toAlignment(ETextAlign align)
        {
            if (align == ETextAlign.Left) return Alignment.left;
            if (align == ETextAlign.Right) return Alignment.right;
            return Alignment.center;
        }

        #endregion

        #region 打印输出(单位：毫米，A4 纸)

        /// <summary>
        /// 页头：上边距之上，下面画一条线
        /// </summary>
        /// <param name="graph"></param>
        public void PrintReportHeader(ref Graphics graph)
        {
            if (!PageHeader.ShowOrNot)
                return;
            float height = PageHeader.Height * Factor;
            // The header box sits directly above the top margin. With the default 20 mm margins it
            // spans x 20 to 190 mm and ends at y = 20, where the line is drawn.
            RectangleF rect = new RectangleF(Margin.Left, Margin.Top - height, 210 - Margin.Left - Margin.Right, height);
            printText(graph, PageHeader.Text, PageHeader.FontSize, FontStyle.Regular, PageHeader.Align, rect);
            using (Pen pen = new Pen(Color.Black, 0.01f))
                graph.DrawLine(pen, rect.Left, rect.Bottom, rect.Right, rect.Bottom);
        }

        /// <summary>
        /// 标题：上边距之下，居中加粗
        /// </summary>
        /// <param name="graph"></param>
        public void PrintReportTitle(ref Graphics graph)
        {
            // The title box starts at the top margin, just under the header line, and is always
            // centred and bold.
            RectangleF rect = new RectangleF(Margin.Left, Margin.Top, 210 - Margin.Left - Margin.Right, Titile.Height * Factor);
            printText(graph, Titile.Text, Titile.FontSize, FontStyle.Bold, ETextAlign.Center, rect);
        }

        /// <summary>
        /// 页尾：下边距之下，上面画一条线
        /// </summary>
        /// <param name="graph"></param>
        public void PrintReportFooter(ref Graphics graph)
        {
            if (!PageFooter.ShowOrNot)
                return;
            // 297 − Margin.Bottom puts the footer top at the bottom margin (y = 277 mm with the
            // defaults), and the separator line runs along that top edge.
            RectangleF rect = new RectangleF(Margin.Left, 297 - Margin.Bottom, 210 - Margin.Left - Margin.Right, PageFooter.Height * Factor);
            printText(graph, PageFooter.Text, PageFooter.FontSize, FontStyle.Regular, PageFooter.Align, rect);
            using (Pen pen = new Pen(Color.Black, 0.01f))
                graph.DrawLine(pen, rect.Left, rect.Top, rect.Right, rect.Top);
        }

        /// <summary>
        /// 页码：页尾之下。总页数取自 PrintDoc.DocumentName(工程报告打印时填入)，
        /// 取不到时"共N页"不输出
        /// </summary>
        /// <param name="graph"></param>
        public void PrintReportPageNum(ref Graphics graph)
        {
            if (!PageNum.Show)
                return;
            // The page number sits below the bottom margin. It is pushed further down by the
            // footer's converted height only when the footer is printed, so the two never overlap.
            float top = 297 - Margin.Bottom + (PageFooter.ShowOrNot ? PageFooter.Height * Factor : 0);
            RectangleF rect = new RectangleF(Margin.Left, top, 210 - Margin.Left - Margin.Right, PageNum.Height * Factor);
            int total;
            // total is parsed only to check that DocumentName holds a number; the string itself is
            // what gets printed.
            bool withTotal = PrintDoc != null && int.TryParse(PrintDoc.DocumentName, out total);
            // CurPageIndex is zero-based, so index 2 with style 2 prints "- 3 -". When the total
            // is unknown, an empty string fills the second argument.
            string text = string.Format(pageNumFormat(withTotal), CurPageIndex + 1, withTotal ? PrintDoc.DocumentName : "");
            printText(graph, text, PageNum.Height / 2, FontStyle.Regular, PageNum.Align, rect);
        }

        /// <summary>
        /// 页码样式(1 开始)：{0} 页号，{1} 总页数
        /// </summary>
        /// <param name="withTotal">总页数已知</param>
        /// <returns></returns>
        private string pageNumFormat(bool withTotal)
        {
            // Style 1 and any unrecognised value give the bare number. Style 4 falls back to the
            // style-3 format when no total is available.
            switch (PageNum.Style)
            {
                case 2: return "- {0} -";
                case 3: return Properties.Resources.String189;
                case 4: return withTotal ? Properties.Resources.String190 : Properties.Resources.String189;
                default: return "{0}";
            }
        }

        private void printText(Graphics graph, string text, float fontSize, FontStyle style, ETextAlign align, RectangleF rect)
        {
            // The point size is converted by Factor into a millimetre font to match the millimetre
            // rectangles. Font and format are disposed once the text is drawn.
            using (Font font = new Font("宋体", fontSize * Factor, style, GraphicsUnit.Millimeter))
            using (StringFormat sf = new StringFormat())
            {
                // Text is centred vertically in its box and placed horizontally by the area's
                // alignment.
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = align == ETextAlign.Left ? StringAlignment.Near : align == ETextAlign.Right ? StringAlignment.Far : StringAlignment.Center;
                graph.DrawString(text, font, Brushes.Black, rect, sf);
            }
        }

        #endregion

        #region 打印预览缩放

        /// <summary>
        /// 双击：实际大小与整页之间切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PrintPreview_Zoom(object sender, EventArgs e)
        {
            PrintPreviewControl ctrl = PrintPrevDlg.PrintPreviewControl;
            // From fit-to-window or any zoom other than 100 %, the preview goes to actual size;
            // only from exactly 100 % does it return to fit-to-page.
            if (ctrl.AutoZoom || ctrl.Zoom != 1.0)
                ctrl.Zoom = 1.0;
            else
                ctrl.AutoZoom = true;
        }

        /// <summary>
        /// 滚轮：每格放大或缩小 10%
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PrintPreview_MouseWheel(object sender, MouseEventArgs e)
        {
            PrintPreviewControl ctrl = PrintPrevDlg.PrintPreviewControl;
            // Each wheel notch reports a Delta of 120, so one notch changes the zoom by 0.1. For
            // example, from 1.0, two notches down (Delta −240) give 0.8. The result is clamped to
            // 0.1–5.0.
            double zoom = ctrl.Zoom + 0.1 * e.Delta / 120;
            ctrl.Zoom = Math.Max(0.1, Math.Min(5.0, zoom));
        }

        #endregion
    }

    /// <summary>
    /// 单桩报告布局(.pir)
    /// </summary>
    [Serializable]
    public class CPITPileLayout : CPITLayout
    {
        /// <summary>
        /// Display switches for the single-pile report, saved with the layout together with the
        /// inherited fields.
        /// </summary>
        public int ShowAllWave;
        public bool ShowSimpile = true;
        public bool ShowPileTop = true;
        public bool ShowPileBottom = true;
        public bool ShowBtmTime = true;
        public int LineWidth = 1;
        public bool ShowDirect = true;
        public bool DoubleXaxis = true;
        public bool ShowSpectrum = true;
        public bool ShowDefDitance = true;
    }

    /// <summary>
    /// 页边距(毫米)
    /// </summary>
    [Serializable]
    public class CMargin
    {
        /// <summary>
        /// Default margins of 20 mm each leave a 170 mm printable width on the 210 mm page.
        /// </summary>
        public float Left = 20;
        public float Right = 20;
        public float Top = 20;
        public float Bottom = 20;
    }

    /// <summary>
    /// 文字区：页头、页尾、标题和签名区
    /// </summary>
    [Serializable]
    public class CTextArea
    {
        /// <summary>
        /// 文字
        /// </summary>
        public string Text = "";
        /// <summary>
        /// 字号(磅)
        /// </summary>
        public int FontSize = 10;
        /// <summary>
        /// 区域高度(磅)，为字号的 2 倍
        /// </summary>
        public float Height = 20;
        public Font TextFont;
        public ETextAlign Align = ETextAlign.Center;
        /// <summary>
        /// 是否输出
        /// </summary>
        public bool ShowOrNot;
    }

    [Serializable]
    public class CPageHeader : CTextArea
    {
    }

    [Serializable]
    public class CPageFooter : CTextArea
    {
    }

    [Serializable]
    public class CTitile : CTextArea
    {
    }

    [Serializable]
    public class CSignature : CTextArea
    {
    }

    /// <summary>
    /// 页码
    /// </summary>
    [Serializable]
    public class CPageNum
    {
        /// <summary>
        /// 样式(1 开始)
        /// </summary>
        public int Style = 1;
        public ETextAlign Align = ETextAlign.Center;
        /// <summary>
        /// 区域高度(磅)，字号为其一半
        /// </summary>
        public float Height = 16;
        /// <summary>
        /// Page numbers stay off until switched on, in both the Word and the printed output.
        /// </summary>
        public bool Show;
    }

    /// <summary>
    /// 表格
    /// </summary>
    [Serializable]
    public class CTable
    {
        public List<CRow> Rows = new List<CRow>();
    }

    /// <summary>
    /// 表格行
    /// </summary>
    [Serializable]
    public class CRow
    {
        public List<CCell> Cells = new List<CCell>();
        /// <summary>
        /// 字段个数
        /// </summary>
        public int Count;
    }

    /// <summary>
    /// 表格字段：名称、字段名(CPITAnalyseLog.Properties 的键，或 Custom、WaveCurve、IntegrityDetail)和值
    /// </summary>
    [Serializable]
    public class CCell
    {
        public string Name;
        public string FieldName;
        public string FieldValue;

        public CCell(string name, string fieldName)
            : this(name, fieldName, "")
        {
        }

        public CCell(string name, string fieldName, string fieldValue)
        {
            Name = name;
            FieldName = fieldName;
            FieldValue = fieldValue;
        }
    }

    /// <summary>
    /// 打印预览对话框
    /// </summary>
    public class PrintPreviewDlg : PrintPreviewDialog
    {
    }
}
