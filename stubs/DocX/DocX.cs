// Stand-in for Novacode DocX 1.x (namespace Novacode), which no registry here serves. It holds
// only the members the report layouts call (CPITProjectLayout, CPITSummaryLayout, CPITLayout)
// and writes a real .docx by handing on to NPOI's XWPF: the document, its tables, rows, cells
// and paragraphs are views on NPOI's CT_* objects, so every change goes straight into the
// WordprocessingML that NPOI saves.
// Units as the callers use them: page size and margins in points, row heights and cell widths
// in pixels at 96 dpi, column widths and cell margins in twips (1/20 pt), font sizes in points.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.Model;
using NPOI.XWPF.UserModel;

namespace Novacode
{
    public enum DocumentTypes { Document }

    public enum AutoFit { Window }

    public enum BorderStyle { Tcbs_single }

    /// <summary>Line widths of Word's border list: one = 1/4 pt, two = 1/2 pt.</summary>
    public enum BorderSize { one, two }

    public enum TableBorderType { Top, Bottom, Left, Right, InsideH, InsideV }

    public enum TableCellMarginType { left, right, top, bottom }

    public enum VerticalAlignment { Center }

    public enum Alignment { left, center, right }

    public enum LineSpacingTypeAuto { AutoBefore }

    public enum PageNumberFormat { normal }

    public class DocX
    {
        private const int PixelTwips = 15;     // 1 px at 96 dpi = 15 twips
        private readonly XWPFDocument _doc;
        private readonly string _fileName;
        private Headers _headers;
        private Footers _footers;

        private DocX(string fileName)
        {
            _fileName = fileName;
            _doc = new XWPFDocument();
            // A4 page, 25.4 mm top/bottom and 31.8 mm left/right margins, header and footer 10 mm from the edge.
            CT_SectPr sect = new CT_SectPr();
            sect.headerReference = new List<CT_HdrFtrRef>();
            sect.footerReference = new List<CT_HdrFtrRef>();
            sect.docGrid = null;
            sect.pgSz = new CT_PageSz { w = 11906, h = 16838 };
            sect.pgMar = new CT_PageMar { top = "1440", bottom = "1440", left = 1800, right = 1800, header = 567, footer = 567, gutter = 0 };
            _doc.Document.body.sectPr = sect;
            // Defaults of a blank document: 10.5 pt text, single lines, no space after paragraphs.
            CT_Styles styles = new CT_Styles();
            CT_DocDefaults defaults = styles.AddNewDocDefaults();
            CT_RPr rpr = defaults.AddNewRPrDefault().AddNewRPr();
            rpr.sz = new CT_HpsMeasure { val = 21 };
            rpr.szCs = new CT_HpsMeasure { val = 21 };
            CT_Spacing spacing = defaults.AddNewPPrDefault().AddNewPPr().AddNewSpacing();
            spacing.after = 0;
            spacing.line = "240";
            spacing.lineRule = ST_LineSpacingRule.auto;
            _doc.CreateStyles().SetStyles(styles);
        }

        public static DocX Create(string filename, DocumentTypes documentType)
        {
            return new DocX(filename);
        }

        internal XWPFDocument Xwpf { get { return _doc; } }

        private CT_SectPr Sect { get { return _doc.Document.body.sectPr; } }

        public float PageWidth
        {
            get { return Sect.pgSz.w / 20f; }
            set { Sect.pgSz.w = (ulong)Math.Round(value * 20); }
        }

        public float PageHeight
        {
            get { return Sect.pgSz.h / 20f; }
            set { Sect.pgSz.h = (ulong)Math.Round(value * 20); }
        }

        public float MarginTop
        {
            get { return float.Parse(Sect.pgMar.top, CultureInfo.InvariantCulture) / 20f; }
            set { Sect.pgMar.top = Math.Round(value * 20).ToString(CultureInfo.InvariantCulture); }
        }

        public float MarginBottom
        {
            get { return float.Parse(Sect.pgMar.bottom, CultureInfo.InvariantCulture) / 20f; }
            set { Sect.pgMar.bottom = Math.Round(value * 20).ToString(CultureInfo.InvariantCulture); }
        }

