namespace RentaRo
{
    partial class ELTEVEXMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ELTEVEXMain));
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAnalyse = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOption = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenPrj = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiReportLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiOpenCloud = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCloudShare = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCloudFetch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRemoveCurPrj = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteCurPrj = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteCurFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveAsFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveAsPrj = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPileLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProjectLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportWord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportEMF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportSummaryWord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportSummaryExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrintReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrintSummaryPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiWaveExpand = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWaveCompress = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWaveReverse = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWaveRotateUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWaveRotateDown = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAllWaveReset = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCurveSmooth = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearFront = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZore = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLineZero = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNonLineZero = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearDCAfter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiPileBottomCrect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPileBottomCrectRev = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSelectAmp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoveCrest = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSingleWave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMultiWave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSpectrum = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiShowGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNormalize = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAxisTime = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAxisLength = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEnableTestTime = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEnableBuildTime = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFixedTime = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChangedTime = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAutoJudge = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAutoCheckBtm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiIntegrate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDifferentiate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDigitalFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlignPileTop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCalAvgWave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiBatchAnalyse = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPeak = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiJump = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUnit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWSUnit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAutoSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUnitM = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUnitDm = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUnitCm = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWSUnitKM = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWSUnitM = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChinese = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVisitVeldaDexEmail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuCopyPileFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuRename = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuSort = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuSortNameUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuSortNameDown = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.tsbtnOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorTb = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnTimeMode = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAxisLength = new System.Windows.Forms.ToolStripButton();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.toolStripSpace = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bgwSaveStatus = new System.ComponentModel.BackgroundWorker();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPrjList = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPrjName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblBuilder = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTestLtd = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTester = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblAuditor = new System.Windows.Forms.Label();
            this.cbxFileTypePIT = new System.Windows.Forms.CheckBox();
            this.cbxFileTypePITX = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lbAnaCnt = new System.Windows.Forms.Label();
            this.colPileFile = new System.Windows.Forms.ColumnHeader();
            this.lvPileList = new System.Windows.Forms.ListView();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPileNo = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbPileType = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbPileShape = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPileDiameter1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPileDiameter2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtPileExpandBottom = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbIntensity = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.dtTestTime = new System.Windows.Forms.DateTimePicker();
            this.label16 = new System.Windows.Forms.Label();
            this.dtBuildTime = new System.Windows.Forms.DateTimePicker();
            this.label17 = new System.Windows.Forms.Label();
            this.txtDesignTopHeight = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtDesignBottomHeight = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtTestTopHeight = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbTestNormal = new System.Windows.Forms.ComboBox();
            this.grpPileInfo = new System.Windows.Forms.GroupBox();
            this.radFixLen = new System.Windows.Forms.RadioButton();
            this.radFixSpeed = new System.Windows.Forms.RadioButton();
            this.radCustom = new System.Windows.Forms.RadioButton();
            this.label21 = new System.Windows.Forms.Label();
            this.txtPileLen = new System.Windows.Forms.TextBox();
            this.lblPileSpeed = new System.Windows.Forms.Label();
            this.txtPileSpeed = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtLowPass = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtHighPass = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.numExpMultiple = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.numExpStartPoint = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.cbIntegrityType = new System.Windows.Forms.ComboBox();
            this.lblAnalysisMode = new System.Windows.Forms.Label();
            this.lbAutoJudge = new System.Windows.Forms.Label();
            this.txtIntegrityDetail = new System.Windows.Forms.TextBox();
            this.grpAnalyse = new System.Windows.Forms.GroupBox();
            this.eltevexWave3 = new VeldaDex.UI.ELTEVEXWave();
            this.eltevexWave2 = new VeldaDex.UI.ELTEVEXWave();
            this.eltevexWave1 = new VeldaDex.UI.ELTEVEXWave();
            this.eltevexSimPile = new VeldaDex.UI.ELTEVEXSimPile();
            this.eltevexSpectrum = new VeldaDex.UI.ELTEVEXSpectrum();
            this.panelWaveList = new System.Windows.Forms.Panel();
            this.panelSimpile = new System.Windows.Forms.Panel();
            this.panelSpectrum = new System.Windows.Forms.Panel();
            this.WavePanel = new System.Windows.Forms.Panel();
            this.PileArgPanel = new System.Windows.Forms.Panel();
            this.ExplorePanel = new System.Windows.Forms.Panel();
            this.MainMenu.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.panelWaveList.SuspendLayout();
            this.panelSimpile.SuspendLayout();
            this.panelSpectrum.SuspendLayout();
            this.WavePanel.SuspendLayout();
            this.PileArgPanel.SuspendLayout();
            this.ExplorePanel.SuspendLayout();
            this.grpPileInfo.SuspendLayout();
            this.grpAnalyse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numExpMultiple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExpStartPoint)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(177, 6);
            // 
            // tsmiOpenPrj
            // 
            this.tsmiOpenPrj.Name = "tsmiOpenPrj";
            this.tsmiOpenPrj.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.tsmiOpenPrj.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiOpenPrj, "tsmiOpenPrj");
            this.tsmiOpenPrj.Click += new System.EventHandler(this.tsbtnOpen_Click);
            // 
            // tsmiSave
            // 
            this.tsmiSave.Name = "tsmiSave";
            this.tsmiSave.ShortcutKeyDisplayString = "F3";
            this.tsmiSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.tsmiSave.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiSave, "tsmiSave");
            this.tsmiSave.Click += new System.EventHandler(this.tsmiSave_Click);
            // 
            // tsmiSaveAsFile
            // 
            this.tsmiSaveAsFile.Name = "tsmiSaveAsFile";
            this.tsmiSaveAsFile.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiSaveAsFile, "tsmiSaveAsFile");
            this.tsmiSaveAsFile.Click += new System.EventHandler(this.tsmiSaveAsFile_Click);
            // 
            // tsmiSaveAsPrj
            // 
            this.tsmiSaveAsPrj.Name = "tsmiSaveAsPrj";
            this.tsmiSaveAsPrj.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiSaveAsPrj, "tsmiSaveAsPrj");
            this.tsmiSaveAsPrj.Click += new System.EventHandler(this.tsmiSaveAsPrj_Click);
            // 
            // tsmiSaveAs
            // 
            this.tsmiSaveAs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSaveAsFile,
            this.tsmiSaveAsPrj});
            this.tsmiSaveAs.Name = "tsmiSaveAs";
            this.tsmiSaveAs.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiSaveAs, "tsmiSaveAs");
            // 
            // tsmiPileLayout
            // 
            this.tsmiPileLayout.Name = "tsmiPileLayout";
            this.tsmiPileLayout.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.tsmiPileLayout.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiPileLayout, "tsmiPileLayout");
            this.tsmiPileLayout.Click += new System.EventHandler(this.tsmiPileLayout_Click);
            // 
            // tsmiProjectLayout
            // 
            this.tsmiProjectLayout.Name = "tsmiProjectLayout";
            this.tsmiProjectLayout.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiProjectLayout, "tsmiProjectLayout");
            this.tsmiProjectLayout.Click += new System.EventHandler(this.tsmiProjectLayout_Click);
            // 
            // tsmiReportLayout
            // 
            this.tsmiReportLayout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPileLayout,
            this.tsmiProjectLayout});
            this.tsmiReportLayout.Name = "tsmiReportLayout";
            this.tsmiReportLayout.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiReportLayout, "tsmiReportLayout");
            // 
            // tsmiExportWord
            // 
            this.tsmiExportWord.Name = "tsmiExportWord";
            this.tsmiExportWord.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.tsmiExportWord.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiExportWord, "tsmiExportWord");
            this.tsmiExportWord.Click += new System.EventHandler(this.tsmiExportWord_Click);
            // 
            // tsmiExportEMF
            // 
            this.tsmiExportEMF.Name = "tsmiExportEMF";
            this.tsmiExportEMF.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiExportEMF, "tsmiExportEMF");
            this.tsmiExportEMF.Click += new System.EventHandler(this.tsmiExportEMF_Click);
            // 
            // tsmiExportSummaryWord
            // 
            this.tsmiExportSummaryWord.Name = "tsmiExportSummaryWord";
            this.tsmiExportSummaryWord.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiExportSummaryWord, "tsmiExportSummaryWord");
            this.tsmiExportSummaryWord.Click += new System.EventHandler(this.tsmiExportSummaryWord_Click);
            // 
            // tsmiExportSummaryExcel
            // 
            this.tsmiExportSummaryExcel.Name = "tsmiExportSummaryExcel";
            this.tsmiExportSummaryExcel.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiExportSummaryExcel, "tsmiExportSummaryExcel");
            this.tsmiExportSummaryExcel.Click += new System.EventHandler(this.tsmiExportSummaryExcel_Click);
            // 
            // tsmiExport
            // 
            this.tsmiExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExportWord,
            this.tsmiExportEMF,
            this.tsmiExportSummaryWord,
            this.tsmiExportSummaryExcel});
            this.tsmiExport.Name = "tsmiExport";
            this.tsmiExport.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiExport, "tsmiExport");
            // 
            // tsmiPrintPreview
            // 
            this.tsmiPrintPreview.Name = "tsmiPrintPreview";
            this.tsmiPrintPreview.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.tsmiPrintPreview.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiPrintPreview, "tsmiPrintPreview");
            this.tsmiPrintPreview.Click += new System.EventHandler(this.tsmiPrintPreview_Click);
            // 
            // tsmiPrintReport
            // 
            this.tsmiPrintReport.Name = "tsmiPrintReport";
            this.tsmiPrintReport.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiPrintReport, "tsmiPrintReport");
            this.tsmiPrintReport.Click += new System.EventHandler(this.tsmiPrintReport_Click);
            // 
            // tsmiPrintSummaryPreview
            // 
            this.tsmiPrintSummaryPreview.Name = "tsmiPrintSummaryPreview";
            this.tsmiPrintSummaryPreview.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiPrintSummaryPreview, "tsmiPrintSummaryPreview");
            this.tsmiPrintSummaryPreview.Click += new System.EventHandler(this.tsmiPrintSummaryPreview_Click);
            // 
            // tsmiPrint
            // 
            this.tsmiPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPrintPreview,
            this.tsmiPrintReport,
            this.tsmiPrintSummaryPreview});
            this.tsmiPrint.Name = "tsmiPrint";
            this.tsmiPrint.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiPrint, "tsmiPrint");
            // 
            // tsmiOpenCloud
            // 
            this.tsmiOpenCloud.Name = "tsmiOpenCloud";
            this.tsmiOpenCloud.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiOpenCloud, "tsmiOpenCloud");
            this.tsmiOpenCloud.Click += new System.EventHandler(this.tsmiOpenCloud_Click);
            // 
            // tsmiCloudShare
            // 
            this.tsmiCloudShare.Name = "tsmiCloudShare";
            this.tsmiCloudShare.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiCloudShare, "tsmiCloudShare");
            this.tsmiCloudShare.Click += new System.EventHandler(this.tsmiCloudShare_Click);
            // 
            // tsmiCloudFetch
            // 
            this.tsmiCloudFetch.Name = "tsmiCloudFetch";
            this.tsmiCloudFetch.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiCloudFetch, "tsmiCloudFetch");
            this.tsmiCloudFetch.Click += new System.EventHandler(this.tsmiCloudFetch_Click);
            // 
            // tsmiRemoveCurPrj
            // 
            this.tsmiRemoveCurPrj.Name = "tsmiRemoveCurPrj";
            this.tsmiRemoveCurPrj.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiRemoveCurPrj, "tsmiRemoveCurPrj");
            this.tsmiRemoveCurPrj.Click += new System.EventHandler(this.tsmiRemoveCurPrj_Click);
            // 
            // tsmiDeleteCurPrj
            // 
            this.tsmiDeleteCurPrj.Name = "tsmiDeleteCurPrj";
            this.tsmiDeleteCurPrj.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiDeleteCurPrj, "tsmiDeleteCurPrj");
            this.tsmiDeleteCurPrj.Click += new System.EventHandler(this.tsmiDeleteCurPrj_Click);
            // 
            // tsmiDeleteCurFile
            // 
            this.tsmiDeleteCurFile.Name = "tsmiDeleteCurFile";
            this.tsmiDeleteCurFile.ShortcutKeyDisplayString = "Del";
            this.tsmiDeleteCurFile.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiDeleteCurFile, "tsmiDeleteCurFile");
            this.tsmiDeleteCurFile.Click += new System.EventHandler(this.tsmiDeleteCurFile_Click);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.tsmiExit.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiExit, "tsmiExit");
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpenPrj,
            this.tsmiSave,
            this.tsmiSaveAs,
            this.toolStripSeparator1,
            this.tsmiReportLayout,
            this.tsmiExport,
            this.tsmiPrint,
            this.toolStripSeparator2,
            this.tsmiOpenCloud,
            this.tsmiCloudShare,
            this.tsmiCloudFetch,
            this.toolStripSeparator3,
            this.tsmiRemoveCurPrj,
            this.tsmiDeleteCurPrj,
            this.tsmiDeleteCurFile,
            this.toolStripSeparator4,
            this.tsmiExit});
            this.tsmiFile.Name = "tsmiFile";
            this.tsmiFile.Size = new System.Drawing.Size(60, 21);
            resources.ApplyResources(this.tsmiFile, "tsmiFile");
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(177, 6);
            // 
            // tsmiUndo
            // 
            this.tsmiUndo.Name = "tsmiUndo";
            this.tsmiUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.tsmiUndo.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiUndo, "tsmiUndo");
            this.tsmiUndo.Click += new System.EventHandler(this.tsmiUndo_Click);
            // 
            // tsmiRedo
            // 
            this.tsmiRedo.Name = "tsmiRedo";
            this.tsmiRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.tsmiRedo.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiRedo, "tsmiRedo");
            this.tsmiRedo.Click += new System.EventHandler(this.tsmiRedo_Click);
            // 
            // tsmiWaveExpand
            // 
            this.tsmiWaveExpand.Name = "tsmiWaveExpand";
            this.tsmiWaveExpand.ShortcutKeyDisplayString = "[";
            this.tsmiWaveExpand.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiWaveExpand, "tsmiWaveExpand");
            this.tsmiWaveExpand.Click += new System.EventHandler(this.tsmiWaveExpand_Click);
            // 
            // tsmiWaveCompress
            // 
            this.tsmiWaveCompress.Name = "tsmiWaveCompress";
            this.tsmiWaveCompress.ShortcutKeyDisplayString = "]";
            this.tsmiWaveCompress.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiWaveCompress, "tsmiWaveCompress");
            this.tsmiWaveCompress.Click += new System.EventHandler(this.tsmiWaveCompress_Click);
            // 
            // tsmiWaveReverse
            // 
            this.tsmiWaveReverse.Name = "tsmiWaveReverse";
            this.tsmiWaveReverse.ShortcutKeyDisplayString = "R";
            this.tsmiWaveReverse.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiWaveReverse, "tsmiWaveReverse");
            this.tsmiWaveReverse.Click += new System.EventHandler(this.tsmiWaveReverse_Click);
            // 
            // tsmiWaveRotateUp
            // 
            this.tsmiWaveRotateUp.Name = "tsmiWaveRotateUp";
            this.tsmiWaveRotateUp.ShortcutKeyDisplayString = "Shift+'";
            this.tsmiWaveRotateUp.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiWaveRotateUp, "tsmiWaveRotateUp");
            this.tsmiWaveRotateUp.Click += new System.EventHandler(this.tsmiWaveRotateUp_Click);
            // 
            // tsmiWaveRotateDown
            // 
            this.tsmiWaveRotateDown.Name = "tsmiWaveRotateDown";
            this.tsmiWaveRotateDown.ShortcutKeyDisplayString = "Shift+;";
            this.tsmiWaveRotateDown.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiWaveRotateDown, "tsmiWaveRotateDown");
            this.tsmiWaveRotateDown.Click += new System.EventHandler(this.tsmiWaveRotateDown_Click);
            // 
            // tsmiAllWaveReset
            // 
            this.tsmiAllWaveReset.Name = "tsmiAllWaveReset";
            this.tsmiAllWaveReset.ShortcutKeyDisplayString = "Space";
            this.tsmiAllWaveReset.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiAllWaveReset, "tsmiAllWaveReset");
            this.tsmiAllWaveReset.Click += new System.EventHandler(this.tsmiAllWaveReset_Click);
            // 
            // tsmiCurveSmooth
            // 
            this.tsmiCurveSmooth.Name = "tsmiCurveSmooth";
            this.tsmiCurveSmooth.ShortcutKeyDisplayString = "F";
            this.tsmiCurveSmooth.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiCurveSmooth, "tsmiCurveSmooth");
            this.tsmiCurveSmooth.Click += new System.EventHandler(this.tsmiCurveSmooth_Click);
            // 
            // tsmiClearFront
            // 
            this.tsmiClearFront.Name = "tsmiClearFront";
            this.tsmiClearFront.ShortcutKeyDisplayString = "X";
            this.tsmiClearFront.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiClearFront, "tsmiClearFront");
            this.tsmiClearFront.Click += new System.EventHandler(this.tsmiClearFront_Click);
            // 
            // tsmiZore
            // 
            this.tsmiZore.Name = "tsmiZore";
            this.tsmiZore.ShortcutKeyDisplayString = "S";
            this.tsmiZore.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiZore, "tsmiZore");
            this.tsmiZore.Click += new System.EventHandler(this.tsmiZore_Click);
            // 
            // tsmiLineZero
            // 
            this.tsmiLineZero.Name = "tsmiLineZero";
            this.tsmiLineZero.ShortcutKeyDisplayString = "Shift+\\";
            this.tsmiLineZero.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiLineZero, "tsmiLineZero");
            this.tsmiLineZero.Click += new System.EventHandler(this.tsmiLineZero_Click);
            // 
            // tsmiNonLineZero
            // 
            this.tsmiNonLineZero.Name = "tsmiNonLineZero";
            this.tsmiNonLineZero.ShortcutKeyDisplayString = "Shift+]";
            this.tsmiNonLineZero.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiNonLineZero, "tsmiNonLineZero");
            this.tsmiNonLineZero.Click += new System.EventHandler(this.tsmiNonLineZero_Click);
            // 
            // tsmiClearDCAfter
            // 
            this.tsmiClearDCAfter.Name = "tsmiClearDCAfter";
            this.tsmiClearDCAfter.ShortcutKeyDisplayString = "Shift+[";
            this.tsmiClearDCAfter.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiClearDCAfter, "tsmiClearDCAfter");
            this.tsmiClearDCAfter.Click += new System.EventHandler(this.tsmiClearDCAfter_Click);
            // 
            // tsmiPileBottomCrect
            // 
            this.tsmiPileBottomCrect.Name = "tsmiPileBottomCrect";
            this.tsmiPileBottomCrect.ShortcutKeyDisplayString = "Shift+B";
            this.tsmiPileBottomCrect.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiPileBottomCrect, "tsmiPileBottomCrect");
            this.tsmiPileBottomCrect.Click += new System.EventHandler(this.tsmiPileBottomCrect_Click);
            // 
            // tsmiPileBottomCrectRev
            // 
            this.tsmiPileBottomCrectRev.Name = "tsmiPileBottomCrectRev";
            this.tsmiPileBottomCrectRev.ShortcutKeyDisplayString = "Ctrl+Shift+B";
            this.tsmiPileBottomCrectRev.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiPileBottomCrectRev, "tsmiPileBottomCrectRev");
            this.tsmiPileBottomCrectRev.Click += new System.EventHandler(this.tsmiPileBottomCrectRev_Click);
            // 
            // tsmiSelectAmp
            // 
            this.tsmiSelectAmp.Name = "tsmiSelectAmp";
            this.tsmiSelectAmp.ShortcutKeyDisplayString = "E";
            this.tsmiSelectAmp.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiSelectAmp, "tsmiSelectAmp");
            this.tsmiSelectAmp.Click += new System.EventHandler(this.tsmiSelectAmp_Click);
            // 
            // tsmiRemoveCrest
            // 
            this.tsmiRemoveCrest.Name = "tsmiRemoveCrest";
            this.tsmiRemoveCrest.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiRemoveCrest, "tsmiRemoveCrest");
            this.tsmiRemoveCrest.Click += new System.EventHandler(this.tsmiRemoveCrest_Click);
            // 
            // tsmiEdit
            // 
            this.tsmiEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiUndo,
            this.tsmiRedo,
            this.toolStripSeparator5,
            this.tsmiWaveExpand,
            this.tsmiWaveCompress,
            this.tsmiWaveReverse,
            this.tsmiWaveRotateUp,
            this.tsmiWaveRotateDown,
            this.tsmiAllWaveReset,
            this.toolStripSeparator6,
            this.tsmiCurveSmooth,
            this.tsmiClearFront,
            this.tsmiZore,
            this.tsmiLineZero,
            this.tsmiNonLineZero,
            this.tsmiClearDCAfter,
            this.toolStripSeparator7,
            this.tsmiPileBottomCrect,
            this.tsmiPileBottomCrectRev,
            this.tsmiSelectAmp,
            this.tsmiRemoveCrest});
            this.tsmiEdit.Name = "tsmiEdit";
            this.tsmiEdit.Size = new System.Drawing.Size(60, 21);
            resources.ApplyResources(this.tsmiEdit, "tsmiEdit");
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(177, 6);
            // 
            // tsmiSingleWave
            // 
            this.tsmiSingleWave.Name = "tsmiSingleWave";
            this.tsmiSingleWave.ShortcutKeyDisplayString = "Z";
            this.tsmiSingleWave.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiSingleWave, "tsmiSingleWave");
            this.tsmiSingleWave.Click += new System.EventHandler(this.tsmiSingleWave_Click);
            // 
            // tsmiMultiWave
            // 
            this.tsmiMultiWave.Checked = true;
            this.tsmiMultiWave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiMultiWave.Name = "tsmiMultiWave";
            this.tsmiMultiWave.ShortcutKeyDisplayString = "Z";
            this.tsmiMultiWave.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiMultiWave, "tsmiMultiWave");
            this.tsmiMultiWave.Click += new System.EventHandler(this.tsmiMultiWave_Click);
            // 
            // tsmiShowAll
            // 
            this.tsmiShowAll.Name = "tsmiShowAll";
            this.tsmiShowAll.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiShowAll, "tsmiShowAll");
            this.tsmiShowAll.Click += new System.EventHandler(this.tsmiShowAll_Click);
            // 
            // tsmiSpectrum
            // 
            this.tsmiSpectrum.Name = "tsmiSpectrum";
            this.tsmiSpectrum.ShortcutKeyDisplayString = "Shift+F";
            this.tsmiSpectrum.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiSpectrum, "tsmiSpectrum");
            this.tsmiSpectrum.Click += new System.EventHandler(this.tsmiSpectrum_Click);
            // 
            // tsmiShowGrid
            // 
            this.tsmiShowGrid.Name = "tsmiShowGrid";
            this.tsmiShowGrid.ShortcutKeyDisplayString = "G";
            this.tsmiShowGrid.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiShowGrid, "tsmiShowGrid");
            this.tsmiShowGrid.Click += new System.EventHandler(this.tsmiShowGrid_Click);
            // 
            // tsmiNormalize
            // 
            this.tsmiNormalize.Name = "tsmiNormalize";
            this.tsmiNormalize.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiNormalize, "tsmiNormalize");
            this.tsmiNormalize.Click += new System.EventHandler(this.tsmiNormalize_Click);
            // 
            // tsmiAxisTime
            // 
            this.tsmiAxisTime.Name = "tsmiAxisTime";
            this.tsmiAxisTime.ShortcutKeyDisplayString = "Alt+X";
            this.tsmiAxisTime.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiAxisTime, "tsmiAxisTime");
            this.tsmiAxisTime.Click += new System.EventHandler(this.tsbtnAxisLength_Click);
            // 
            // tsmiAxisLength
            // 
            this.tsmiAxisLength.Name = "tsmiAxisLength";
            this.tsmiAxisLength.ShortcutKeyDisplayString = "Alt+X";
            this.tsmiAxisLength.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiAxisLength, "tsmiAxisLength");
            this.tsmiAxisLength.Click += new System.EventHandler(this.tsbtnAxisLength_Click);
            // 
            // tsmiEnableTestTime
            // 
            this.tsmiEnableTestTime.Name = "tsmiEnableTestTime";
            this.tsmiEnableTestTime.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiEnableTestTime, "tsmiEnableTestTime");
            this.tsmiEnableTestTime.Click += new System.EventHandler(this.tsmiEnableTestTime_Click);
            // 
            // tsmiEnableBuildTime
            // 
            this.tsmiEnableBuildTime.Name = "tsmiEnableBuildTime";
            this.tsmiEnableBuildTime.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiEnableBuildTime, "tsmiEnableBuildTime");
            this.tsmiEnableBuildTime.Click += new System.EventHandler(this.tsmiEnableBuildTime_Click);
            // 
            // tsmiView
            // 
            this.tsmiView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSingleWave,
            this.tsmiMultiWave,
            this.tsmiShowAll,
            this.tsmiSpectrum,
            this.toolStripSeparator8,
            this.tsmiShowGrid,
            this.tsmiNormalize,
            this.tsmiAxisTime,
            this.tsmiAxisLength,
            this.toolStripSeparator9,
            this.tsmiEnableTestTime,
            this.tsmiEnableBuildTime});
            this.tsmiView.Name = "tsmiView";
            this.tsmiView.Size = new System.Drawing.Size(60, 21);
            resources.ApplyResources(this.tsmiView, "tsmiView");
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(177, 6);
            // 
            // tsmiFixedTime
            // 
            this.tsmiFixedTime.Name = "tsmiFixedTime";
            this.tsmiFixedTime.ShortcutKeyDisplayString = "Alt+Z";
            this.tsmiFixedTime.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiFixedTime, "tsmiFixedTime");
            this.tsmiFixedTime.Click += new System.EventHandler(this.tsbtnTimeMode_Click);
            // 
            // tsmiChangedTime
            // 
            this.tsmiChangedTime.Name = "tsmiChangedTime";
            this.tsmiChangedTime.ShortcutKeyDisplayString = "Alt+Z";
            this.tsmiChangedTime.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiChangedTime, "tsmiChangedTime");
            this.tsmiChangedTime.Click += new System.EventHandler(this.tsbtnTimeMode_Click);
            // 
            // tsmiPeak
            // 
            this.tsmiPeak.Name = "tsmiPeak";
            this.tsmiPeak.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiPeak, "tsmiPeak");
            this.tsmiPeak.Click += new System.EventHandler(this.tsmiPeak_Click);
            // 
            // tsmiJump
            // 
            this.tsmiJump.Name = "tsmiJump";
            this.tsmiJump.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiJump, "tsmiJump");
            this.tsmiJump.Click += new System.EventHandler(this.tsmiJump_Click);
            // 
            // tsmiAutoJudge
            // 
            this.tsmiAutoJudge.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPeak,
            this.tsmiJump});
            this.tsmiAutoJudge.Name = "tsmiAutoJudge";
            this.tsmiAutoJudge.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiAutoJudge, "tsmiAutoJudge");
            // 
            // tsmiAutoCheckBtm
            // 
            this.tsmiAutoCheckBtm.Name = "tsmiAutoCheckBtm";
            this.tsmiAutoCheckBtm.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiAutoCheckBtm, "tsmiAutoCheckBtm");
            this.tsmiAutoCheckBtm.Click += new System.EventHandler(this.tsmiAutoCheckBtm_Click);
            // 
            // tsmiIntegrate
            // 
            this.tsmiIntegrate.Name = "tsmiIntegrate";
            this.tsmiIntegrate.ShortcutKeyDisplayString = "W";
            this.tsmiIntegrate.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiIntegrate, "tsmiIntegrate");
            this.tsmiIntegrate.Click += new System.EventHandler(this.tsmiIntegrate_Click);
            // 
            // tsmiDifferentiate
            // 
            this.tsmiDifferentiate.Name = "tsmiDifferentiate";
            this.tsmiDifferentiate.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiDifferentiate, "tsmiDifferentiate");
            this.tsmiDifferentiate.Click += new System.EventHandler(this.tsmiDifferentiate_Click);
            // 
            // tsmiDigitalFilter
            // 
            this.tsmiDigitalFilter.Name = "tsmiDigitalFilter";
            this.tsmiDigitalFilter.ShortcutKeyDisplayString = "B";
            this.tsmiDigitalFilter.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiDigitalFilter, "tsmiDigitalFilter");
            this.tsmiDigitalFilter.Click += new System.EventHandler(this.tsmiDigitalFilter_Click);
            // 
            // tsmiAlignPileTop
            // 
            this.tsmiAlignPileTop.Name = "tsmiAlignPileTop";
            this.tsmiAlignPileTop.ShortcutKeyDisplayString = "Q";
            this.tsmiAlignPileTop.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiAlignPileTop, "tsmiAlignPileTop");
            this.tsmiAlignPileTop.Click += new System.EventHandler(this.tsmiAlignPileTop_Click);
            // 
            // tsmiCalAvgWave
            // 
            this.tsmiCalAvgWave.Name = "tsmiCalAvgWave";
            this.tsmiCalAvgWave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.tsmiCalAvgWave.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiCalAvgWave, "tsmiCalAvgWave");
            this.tsmiCalAvgWave.Click += new System.EventHandler(this.tsmiCalAvgWave_Click);
            // 
            // tsmiBatchAnalyse
            // 
            this.tsmiBatchAnalyse.Name = "tsmiBatchAnalyse";
            this.tsmiBatchAnalyse.ShortcutKeyDisplayString = "C";
            this.tsmiBatchAnalyse.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiBatchAnalyse, "tsmiBatchAnalyse");
            this.tsmiBatchAnalyse.Click += new System.EventHandler(this.tsmiBatchAnalyse_Click);
            // 
            // tsmiAnalyse
            // 
            this.tsmiAnalyse.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFixedTime,
            this.tsmiChangedTime,
            this.tsmiAutoJudge,
            this.tsmiAutoCheckBtm,
            this.toolStripSeparator10,
            this.tsmiIntegrate,
            this.tsmiDifferentiate,
            this.tsmiDigitalFilter,
            this.tsmiAlignPileTop,
            this.tsmiCalAvgWave,
            this.toolStripSeparator11,
            this.tsmiBatchAnalyse});
            this.tsmiAnalyse.Name = "tsmiAnalyse";
            this.tsmiAnalyse.Size = new System.Drawing.Size(60, 21);
            resources.ApplyResources(this.tsmiAnalyse, "tsmiAnalyse");
            // 
            // tsmiUnitM
            // 
            this.tsmiUnitM.Name = "tsmiUnitM";
            this.tsmiUnitM.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiUnitM, "tsmiUnitM");
            this.tsmiUnitM.Click += new System.EventHandler(this.tsmiUnitM_Click);
            // 
            // tsmiUnitDm
            // 
            this.tsmiUnitDm.Name = "tsmiUnitDm";
            this.tsmiUnitDm.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiUnitDm, "tsmiUnitDm");
            this.tsmiUnitDm.Click += new System.EventHandler(this.tsmiUnitDm_Click);
            // 
            // tsmiUnitCm
            // 
            this.tsmiUnitCm.Name = "tsmiUnitCm";
            this.tsmiUnitCm.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiUnitCm, "tsmiUnitCm");
            this.tsmiUnitCm.Click += new System.EventHandler(this.tsmiUnitCm_Click);
            // 
            // tsmiUnit
            // 
            this.tsmiUnit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiUnitM,
            this.tsmiUnitDm,
            this.tsmiUnitCm});
            this.tsmiUnit.Name = "tsmiUnit";
            this.tsmiUnit.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiUnit, "tsmiUnit");
            // 
            // tsmiWSUnitKM
            // 
            this.tsmiWSUnitKM.Name = "tsmiWSUnitKM";
            this.tsmiWSUnitKM.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiWSUnitKM, "tsmiWSUnitKM");
            this.tsmiWSUnitKM.Click += new System.EventHandler(this.tsmiWSUnitKM_Click);
            // 
            // tsmiWSUnitM
            // 
            this.tsmiWSUnitM.Name = "tsmiWSUnitM";
            this.tsmiWSUnitM.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiWSUnitM, "tsmiWSUnitM");
            this.tsmiWSUnitM.Click += new System.EventHandler(this.tsmiWSUnitM_Click);
            // 
            // tsmiWSUnit
            // 
            this.tsmiWSUnit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiWSUnitKM,
            this.tsmiWSUnitM});
            this.tsmiWSUnit.Name = "tsmiWSUnit";
            this.tsmiWSUnit.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiWSUnit, "tsmiWSUnit");
            // 
            // tsmiAutoSave
            // 
            this.tsmiAutoSave.Name = "tsmiAutoSave";
            this.tsmiAutoSave.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiAutoSave, "tsmiAutoSave");
            this.tsmiAutoSave.Click += new System.EventHandler(this.tsmiAutoSave_Click);
            // 
            // tsmiChinese
            // 
            this.tsmiChinese.Name = "tsmiChinese";
            this.tsmiChinese.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiChinese, "tsmiChinese");
            this.tsmiChinese.Click += new System.EventHandler(this.tsmiChinese_Click);
            // 
            // tsmiEnglish
            // 
            this.tsmiEnglish.Name = "tsmiEnglish";
            this.tsmiEnglish.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiEnglish, "tsmiEnglish");
            this.tsmiEnglish.Click += new System.EventHandler(this.tsmiEnglish_Click);
            // 
            // tsmiLanguage
            // 
            this.tsmiLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiChinese,
            this.tsmiEnglish});
            this.tsmiLanguage.Name = "tsmiLanguage";
            this.tsmiLanguage.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiLanguage, "tsmiLanguage");
            // 
            // tsmiOption
            // 
            this.tsmiOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiUnit,
            this.tsmiWSUnit,
            this.tsmiAutoSave,
            this.tsmiLanguage});
            this.tsmiOption.Name = "tsmiOption";
            this.tsmiOption.Size = new System.Drawing.Size(60, 21);
            resources.ApplyResources(this.tsmiOption, "tsmiOption");
            // 
            // tsmiVisitVeldaDexEmail
            // 
            this.tsmiVisitVeldaDexEmail.Name = "tsmiVisitVeldaDexEmail";
            this.tsmiVisitVeldaDexEmail.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiVisitVeldaDexEmail, "tsmiVisitVeldaDexEmail");
            this.tsmiVisitVeldaDexEmail.Click += new System.EventHandler(this.tsmiVisitVeldaDexEmail_Click);
            // 
            // tsmiCheckUpdate
            // 
            this.tsmiCheckUpdate.Name = "tsmiCheckUpdate";
            this.tsmiCheckUpdate.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiCheckUpdate, "tsmiCheckUpdate");
            this.tsmiCheckUpdate.Click += new System.EventHandler(this.tsmiCheckUpdate_Click);
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsmiAbout, "tsmiAbout");
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiVisitVeldaDexEmail,
            this.tsmiCheckUpdate,
            this.tsmiAbout});
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Size = new System.Drawing.Size(60, 21);
            resources.ApplyResources(this.tsmiHelp, "tsmiHelp");
            // 
            // tsMenuCopyPileFile
            // 
            this.tsMenuCopyPileFile.Name = "tsMenuCopyPileFile";
            this.tsMenuCopyPileFile.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsMenuCopyPileFile, "tsMenuCopyPileFile");
            this.tsMenuCopyPileFile.Click += new System.EventHandler(this.tsMenuCopyPileFile_Click);
            // 
            // tsMenuRename
            // 
            this.tsMenuRename.Name = "tsMenuRename";
            this.tsMenuRename.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsMenuRename, "tsMenuRename");
            this.tsMenuRename.Click += new System.EventHandler(this.tsMenuRename_Click);
            // 
            // tsMenuSelect
            // 
            this.tsMenuSelect.Name = "tsMenuSelect";
            this.tsMenuSelect.ShortcutKeyDisplayString = "Ctrl+F";
            this.tsMenuSelect.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsMenuSelect, "tsMenuSelect");
            this.tsMenuSelect.Click += new System.EventHandler(this.tsMenuSelect_Click);
            // 
            // tsMenuSortNameUp
            // 
            this.tsMenuSortNameUp.Name = "tsMenuSortNameUp";
            this.tsMenuSortNameUp.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsMenuSortNameUp, "tsMenuSortNameUp");
            this.tsMenuSortNameUp.Click += new System.EventHandler(this.tsMenuSort_Click);
            // 
            // tsMenuSortNameDown
            // 
            this.tsMenuSortNameDown.Name = "tsMenuSortNameDown";
            this.tsMenuSortNameDown.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsMenuSortNameDown, "tsMenuSortNameDown");
            this.tsMenuSortNameDown.Click += new System.EventHandler(this.tsMenuSort_Click);
            // 
            // tsMenuSort
            // 
            this.tsMenuSort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuSortNameUp,
            this.tsMenuSortNameDown});
            this.tsMenuSort.Name = "tsMenuSort";
            this.tsMenuSort.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.tsMenuSort, "tsMenuSort");
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiEdit,
            this.tsmiView,
            this.tsmiAnalyse,
            this.tsmiOption,
            this.tsmiHelp});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(1280, 25);
            this.MainMenu.TabIndex = 0;
            // 
            // tsbtnOpen
            // 
            this.tsbtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnOpen.Name = "tsbtnOpen";
            this.tsbtnOpen.Size = new System.Drawing.Size(80, 22);
            resources.ApplyResources(this.tsbtnOpen, "tsbtnOpen");
            this.tsbtnOpen.Click += new System.EventHandler(this.tsbtnOpen_Click);
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new System.Drawing.Size(80, 22);
            resources.ApplyResources(this.tsbtnSave, "tsbtnSave");
            this.tsbtnSave.Click += new System.EventHandler(this.tsmiSave_Click);
            // 
            // toolStripSeparatorTb
            // 
            this.toolStripSeparatorTb.Name = "toolStripSeparatorTb";
            this.toolStripSeparatorTb.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnTimeMode
            // 
            this.tsbtnTimeMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbtnTimeMode.Name = "tsbtnTimeMode";
            this.tsbtnTimeMode.Size = new System.Drawing.Size(80, 22);
            resources.ApplyResources(this.tsbtnTimeMode, "tsbtnTimeMode");
            this.tsbtnTimeMode.Click += new System.EventHandler(this.tsbtnTimeMode_Click);
            // 
            // tsbtnAxisLength
            // 
            this.tsbtnAxisLength.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnAxisLength.Name = "tsbtnAxisLength";
            this.tsbtnAxisLength.Size = new System.Drawing.Size(80, 22);
            resources.ApplyResources(this.tsbtnAxisLength, "tsbtnAxisLength");
            this.tsbtnAxisLength.Click += new System.EventHandler(this.tsbtnAxisLength_Click);
            // 
            // toolBar
            // 
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnOpen,
            this.tsbtnSave,
            this.toolStripSeparatorTb,
            this.tsbtnTimeMode,
            this.tsbtnAxisLength});
            this.toolBar.Location = new System.Drawing.Point(0, 25);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(1280, 25);
            this.toolBar.TabIndex = 1;
            // 
            // toolStripSpace
            // 
            this.toolStripSpace.Name = "toolStripSpace";
            this.toolStripSpace.Size = new System.Drawing.Size(68, 17);
            resources.ApplyResources(this.toolStripSpace, "toolStripSpace");
            this.toolStripSpace.Visible = false;
            // 
            // statusProgressBar
            // 
            this.statusProgressBar.Maximum = 20;
            this.statusProgressBar.Name = "statusProgressBar";
            this.statusProgressBar.Size = new System.Drawing.Size(200, 16);
            this.statusProgressBar.Step = 1;
            this.statusProgressBar.Visible = false;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSpace,
            this.statusProgressBar});
            this.statusStrip.Location = new System.Drawing.Point(0, 778);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1280, 22);
            this.statusStrip.TabIndex = 2;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuCopyPileFile,
            this.tsMenuRename,
            this.tsMenuSelect,
            this.tsMenuSort});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(161, 92);
            // 
            // bgwSaveStatus
            // 
            this.bgwSaveStatus.WorkerReportsProgress = true;
            this.bgwSaveStatus.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwSaveStatus_DoWork);
            this.bgwSaveStatus.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwSaveStatus_ProgressChanged);
            this.bgwSaveStatus.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwSaveStatus_RunWorkerCompleted);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 11);
            this.label1.Name = "label1";
            resources.ApplyResources(this.label1, "label1");
            // 
            // cmbPrjList
            // 
            this.cmbPrjList.Location = new System.Drawing.Point(45, 8);
            this.cmbPrjList.Name = "cmbPrjList";
            this.cmbPrjList.Size = new System.Drawing.Size(175, 20);
            this.cmbPrjList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrjList.FormattingEnabled = true;
            this.cmbPrjList.SelectedIndexChanged += new System.EventHandler(this.cmbPrjList_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 36);
            this.label2.Name = "label2";
            resources.ApplyResources(this.label2, "label2");
            // 
            // lblPrjName
            // 
            this.lblPrjName.Location = new System.Drawing.Point(70, 36);
            this.lblPrjName.Name = "lblPrjName";
            this.lblPrjName.Size = new System.Drawing.Size(150, 18);
            this.lblPrjName.AutoEllipsis = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 56);
            this.label3.Name = "label3";
            resources.ApplyResources(this.label3, "label3");
            // 
            // lblBuilder
            // 
            this.lblBuilder.Location = new System.Drawing.Point(70, 56);
            this.lblBuilder.Name = "lblBuilder";
            this.lblBuilder.Size = new System.Drawing.Size(150, 18);
            this.lblBuilder.AutoEllipsis = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 76);
            this.label4.Name = "label4";
            resources.ApplyResources(this.label4, "label4");
            // 
            // lblTestLtd
            // 
            this.lblTestLtd.Location = new System.Drawing.Point(70, 76);
            this.lblTestLtd.Name = "lblTestLtd";
            this.lblTestLtd.Size = new System.Drawing.Size(150, 18);
            this.lblTestLtd.AutoEllipsis = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 96);
            this.label5.Name = "label5";
            resources.ApplyResources(this.label5, "label5");
            // 
            // lblTester
            // 
            this.lblTester.Location = new System.Drawing.Point(70, 96);
            this.lblTester.Name = "lblTester";
            this.lblTester.Size = new System.Drawing.Size(150, 18);
            this.lblTester.AutoEllipsis = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 116);
            this.label6.Name = "label6";
            resources.ApplyResources(this.label6, "label6");
            // 
            // lblAuditor
            // 
            this.lblAuditor.Location = new System.Drawing.Point(70, 116);
            this.lblAuditor.Name = "lblAuditor";
            this.lblAuditor.Size = new System.Drawing.Size(150, 18);
            this.lblAuditor.AutoEllipsis = true;
            // 
            // cbxFileTypePIT
            // 
            this.cbxFileTypePIT.Location = new System.Drawing.Point(8, 140);
            this.cbxFileTypePIT.Name = "cbxFileTypePIT";
            this.cbxFileTypePIT.Size = new System.Drawing.Size(50, 20);
            this.cbxFileTypePIT.Checked = true;
            this.cbxFileTypePIT.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.cbxFileTypePIT, "cbxFileTypePIT");
            this.cbxFileTypePIT.CheckedChanged += new System.EventHandler(this.cbxFileType_CheckedChanged);
            // 
            // cbxFileTypePITX
            // 
            this.cbxFileTypePITX.Location = new System.Drawing.Point(64, 140);
            this.cbxFileTypePITX.Name = "cbxFileTypePITX";
            this.cbxFileTypePITX.Size = new System.Drawing.Size(56, 20);
            this.cbxFileTypePITX.Checked = true;
            this.cbxFileTypePITX.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.cbxFileTypePITX, "cbxFileTypePITX");
            this.cbxFileTypePITX.CheckedChanged += new System.EventHandler(this.cbxFileType_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(126, 143);
            this.label7.Name = "label7";
            resources.ApplyResources(this.label7, "label7");
            // 
            // lbAnaCnt
            // 
            this.lbAnaCnt.Location = new System.Drawing.Point(172, 143);
            this.lbAnaCnt.Name = "lbAnaCnt";
            this.lbAnaCnt.Size = new System.Drawing.Size(50, 18);
            resources.ApplyResources(this.lbAnaCnt, "lbAnaCnt");
            // 
            // colPileFile
            // 
            resources.ApplyResources(this.colPileFile, "colPileFile");
            this.colPileFile.Width = 190;
            // 
            // lvPileList
            // 
            this.lvPileList.Location = new System.Drawing.Point(5, 166);
            this.lvPileList.Name = "lvPileList";
            this.lvPileList.Size = new System.Drawing.Size(215, 554);
            this.lvPileList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvPileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPileFile});
            this.lvPileList.FullRowSelect = true;
            this.lvPileList.HideSelection = false;
            this.lvPileList.MultiSelect = false;
            this.lvPileList.SmallImageList = this.imageList;
            this.lvPileList.UseCompatibleStateImageBehavior = false;
            this.lvPileList.View = System.Windows.Forms.View.Details;
            this.lvPileList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvPileList_ColumnClick);
            this.lvPileList.SelectedIndexChanged += new System.EventHandler(this.lvPileList_SelectedIndexChanged);
            this.lvPileList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvPileList_MouseClick);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 21);
            this.label8.Name = "label8";
            resources.ApplyResources(this.label8, "label8");
            // 
            // txtPileNo
            // 
            this.txtPileNo.Location = new System.Drawing.Point(92, 18);
            this.txtPileNo.Name = "txtPileNo";
            this.txtPileNo.Size = new System.Drawing.Size(110, 21);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(208, 21);
            this.label9.Name = "label9";
            resources.ApplyResources(this.label9, "label9");
            // 
            // cmbPileType
            // 
            this.cmbPileType.Location = new System.Drawing.Point(292, 18);
            this.cmbPileType.Name = "cmbPileType";
            this.cmbPileType.Size = new System.Drawing.Size(110, 21);
            this.cmbPileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPileType.FormattingEnabled = true;
            this.cmbPileType.SelectedIndexChanged += new System.EventHandler(this.cmbPileType_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(408, 21);
            this.label10.Name = "label10";
            resources.ApplyResources(this.label10, "label10");
            // 
            // cmbPileShape
            // 
            this.cmbPileShape.Location = new System.Drawing.Point(492, 18);
            this.cmbPileShape.Name = "cmbPileShape";
            this.cmbPileShape.Size = new System.Drawing.Size(110, 21);
            this.cmbPileShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPileShape.FormattingEnabled = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 49);
            this.label11.Name = "label11";
            resources.ApplyResources(this.label11, "label11");
            // 
            // txtPileDiameter1
            // 
            this.txtPileDiameter1.Location = new System.Drawing.Point(92, 46);
            this.txtPileDiameter1.Name = "txtPileDiameter1";
            this.txtPileDiameter1.Size = new System.Drawing.Size(110, 21);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(208, 49);
            this.label12.Name = "label12";
            resources.ApplyResources(this.label12, "label12");
            // 
            // txtPileDiameter2
            // 
            this.txtPileDiameter2.Location = new System.Drawing.Point(292, 46);
            this.txtPileDiameter2.Name = "txtPileDiameter2";
            this.txtPileDiameter2.Size = new System.Drawing.Size(110, 21);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(408, 49);
            this.label13.Name = "label13";
            resources.ApplyResources(this.label13, "label13");
            // 
            // txtPileExpandBottom
            // 
            this.txtPileExpandBottom.Location = new System.Drawing.Point(492, 46);
            this.txtPileExpandBottom.Name = "txtPileExpandBottom";
            this.txtPileExpandBottom.Size = new System.Drawing.Size(110, 21);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 77);
            this.label14.Name = "label14";
            resources.ApplyResources(this.label14, "label14");
            // 
            // cmbIntensity
            // 
            this.cmbIntensity.Location = new System.Drawing.Point(92, 74);
            this.cmbIntensity.Name = "cmbIntensity";
            this.cmbIntensity.Size = new System.Drawing.Size(110, 21);
            this.cmbIntensity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIntensity.FormattingEnabled = true;
            this.cmbIntensity.SelectedIndexChanged += new System.EventHandler(this.cmbIntensity_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(208, 77);
            this.label15.Name = "label15";
            resources.ApplyResources(this.label15, "label15");
            // 
            // dtTestTime
            // 
            this.dtTestTime.Location = new System.Drawing.Point(292, 74);
            this.dtTestTime.Name = "dtTestTime";
            this.dtTestTime.Size = new System.Drawing.Size(110, 21);
            this.dtTestTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtTestTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(408, 77);
            this.label16.Name = "label16";
            resources.ApplyResources(this.label16, "label16");
            // 
            // dtBuildTime
            // 
            this.dtBuildTime.Location = new System.Drawing.Point(492, 74);
            this.dtBuildTime.Name = "dtBuildTime";
            this.dtBuildTime.Size = new System.Drawing.Size(110, 21);
            this.dtBuildTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtBuildTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 105);
            this.label17.Name = "label17";
            resources.ApplyResources(this.label17, "label17");
            // 
            // txtDesignTopHeight
            // 
            this.txtDesignTopHeight.Location = new System.Drawing.Point(92, 102);
            this.txtDesignTopHeight.Name = "txtDesignTopHeight";
            this.txtDesignTopHeight.Size = new System.Drawing.Size(110, 21);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(208, 105);
            this.label18.Name = "label18";
            resources.ApplyResources(this.label18, "label18");
            // 
            // txtDesignBottomHeight
            // 
            this.txtDesignBottomHeight.Location = new System.Drawing.Point(292, 102);
            this.txtDesignBottomHeight.Name = "txtDesignBottomHeight";
            this.txtDesignBottomHeight.Size = new System.Drawing.Size(110, 21);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(408, 105);
            this.label19.Name = "label19";
            resources.ApplyResources(this.label19, "label19");
            // 
            // txtTestTopHeight
            // 
            this.txtTestTopHeight.Location = new System.Drawing.Point(492, 102);
            this.txtTestTopHeight.Name = "txtTestTopHeight";
            this.txtTestTopHeight.Size = new System.Drawing.Size(110, 21);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 133);
            this.label20.Name = "label20";
            resources.ApplyResources(this.label20, "label20");
            // 
            // cmbTestNormal
            // 
            this.cmbTestNormal.Location = new System.Drawing.Point(92, 130);
            this.cmbTestNormal.Name = "cmbTestNormal";
            this.cmbTestNormal.Size = new System.Drawing.Size(110, 21);
            this.cmbTestNormal.FormattingEnabled = true;
            // 
            // grpPileInfo
            // 
            this.grpPileInfo.Controls.Add(this.label8);
            this.grpPileInfo.Controls.Add(this.txtPileNo);
            this.grpPileInfo.Controls.Add(this.label9);
            this.grpPileInfo.Controls.Add(this.cmbPileType);
            this.grpPileInfo.Controls.Add(this.label10);
            this.grpPileInfo.Controls.Add(this.cmbPileShape);
            this.grpPileInfo.Controls.Add(this.label11);
            this.grpPileInfo.Controls.Add(this.txtPileDiameter1);
            this.grpPileInfo.Controls.Add(this.label12);
            this.grpPileInfo.Controls.Add(this.txtPileDiameter2);
            this.grpPileInfo.Controls.Add(this.label13);
            this.grpPileInfo.Controls.Add(this.txtPileExpandBottom);
            this.grpPileInfo.Controls.Add(this.label14);
            this.grpPileInfo.Controls.Add(this.cmbIntensity);
            this.grpPileInfo.Controls.Add(this.label15);
            this.grpPileInfo.Controls.Add(this.dtTestTime);
            this.grpPileInfo.Controls.Add(this.label16);
            this.grpPileInfo.Controls.Add(this.dtBuildTime);
            this.grpPileInfo.Controls.Add(this.label17);
            this.grpPileInfo.Controls.Add(this.txtDesignTopHeight);
            this.grpPileInfo.Controls.Add(this.label18);
            this.grpPileInfo.Controls.Add(this.txtDesignBottomHeight);
            this.grpPileInfo.Controls.Add(this.label19);
            this.grpPileInfo.Controls.Add(this.txtTestTopHeight);
            this.grpPileInfo.Controls.Add(this.label20);
            this.grpPileInfo.Controls.Add(this.cmbTestNormal);
            this.grpPileInfo.Location = new System.Drawing.Point(3, 3);
            this.grpPileInfo.Name = "grpPileInfo";
            this.grpPileInfo.Size = new System.Drawing.Size(610, 165);
            this.grpPileInfo.TabStop = false;
            resources.ApplyResources(this.grpPileInfo, "grpPileInfo");
            // 
            // radFixLen
            // 
            this.radFixLen.Location = new System.Drawing.Point(8, 18);
            this.radFixLen.Name = "radFixLen";
            this.radFixLen.Size = new System.Drawing.Size(70, 20);
            this.radFixLen.Checked = true;
            this.radFixLen.TabStop = true;
            resources.ApplyResources(this.radFixLen, "radFixLen");
            this.radFixLen.CheckedChanged += new System.EventHandler(this.radCustom_CheckedChanged);
            // 
            // radFixSpeed
            // 
            this.radFixSpeed.Location = new System.Drawing.Point(80, 18);
            this.radFixSpeed.Name = "radFixSpeed";
            this.radFixSpeed.Size = new System.Drawing.Size(70, 20);
            resources.ApplyResources(this.radFixSpeed, "radFixSpeed");
            this.radFixSpeed.CheckedChanged += new System.EventHandler(this.radCustom_CheckedChanged);
            // 
            // radCustom
            // 
            this.radCustom.Location = new System.Drawing.Point(152, 18);
            this.radCustom.Name = "radCustom";
            this.radCustom.Size = new System.Drawing.Size(70, 20);
            resources.ApplyResources(this.radCustom, "radCustom");
            this.radCustom.CheckedChanged += new System.EventHandler(this.radCustom_CheckedChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 49);
            this.label21.Name = "label21";
            resources.ApplyResources(this.label21, "label21");
            // 
            // txtPileLen
            // 
            this.txtPileLen.Location = new System.Drawing.Point(88, 46);
            this.txtPileLen.Name = "txtPileLen";
            this.txtPileLen.Size = new System.Drawing.Size(60, 21);
            this.txtPileLen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPileLen_KeyDown);
            // 
            // lblPileSpeed
            // 
            this.lblPileSpeed.Location = new System.Drawing.Point(155, 49);
            this.lblPileSpeed.Name = "lblPileSpeed";
            this.lblPileSpeed.Size = new System.Drawing.Size(110, 18);
            resources.ApplyResources(this.lblPileSpeed, "lblPileSpeed");
            // 
            // txtPileSpeed
            // 
            this.txtPileSpeed.Location = new System.Drawing.Point(265, 46);
            this.txtPileSpeed.Name = "txtPileSpeed";
            this.txtPileSpeed.Size = new System.Drawing.Size(60, 21);
            this.txtPileSpeed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPileSpeed_KeyDown);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 77);
            this.label22.Name = "label22";
            resources.ApplyResources(this.label22, "label22");
            // 
            // txtLowPass
            // 
            this.txtLowPass.Location = new System.Drawing.Point(88, 74);
            this.txtLowPass.Name = "txtLowPass";
            this.txtLowPass.Size = new System.Drawing.Size(60, 21);
            this.txtLowPass.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFilter_KeyDown);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(155, 77);
            this.label23.Name = "label23";
            resources.ApplyResources(this.label23, "label23");
            // 
            // txtHighPass
            // 
            this.txtHighPass.Location = new System.Drawing.Point(265, 74);
            this.txtHighPass.Name = "txtHighPass";
            this.txtHighPass.Size = new System.Drawing.Size(60, 21);
            this.txtHighPass.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFilter_KeyDown);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 105);
            this.label24.Name = "label24";
            resources.ApplyResources(this.label24, "label24");
            // 
            // numExpMultiple
            // 
            this.numExpMultiple.Location = new System.Drawing.Point(88, 102);
            this.numExpMultiple.Name = "numExpMultiple";
            this.numExpMultiple.Size = new System.Drawing.Size(60, 21);
            this.numExpMultiple.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numExpMultiple.ValueChanged += new System.EventHandler(this.numExpMultiple_ValueChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(155, 105);
            this.label25.Name = "label25";
            resources.ApplyResources(this.label25, "label25");
            // 
            // numExpStartPoint
            // 
            this.numExpStartPoint.Location = new System.Drawing.Point(265, 102);
            this.numExpStartPoint.Name = "numExpStartPoint";
            this.numExpStartPoint.Size = new System.Drawing.Size(60, 21);
            this.numExpStartPoint.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numExpStartPoint.ValueChanged += new System.EventHandler(this.numExpStartPoint_ValueChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(8, 133);
            this.label26.Name = "label26";
            resources.ApplyResources(this.label26, "label26");
            // 
            // cbIntegrityType
            // 
            this.cbIntegrityType.Location = new System.Drawing.Point(88, 130);
            this.cbIntegrityType.Name = "cbIntegrityType";
            this.cbIntegrityType.Size = new System.Drawing.Size(60, 20);
            this.cbIntegrityType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIntegrityType.FormattingEnabled = true;
            this.cbIntegrityType.SelectedIndexChanged += new System.EventHandler(this.cbIntegrityType_SelectedIndexChanged);
            // 
            // lblAnalysisMode
            // 
            this.lblAnalysisMode.Location = new System.Drawing.Point(155, 133);
            this.lblAnalysisMode.Name = "lblAnalysisMode";
            this.lblAnalysisMode.Size = new System.Drawing.Size(85, 18);
            // 
            // lbAutoJudge
            // 
            this.lbAutoJudge.Location = new System.Drawing.Point(242, 133);
            this.lbAutoJudge.Name = "lbAutoJudge";
            this.lbAutoJudge.Size = new System.Drawing.Size(85, 18);
            // 
            // txtIntegrityDetail
            // 
            this.txtIntegrityDetail.Location = new System.Drawing.Point(332, 18);
            this.txtIntegrityDetail.Name = "txtIntegrityDetail";
            this.txtIntegrityDetail.Size = new System.Drawing.Size(94, 140);
            this.txtIntegrityDetail.Multiline = true;
            this.txtIntegrityDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtIntegrityDetail.TextChanged += new System.EventHandler(this.txtIntegrityDetail_TextChanged);
            // 
            // grpAnalyse
            // 
            this.grpAnalyse.Controls.Add(this.radFixLen);
            this.grpAnalyse.Controls.Add(this.radFixSpeed);
            this.grpAnalyse.Controls.Add(this.radCustom);
            this.grpAnalyse.Controls.Add(this.label21);
            this.grpAnalyse.Controls.Add(this.txtPileLen);
            this.grpAnalyse.Controls.Add(this.lblPileSpeed);
            this.grpAnalyse.Controls.Add(this.txtPileSpeed);
            this.grpAnalyse.Controls.Add(this.label22);
            this.grpAnalyse.Controls.Add(this.txtLowPass);
            this.grpAnalyse.Controls.Add(this.label23);
            this.grpAnalyse.Controls.Add(this.txtHighPass);
            this.grpAnalyse.Controls.Add(this.label24);
            this.grpAnalyse.Controls.Add(this.numExpMultiple);
            this.grpAnalyse.Controls.Add(this.label25);
            this.grpAnalyse.Controls.Add(this.numExpStartPoint);
            this.grpAnalyse.Controls.Add(this.label26);
            this.grpAnalyse.Controls.Add(this.cbIntegrityType);
            this.grpAnalyse.Controls.Add(this.lblAnalysisMode);
            this.grpAnalyse.Controls.Add(this.lbAutoJudge);
            this.grpAnalyse.Controls.Add(this.txtIntegrityDetail);
            this.grpAnalyse.Location = new System.Drawing.Point(616, 3);
            this.grpAnalyse.Name = "grpAnalyse";
            this.grpAnalyse.Size = new System.Drawing.Size(432, 165);
            this.grpAnalyse.TabStop = false;
            resources.ApplyResources(this.grpAnalyse, "grpAnalyse");
            // 
            // eltevexWave3
            // 
            this.eltevexWave3.Dock = System.Windows.Forms.DockStyle.Top;
            this.eltevexWave3.Location = new System.Drawing.Point(0, 400);
            this.eltevexWave3.Name = "eltevexWave3";
            this.eltevexWave3.Size = new System.Drawing.Size(1050, 200);
            this.eltevexWave3.TabIndex = 2;
            // 
            // eltevexWave2
            // 
            this.eltevexWave2.Dock = System.Windows.Forms.DockStyle.Top;
            this.eltevexWave2.Location = new System.Drawing.Point(0, 200);
            this.eltevexWave2.Name = "eltevexWave2";
            this.eltevexWave2.Size = new System.Drawing.Size(1050, 200);
            this.eltevexWave2.TabIndex = 1;
            // 
            // eltevexWave1
            // 
            this.eltevexWave1.Dock = System.Windows.Forms.DockStyle.Top;
            this.eltevexWave1.Location = new System.Drawing.Point(0, 0);
            this.eltevexWave1.Name = "eltevexWave1";
            this.eltevexWave1.Size = new System.Drawing.Size(1050, 200);
            this.eltevexWave1.TabIndex = 0;
            // 
            // eltevexSimPile
            // 
            this.eltevexSimPile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eltevexSimPile.Location = new System.Drawing.Point(0, 0);
            this.eltevexSimPile.Name = "eltevexSimPile";
            this.eltevexSimPile.Size = new System.Drawing.Size(1050, 80);
            this.eltevexSimPile.TabIndex = 0;
            // 
            // eltevexSpectrum
            // 
            this.eltevexSpectrum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eltevexSpectrum.Location = new System.Drawing.Point(0, 0);
            this.eltevexSpectrum.Name = "eltevexSpectrum";
            this.eltevexSpectrum.Size = new System.Drawing.Size(1050, 150);
            this.eltevexSpectrum.TabIndex = 0;
            // 
            // panelWaveList
            // 
            this.panelWaveList.Controls.Add(this.eltevexWave3);
            this.panelWaveList.Controls.Add(this.eltevexWave2);
            this.panelWaveList.Controls.Add(this.eltevexWave1);
            this.panelWaveList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWaveList.Location = new System.Drawing.Point(0, 80);
            this.panelWaveList.Name = "panelWaveList";
            this.panelWaveList.Size = new System.Drawing.Size(1050, 450);
            this.panelWaveList.TabIndex = 1;
            // 
            // panelSimpile
            // 
            this.panelSimpile.Controls.Add(this.eltevexSimPile);
            this.panelSimpile.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSimpile.Location = new System.Drawing.Point(0, 0);
            this.panelSimpile.Name = "panelSimpile";
            this.panelSimpile.Size = new System.Drawing.Size(1050, 0);
            this.panelSimpile.TabIndex = 0;
            this.panelSimpile.Visible = false;
            // 
            // panelSpectrum
            // 
            this.panelSpectrum.Controls.Add(this.eltevexSpectrum);
            this.panelSpectrum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSpectrum.Location = new System.Drawing.Point(0, 530);
            this.panelSpectrum.Name = "panelSpectrum";
            this.panelSpectrum.Size = new System.Drawing.Size(1050, 0);
            this.panelSpectrum.TabIndex = 2;
            this.panelSpectrum.Visible = false;
            // 
            // WavePanel
            // 
            this.WavePanel.Controls.Add(this.panelWaveList);
            this.WavePanel.Controls.Add(this.panelSimpile);
            this.WavePanel.Controls.Add(this.panelSpectrum);
            this.WavePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WavePanel.Location = new System.Drawing.Point(230, 200);
            this.WavePanel.Name = "WavePanel";
            this.WavePanel.Size = new System.Drawing.Size(1050, 528);
            this.WavePanel.TabIndex = 5;
            // 
            // PileArgPanel
            // 
            this.PileArgPanel.Controls.Add(this.grpAnalyse);
            this.PileArgPanel.Controls.Add(this.grpPileInfo);
            this.PileArgPanel.AutoScroll = true;
            this.PileArgPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.PileArgPanel.Location = new System.Drawing.Point(230, 50);
            this.PileArgPanel.Name = "PileArgPanel";
            this.PileArgPanel.Size = new System.Drawing.Size(1050, 172);
            this.PileArgPanel.TabIndex = 4;
            // 
            // ExplorePanel
            // 
            this.ExplorePanel.Controls.Add(this.label1);
            this.ExplorePanel.Controls.Add(this.cmbPrjList);
            this.ExplorePanel.Controls.Add(this.label2);
            this.ExplorePanel.Controls.Add(this.lblPrjName);
            this.ExplorePanel.Controls.Add(this.label3);
            this.ExplorePanel.Controls.Add(this.lblBuilder);
            this.ExplorePanel.Controls.Add(this.label4);
            this.ExplorePanel.Controls.Add(this.lblTestLtd);
            this.ExplorePanel.Controls.Add(this.label5);
            this.ExplorePanel.Controls.Add(this.lblTester);
            this.ExplorePanel.Controls.Add(this.label6);
            this.ExplorePanel.Controls.Add(this.lblAuditor);
            this.ExplorePanel.Controls.Add(this.cbxFileTypePIT);
            this.ExplorePanel.Controls.Add(this.cbxFileTypePITX);
            this.ExplorePanel.Controls.Add(this.label7);
            this.ExplorePanel.Controls.Add(this.lbAnaCnt);
            this.ExplorePanel.Controls.Add(this.lvPileList);
            this.ExplorePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.ExplorePanel.Location = new System.Drawing.Point(0, 50);
            this.ExplorePanel.Name = "ExplorePanel";
            this.ExplorePanel.Size = new System.Drawing.Size(228, 728);
            this.ExplorePanel.TabIndex = 3;
            // 
            // ELTEVEXMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.WavePanel);
            this.Controls.Add(this.PileArgPanel);
            this.Controls.Add(this.ExplorePanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.MainMenu);
            this.MainMenuStrip = this.MainMenu;
            this.Name = "ELTEVEXMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            resources.ApplyResources(this, "$this");
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ELTEVEXMain_FormClosing);
            this.Resize += new System.EventHandler(this.ELTEVEXMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.numExpMultiple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExpStartPoint)).EndInit();
            this.grpAnalyse.ResumeLayout(false);
            this.grpAnalyse.PerformLayout();
            this.grpPileInfo.ResumeLayout(false);
            this.grpPileInfo.PerformLayout();
            this.ExplorePanel.ResumeLayout(false);
            this.ExplorePanel.PerformLayout();
            this.PileArgPanel.ResumeLayout(false);
            this.WavePanel.ResumeLayout(false);
            this.panelSpectrum.ResumeLayout(false);
            this.panelSimpile.ResumeLayout(false);
            this.panelWaveList.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem tsmiFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiView;
        private System.Windows.Forms.ToolStripMenuItem tsmiAnalyse;
        private System.Windows.Forms.ToolStripMenuItem tsmiOption;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenPrj;
        private System.Windows.Forms.ToolStripMenuItem tsmiSave;
        private System.Windows.Forms.ToolStripMenuItem tsmiSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiReportLayout;
        private System.Windows.Forms.ToolStripMenuItem tsmiExport;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenCloud;
        private System.Windows.Forms.ToolStripMenuItem tsmiCloudShare;
        private System.Windows.Forms.ToolStripMenuItem tsmiCloudFetch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveCurPrj;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteCurPrj;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteCurFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStripMenuItem tsmiSaveAsFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiSaveAsPrj;
        private System.Windows.Forms.ToolStripMenuItem tsmiPileLayout;
        private System.Windows.Forms.ToolStripMenuItem tsmiProjectLayout;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportWord;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportEMF;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportSummaryWord;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportSummaryExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintReport;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintSummaryPreview;
        private System.Windows.Forms.ToolStripMenuItem tsmiUndo;
        private System.Windows.Forms.ToolStripMenuItem tsmiRedo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem tsmiWaveExpand;
        private System.Windows.Forms.ToolStripMenuItem tsmiWaveCompress;
        private System.Windows.Forms.ToolStripMenuItem tsmiWaveReverse;
        private System.Windows.Forms.ToolStripMenuItem tsmiWaveRotateUp;
        private System.Windows.Forms.ToolStripMenuItem tsmiWaveRotateDown;
        private System.Windows.Forms.ToolStripMenuItem tsmiAllWaveReset;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem tsmiCurveSmooth;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearFront;
        private System.Windows.Forms.ToolStripMenuItem tsmiZore;
        private System.Windows.Forms.ToolStripMenuItem tsmiLineZero;
        private System.Windows.Forms.ToolStripMenuItem tsmiNonLineZero;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearDCAfter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem tsmiPileBottomCrect;
        private System.Windows.Forms.ToolStripMenuItem tsmiPileBottomCrectRev;
        private System.Windows.Forms.ToolStripMenuItem tsmiSelectAmp;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveCrest;
        private System.Windows.Forms.ToolStripMenuItem tsmiSingleWave;
        private System.Windows.Forms.ToolStripMenuItem tsmiMultiWave;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiSpectrum;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowGrid;
        private System.Windows.Forms.ToolStripMenuItem tsmiNormalize;
        private System.Windows.Forms.ToolStripMenuItem tsmiAxisTime;
        private System.Windows.Forms.ToolStripMenuItem tsmiAxisLength;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem tsmiEnableTestTime;
        private System.Windows.Forms.ToolStripMenuItem tsmiEnableBuildTime;
        private System.Windows.Forms.ToolStripMenuItem tsmiFixedTime;
        private System.Windows.Forms.ToolStripMenuItem tsmiChangedTime;
        private System.Windows.Forms.ToolStripMenuItem tsmiAutoJudge;
        private System.Windows.Forms.ToolStripMenuItem tsmiAutoCheckBtm;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem tsmiIntegrate;
        private System.Windows.Forms.ToolStripMenuItem tsmiDifferentiate;
        private System.Windows.Forms.ToolStripMenuItem tsmiDigitalFilter;
        private System.Windows.Forms.ToolStripMenuItem tsmiAlignPileTop;
        private System.Windows.Forms.ToolStripMenuItem tsmiCalAvgWave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem tsmiBatchAnalyse;
        private System.Windows.Forms.ToolStripMenuItem tsmiPeak;
        private System.Windows.Forms.ToolStripMenuItem tsmiJump;
        private System.Windows.Forms.ToolStripMenuItem tsmiUnit;
        private System.Windows.Forms.ToolStripMenuItem tsmiWSUnit;
        private System.Windows.Forms.ToolStripMenuItem tsmiAutoSave;
        private System.Windows.Forms.ToolStripMenuItem tsmiLanguage;
        private System.Windows.Forms.ToolStripMenuItem tsmiUnitM;
        private System.Windows.Forms.ToolStripMenuItem tsmiUnitDm;
        private System.Windows.Forms.ToolStripMenuItem tsmiUnitCm;
        private System.Windows.Forms.ToolStripMenuItem tsmiWSUnitKM;
        private System.Windows.Forms.ToolStripMenuItem tsmiWSUnitM;
        private System.Windows.Forms.ToolStripMenuItem tsmiChinese;
        private System.Windows.Forms.ToolStripMenuItem tsmiEnglish;
        private System.Windows.Forms.ToolStripMenuItem tsmiVisitVeldaDexEmail;
        private System.Windows.Forms.ToolStripMenuItem tsmiCheckUpdate;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.Windows.Forms.ToolStripMenuItem tsMenuCopyPileFile;
        private System.Windows.Forms.ToolStripMenuItem tsMenuRename;
        private System.Windows.Forms.ToolStripMenuItem tsMenuSelect;
        private System.Windows.Forms.ToolStripMenuItem tsMenuSort;
        private System.Windows.Forms.ToolStripMenuItem tsMenuSortNameUp;
        private System.Windows.Forms.ToolStripMenuItem tsMenuSortNameDown;
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripButton tsbtnOpen;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorTb;
        private System.Windows.Forms.ToolStripButton tsbtnTimeMode;
        private System.Windows.Forms.ToolStripButton tsbtnAxisLength;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripSpace;
        private System.Windows.Forms.ToolStripProgressBar statusProgressBar;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.ComponentModel.BackgroundWorker bgwSaveStatus;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbPrjList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPrjName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblBuilder;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTestLtd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTester;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblAuditor;
        private System.Windows.Forms.CheckBox cbxFileTypePIT;
        private System.Windows.Forms.CheckBox cbxFileTypePITX;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbAnaCnt;
        private System.Windows.Forms.ColumnHeader colPileFile;
        private System.Windows.Forms.ListView lvPileList;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPileNo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbPileType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbPileShape;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtPileDiameter1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtPileDiameter2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtPileExpandBottom;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbIntensity;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker dtTestTime;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker dtBuildTime;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtDesignTopHeight;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtDesignBottomHeight;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtTestTopHeight;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbTestNormal;
        private System.Windows.Forms.GroupBox grpPileInfo;
        private System.Windows.Forms.RadioButton radFixLen;
        private System.Windows.Forms.RadioButton radFixSpeed;
        private System.Windows.Forms.RadioButton radCustom;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtPileLen;
        private System.Windows.Forms.Label lblPileSpeed;
        private System.Windows.Forms.TextBox txtPileSpeed;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtLowPass;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtHighPass;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown numExpMultiple;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.NumericUpDown numExpStartPoint;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cbIntegrityType;
        private System.Windows.Forms.Label lblAnalysisMode;
        private System.Windows.Forms.Label lbAutoJudge;
        private System.Windows.Forms.TextBox txtIntegrityDetail;
        private System.Windows.Forms.GroupBox grpAnalyse;
        private VeldaDex.UI.ELTEVEXWave eltevexWave3;
        private VeldaDex.UI.ELTEVEXWave eltevexWave2;
        private VeldaDex.UI.ELTEVEXWave eltevexWave1;
        private VeldaDex.UI.ELTEVEXSimPile eltevexSimPile;
        private VeldaDex.UI.ELTEVEXSpectrum eltevexSpectrum;
        private System.Windows.Forms.Panel panelWaveList;
        private System.Windows.Forms.Panel panelSimpile;
        private System.Windows.Forms.Panel panelSpectrum;
        private System.Windows.Forms.Panel WavePanel;
        private System.Windows.Forms.Panel PileArgPanel;
        private System.Windows.Forms.Panel ExplorePanel;
    }
}
