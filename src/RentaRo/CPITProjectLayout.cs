/*
 * Lays out pile test reports several to a page, in a PileRows by PileCols grid of per-pile tables,
 * and sends them to a Word document, to numbered EMF files, or to the printer and print preview.
 * Tables supplies the text rows of each pile. LogList, indexed the same way, draws each pile's
 * plot, either as an EMF file embedded in Word or straight into a Graphics. The EMF and print
 * paths share CurPageIndex with the report drawing routines, and printReportCells reads it to pick
 * which piles to draw. Each of these two paths advances it once per page and sets it back to 0
 * after its last page.
 */
using System;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using VeldaDex.PIT;
using DocX = Novacode.DocX;
using Novacode;

namespace RentaRo
{
/// <summary>
/// Report layout whose public fields set the per-page grid, the gaps between cells, and the options
/// handed unchanged to each pile's plot export.
/// </summary>
[Serializable]
public class CPITProjectLayout : CPITLayout
{
	/// <summary>
	/// Passed as-is, together with the Show flags, DoubleXaxis and LineWidth below, to both
	/// ExportEmf and ExportImage; of the flags, only ShowDirect is read by this class itself.
	/// </summary>
	public int ShowAllWave;
	public bool ShowSimpile = true;
	public bool ShowPileTop = true;
	public bool ShowPileBottom = true;
	public bool ShowBtmTime = true;	
	public int LineWidth = 1;
	/// <summary>
	/// Gap between neighbouring cells; printing uses it in millimetres, and the Word export scales
	/// it by 20 and subtracts it on both sides of each cell.
	/// </summary>
	public float HorizontalMargin = 1.0f;
	public float VerticalMargin = 1.0f;
	/// <summary>
	/// Grid of piles on each page, filled row by row; PileRows * PileCols is the number of tables
	/// per page in every export path, so both must be positive or the page-count divisions throw.
	/// </summary>
	public int PileRows = 8;
	public int PileCols = 2;
	/// <summary>
	/// When true, the last table row becomes a separate two-line row under the plot holding the
	/// FieldValue of that row's first cell; when false, the plot takes the last row and all
	/// remaining height.
	/// </summary>
	public bool ShowDirect = true;
	public bool DoubleXaxis = true;
	public bool ShowSpectrum = true;
	public bool ShowDefDitance = true;
  
  public void ExportToWord(bool isDocX, String filename)
  {
    // Delegates to ExportToWord_Do with the file name.
    ExportToWord_Do(filename);
  }