        public float MarginLeft
        {
            get { return Sect.pgMar.left / 20f; }
            set { Sect.pgMar.left = (ulong)Math.Round(value * 20); }
        }

        public float MarginRight
        {
            get { return Sect.pgMar.right / 20f; }
            set { Sect.pgMar.right = (ulong)Math.Round(value * 20); }
        }

        public Headers Headers { get { return _headers; } }

        public Footers Footers { get { return _footers; } }

        /// <summary>Adds an empty header to every page.</summary>
        public void AddHeaders()
        {
            if (_headers != null) return;
            XWPFHeader header = new XWPFHeaderFooterPolicy(_doc, Sect).CreateHeader(XWPFHeaderFooterPolicy.DEFAULT, new XWPFParagraph[0]);
            _headers = new Headers { odd = new Header(this, header) };
        }

        /// <summary>Adds an empty footer to every page.</summary>
        public void AddFooters()
        {
            if (_footers != null) return;
            XWPFFooter footer = new XWPFHeaderFooterPolicy(_doc, Sect).CreateFooter(XWPFHeaderFooterPolicy.DEFAULT, new XWPFParagraph[0]);
            _footers = new Footers { odd = new Footer(this, footer) };
        }

        public Paragraph InsertParagraph()
        {
            CT_P p = _doc.Document.body.AddNewP();
            return new Paragraph(this, p, _doc.Document.body, _doc);
        }

        /// <summary>Appends a table whose columns share the text width of the page.</summary>
        public Table InsertTable(int rowCount, int columnCount)
        {
            CT_Tbl tbl = Table.Build(rowCount, columnCount, TextWidthTwips);
            XmlItems.Insert(_doc.Document.body, XmlItems.Count(_doc.Document.body), tbl);
            return new Table(this, tbl);
        }

        public Image AddImage(string filename)
        {
            return new Image(filename, File.ReadAllBytes(filename));
        }

        internal int TextWidthTwips
        {
            get { return (int)(Sect.pgSz.w - Sect.pgMar.left - Sect.pgMar.right); }
        }

        public void Save()
        {
            CT_Body body = _doc.Document.body;
            XmlItems.EndWithParagraph(body);
            if (_headers != null) XmlItems.EndWithParagraph(_headers.odd.Xml._getHdrFtr());
            if (_footers != null) XmlItems.EndWithParagraph(_footers.odd.Xml._getHdrFtr());
            using (FileStream fs = new FileStream(_fileName, FileMode.Create, FileAccess.Write))
            {
                _doc.Write(fs);
            }
        }

        internal static int PixelsToTwips(double px)
        {
            return (int)Math.Round(px * PixelTwips);
        }

        internal static double TwipsToPixels(double twips)
        {
            return twips / PixelTwips;
        }
    }

    public class Headers
    {
        public Header odd;
    }

    public class Footers
    {
        public Footer odd;
    }

    public class Header
    {
        private readonly DocX _document;
        internal readonly XWPFHeader Xml;

        internal Header(DocX document, XWPFHeader header)
        {
            _document = document;
            Xml = header;
            XmlItems.Clear(header._getHdrFtr());
        }

        public Paragraph InsertParagraph()
        {
            CT_HdrFtr hf = Xml._getHdrFtr();
            CT_P p = hf.AddNewP();
            return new Paragraph(_document, p, hf, Xml);
        }
    }

    public class Footer
    {
        private readonly DocX _document;
        internal readonly XWPFFooter Xml;

        internal Footer(DocX document, XWPFFooter footer)
        {
            _document = document;
            Xml = footer;
            XmlItems.Clear(footer._getHdrFtr());
        }

        public Paragraph InsertParagraph()
        {
            CT_HdrFtr hf = Xml._getHdrFtr();
            CT_P p = hf.AddNewP();
            return new Paragraph(_document, p, hf, Xml);
        }
    }

    public class Border
    {
        public BorderStyle Tcbs;
        public BorderSize Size;
        public int Space;
        public Color Color;

        public Border(BorderStyle tcbs, BorderSize size, int space, Color color)
        {
            Tcbs = tcbs;
            Size = size;
            Space = space;
            Color = color;
        }
    }

    public class Table
    {
        private readonly DocX _document;
        internal readonly CT_Tbl Xml;

        internal Table(DocX document, CT_Tbl tbl)
        {
            _document = document;
            Xml = tbl;
        }

        /// <summary>A grid of empty cells, each holding one empty paragraph, as Word inserts it.</summary>
        internal static CT_Tbl Build(int rowCount, int columnCount, int widthTwips)
        {
            CT_Tbl tbl = new CT_Tbl();
            CT_TblPr pr = tbl.AddNewTblPr();
            pr.tblW = new CT_TblWidth { type = ST_TblWidth.auto, w = "0" };
            CT_TblGrid grid = tbl.AddNewTblGrid();
            int colWidth = widthTwips / Math.Max(columnCount, 1);
            for (int j = 0; j < columnCount; j++)
                grid.AddNewGridCol().w = (ulong)colWidth;
            for (int i = 0; i < rowCount; i++)
            {
                CT_Row tr = tbl.AddNewTr();
                for (int j = 0; j < columnCount; j++)
                {
                    CT_Tc tc = tr.AddNewTc();
                    tc.AddNewTcPr().tcW = new CT_TblWidth { type = ST_TblWidth.dxa, w = colWidth.ToString(CultureInfo.InvariantCulture) };
                    tc.AddNewP();
                }
            }
            return tbl;
        }

        /// <summary>Window: the table spans the whole text width.</summary>
        public AutoFit AutoFit
        {
            set
            {
                Xml.tblPr.tblW = new CT_TblWidth { type = ST_TblWidth.pct, w = "5000" };
            }
        }

        public List<Row> Rows
        {
            get
            {
                List<Row> rows = new List<Row>();
                foreach (CT_Row tr in Xml.GetTrList())
                    rows.Add(new Row(_document, tr));
                return rows;
            }
        }

        public int RowCount
        {
            get { return Xml.SizeOfTrArray(); }
        }

        public void SetBorder(TableBorderType borderType, Border border)
        {
            CT_TblPr pr = Xml.tblPr;
            if (pr.tblBorders == null) pr.tblBorders = new CT_TblBorders();
            CT_Border b = new CT_Border
            {
                val = ST_Border.single,
                sz = border.Size == BorderSize.one ? 2ul : 4ul,
                space = (ulong)border.Space,
                color = string.Format("{0:X2}{1:X2}{2:X2}", border.Color.R, border.Color.G, border.Color.B)
            };
            switch (borderType)
            {
                case TableBorderType.Top: pr.tblBorders.top = b; break;
                case TableBorderType.Bottom: pr.tblBorders.bottom = b; break;
                case TableBorderType.Left: pr.tblBorders.left = b; break;
                case TableBorderType.Right: pr.tblBorders.right = b; break;
                case TableBorderType.InsideH: pr.tblBorders.insideH = b; break;
                case TableBorderType.InsideV: pr.tblBorders.insideV = b; break;
            }
        }

        /// <summary>Sets the default cell margin on one side, in twips.</summary>
        public void SetTableCellMargin(TableCellMarginType type, double margin)
        {
            CT_TblPr pr = Xml.tblPr;
            if (pr.tblCellMar == null) pr.tblCellMar = new CT_TblCellMar();
            CT_TblWidth w = new CT_TblWidth { type = ST_TblWidth.dxa, w = ((int)Math.Round(margin)).ToString(CultureInfo.InvariantCulture) };
            switch (type)
            {
                case TableCellMarginType.left: pr.tblCellMar.left = w; break;
                case TableCellMarginType.right: pr.tblCellMar.right = w; break;
                case TableCellMarginType.top: pr.tblCellMar.top = w; break;
                case TableCellMarginType.bottom: pr.tblCellMar.bottom = w; break;
            }
        }