	//word导出
	public void ExportToWord_Do(String filename){
		// Builds the whole document in one pass, adding a title and one layout table per page; the
		// progress window counts one step per pile table.
		bool success = true;
		FrmProgress = new ELTEVEXFrmProgress(0, Tables.Count);

		try
		{
			DocX document = DocX.Create(filename, DocumentTypes.Document);

			insertHeaderFooter(document);

			FrmProgress.Show();

			int maxTableNumPerPage = PileRows * PileCols;
			// Pages are the ceiling of Tables.Count over tables per page: 17 tables in an 8 by 2
			// grid give 16 per page and 2 pages.
			int totalPage = (Tables.Count % maxTableNumPerPage == 0) ? (Tables.Count / maxTableNumPerPage) : (Tables.Count / maxTableNumPerPage + 1);

			for (int i = 0; i < totalPage; i++)
			{
				insertTitle(document, Titile.Text);
				// Only the last page gets isLastPage, so only its table drops unused rows.
				insertWrapTable_Do(document, i, (i == totalPage - 1) );
			}			
			
			document.Save();

		}

		catch (ArgumentException)
		{
			// Each failure path clears success, so the file is opened only when Save returned
			// without throwing; unexpected exceptions show their own message, the others a
			// resource message.
			success = false;
			MessageBox.Show(Properties.Resources.String160, Properties.Resources.String94, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		catch (IOException)
		{
			success = false;
			MessageBox.Show(Properties.Resources.String161, Properties.Resources.String94, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		catch (Exception e)
		{
			success = false;
			MessageBox.Show(e.Message, Properties.Resources.String94, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		finally
		{
			// The progress window closes whether or not the export failed.
			FrmProgress.Close();
		}

		if (success)
		{
			// Opens the saved document with the program the system associates with the file.
			Process.Start(filename);
		}
	}

  private void insertWrapTable_Do(DocX document, int pageNum, bool isLastPage)
  {
    // Adds one layout table for page pageNum and fills each cell with one pile's nested table,
    // taking piles in row-major order starting at index PileRows * PileCols * pageNum.
    int rowCount = PileRows;
    int colCount = PileCols;
    Novacode.Table wrapTable = document.InsertTable(rowCount, colCount);
    wrapTable.AutoFit = AutoFit.Window;
    // White single borders on every edge keep the layout grid invisible on a white page, while the
    // nested pile tables draw black ones.
    Border b = new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.White);
    wrapTable.SetBorder(TableBorderType.Top, b);
    wrapTable.SetBorder(TableBorderType.InsideH, b);
    wrapTable.SetBorder(TableBorderType.Left, b);
    wrapTable.SetBorder(TableBorderType.Right, b);
    wrapTable.SetBorder(TableBorderType.Bottom, b);
    wrapTable.SetBorder(TableBorderType.InsideV, b);
    wrapTable.SetTableCellMargin(TableCellMarginType.left, 25);
    wrapTable.SetTableCellMargin(TableCellMarginType.top, 50);

    FontFamily fontfamily = new FontFamily("宋体");

    //调整行高与列宽
    double rowHeight = (document.PageHeight - document.MarginTop - document.MarginBottom - Titile.FontSize * 2) / rowCount * CPITGlobal.Factor7;
    double colWidth = (document.PageWidth - document.MarginLeft - document.MarginRight + 4) / colCount * 20;

    for (int i = 0; i < rowCount; i++)
    { wrapTable.Rows[i].Height = rowHeight;        }
    for (int j = 0; j < colCount; j++)
    {	wrapTable.SetColumnWidth(j, colWidth);     }

    int basicIndex = rowCount * colCount * pageNum;

    for (int i = 0; i < rowCount; i++)
    {
      for (int j = 0; j < colCount; j++)
      {
        // Worked example: page 1 of an 8 by 2 grid gives basicIndex 16, so cell (0,1) takes pile
        // 17 and cell (3,0) takes pile 22.
        int index = basicIndex + colCount * i + j;
        // break only leaves the column loop, but every later cell has a larger index, so the rest
        // of the page stays empty.
        if (index >= Tables.Count)
          break;

        wrapTable.Rows[i].Cells[j].VerticalAlignment = Novacode.VerticalAlignment.Center;

        // The nested table is made smaller than its cell: the horizontal gap comes off both sides,
        // and the vertical gap plus one comes off both sides with one more Factor7 taken from the
        // height.
        double tableWidth = colWidth - HorizontalMargin * 20 * 2;
        double tableHeight = rowHeight - (VerticalMargin + 1) * CPITGlobal.Factor7 * 2 - CPITGlobal.Factor7;
        insertSinglePileTable_Do(document, wrapTable.Rows[i].Cells[j], tableWidth, tableHeight, pageNum, i, j, index);

        FrmProgress.Run();
      }
    }

    //如果图片为空，那么删除最后几行
    if (isLastPage)
    {
      int maxTableNumPerPage = PileRows * PileCols;
      if (Tables.Count % maxTableNumPerPage != 0)
      {
        // Integer division counts only rows that are wholly empty: 17 piles in an 8 by 2 grid
        // leave 15 empty slots, so 15 / 2 = 7 rows are removed, and the one remaining row keeps
        // its empty right cell.
        int emptyRowNum = ((Tables.Count / maxTableNumPerPage + 1) * maxTableNumPerPage - Tables.Count) / PileCols;

        int rowNum = wrapTable.RowCount;
        // Rows are removed from the bottom so the indexes of rows still to remove do not shift.
        for (int i = rowNum - 1; i >= rowNum - emptyRowNum; i--)
          wrapTable.RemoveRow(i);
      }
    }
  }

  //单个桩测试报告
  private void insertSinglePileTable_Do(DocX document, Cell cell, double tableWidth, double tableHeight, int wordTableNum, int i, int j, int cTableNum)
  {
    // Builds one pile's report as a nested table of six base columns: text rows merged to match
    // each source row's cell count, then a plot row, then, if ShowDirect, a two-line text row.
    FontFamily font = new FontFamily("宋体");
    // The row count comes from the first table, so every table in Tables must have at least as
    // many rows as Tables[0]; the last one or two of these rows are the plot and direct rows, not
    // text.
    int rowCount = Tables[0].Rows.Count;
    int colCount = 6;
    
    // The new table goes before the cell's first paragraph, which stays behind it inside the
    // layout cell.
    Novacode.Table pileTable = cell.Paragraphs[0].InsertTableBeforeSelf(rowCount, colCount);
    Border b = new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black);
    pileTable.SetBorder(TableBorderType.Top, b);
    pileTable.SetBorder(TableBorderType.Bottom, b);
    pileTable.SetBorder(TableBorderType.Left, b);
    pileTable.SetBorder(TableBorderType.Right, b);
    pileTable.SetBorder(TableBorderType.InsideH, b);
    pileTable.SetBorder(TableBorderType.InsideV, b);

    pileTable.SetTableCellMargin(TableCellMarginType.top, 1);
    pileTable.SetTableCellMargin(TableCellMarginType.bottom, 1);
    pileTable.SetTableCellMargin(TableCellMarginType.left, 1);
    pileTable.SetTableCellMargin(TableCellMarginType.right, 1);


    //设置行高
    double rowHeight = SignatureTop.FontSize * CPITGlobal.Factor7 + 1.5;
    // colWidth is one base column, a sixth of tableWidth less 10; the text-length test below
    // compares against this width, not against a merged cell's width.
    double colWidth = tableWidth / colCount - 10;
    int normalRowCount = ShowDirect ? rowCount - 2 : rowCount - 1;
    double usedHeight = 0;
    double normalRowHeight = 0;

    for (int q = 0; q < colCount; q++)
    {
      pileTable.SetColumnWidth(q, colWidth);
      for (int w = 0; w < rowCount; w++)
        pileTable.Rows[w].Cells[q].VerticalAlignment = Novacode.VerticalAlignment.Center;
    }

    // Every row but the last gets the single-line height here; the text rows and bottom rows get
    // their real heights further down.
    for (int q = 0; q < rowCount - 1; q++)	 pileTable.Rows[q].Height = rowHeight;

    //合并单元格
    for (int q = 0; q < normalRowCount; q++)
    {
      // Merges adjacent base columns so each source cell gets one Word cell: 1 cell spans all six,
      // 2 give 3+3, 3 give 2+2+2, 4 give 1+1+2+2, 5 give 1+1+1+1+2, and 6 or more leave the row as
      // is. Merges run from the right so the lower column indexes used next still point at
      // unmerged cells, and RemoveParagraphAt(1) drops paragraphs the merged cells carried in.
      switch (Tables[cTableNum].Rows[q].Cells.Count)
      {

        case 0:
        case 1: //合并所有单元格  
          pileTable.Rows[q].MergeCells(0, colCount - 1);
          pileTable.Rows[q].Cells[0].RemoveParagraphAt(1);
          pileTable.Rows[q].Cells[0].RemoveParagraphAt(1);
          pileTable.Rows[q].Cells[0].RemoveParagraphAt(1);
          pileTable.Rows[q].Cells[0].RemoveParagraphAt(1);
          break; //合并前三列和后三列
        case 2:
          pileTable.Rows[q].MergeCells(3, colCount - 1);
          pileTable.Rows[q].Cells[3].RemoveParagraphAt(1);
          pileTable.Rows[q].Cells[3].RemoveParagraphAt(1);
          pileTable.Rows[q].MergeCells(0, colCount - 4);
          pileTable.Rows[q].Cells[0].RemoveParagraphAt(1);
          pileTable.Rows[q].Cells[0].RemoveParagraphAt(1);
          break;
        case 3:
          pileTable.Rows[q].MergeCells(4, colCount - 1);
          pileTable.Rows[q].Cells[4].RemoveParagraphAt(1);
          pileTable.Rows[q].MergeCells(2, 3);
          pileTable.Rows[q].Cells[2].RemoveParagraphAt(1);
          pileTable.Rows[q].MergeCells(0, 1);
          pileTable.Rows[q].Cells[0].RemoveParagraphAt(1);
          break;
        case 4:
          pileTable.Rows[q].MergeCells(4, colCount - 1);
          pileTable.Rows[q].Cells[4].RemoveParagraphAt(1);
          pileTable.Rows[q].MergeCells(2, 3);
          pileTable.Rows[q].Cells[2].RemoveParagraphAt(1);
          break;
        case 5: //合并最后两列
          pileTable.Rows[q].MergeCells(4, colCount - 1);
          pileTable.Rows[q].Cells[4].RemoveParagraphAt(1);
          break;
        default: break;
      }
    }

    // normalRowHeight is one value for all text rows: if any cell's text is judged too long, every
    // text row gets the taller height.
    normalRowHeight = rowHeight;

    for (int i2 = 0; i2 < normalRowCount; i2++)
    {
      List<CCell> row = Tables[cTableNum].Rows[i2].Cells;
      for (int j2 = 0; j2 < row.Count; j2++)
      {
        // A cell with an empty Name yields no text, so its paragraph stays empty and is removed
        // below.
        String str = (row[j2].Name != "") ? String.Format("{0}：{1}", row[j2].Name, row[j2].FieldValue) : "";
        // The length test estimates width as font size times character count; when that exceeds
        // colWidth / 20, text rows become 2.5 font sizes high (times Factor7) instead of one line.
        Novacode.Paragraph p = pileTable.Rows[i2].Cells[j2].Paragraphs[0];

        //调整行高
        if (SignatureTop.FontSize * str.Length * CPITGlobal.Factor7 > colWidth / 20.0 * CPITGlobal.Factor7)
          normalRowHeight = SignatureTop.FontSize * CPITGlobal.Factor7 * 2.5;

        // Font and FontSize follow Append so they format the text just appended.
        p.Append(str);
        p.Font(font);
        p.FontSize(SignatureTop.FontSize);
      }
    }

    for (int i2 = 0; i2 < normalRowCount; i2++)
    {
      pileTable.Rows[i2].Height = normalRowHeight;
      // Empty paragraphs are removed from the end backwards so the indexes still to visit do not
      // shift.
      for (int j2 = pileTable.Rows[i2].Paragraphs.Count - 1; j2 >= 0; j2--)
        if (string.IsNullOrEmpty(pileTable.Rows[i2].Paragraphs[j2].Text))
          pileTable.Rows[i2].RemoveParagraphAt(j2);
      // usedHeight sums the text rows, so the plot row can take whatever is left of tableHeight.
      usedHeight += pileTable.Rows[i2].Height;
    }

    //合并表格
    if (ShowDirect)
    {
      // The plot row gets whatever tableHeight the text rows and the two-line direct row leave.
      double bottomRowHeight = tableHeight - usedHeight - 2 * rowHeight;
      pileTable.Rows[rowCount - 2].Height = bottomRowHeight;
      pileTable.Rows[rowCount - 1].Height = 2 * rowHeight;

      //合并最后两行
      for (int i2 = rowCount - 1; i2 >= rowCount - 2; i2--)
      {
        // Merging goes bottom row first, and each merged row keeps one paragraph after colCount -
        // 1 removals.
        pileTable.Rows[i2].MergeCells(0, colCount - 1);
        for (int j2 = 0; j2 < colCount - 1; j2++)
          pileTable.Rows[i2].Cells[0].RemoveParagraphAt(1);
      }

      // The EMF size follows the plot row: width is tableWidth / 20 and height is the row height
      // scaled by Factor8. The file written by ExportEmf is then read back from EMFPath and
      // embedded.
      float theightF = (float)pileTable.Rows[rowCount - 2].Height * CPITGlobal.Factor8;
      float twidthF = (float)tableWidth / 20.0f;

      LogList[cTableNum].ExportEmf(twidthF, theightF, ShowAllWave, ShowSimpile, ShowPileTop, ShowPileBottom, ShowBtmTime, DoubleXaxis,ShowSpectrum,ShowDefDitance, LineWidth);
      
      string imgpath = LogList[cTableNum].EMFPath;

      // The cell parameter is reused to point at the merged plot cell.
      cell = pileTable.Rows[rowCount - 2].Cells[0];
      Novacode.Paragraph plotParagraph = cell.Paragraphs[0];
      plotParagraph.Font(font);
      plotParagraph.FontSize(SignatureTop.FontSize);

      Novacode.Image image = document.AddImage(imgpath);
      Picture p = image.CreatePicture();
      plotParagraph.AppendPicture(p);

      Novacode.Paragraph directParagraph = pileTable.Rows[rowCount - 1].Cells[0].Paragraphs[0];
      // The text comes from the source row at rowCount - 1, taken from Tables[0], so it relies on
      // this table having the same row count.
      directParagraph.Append(Tables[cTableNum].Rows[rowCount - 1].Cells[0].FieldValue);
      directParagraph.Font(font);
      directParagraph.FontSize(SignatureTop.FontSize);

    }
    else
    {
      // Without the direct row, the merged last row takes all the height left after the text rows.
      double bottomRowHeight = tableHeight - usedHeight;
      pileTable.Rows[rowCount - 1].Height = bottomRowHeight;
      pileTable.Rows[rowCount - 1].MergeCells(0, colCount - 1);
      for (int j2 = 0; j2 < colCount - 1; j2++)
        pileTable.Rows[rowCount - 1].Cells[0].RemoveParagraphAt(1);

      float theightF = (float)pileTable.Rows[rowCount - 1].Height * CPITGlobal.Factor8;
      float twidthF = (float)tableWidth / 20.0f;
      LogList[cTableNum].ExportEmf(twidthF, theightF, ShowAllWave, ShowSimpile, ShowPileTop, ShowPileBottom, ShowBtmTime, DoubleXaxis, ShowSpectrum, ShowDefDitance, LineWidth);

      string imgpath = LogList[cTableNum].EMFPath;

      cell = pileTable.Rows[rowCount - 1].Cells[0];
      Novacode.Paragraph plotParagraph = cell.Paragraphs[0];
      plotParagraph.Font(font);
      plotParagraph.FontSize(SignatureTop.FontSize);

      Novacode.Image image = document.AddImage(imgpath);
      Picture p = image.CreatePicture();
      plotParagraph.AppendPicture(p);
    }

  }



  //EMF格式导出
  public void ExportToEMF(String filename)
  {
    // Renders each page to its own EMF file in millimetre units, using the same drawing routines
    // as printing, with CurPageIndex selecting the page.
    float dpiY = 0;

    using (System.Windows.Forms.Panel pa = new System.Windows.Forms.Panel())
    {
      // A short-lived panel only supplies a window handle so the screen's vertical DPI can be
      // read.
      Graphics g = Graphics.FromHwnd(pa.Handle);
      dpiY = g.DpiY;
      g.Dispose();
    }


    // The page count here comes from LogList, rounded up to whole pages.
    int totalPage = (LogList.Count + PileCols * PileRows - 1) / (PileCols * PileRows);
    // Example: 17 logs with 16 per page give (17 + 15) / 16 = 2 pages; the Word and print paths
    // count Tables instead.
    for (int i = 0; i < totalPage; i++)
    {
      // Each file gets the chosen name with _N added before .emf, in the same directory, where N
      // is CurPageIndex + 1; the first page is _1 when the index starts at 0.
      String newfilename = String.Format("{0}\\{1}_{2}.emf", Path.GetDirectoryName(filename),
                          Path.GetFileNameWithoutExtension(filename),
                          CurPageIndex + 1);

      // An A4 page of 210 by 297 millimetres is converted to pixels at the measured DPI for the
      // reference bitmap.
      int pixwidth = (int)(210.0f * dpiY / 25.4);
      int pixheight = (int)(297.0f * dpiY / 25.4);

      Bitmap b = new Bitmap(pixwidth, pixheight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
      Graphics graph0 = Graphics.FromImage(b);
      // The metafile takes the bitmap's device context as its reference; the HDC is released once
      // the metafile exists, and drawing then goes to the metafile's own Graphics.
      System.Drawing.Imaging.Metafile mf = new System.Drawing.Imaging.Metafile(newfilename, graph0.GetHdc());
      Graphics graph = Graphics.FromImage(mf);
      graph0.ReleaseHdc();

      try
      {
        graph.Clear(Color.White);
        graph.DrawRectangle(Pens.White, 0, 0, pixwidth, pixheight);
        // Drawing after this point is in millimetres, matching the 210 by 297 page used by
        // printReportCells.
        graph.PageUnit = GraphicsUnit.Millimeter;

        PrintReportHeader(ref graph);
        PrintReportTitle(ref graph);
        printReportCells(ref graph);
        PrintReportFooter(ref graph);
        PrintReportPageNum(ref graph);
        // CurPageIndex advances only after all parts of the page are drawn, so every routine for
        // this page reads the same index.
        CurPageIndex++;
        graph.Save();
      }
      finally
      {
        // The metafile's Graphics is disposed before the metafile itself, then the reference
        // Graphics and the bitmap.
        graph.Dispose();
        mf.Dispose();
        graph0.Dispose();
        b.Dispose();
      }
    }
    // CurPageIndex is reset so that the next export, preview or print starts again at the first page.
    CurPageIndex = 0;
  }


  //打印预览
  public void PrintPreview(bool print)
  {
    try
    {
      // Builds a fresh A4 PrintDocument whose pages are all drawn by PrintDocument_PrintPage. When
      // print is true it asks for a page range and prints; otherwise it shows a maximised preview.
      PrintDoc = new System.Drawing.Printing.PrintDocument();
      PrintPrevDlg = new PrintPreviewDlg();
      PrintDlg = new PrintDialog();

      //尺寸设置为A4
      PrintDoc.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("PaperA4", 827, 1169);

      //尺寸设置为A4
      PrintDoc.DefaultPageSettings.PaperSize.RawKind = (int)System.Drawing.Printing.PaperKind.A4;

      //绑定绘图响应
      PrintDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument_PrintPage);
      PrintPrevDlg.Document = PrintDoc;

      PrintPrevDlg.PrintPreviewControl.DoubleClick += new EventHandler(PrintPreview_Zoom);
      PrintPrevDlg.PrintPreviewControl.MouseWheel += new MouseEventHandler(PrintPreview_MouseWheel);

      int maxPageTableNum = PileRows * PileCols;
      // This is the same page count as the Word export, taken from Tables.
      int totalpage = (Tables.Count % maxPageTableNum == 0) ? (Tables.Count / maxPageTableNum) : (Tables.Count / maxPageTableNum + 1);

      PrintDoc.PrinterSettings.ToPage = totalpage;
      // The document name is set to the page count.
      PrintDoc.DocumentName = totalpage.ToString();

      if (print)
      {
        // The print dialog offers pages 1 to totalpage, with FromPage and ToPage preset to the
        // full range.
        PrintDlg.AllowSomePages = true;
      
        PrintDoc.PrinterSettings.PrintRange = System.Drawing.Printing.PrintRange.SomePages;
      
        PrintDoc.PrinterSettings.FromPage = 1;
        PrintDoc.PrinterSettings.MinimumPage = 1;
        PrintDoc.PrinterSettings.MaximumPage = totalpage;


        PrintDlg.Document = PrintDoc;

        if (PrintDlg.ShowDialog() == DialogResult.OK)
          PrintDoc.Print();
      }
      else
      {
        PrintPrevDlg.WindowState = FormWindowState.Maximized;
        PrintPrevDlg.PrintPreviewControl.Zoom = 1.0;
        PrintPrevDlg.ShowDialog();	
      }     
    }
    catch (Exception e)
    {
		MessageBox.Show("打印失败！" + e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);		
    }
    finally
    {
      // All three objects are disposed after the dialog closes or after an error is shown.
      PrintPrevDlg.Dispose();
      PrintDlg.Dispose();
      PrintDoc.Dispose();
    }
  }


  private void PrintDocument_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
  {
    // Draws one page per call at CurPageIndex, and the print system keeps calling while
    // HasMorePages is true.
    Graphics graph = e.Graphics;

    graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
    graph.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
    graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
    graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

    graph.Clear(Color.White);

    graph.PageUnit = GraphicsUnit.Millimeter;

    int maxPageTableNum = PileRows * PileCols;
    int totalpage = (Tables.Count % maxPageTableNum == 0) ? (Tables.Count / maxPageTableNum) : (Tables.Count / maxPageTableNum + 1);

    // FromPage and ToPage are 1-based in the printer settings and become 0-based page indexes
    // here.
    int fromPage = e.PageSettings.PrinterSettings.FromPage-1;
    int toPage = e.PageSettings.PrinterSettings.ToPage-1;

    if (e.PageSettings.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages)
    {
      fromPage = (fromPage < 0) ? 0 : fromPage;
      toPage = (toPage <= 0) ? 0 : toPage;
      toPage = (toPage > totalpage) ? (totalpage - 1) : toPage;
      fromPage = (fromPage > toPage) ? toPage : fromPage;
      // In a page range, the first call jumps CurPageIndex forward to the first requested page.
      // Example: pages 2 to 3 give fromPage 1 and toPage 2, so indexes 1 and 2 are drawn, and
      // after the second CurPageIndex is 3, which ends the job.
      if( CurPageIndex < fromPage ) CurPageIndex = fromPage;
    }

    PrintReportHeader(ref graph);
    PrintReportTitle(ref graph);
    printReportCells(ref graph);
    PrintReportFooter(ref graph);
    PrintReportPageNum(ref graph);
    CurPageIndex++;

    // Returning here leaves HasMorePages at false, which ends the job once the range is done;
    // CurPageIndex is reset as after the last page.
    if( e.PageSettings.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages && CurPageIndex > toPage )
    {
      CurPageIndex = 0;
      return;
    }

    // Outside a range, the job stops once the index reaches the page count, and the index goes
    // back to 0.
    if (CurPageIndex == totalpage)
    {
      CurPageIndex = 0;
      e.HasMorePages = false;
    }
    else
      e.HasMorePages = true;

  }


  private void printReportCells(ref Graphics graph)
  {
    // Draws the page's grid: each slot with a pile gets an outer rectangle and its table, and
    // empty slots are skipped but still keep their place.
    Pen p = new Pen(Brushes.Black, 0.01f);

    float tableWidth = 210.0f - Margin.Left - Margin.Right;

    // The grid starts below the top margin and the title.
    float tableTop = Margin.Top + Titile.Height * Factor;

    // Slots split the space left by margins, title and gaps evenly: a 190 mm wide area with a 1 mm
    // gap and 2 columns gives (190 - 1) / 2 = 94.5 mm per slot.
    float widthDivid = (tableWidth - HorizontalMargin * (PileCols - 1)) / PileCols;
    float heightDivid = (297.0f - Margin.Bottom - tableTop - VerticalMargin * (PileRows-1)) / PileRows;
    RectangleF rect = new RectangleF(Margin.Left, tableTop, widthDivid, heightDivid);

    // A single text row is 1.2 times the scaled font size.
    float rowHeight = SignatureTop.FontSize * 1.2f * Factor;

    for (int i = 0; i < PileRows; i++)
    {
      for (int j = 0; j < PileCols; j++)
      {
        // Uses the same row-major numbering as the Word export, with CurPageIndex as the page.
        int tableNum = CurPageIndex * (PileRows * PileCols) + i * PileCols + j;
        if (tableNum < Tables.Count)
        {
          graph.DrawRectangle(p, rect.X, rect.Y, rect.Width, rect.Height);
          printPileTable(ref graph, tableNum, rect, rowHeight);
        }
        
        rect.X += widthDivid + HorizontalMargin;
      }

      rect.X = Margin.Left;
      rect.Y += heightDivid + VerticalMargin;
    }

    p.Dispose();
  }

  private void printPileTable(ref Graphics graph, int tableNum, RectangleF rect, float rheight)
  {
    //字体和大小
    Font font = new Font("宋体", (SignatureTop.FontSize) * Factor, FontStyle.Regular, GraphicsUnit.Millimeter);

    // Draws one pile's text rows, plot and optional direct row inside rect, splitting each text
    // row evenly among its own cells rather than using the Word export's six-column merge.
    StringFormat sf = new StringFormat();
    sf.LineAlignment = StringAlignment.Center;
    sf.Alignment = StringAlignment.Near;
    Pen scPen = new Pen(Color.Black, 0.01f);

    //测试信息表格
    RectangleF smallRect = new RectangleF(rect.X, rect.Y, 0, rheight);
    int i = 0;
    int j = 0, k = 0;
    int normalRowCount = ShowDirect ? Tables[tableNum].Rows.Count - 2 : Tables[tableNum].Rows.Count - 1;
    float height = 0;

    for (; i < normalRowCount; i++)
    {
      //绘制测试信息表格
      CRow crow = Tables[tableNum].Rows[i];
      float width = rect.Width / crow.Count;
      smallRect.Width = width;
      int maxRowNum = 1; //行最大文本行数
      for (j = 0; j < crow.Count; j++)
      {
        string str = String.Format("{0}：{1}", crow.Cells[j].Name, crow.Cells[j].FieldValue);
        SizeF size = graph.MeasureString(str, font);
        float twidth = size.Width;
        // The line estimate halves the measured width until it fits, counting one more line per
        // halving: 50 mm of text in a 20 mm cell goes to 25 and then 12.5, giving 3 lines.
        int curRowNum = 1;

        //计算该行最大文本行数
        while (twidth > smallRect.Width) { twidth /= 2; curRowNum++; }
        if (curRowNum > maxRowNum)
          maxRowNum = curRowNum;

        //该行所有单元格都已遍历，绘制该行
        if (j == crow.Count - 1)
        {
          // The row is drawn only after its last cell is measured, so every cell uses the tallest
          // cell's line count.
          for (k = 0; k < crow.Count; k++)
          {
            smallRect.Height = rheight * maxRowNum;
            str = String.Format("{0}：{1}", crow.Cells[k].Name, crow.Cells[k].FieldValue);

            //绘制文本
            RectangleF strRect = new RectangleF(smallRect.X, smallRect.Y + (smallRect.Height / maxRowNum - font.Size) / 2, smallRect.Width, smallRect.Height);

            //绘制测试信息的外边框
            graph.DrawRectangle(scPen, smallRect.X, smallRect.Y, smallRect.Width, smallRect.Height);
            // The text rectangle starts (rheight - font.Size) / 2 below the cell top and is drawn
            // vertically centred.
            graph.DrawString(str, font, Brushes.Black, strRect, sf);

            //每绘制一单元格的时候整体向右移动
            smallRect.X += width;
          }
        }
      }
      //重置测试信息表格左坐标--即测试信息下移一行
      smallRect.X = rect.X;
      // The next row starts below this one's full height, and height totals the text rows for the
      // plot below.
      smallRect.Y += rheight * maxRowNum;

      height += rheight * maxRowNum;
    }



    //波形图与时间行
    float bottomHeight = rect.Height - height - 2 * rheight * (Tables[tableNum].Rows.Count - 1 - i);

    // After the loop, i equals normalRowCount, so Rows.Count - 1 - i is 1 with ShowDirect,
    // reserving 2 * rheight for the direct row; without it the value is 0 and the plot gets
    // everything left.
    smallRect = new RectangleF(rect.X, smallRect.Y, rect.Width, bottomHeight);
    graph.DrawRectangle(scPen, smallRect.X, smallRect.Y, smallRect.Width, smallRect.Height);
	
	// The log draws its plot straight into this Graphics, inside the plot rectangle.
	LogList[tableNum].ExportImage(graph, smallRect, ShowAllWave, ShowSimpile, ShowPileTop, ShowPileBottom, ShowBtmTime, DoubleXaxis, ShowSpectrum,ShowDefDitance, LineWidth);

    //底部实测桩长行
    if (ShowDirect)
    {
      smallRect.Y += smallRect.Height;
      smallRect.Height = 2 * rheight;
      graph.DrawRectangle(scPen, smallRect.X, smallRect.Y, smallRect.Width, smallRect.Height);
      // The direct row shows only the FieldValue of the last source row's first cell, with no name
      // prefix.
      graph.DrawString(Tables[tableNum].Rows[Tables[tableNum].Rows.Count - 1].Cells[0].FieldValue, font, Brushes.Black, smallRect, sf);
    }

    // The pen and font created for each pile are disposed here.
    scPen.Dispose();
    font.Dispose();
  }

}
}