        /// <summary>Sets the width of a grid column and of the cells in it, in twips.</summary>
        public void SetColumnWidth(int index, double width)
        {
            ulong w = (ulong)Math.Max(0, Math.Round(width));
            Xml.tblGrid.gridCol[index].w = w;
            foreach (CT_Row tr in Xml.GetTrList())
            {
                if (index < tr.SizeOfTcArray())
                    Cell.Pr(tr.GetTcArray(index)).tcW = new CT_TblWidth { type = ST_TblWidth.dxa, w = w.ToString(CultureInfo.InvariantCulture) };
            }
        }

        public void RemoveRow(int index)
        {
            Xml.RemoveTr(index);
        }

        /// <summary>Merges the cells of one column from startRow to endRow (inclusive) vertically.</summary>
        public void MergeCellsInColumn(int columnIndex, int startRow, int endRow)
        {
            for (int i = startRow; i <= endRow; i++)
            {
                CT_Tc tc = Xml.GetTrArray(i).GetTcArray(columnIndex);
                Cell.Pr(tc).vMerge = new CT_VMerge { val = i == startRow ? ST_Merge.restart : ST_Merge.@continue };
            }
        }
    }

    public class Row
    {
        private readonly DocX _document;
        internal readonly CT_Row Xml;

        internal Row(DocX document, CT_Row tr)
        {
            _document = document;
            Xml = tr;
        }

        /// <summary>Row height in pixels; the row keeps exactly that height.</summary>
        public double Height
        {
            get
            {
                CT_TrPr pr = Xml.trPr;
                if (pr == null || pr.SizeOfTrHeightArray() == 0) return 0;
                return DocX.TwipsToPixels(pr.GetTrHeightArray(0).val);
            }
            set
            {
                CT_TrPr pr = Xml.trPr ?? Xml.AddNewTrPr();
                CT_Height h = pr.SizeOfTrHeightArray() == 0 ? pr.AddNewTrHeight() : pr.GetTrHeightArray(0);
                h.val = (ulong)Math.Max(0, DocX.PixelsToTwips(value));
                h.hRule = ST_HeightRule.exact;
            }
        }

        public List<Cell> Cells
        {
            get
            {
                List<Cell> cells = new List<Cell>();
                foreach (CT_Tc tc in Xml.GetTcList())
                    cells.Add(new Cell(_document, tc));
                return cells;
            }
        }

        /// <summary>The paragraphs of all cells of the row, left to right.</summary>
        public List<Paragraph> Paragraphs
        {
            get
            {
                List<Paragraph> list = new List<Paragraph>();
                foreach (Cell c in Cells)
                    list.AddRange(c.Paragraphs);
                return list;
            }
        }

        /// <summary>Merges cells startIndex..endIndex into the first one, which takes over their
        /// paragraphs and width.</summary>
        public void MergeCells(int startIndex, int endIndex)
        {
            CT_Tc first = Xml.GetTcArray(startIndex);
            CT_TcPr firstPr = Cell.Pr(first);
            int span = Cell.Span(first);
            int width = Cell.WidthTwips(first);
            for (int k = startIndex + 1; k <= endIndex; k++)
            {
                CT_Tc tc = Xml.GetTcArray(startIndex + 1);
                span += Cell.Span(tc);
                width += Cell.WidthTwips(tc);
                for (int i = 0; i < tc.Items.Count; i++)
                    XmlItems.Insert(first, XmlItems.Count(first), tc.Items[i]);
                XmlItems.Remove(Xml, tc);
            }
            firstPr.gridSpan = new CT_DecimalNumber { val = span.ToString(CultureInfo.InvariantCulture) };
            firstPr.tcW = new CT_TblWidth { type = ST_TblWidth.dxa, w = width.ToString(CultureInfo.InvariantCulture) };
        }

        /// <summary>Removes the index-th paragraph of the row; false when there is none.</summary>
        public bool RemoveParagraphAt(int index)
        {
            List<Paragraph> list = Paragraphs;
            if (index < 0 || index >= list.Count) return false;
            XmlItems.Remove(list[index].Container, list[index].Xml);
            return true;
        }
    }

    public class Cell
    {
        private readonly DocX _document;
        internal readonly CT_Tc Xml;

        internal Cell(DocX document, CT_Tc tc)
        {
            _document = document;
            Xml = tc;
        }

        internal static CT_TcPr Pr(CT_Tc tc)
        {
            return tc.tcPr ?? tc.AddNewTcPr();
        }

        internal static int Span(CT_Tc tc)
        {
            CT_DecimalNumber span = Pr(tc).gridSpan;
            return span == null ? 1 : int.Parse(span.val, CultureInfo.InvariantCulture);
        }

        internal static int WidthTwips(CT_Tc tc)
        {
            CT_TblWidth w = Pr(tc).tcW;
            return w == null || w.type != ST_TblWidth.dxa ? 0 : int.Parse(w.w, CultureInfo.InvariantCulture);
        }

        public VerticalAlignment VerticalAlignment
        {
            set { Pr(Xml).vAlign = new CT_VerticalJc { val = ST_VerticalJc.center }; }
        }

        /// <summary>Cell width in pixels.</summary>
        public double Width
        {
            get { return DocX.TwipsToPixels(WidthTwips(Xml)); }
            set { Pr(Xml).tcW = new CT_TblWidth { type = ST_TblWidth.dxa, w = DocX.PixelsToTwips(value).ToString(CultureInfo.InvariantCulture) }; }
        }

        public List<Paragraph> Paragraphs
        {
            get
            {
                List<Paragraph> list = new List<Paragraph>();
                foreach (object item in Xml.Items)
                    if (item is CT_P)
                        list.Add(new Paragraph(_document, (CT_P)item, Xml, _document.Xwpf));
                return list;
            }
        }

        /// <summary>Removes the index-th paragraph of the cell; false when there is none.</summary>
        public bool RemoveParagraphAt(int index)
        {
            List<Paragraph> list = Paragraphs;
            if (index < 0 || index >= list.Count) return false;
            XmlItems.Remove(Xml, list[index].Xml);
            return true;
        }
    }

    public class Paragraph
    {
        private readonly DocX _document;
        internal readonly CT_P Xml;
        internal readonly object Container;
        private readonly IBody _part;

        internal Paragraph(DocX document, CT_P p, object container, IBody part)
        {
            _document = document;
            Xml = p;
            Container = container;
            _part = part;
        }

        public string Text
        {
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (CT_R r in Xml.GetRList())
                    foreach (CT_Text t in r.GetTList())
                        sb.Append(t.Value);
                return sb.ToString();
            }
        }

        public Alignment Alignment
        {
            set
            {
                ST_Jc jc = value == Alignment.center ? ST_Jc.center : value == Alignment.right ? ST_Jc.right : ST_Jc.left;
                PPr.jc = new CT_Jc { val = jc };
            }
        }

        private CT_PPr PPr
        {
            get { return Xml.pPr ?? Xml.AddNewPPr(); }
        }

        public Paragraph Append(string text)
        {
            CT_R r = Xml.AddNewR();
            CT_Text t = r.AddNewT();
            t.Value = text;
            t.space = "preserve";
            return this;
        }

        /// <summary>Font of the text appended last (of the paragraph mark while there is none).</summary>
        public Paragraph Font(FontFamily fontFamily)
        {
            CT_Fonts fonts = new CT_Fonts { ascii = fontFamily.Name, hAnsi = fontFamily.Name, eastAsia = fontFamily.Name, cs = fontFamily.Name };
            CT_RPr rpr = LastRunPr();
            if (rpr != null) rpr.rFonts = fonts;
            else MarkPr().rFonts = fonts;
            return this;
        }

        /// <summary>Size in points of the text appended last (of the paragraph mark while there is none).</summary>
        public Paragraph FontSize(double fontSize)
        {
            ulong halfPoints = (ulong)Math.Round(fontSize * 2);
            CT_RPr rpr = LastRunPr();
            if (rpr != null)
            {
                rpr.sz = new CT_HpsMeasure { val = halfPoints };
                rpr.szCs = new CT_HpsMeasure { val = halfPoints };
            }
            else
            {
                MarkPr().sz = new CT_HpsMeasure { val = halfPoints };
                MarkPr().szCs = new CT_HpsMeasure { val = halfPoints };
            }
            return this;
        }

        public Paragraph Bold()
        {
            CT_RPr rpr = LastRunPr();
            // With no run yet, Bold changes nothing here. DocX's Bold, like this stub's Font and
            // FontSize, sets the property on the paragraph mark instead.
            if (rpr != null) rpr.b = new CT_OnOff { val = true };
            return this;
        }

        private CT_RPr LastRunPr()
        {
            IList<CT_R> runs = Xml.GetRList();
            if (runs.Count == 0) return null;
            CT_R r = runs[runs.Count - 1];
            return r.rPr ?? r.AddNewRPr();
        }

        private CT_ParaRPr MarkPr()
        {
            return PPr.rPr ?? PPr.AddNewRPr();
        }

        /// <summary>Space before the paragraph as Word chooses it automatically.</summary>
        public void SetLineSpacing(LineSpacingTypeAuto spacingType)
        {
            CT_Spacing spacing = PPr.spacing ?? PPr.AddNewSpacing();
            spacing.beforeAutospacing = ST_OnOff.on;
        }

        /// <summary>Appends a field showing the current page number.</summary>
        public Paragraph AppendPageNumber(PageNumberFormat format)
        {
            appendField(" PAGE ");
            return this;
        }

        /// <summary>Appends a field showing the number of pages.</summary>
        public Paragraph AppendPageCount(PageNumberFormat format)
        {
            appendField(" NUMPAGES ");
            return this;
        }

        private void appendField(string instr)
        {
            Xml.AddNewR().AddNewFldChar().fldCharType = ST_FldCharType.begin;
            CT_Text t = Xml.AddNewR().AddNewInstrText();
            t.Value = instr;
            t.space = "preserve";
            Xml.AddNewR().AddNewFldChar().fldCharType = ST_FldCharType.separate;
            Xml.AddNewR().AddNewT().Value = "1";
            Xml.AddNewR().AddNewFldChar().fldCharType = ST_FldCharType.end;
        }

        public Paragraph AppendPicture(Picture picture)
        {
            XWPFParagraph xp = new XWPFParagraph(Xml, _part);
            XWPFRun run = xp.CreateRun();
            using (MemoryStream ms = new MemoryStream(picture.Image.Data))
            {
                run.AddPicture(ms, (int)picture.Image.Type, picture.Image.FileName, picture.WidthEmu, picture.HeightEmu);
            }
            return this;
        }

        /// <summary>Inserts a table in front of this paragraph, in the same container; in a cell
        /// the columns share the cell width.</summary>
        public Table InsertTableBeforeSelf(int rowCount, int columnCount)
        {
            int width = Container is CT_Tc ? Cell.WidthTwips((CT_Tc)Container) : _document.TextWidthTwips;
            CT_Tbl tbl = Table.Build(rowCount, columnCount, width);
            XmlItems.Insert(Container, XmlItems.IndexOf(Container, Xml), tbl);
            return new Table(_document, tbl);
        }
    }

    public class Image
    {
        internal readonly string FileName;
        internal readonly byte[] Data;
        internal readonly PictureType Type;

        internal Image(string fileName, byte[] data)
        {
            FileName = Path.GetFileName(fileName);
            Data = data;
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".emf": Type = PictureType.EMF; break;
                case ".wmf": Type = PictureType.WMF; break;
                case ".jpg":
                case ".jpeg": Type = PictureType.JPEG; break;
                case ".gif": Type = PictureType.GIF; break;
                case ".bmp": Type = PictureType.BMP; break;
                default: Type = PictureType.PNG; break;
            }
        }

        /// <summary>A picture of the image at its own size.</summary>
        public Picture CreatePicture()
        {
            int w = 0, h = 0;
            const int EmuPerPixel = 9525;
            if (Type == PictureType.EMF || Type == PictureType.WMF)
            {
                // EMF header: rclFrame (left, top, right, bottom) at byte 24, in 0.01 mm.
                if (Type == PictureType.EMF && Data.Length >= 40)
                {
                    w = (BitConverter.ToInt32(Data, 32) - BitConverter.ToInt32(Data, 24)) * 360;
                    h = (BitConverter.ToInt32(Data, 36) - BitConverter.ToInt32(Data, 28)) * 360;
                }
            }
            else if (Data.Length > 0)
            {
                using (MemoryStream ms = new MemoryStream(Data))
                using (System.Drawing.Image img = System.Drawing.Image.FromStream(ms))
                {
                    w = img.Width * EmuPerPixel;
                    h = img.Height * EmuPerPixel;
                }
            }
            return new Picture(this, Math.Max(w, 0), Math.Max(h, 0));
        }
    }

    public class Picture
    {
        internal readonly Image Image;
        internal readonly int WidthEmu;
        internal readonly int HeightEmu;

        internal Picture(Image image, int widthEmu, int heightEmu)
        {
            Image = image;
            WidthEmu = widthEmu;
            HeightEmu = heightEmu;
        }
    }

    /// <summary>
    /// The block content (paragraphs, tables) of a body, header, footer or cell is one ordered list
    /// in NPOI, Items, with the element names in a parallel list. These keep both in step.
    /// </summary>
    internal static class XmlItems
    {
        private static IList Names(object container)
        {
            if (container is CT_Body) return ((CT_Body)container).ItemsElementName;
            if (container is CT_Tc) return ((CT_Tc)container).ItemsElementName;
            if (container is CT_HdrFtr) return ((CT_HdrFtr)container).ItemsElementName;
            if (container is CT_Row) return ((CT_Row)container).ItemsElementName;
            throw new ArgumentException("container");
        }

        private static ArrayList Items(object container)
        {
            if (container is CT_Body) return ((CT_Body)container).Items;
            if (container is CT_Tc) return ((CT_Tc)container).Items;
            if (container is CT_HdrFtr) return ((CT_HdrFtr)container).Items;
            if (container is CT_Row) return ((CT_Row)container).Items;
            throw new ArgumentException("container");
        }

        private static object NameOf(object container, object item)
        {
            bool table = item is CT_Tbl;
            if (container is CT_Body) return table ? DocumentBodyItemChoiceType.tbl : DocumentBodyItemChoiceType.p;
            if (container is CT_Tc) return table ? ItemsChoiceTableCellType.tbl : ItemsChoiceTableCellType.p;
            if (container is CT_HdrFtr) return table ? ItemsChoiceType8.tbl : ItemsChoiceType8.p;
            return ItemsChoiceTableRowType.tc;
        }

        internal static int Count(object container)
        {
            return Items(container).Count;
        }

        internal static int IndexOf(object container, object item)
        {
            return Items(container).IndexOf(item);
        }

        internal static void Insert(object container, int index, object item)
        {
            Items(container).Insert(index, item);
            Names(container).Insert(index, NameOf(container, item));
        }

        internal static void Remove(object container, object item)
        {
            int i = IndexOf(container, item);
            if (i < 0) return;
            Items(container).RemoveAt(i);
            Names(container).RemoveAt(i);
        }

        internal static void Clear(object container)
        {
            Items(container).Clear();
            Names(container).Clear();
        }

        /// <summary>Word wants a paragraph to close every cell, header and footer and the body;
        /// one is added where a table or nothing comes last.</summary>
        internal static void EndWithParagraph(object container)
        {
            ArrayList items = Items(container);
            foreach (object item in items)
                if (item is CT_Tbl)
                    foreach (CT_Row tr in ((CT_Tbl)item).GetTrList())
                        foreach (CT_Tc tc in tr.GetTcList())
                            EndWithParagraph(tc);
            if (items.Count == 0 || !(items[items.Count - 1] is CT_P))
                Insert(container, items.Count, new CT_P());
        }
    }
}
