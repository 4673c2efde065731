/*
 * Implements the main window of a pile analysis tool. It keeps recent project folders in
 * recentFiles.ini, lists the .pit/.pitx files of the chosen folder, and opens the selected file as
 * a CPITAnalyseLog driven by a CPITController over three wave controls. Shortcuts, menu items and
 * wave events mostly go through waveRequest, editChanel or direct controller calls, each followed
 * by setChanged and showPileAnalyseInfo, so the side panel mirrors the current channel. _isChanged
 * makes pile switching, closing, batch work and reports save or prompt first. _isLoadPileFiles
 * stops the list's selection handler while code rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using VeldaDex.PIT;
using VeldaDex.UI;
using System.Data.OleDb;
using RentaRo.Properties;


namespace RentaRo
{
    public partial class ELTEVEXMain : Form
    {
        #region 重写按键事件
        /// <summary>
        /// 按键精灵
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys go to the standard handling untouched while no project is listed, or while one
            // of these text or numeric fields has focus. This way, typing digits, letters or
            // arrows into pile parameters is not taken as a wave shortcut.
            if ((cmbPrjList.Items.Count == 0)
                || (this.txtIntegrityDetail.Focused)
                || (this.txtPileNo.Focused)
                || (this.txtPileExpandBottom.Focused)
                || (this.txtPileDiameter1.Focused)
                || (this.txtPileDiameter2.Focused)
                || (this.txtDesignTopHeight.Focused)
                || (this.txtDesignBottomHeight.Focused)
                || (this.txtTestTopHeight.Focused)
                || (this.txtPileLen.Focused)
                || (this.txtPileSpeed.Focused)
                || (this.txtLowPass.Focused)
                || (this.txtHighPass.Focused)
                || (this.numExpMultiple.Focused)
                || (this.numExpStartPoint.Focused)
                || (this.cmbTestNormal.Focused))
                return base.ProcessCmdKey(ref msg, keyData);


            // keyData carries modifier bits, so Keys.R and Keys.Control | Keys.R are separate
            // cases. Most branches call the matching menu handler with null arguments, so keyboard
            // and menu share one code path.
            switch (keyData)
            {
                case Keys.Delete:
                    // Delete goes through tsmiDeleteCurFile_Click, so it still asks for
                    // confirmation before removing any file.
                    tsmiDeleteCurFile_Click(null, null);
                    break;
                case Keys.OemOpenBrackets://放大信号
                    tsmiWaveExpand_Click(null, null);
                    break;
                case Keys.OemCloseBrackets://缩小信号
                    tsmiWaveCompress_Click(null, null);
                    break;
                case Keys.R://翻转信号
                    tsmiWaveReverse_Click(null, null);
                    break;
                case Keys.Shift | Keys.OemQuotes://信号上移
                    tsmiWaveRotateUp_Click(null, null);
                    break;
                case Keys.Shift | Keys.OemSemicolon://信号下移
                    tsmiWaveRotateDown_Click(null, null);
                    break;
                case Keys.Space:// 对所有选中信号复原
                    tsmiAllWaveReset_Click(null, null);
                    break;
                case Keys.Up://上一条记录
                    // Up and Down step through records only in multi-wave mode. In single-wave
                    // mode they do nothing here, but the return true at the end still swallows
                    // them.
                    if (!tsmiSingleWave.Checked)
                    {
                        Controller.PrewOrNextWave(false);
                        showPileAnalyseInfo();
                    }
                    break;
                case Keys.Down://下一条记录
                    if (!tsmiSingleWave.Checked)
                    {
                        Controller.PrewOrNextWave(true);
                        showPileAnalyseInfo();
                    }
                    break;
                case Keys.Left://左移基线
                    // The base line moves one step per key press: -1 for Left, +1 for Right.
                    Controller.MoveBaseLine(-1);
                    break;
                case Keys.Right://右移基线
                    Controller.MoveBaseLine(1);
                    break;
                case Keys.F: //信号曲线平滑
                    tsmiCurveSmooth_Click(null, null);
                    break;
                case Keys.Shift | Keys.F://频域分析
                    tsmiSpectrum_Click(null, null);
                    break;
                case Keys.B://滤波
                    tsmiDigitalFilter_Click(null, null);
                    break;
                case Keys.X: //前后置零
                    tsmiClearFront_Click(null, null);
                    break;
                case Keys.Shift | Keys.OemPipe://再次置零
                    tsmiLineZero_Click(null, null);
                    break;
                case Keys.Shift | Keys.OemCloseBrackets: //线性置零
                    tsmiNonLineZero_Click(null, null);
                    break;
                case Keys.Shift | Keys.OemOpenBrackets: //后置零
                    tsmiClearDCAfter_Click(null, null);
                    break;
                case Keys.S://置零
                    tsmiZore_Click(null, null);
                    break;
                case Keys.W://一次积分
                    tsmiIntegrate_Click(null, null);
                    break;
                case Keys.C://批处理
                    tsmiBatchAnalyse_Click(null, null);
                    break;
                case Keys.Escape://取消波形放大
                    {
                        // Escape leaves the partial zoom mode started by E (tsmiSelectAmp_Click)
                        // and redraws the wave. With no current wave it does nothing.
                        ELTEVEXWave curWave = Controller.GetCurWave();
                        if (curWave != null)
                        {
                            curWave.StartZoomArea = false;
                            curWave.Refresh(0);
                        }
                    }
                    break;
                case Keys.T: //设置桩顶
                    // After the top is set, the pile is marked modified and the panel is refilled
                    // from the channel.
                    Controller.SetPileTopOrBottom(true);
                    setChanged();
                    showPileAnalyseInfo();
                    break;
                case Keys.Y://设置桩底
                    Controller.SetPileTopOrBottom(false);
                    // With automatic bottom check on, the bottom is searched again right after
                    // being set. It uses method 1 when peak judging is checked and 2 otherwise,
                    // the same mapping used by tsmiAutoCheckBtm_Click and the batch analysis.
                    if (tsmiAutoCheckBtm.Checked)
                    {
                        int type = this.tsmiPeak.Checked ? 1 : 2;
                        Controller.SearchBottomPos(type, tsmiAutoCheckBtm.Checked);
                    }
                    setChanged();
                    showPileAnalyseInfo();
                    break;
                case Keys.F1:
                    // Same controller call as Y, but without the automatic search and without
                    // setChanged, so this key does not flag the pile as modified.
                    Controller.SetPileTopOrBottom(false);
                    showPileAnalyseInfo();
                    break;
                case Keys.U://输入桩长
                    setDefect(false);
                    break;
                case Keys.Shift | Keys.B://从桩底抠出桩身段
                    tsmiPileBottomCrect_Click(null, null);
                    break;
                case Keys.Control | Keys.Shift | Keys.B://从桩底抠出桩身段
                    tsmiPileBottomCrectRev_Click(null, null);
                    break;
                case Keys.Q://快捷键：对齐桩顶
                    tsmiAlignPileTop_Click(null, null);
                    break;
                case Keys.G://快捷键：背景网格显示
                    tsmiShowGrid_Click(null, null);
                    break;
                case Keys.Z://快捷键：单曲线/多曲线编辑
                    // Z toggles between single-wave and multi-wave view, as double-clicking a wave
                    // does.
                    if (tsmiSingleWave.Checked) tsmiMultiWave_Click(null, null);
                    else tsmiSingleWave_Click(null, null);
                    break;
                case Keys.Control | Keys.F:
                    tsMenuSelect_Click(null, null);
                    break;
                case Keys.E://时差分析
                    tsmiSelectAmp_Click(null, null);
                    break;
                case Keys.F2://选择故障区域
                    setDefect(true);
                    break;
                case Keys.F3://保存
                    tsmiSave_Click(null, null);
                    break;
                case Keys.F4://下一曲线
                    {
                        // F4 moves to the next pile and wraps: with 5 items and the current one at
                        // index 4, (4 + 1) % 5 = 0 selects the first. Setting Selected raises the
                        // list's SelectedIndexChanged, which loads the pile.
                        if (_curPileFile == null || lvPileList.Items.Count == 0) break;
                        int index = (_curPileFile.Index + 1) % lvPileList.Items.Count;

                        lvPileList.Focus();
                        lvPileList.Items[index].Selected = true;
                        lvPileList.Items[index].EnsureVisible();
                    }
                    break;
                case Keys.F5://前一曲线
                    {
                        if (_curPileFile == null || lvPileList.Items.Count == 0) break;
                        // F5 moves back but does not wrap: at index 0, (0 - 1) % 5 is -1 in C#,
                        // which is clamped to 0, so the first pile stays selected.
                        int index = (_curPileFile.Index - 1) % lvPileList.Items.Count;
                        index = index < 0 ? 0 : index;
                        lvPileList.Focus();
                        lvPileList.Items[index].Selected = true;
                        lvPileList.Items[index].EnsureVisible();
                    }
                    break;
                // These Control and Alt combinations get no action of their own. Like any
                // unmatched key, they fall through to the base handling after the switch.
                case Keys.R | Keys.Control:
                case Keys.A | Keys.Control:
                case Keys.P | Keys.Control:
                case Keys.Z | Keys.Control:
                case Keys.Y | Keys.Control:
                case Keys.X | Keys.Control:
                case Keys.O | Keys.Control:
                case Keys.Q | Keys.Control:
                case Keys.S | Keys.Control: break;
                case Keys.Alt | Keys.Z: tsbtnTimeMode_Click(null, null); break;
                case Keys.Alt | Keys.X: tsbtnAxisLength_Click(null, null); break;
                case Keys.Alt | Keys.A:
                case Keys.Alt | Keys.Q:
                case Keys.Alt | Keys.W:
                case Keys.Alt | Keys.E:
                case Keys.Alt | Keys.Y: break;

            }

            // Arrow and page keys are reported as handled, so the list view or another focused
            // control does not also move its selection. Every other key goes on to the base class,
            // which handles menu shortcut keys.
            if (keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.PageUp || keyData == Keys.PageDown)
                return true;
            else
                return base.ProcessCmdKey(ref msg, keyData);


        }

        /// <summary>
        /// 菜单助记键只在按下Alt时响应,单字母键留给上面的波形快捷键(Mono不按Alt也会打开菜单)
        /// </summary>
        protected override bool ProcessMnemonic(char charCode)
        {
            // The && short-circuits, so without Alt the base method is never asked, and returning
            // false lets the character go on as ordinary input.
            return (Control.ModifierKeys & Keys.Alt) == Keys.Alt && base.ProcessMnemonic(charCode);
        }
        #endregion

        #region 文件操作
        /// <summary>
        /// 加载指定文件夹下的pit文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        private void loadPileFiles(String filePath)
        {
            // The flag keeps lvPileList_SelectedIndexChanged from loading piles while items are
            // cleared and added. The controls below are disabled because Application.DoEvents
            // inside the loop lets other UI events run mid-load.
            _isLoadPileFiles = true;
            lvPileList.Items.Clear();
            int imgIndex = 0, analysedFileCount = 0;
            cbxFileTypePIT.Enabled = false;
            cbxFileTypePITX.Enabled = false;
            cmbPrjList.Enabled = false;
            toolBar.Enabled = false;
            this.MainMenu.Enabled = false;
            List<string> fileList = new List<string>();
            // Extensions are compared after ToLower, so .PIT and .Pitx files are picked up too.
            // The type checkboxes are applied only in the second pass.
            string[] files = Directory.GetFiles(filePath, "*.*");
            foreach (string file in files)
            {
                bool isPit = Path.GetExtension(file).ToLower().Equals(".pit");
                bool isPitx = Path.GetExtension(file).ToLower().Equals(".pitx");
                if (isPit || isPitx)
                {
                    fileList.Add(file);
                }
            }
            foreach (string file in fileList)
            {
                // DoEvents runs before and after each item so the window keeps repainting while a
                // large folder is listed.
                Application.DoEvents();
                bool isPit = Path.GetExtension(file).ToLower().Equals(".pit");
                bool isPitx = Path.GetExtension(file).ToLower().Equals(".pitx");

                // A file is skipped only when its own type's checkbox is cleared. For example,
                // with only the PITX box checked, a.pit is skipped and b.pitx is listed.
                if (isPit && !cbxFileTypePIT.Checked) continue;
                if (isPitx && !cbxFileTypePITX.Checked) continue;

                bool isComputed = false;
                FileInfo fileInfo = new FileInfo(file);
                // A pile counts as analysed when a sidecar named after the full file name plus
                // .log or .logx exists, e.g. pile.pit.logx for pile.pit. Such items get image 2
                // and count toward the analysed total; others get no image (-1).
                if (System.IO.File.Exists(fileInfo.FullName + ".log") ||
                    System.IO.File.Exists(fileInfo.FullName + ".logx"))
                {
                    imgIndex = 2;
                    analysedFileCount++;
                    isComputed = true;
                }
                else imgIndex = -1;

                ListViewItem lvi = new ListViewItem(fileInfo.Name, imgIndex);
                // CTagInfo keeps the full path, which later code uses to open the pile and to
                // build its .log and .logx names.
                lvi.Tag = new CTagInfo(file, isComputed);
                this.lvPileList.Items.Add(lvi);
                Application.DoEvents();
            }
            _isLoadPileFiles = false;



            // The first pile is made current and the handler is called with a null sender. A null
            // sender bypasses the handler's same-pile shortcut, so the first pile is loaded even
            // though _curPileFile already equals it.
            if (lvPileList.Items.Count > 0)
            {
                _curPileFile = lvPileList.Items[0];
                lvPileList.Focus();
                _curPileFile.Selected = true;
                lvPileList_SelectedIndexChanged(null, null);
                // Shows analysed/total; for example, 3 analysed files among 10 listed gives
                // "3/10".
                lbAnaCnt.Text = analysedFileCount.ToString() + "/" + lvPileList.Items.Count;
                PileArgPanel.Enabled = true;
                eltevexWave1.Enabled = true;
                eltevexWave2.Enabled = true;
                eltevexWave3.Enabled = true;
            }
            else
            {
                // An empty folder, or one whose files are all filtered out, leaves the parameter
                // panel and the three waves disabled.
                PileArgPanel.Enabled = false;
                eltevexWave1.Enabled = false;
                eltevexWave2.Enabled = false;
                eltevexWave3.Enabled = false;
            }

            // These controls are re-enabled in both branches, so filter and project can be changed
            // again after any load.
            cbxFileTypePIT.Enabled = true;
            cbxFileTypePITX.Enabled = true;
            cmbPrjList.Enabled = true;
            toolBar.Enabled = true;
            this.MainMenu.Enabled = true;
        }

        /// <summary>
        /// 加载最近打开的任务
        /// </summary>
        private void loadRecentFiles()
        {
            // The list is created before the early returns, so _recentFiles is never null
            // afterwards, even when no record file exists or recording is off.
            _recentFiles = new List<string>();
            // The record file sits in the application's base directory and holds one folder path
            // per line.
            _recentFilePath = System.AppDomain.CurrentDomain.BaseDirectory + @"recentFiles.ini";
            if (!File.Exists(_recentFilePath)) return;
            if (!_loadRecentFiles) return;
            this.cmbPrjList.Items.Clear();
            string buffer = "";
            StreamReader sr = new StreamReader(_recentFilePath);
            while ((buffer = sr.ReadLine()) != null)
            {
                // Paths whose folder no longer exists are dropped here, and the next
                // updataRecentFiles call rewrites the file without them.
                if (Directory.Exists(buffer))
                    _recentFiles.Add(buffer);
            }
            sr.Close();
            // The combo is cleared and rebuilt only when a record file exists and recording is on;
            // otherwise it keeps its items.
            initProjList();
        }

        /// <summary>
        /// 记录最近打开的任务
        /// </summary>
        private void updataRecentFiles()
        {
            if (!_loadRecentFiles) return;
            // When a project is selected it moves to position 0; for example, selecting index 2 of
            // [A, B, C] gives [C, A, B]. With nothing selected (index -1), the list is written
            // back in its current order.
            int index = this.cmbPrjList.SelectedIndex;
            if (this.cmbPrjList.SelectedIndex >= 0)
            {
                string curfile = _recentFiles[index];
                _recentFiles.RemoveAt(index);
                _recentFiles.Insert(0, curfile);
            }
            // The file is fully rewritten in list order, one path per line, so the order on disk
            // is most recent first.
            StreamWriter sw = new StreamWriter(_recentFilePath);
            for (int i = 0; i < _recentFiles.Count; i++)
            {
                sw.WriteLine(_recentFiles[i]);
            }
            sw.Close();
        }

        /// <summary>
        /// 复制非空文件夹包括非空子文件夹
        /// </summary>
        /// <param name="sourcePath">原始路径</param>
        /// <param name="destinationPath">目标路径</param>
        private void copyDirectory(string sourcePath, string destinationPath)
        {
            DirectoryInfo info = new DirectoryInfo(sourcePath);

            // The target is created first, so an empty source still yields an empty destination,
            // and each subfolder is handled by the same steps recursively. File.Copy is called
            // without overwrite, so a same-named file already in the destination raises an
            // IOException.
            Directory.CreateDirectory(destinationPath);
            foreach (FileSystemInfo fsi in info.GetFileSystemInfos())
            {
                string destName = Path.Combine(destinationPath, fsi.Name);
                if (fsi is System.IO.FileInfo)          //如果是文件，复制文件
                    File.Copy(fsi.FullName, destName);
                else                                    //如果是文件夹，新建文件夹，递归
                {
                    Directory.CreateDirectory(destName);
                    copyDirectory(fsi.FullName, destName);
                }
            }
        }
        #endregion

        #region 界面维护

        /// <summary>
        ///  显示桩基基本参数
        /// </summary>
        private void showPileBasicInfo()
        {
            try
            {
                // The whole body is inside a try whose catch ignores every exception. An invalid
                // date string or an index outside a combo's range therefore stops filling at that
                // field, and later fields keep what they showed before.
                if (this.Controller == null) return;
                CPITBasicInfo basicInfo = this.Controller.CurAnalyseLog.BasicInfo;
                txtPileNo.Text = basicInfo.PileNo;
                // The combo boxes were filled from CPITGlobal description arrays in the
                // constructor, so these stored integers are positions in those arrays.
                cmbPileType.SelectedIndex = basicInfo.PileType;
                cmbPileShape.SelectedIndex = basicInfo.PileShape;
                dtTestTime.Value = Convert.ToDateTime(basicInfo.TestTime);
                dtBuildTime.Value = Convert.ToDateTime(basicInfo.BuildTime);
                txtPileDiameter1.Text = basicInfo.PileDiameter1;
                // The second diameter is shown only for pile shape index 1. Other shapes show an
                // empty box, and updatePileBasicInfo then writes that empty text back.
                txtPileDiameter2.Text = cmbPileShape.SelectedIndex == 1 ? basicInfo.PileDiameter2 : "";
                cmbIntensity.SelectedIndex = basicInfo.Intensity;
                txtPileExpandBottom.Text = basicInfo.ExpandBottom;
                txtDesignTopHeight.Text = basicInfo.DesignTopHeight;
                txtDesignBottomHeight.Text = basicInfo.DesignBottomHeight;
                txtTestTopHeight.Text = basicInfo.TestTopHeight;
                cmbTestNormal.Text = basicInfo.TestNormal.ToString();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 更新桩基基本参数到内存
        /// </summary>
        private void updatePileBasicInfo()
        {
            try
            {
                // Copies the panel's fields back into the current log's BasicInfo, the reverse of
                // showPileBasicInfo. tsmiSave_Click calls it before writing, so the panel's edits
                // reach the file.
                if (this.Controller == null) return;

                CPITBasicInfo basicInfo = Controller.CurAnalyseLog.BasicInfo;
                basicInfo.PileNo = txtPileNo.Text;
                basicInfo.PileType = cmbPileType.SelectedIndex;
                basicInfo.PileShape = cmbPileShape.SelectedIndex;
                // Times are passed as the pickers' displayed text, so their precision follows the
                // CustomFormat chosen in showUIArgs: date only, or date and time.
                basicInfo.SetBuildTime(dtBuildTime.Text.Trim());
                basicInfo.SetTestTime(dtTestTime.Text.Trim());
                basicInfo.PileDiameter1 = txtPileDiameter1.Text;
                basicInfo.PileDiameter2 = txtPileDiameter2.Text;
                basicInfo.Intensity = cmbIntensity.SelectedIndex;
                // A blank expanded-bottom field is stored as "0" rather than as an empty string.
                basicInfo.ExpandBottom = txtPileExpandBottom.Text.Trim() != "" ? txtPileExpandBottom.Text.Trim() : "0";
                basicInfo.DesignTopHeight = txtDesignTopHeight.Text;
                basicInfo.DesignBottomHeight = txtDesignBottomHeight.Text;
                basicInfo.TestTopHeight = txtTestTopHeight.Text;
                basicInfo.TestNormal = cmbTestNormal.Text;

                // Only a pile opened from the list has a tag. A window built from PitData has no
                // _curPileFile and skips this step.
                if (_curPileFile != null)
                {
                    CTagInfo tag = _curPileFile.Tag as CTagInfo;
                    Controller.InitTagInfoTime(ref tag);

                    Controller.GetCurWave().Refresh(0);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 显示桩分析信息
        /// </summary>
        private void showPileAnalyseInfo()
        {
            if (this.Controller == null) return;

            // refreshDetail runs first. The rest of the method mirrors the current channel into
            // the text boxes, menus and radio buttons, so it is called after every edit that can
            // change the channel.
            refreshDetail();

            CPITChanelData chanel = Controller.CurAnalyseLog.GetCurChanelData();
            // The number of decimal places equals the integer value of the unit enum. For example,
            // a value of 2 builds "{0:F2}" and shows 12.345 as 12.35.
            txtPileLen.Text = string.Format("{0:F" + (int)CPITUIArgs.Instance.UnitType + "}", chanel.RealPileLen);
            this.txtLowPass.Text = chanel.LowPass.ToString();
            this.txtHighPass.Text = chanel.HighPass.ToString();

            // _refreshNumeric is cleared while the two numeric boxes are set from the channel.
            // This keeps their ValueChanged handlers from sending the value back to the controller
            // as an amplify request.
            _refreshNumeric = false;
            this.numExpStartPoint.Value = Convert.ToDecimal(chanel.ExpStartPoint);
            this.numExpMultiple.Value = Convert.ToDecimal(chanel.ExpMultiple);
            _refreshNumeric = true;

            this.cbIntegrityType.SelectedIndex = chanel.IntegrityType;
            this.txtIntegrityDetail.Text = chanel.IntegrityDetail;
            // The speed is kept in m/s and converted only for display: 3800 m/s shows as 3.80 with
            // the km/s label, or as 3800 with the m/s label.
            bool bWSKM = CPITUIArgs.Instance.WSUnitType == EWSUnitType.KM;
            string strUnit = bWSKM ? "(km/s):" : "(m/s):";
            float fSpeed = bWSKM ? chanel.RealPileSpeed / 1000 : chanel.RealPileSpeed;
            string format = bWSKM ? "{0:F2}" : "{0:F0}";
            txtPileSpeed.Text = string.Format(format, fSpeed);
            this.lblPileSpeed.Text = Resources.String19 + strUnit;

            //声波处理方式
            if (chanel.AnalyseMode <= 1)
            {
                // Modes 0 and 1 both count as fixed time difference, and anything above as
                // changed. The peak/jump items and auto judge are usable only in the changed mode.
                tsmiFixedTime.Checked = true;
                tsmiChangedTime.Checked = false;
                tsmiAutoJudge.Enabled = false;

                this.tsmiPeak.Enabled = false;
                this.tsmiJump.Enabled = false;
                lblAnalysisMode.Text = Resources.String8;
                this.tsbtnTimeMode.CheckState = CheckState.Unchecked;
                this.tsbtnTimeMode.Text = Resources.String7;
                this.tsbtnTimeMode.Image = Resources.定时差分析2;
            }
            else
            {
                tsmiFixedTime.Checked = false;
                tsmiChangedTime.Checked = true;
                tsmiAutoJudge.Enabled = true;

                this.tsmiPeak.Enabled = true;
                this.tsmiJump.Enabled = true;

                this.lblAnalysisMode.Text = Resources.String10;
                this.tsbtnTimeMode.CheckState = CheckState.Checked;
                this.tsbtnTimeMode.Text = Resources.String9;
                this.tsbtnTimeMode.Image = Resources.变时差分析;
            }

            if (chanel.JudgeMethod <= 1)
            {
                // Judge methods 0 and 1 map to peak and any larger value to jump; autoJudge stores
                // 1 or 2.
                tsmiPeak.Checked = true;
                tsmiJump.Checked = false;
                lbAutoJudge.Text = Resources.String11;
            }
            else
            {
                tsmiPeak.Checked = false;
                tsmiJump.Checked = true;
                lbAutoJudge.Text = Resources.String12;
            }

            //桩长 桩速控制使能
            if (chanel.AnalyseType <= 1)
            {
                // AnalyseType chooses which box the user can type in: 1 or less enables only
                // length, 2 only speed, 3 both. Any other value leaves the radio buttons and boxes
                // as they were.
                radFixLen.Checked = true;
                radFixSpeed.Checked = false;
                radCustom.Checked = false;
                txtPileLen.Enabled = true;
                txtPileSpeed.Enabled = false;
            }
            else if (chanel.AnalyseType == 2)
            {
                radFixLen.Checked = false;
                radFixSpeed.Checked = true;
                radCustom.Checked = false;
                txtPileLen.Enabled = false;
                txtPileSpeed.Enabled = true;
            }
            else if (chanel.AnalyseType == 3)
            {
                radFixLen.Checked = false;
                radFixSpeed.Checked = false;
                radCustom.Checked = true;
                txtPileLen.Enabled = true;
                txtPileSpeed.Enabled = true;
            }

            //积分 微分
            if (chanel.IntegralOrNot == 1)
            {
                // IntegralOrNot 1 leaves integration available and differentiation disabled, and 0
                // the reverse; other values change nothing. The Enabled flags set here are what
                // tsmiIntegrate_Click and tsmiDifferentiate_Click check, so the W shortcut
                // respects them too.
                tsmiIntegrate.Checked = false;
                tsmiDifferentiate.Checked = true;
                tsmiIntegrate.Enabled = true;
                tsmiDifferentiate.Enabled = false;
            }
            else if (chanel.IntegralOrNot == 0)
            {
                tsmiIntegrate.Checked = true;
                tsmiDifferentiate.Checked = false;
                tsmiIntegrate.Enabled = false;
                tsmiDifferentiate.Enabled = true;
            }
        }

        /// <summary>
        /// 显示软件设置参数
        /// </summary>
        private void showUIArgs()
        {
            if (this.Controller == null) return;
            // Copies persisted display settings into the menu check marks. showPile calls this
            // before showPileAnalyseInfo, so the fixed/changed time items set here from
            // UIArgs.AnalyseMode are then overwritten by the current channel's own mode.
            this.tsmiShowGrid.Checked = Controller.UIArgs.ShowWaveGrid;

            this.Controller.ShowGrid(this.tsmiShowGrid.Checked);

            this.tsmiNormalize.Checked = Controller.UIArgs.WaveNormalize;
            this.tsmiAutoSave.Checked = Controller.UIArgs.AutoSaveEnable;
            this.tsmiAlignPileTop.Checked = Controller.UIArgs.ChanelToTopPos;
            this.tsmiAutoCheckBtm.Checked = Controller.UIArgs.AutoCheckBtm;

            this.tsmiFixedTime.Checked = Controller.UIArgs.AnalyseMode == 1;
            this.tsmiChangedTime.Checked = Controller.UIArgs.AnalyseMode == 2;

            this.tsmiAxisTime.Checked = Controller.UIArgs.XAxisUnit == EAxisUnit.Time;
            // Any axis unit other than time counts as length, so exactly one of the two axis items
            // is checked.
            this.tsmiAxisLength.Checked = Controller.UIArgs.XAxisUnit != EAxisUnit.Time;

            this.tsmiEnableTestTime.Checked = Controller.UIArgs.ShowTestTime;
            this.tsmiEnableBuildTime.Checked = Controller.UIArgs.ShowBuildTime;

            // With time display on, the pickers show hours, minutes and seconds; with it off, only
            // year, month and day.
            string dateTimeFormat = tsmiEnableBuildTime.Checked ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd";
            this.dtBuildTime.CustomFormat = dateTimeFormat;

            dateTimeFormat = tsmiEnableTestTime.Checked ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd";
            this.dtTestTime.CustomFormat = dateTimeFormat;

            EUnitType unitType = Controller.UIArgs.UnitType;
            this.tsmiUnitCm.Checked = unitType == EUnitType.CM;
            this.tsmiUnitDm.Checked = unitType == EUnitType.DM;
            this.tsmiUnitM.Checked = unitType == EUnitType.M;

            this.tsmiWSUnitKM.Checked = Controller.UIArgs.WSUnitType == EWSUnitType.KM;
            this.tsmiWSUnitM.Checked = Controller.UIArgs.WSUnitType == EWSUnitType.M;

            // The toolbar axis button follows the menu state: unchecked for the time axis, checked
            // for length.
            if (tsmiAxisTime.Checked)
            {
                this.tsbtnAxisLength.CheckState = CheckState.Unchecked;
                this.tsbtnAxisLength.Text = Resources.String13;
            }
            else
            {
                this.tsbtnAxisLength.CheckState = CheckState.Checked;
                this.tsbtnAxisLength.Text = Resources.String14;
            }

            // The test standard choices come from the settings, with one extra entry added last.
            // The current pile's standard is applied after the items have been rebuilt.
            cmbTestNormal.Items.Clear();
            cmbTestNormal.Items.AddRange(Controller.UIArgs.TestNormalLst.ToArray());
            cmbTestNormal.Items.Add(Resources.String20/*"其他"*/);
            cmbTestNormal.Text = Controller.CurAnalyseLog.BasicInfo.TestNormal.ToString();
        }

        /// <summary>
        /// 启用或禁用界面的功能按钮
        /// </summary>
        /// <param name="enabled">使能</param>
        private void enabledUI(bool enabled)
        {
            // Only the Edit, View, Analyse and Option drop-downs and the toolbar are switched in
            // loops. File-menu items are set one by one below.
            foreach (ToolStripItem mi in this.tsmiEdit.DropDownItems)
            {
                mi.Enabled = enabled;
            }

            foreach (ToolStripItem mi in this.tsmiView.DropDownItems)
            {
                mi.Enabled = enabled;
            }

            foreach (ToolStripItem mi in this.tsmiAnalyse.DropDownItems)
            {
                mi.Enabled = enabled;
            }

            foreach (ToolStripItem mi in this.tsmiOption.DropDownItems)
            {
                mi.Enabled = enabled;
            }

            foreach (ToolStripItem btn in this.toolBar.Items)
            {
                btn.Enabled = enabled;
            }
            // The open button stays enabled whatever the argument, so a project can be opened from
            // the disabled state.
            tsbtnOpen.Enabled = true;
            tsmiSave.Enabled = enabled;
            tsmiExport.Enabled = enabled;
            tsmiRemoveCurPrj.Enabled = enabled;
            tsmiDeleteCurPrj.Enabled = enabled;
            tsmiDeleteCurFile.Enabled = enabled;
            tsmiReportLayout.Enabled = enabled;
            tsmiPrint.Enabled = enabled;

            this.ExplorePanel.Enabled = enabled;
            this.PileArgPanel.Enabled = enabled;
            this.WavePanel.Enabled = enabled;
            this.panelWaveList.Enabled = enabled;
            this.panelSimpile.Enabled = enabled;
            this.panelSpectrum.Enabled = enabled;
        }

        /// <summary>
        /// 初始化测试曲线列表
        /// </summary>
        private void initWaveList()
        {
            // The three wave controls share one list, which is handed to every CPITController. All
            // their events go to the same handlers, which use e.Channel or the sender to know
            // which wave acted.
            _waveList = new List<ELTEVEXWave>();
            _waveList.Add(this.eltevexWave1);
            _waveList.Add(this.eltevexWave2);
            _waveList.Add(this.eltevexWave3);
            for (int i = 0; i < _waveList.Count; i++)
            {
                _waveList[i].WaveClickEvent += new WaveClickEventHandler(eltevexWave_WaveClickEvent);
                _waveList[i].WaveDbClickEvent += new WaveDbClickEventHandler(eltevexWave_WaveDbClickEvent);
                _waveList[i].SimPileRefreshEvent += new SimPileRefreshEventHandler(eltevexWave_SimPileRefreshEvent);
                _waveList[i].WaveRequestEvent += new WaveRequestEventHandler(eltevexWave_WaveRequestEvent);
                _waveList[i].MouseWheel += new MouseEventHandler(eltevexWave_MouseWheel);
                _waveList[i].WaveBottomClickEvent += new WaveBottomClickEventHandler(eltevexWave_WaveBottomClickEvent);
                _waveList[i].WaveRangeMenuClickEvent += new WaveRangeMenuClickEventHandler(eltevexWave_WaveRangeMenuClickEvent);
            }
        }
        #endregion

        #region 构造
        private CPITController _controller;                 //当前桩的分析控制器
        private List<ELTEVEXWave> _waveList;                //三个波形控件
        private List<string> _recentFiles;                  //最近打开的工程文件夹
        private string _recentFilePath;                     //最近工程记录文件
        private bool _loadRecentFiles;                      //是否记录最近工程
        /// <summary>
        /// Besides file loading, reselectPile, tsmiDeleteCurFile_Click and removeCurPrj raise this
        /// flag around list changes. The selection, project and file-type handlers check it.
        /// </summary>
        private bool _isLoadPileFiles;                      //正在加载桩文件列表
        /// <summary>
        /// Set through setChanged after edits, and cleared by showPile, saving, deleting and
        /// project removal. While it is set, switching piles, batch analysis, sharing, reports and
        /// closing save or ask first.
        /// </summary>
        private bool _isChanged;                            //当前桩已修改未保存
        private ListViewItem _curPileFile;                  //当前桩文件
        private bool _refreshNumeric = true;                //指数放大输入框由用户修改
        /// <summary>
        /// Non-null only after the PitData constructor. It makes tsmiSave_Click upload to the
        /// platform instead of writing a .logx file.
        /// </summary>
        private PitData _pitData;                           //平台下载的数据

        /// <summary>
        /// Null until a pile has been read successfully, and set back to null when the last pile or
        /// the project is removed. Most handlers return early when it is null.
        /// </summary>
        private CPITController Controller
        {
            get { return _controller; }
        }

        public ELTEVEXMain()
            : this(true)
        {
            // The chained private constructor runs first (components, combos, wave events,
            // disabled UI), and only then is the recent-project list read with recording on.
            loadRecentFiles();
        }

        /// <summary>
        /// 打开指定桩文件所在的工程并选中该桩
        /// </summary>
        /// <param name="filePath">桩文件</param>
        /// <param name="recordRecentFiles">是否记录最近工程</param>
        public ELTEVEXMain(string filePath, bool recordRecentFiles)
            : this(recordRecentFiles)
        {
            // Opens the folder holding the given file as a project and then selects the file
            // itself. With recording off the recent list starts empty, so this folder is the only
            // project.
            loadRecentFiles();
            openProject(Path.GetDirectoryName(Path.GetFullPath(filePath)));
            selectPileFile(filePath);
        }

        /// <summary>
        /// 显示平台下载的桩数据,保存时提交回平台
        /// </summary>
        public ELTEVEXMain(PitData pitData)
            : this(false)
        {
            // Recording is off and no folder is opened. The log is built from the platform data,
            // whose Transfer call also returns through chnlIndex the channel made current.
            _recentFiles = new List<string>();
            _pitData = pitData;
            int chnlIndex;
            CPITAnalyseLog log = new CPITAnalyseLog(pitData.Transfer(out chnlIndex));
            log.CurChnNum = chnlIndex;
            // The controller is created without a list item, so _curPileFile stays null in this
            // mode.
            _controller = new CPITController(log, _waveList);
            showPile();
        }

        private ELTEVEXMain(bool recordRecentFiles)
        {
            // InitializeComponent must run first because every later step touches designer
            // controls. initWaveList runs before any CPITController is given _waveList, and the UI
            // starts disabled until a pile loads.
            InitializeComponent();
            _loadRecentFiles = recordRecentFiles;
            cmbPileType.Items.AddRange(CPITGlobal.PileTypeDesc);
            cmbPileShape.Items.AddRange(CPITGlobal.PileShapeDesc);
            cmbIntensity.Items.AddRange(CPITGlobal.IntensityDesc);
            cbIntegrityType.Items.AddRange(CPITGlobal.IntegrityDesc);
            initWaveList();
            enabledUI(false);
        }
        #endregion

        #region 工程与桩文件
        /// <summary>
        /// 打开工程文件夹,放到最近工程的最前面
        /// </summary>
        private void openProject(string folder)
        {
            // Matching ignores case, so "D:\Prj" and "d:\prj" count as the same project. The
            // existing entry is removed and the folder is reinserted at index 0, so no duplicates
            // build up.
            int index = _recentFiles.FindIndex(f => string.Equals(f, folder, StringComparison.OrdinalIgnoreCase));
            if (index >= 0)
                _recentFiles.RemoveAt(index);
            _recentFiles.Insert(0, folder);
            initProjList();
        }

        /// <summary>
        /// 显示当前桩的信息和波形
        /// </summary>
        private void showPile()
        {
            // 先全部启用,再按当前通道的状态禁用积分、自动判读等菜单
            enabledUI(true);
            showPileBasicInfo();
            showUIArgs();
            showPileAnalyseInfo();
            singleWaveOrNot(tsmiSingleWave.Checked, tsmiSpectrum.Checked, tsmiShowAll.Checked);
            // The modified flag is cleared last, so nothing done while filling the controls above
            // leaves a freshly opened pile marked as changed.
            _isChanged = false;
        }

        private void tsbtnOpen_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The chosen folder goes through openProject, which puts it at the front of the
                // recent list.
                openProject(dlg.SelectedPath);
            }
        }

        private void cmbPrjList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing happens when there is no selection, or when the change happens during a file
            // load.
            if (cmbPrjList.SelectedIndex < 0 || _isLoadPileFiles)
                return;
            // 选中的工程移到最近工程的最前面,重建列表后以序号0重新进入
            if (cmbPrjList.SelectedIndex > 0 && _loadRecentFiles)
            {
                updataRecentFiles();
                initProjList();
                return;
            }
            // Reached with index 0 when recording, or with any index when recording is off,
            // because the list is then not reordered.
            refreshPrjInfo();
            // The combo's index is used directly on _recentFiles, so both lists must keep the same
            // order.
            loadPileFiles(_recentFiles[cmbPrjList.SelectedIndex]);
        }

        private void cbxFileType_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling PIT or PITX reloads the whole folder with the new filter, which then
            // selects and opens the first pile again.
            if (cmbPrjList.SelectedIndex >= 0 && !_isLoadPileFiles)
                loadPileFiles(_recentFiles[cmbPrjList.SelectedIndex]);
        }

        private void lvPileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores events raised while the list is rebuilt in code, and the moment when the old
            // item has been deselected but nothing is selected yet.
            if (_isLoadPileFiles || lvPileList.SelectedItems.Count == 0)
                return;
            // 选中另一根桩时原来的桩可能仍处于选中状态(Mono),取新的那一根并取消原来的
            ListViewItem item = lvPileList.SelectedItems[0];
            // When several items are selected, the last one that is not the current pile becomes
            // the target, and the old pile is deselected without starting a load.
            if (lvPileList.SelectedItems.Count > 1 && _curPileFile != null)
            {
                foreach (ListViewItem selected in lvPileList.SelectedItems)
                {
                    if (selected != _curPileFile)
                        item = selected;
                }
                reselectPile(_curPileFile, null);
            }
            // A real click on the pile already open does nothing. Calls from code pass a null
            // sender and always reload, and the first load (Controller null) is never skipped.
            if (item == _curPileFile && Controller != null && sender != null)
                return;
            if (_isChanged)
            {
                bool goOn = true;
                // Unsaved edits are either saved automatically or left to judgeChanged, whose
                // false result cancels the switch.
                if (Controller.UIArgs.AutoSaveEnable)
                    tsmiSave_Click(null, null);
                else
                    goOn = judgeChanged();
                // Cancelling restores the old selection only when the old pile is still in the
                // list (ListView non-null); a removed item has nothing to return to.
                if (!goOn && _curPileFile != null && _curPileFile.ListView != null)
                {
                    // 取消切换,选回原来的桩
                    reselectPile(item, _curPileFile);
                    return;
                }
            }
            CTagInfo tag = item.Tag as CTagInfo;
            // The pile is read into a new log first. The controller and _curPileFile are replaced
            // only after a successful read, so a bad file leaves the previous pile open.
            CPITAnalyseLog log = new CPITAnalyseLog(tag.PathName);
            if (!pileFileRead(log, tag.PathName))
            {
                // 选回原来的桩;原来的桩就是它(工程刚载入)时换成下一根,原来的桩还没打开(刚启动)时打开它
                ListViewItem other = _curPileFile != null && _curPileFile != item && _curPileFile.ListView != null ? _curPileFile
                    : item.Index + 1 < lvPileList.Items.Count ? lvPileList.Items[item.Index + 1] : null;
                // Example: a project has just loaded and item 0 cannot be read, so _curPileFile is
                // item 0 itself and other becomes item 1. Since other differs from _curPileFile,
                // it is made current and the handler re-enters; if item 1 also fails, the same
                // happens with item 2. When the failing item is the last one and no other pile
                // applies, other is null and nothing more is opened.
                reselectPile(item, other);
                if (other != null && (other != _curPileFile || Controller == null))
                {
                    _curPileFile = other;
                    lvPileList_SelectedIndexChanged(null, null);
                }
                return;
            }
            _curPileFile = item;
            _controller = new CPITController(log, _waveList);
            showPile();
        }

        /// <summary>
        /// 取消选中from、选中to(可为null),不触发载入
        /// </summary>
        private void reselectPile(ListViewItem from, ListViewItem to)
        {
            // The flag hides the Selected changes below from lvPileList_SelectedIndexChanged, so
            // moving the highlight never starts a load or a save prompt.
            _isLoadPileFiles = true;
            from.Selected = false;
            if (to != null)
                to.Selected = true;
            _isLoadPileFiles = false;
        }

        /// <summary>
        /// 读不出的桩文件(如采样数据超出文件末尾)不打开,提示文件名和原因
        /// </summary>
        private static bool pileFileRead(CPITAnalyseLog log, string pathName)
        {
            // Pile switching and batch analysis both use this, so each unreadable file gets its
            // own error box with the file name and the log's read message.
            if (!log.ReadXmlSuccess)
                MessageBox.Show(Path.GetFileName(pathName) + ": " + log.Readxmlinfo, Resources.String94, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return log.ReadXmlSuccess;
        }

        private void lvPileList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The column sorter is installed on the first header click only; later clicks reuse
            // it, and ListViewSortCtrl applies the sort.
            if (!(lvPileList.ListViewItemSorter is ListViewColumnSorter))
                lvPileList.ListViewItemSorter = new ListViewColumnSorter();
            ListViewSortCtrl.ListView_ColumnClick(sender, e);
        }

        private void tsmiSave_Click(object sender, EventArgs e)
        {
            if (Controller == null)
                return;
            bool success = true;
            try
            {
                // The panel's basic fields and the free-text integrity detail are written into the
                // log here, right before saving.
                updatePileBasicInfo();
                Controller.CurAnalyseLog.GetCurChanelData().IntegrityDetail = txtIntegrityDetail.Text;
                if (_pitData != null)
                {
                    _pitData.Update(Controller.CurAnalyseLog);
                    // A result of 0 from the platform call counts as success; any other value
                    // makes the status display report failure.
                    success = ServiceAPI.UpdatePitData(_pitData) == 0;
                }
                else if (_curPileFile != null)
                {
                    CTagInfo info = _curPileFile.Tag as CTagInfo;
                    // The analysis is written beside the pile as <pile file>.logx, and the list
                    // icon switches to the analysed image 2, matching how loadPileFiles marks
                    // analysed files.
                    Controller.SaveLogx(info.PathName + ".logx");
                    info.Interpretated = true;
                    _curPileFile.ImageIndex = 2;
                    calAnalysedPileFileCount();
                }
                _isChanged = false;
            }
            catch (Exception ex)
            {
                success = false;
                MessageBox.Show(ex.Message, Resources.String94, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // 状态栏显示保存进度,20步表示保存成功
            toolStripSpace.Text = Resources.String188;
            toolStripSpace.ForeColor = SystemColors.ControlText;
            toolStripSpace.Visible = true;
            statusProgressBar.Value = 0;
            statusProgressBar.Visible = true;
            // RunWorkerAsync throws while the worker is still running, so a save during a running
            // status display does not restart it. The worker gets 20 on success and 0 on failure.
            if (!bgwSaveStatus.IsBusy)
                bgwSaveStatus.RunWorkerAsync(success ? 20 : 0);
        }

        private void tsmiDeleteCurFile_Click(object sender, EventArgs e)
        {
            if (_curPileFile == null || _curPileFile.ListView == null)
                return;
            CTagInfo info = _curPileFile.Tag as CTagInfo;
            if (MessageBox.Show(string.Format(Resources.String181, _curPileFile.Text), Resources.String2,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            // The pile file and both possible analysis sidecars are deleted when present; missing
            // ones are skipped.
            foreach (string file in new string[] { info.PathName, info.PathName + ".log", info.PathName + ".logx" })
            {
                if (File.Exists(file))
                    File.Delete(file);
            }
            // The position is kept so a neighbour can be selected afterwards. Removal runs under
            // the load flag and with _curPileFile cleared, so the next selection loads the
            // neighbour without a save prompt or the same-pile shortcut.
            int index = _curPileFile.Index;
            _isChanged = false;
            _isLoadPileFiles = true;
            lvPileList.Items.Remove(_curPileFile);
            _isLoadPileFiles = false;
            _curPileFile = null;
            calAnalysedPileFileCount();
            if (lvPileList.Items.Count > 0)
            {
                // Selects the pile that moved into the removed slot, or the new last one: removing
                // index 4 of 5 leaves 4 items, and Math.Min(4, 3) selects index 3.
                lvPileList.Items[Math.Min(index, lvPileList.Items.Count - 1)].Selected = true;
            }
            else
            {
                // With the list empty there is no pile to show. Everything is disabled except the
                // open button and the project remove and delete items, so the empty project can
                // still be dropped.
                _controller = null;
                enabledUI(false);
                tsmiRemoveCurPrj.Enabled = tsmiDeleteCurPrj.Enabled = true;
            }
        }

        private void tsmiRemoveCurPrj_Click(object sender, EventArgs e)
        {
            removeCurPrj(false);
        }

        private void tsmiDeleteCurPrj_Click(object sender, EventArgs e)
        {
            removeCurPrj(true);
        }

        /// <summary>
        /// 从最近工程中移除当前工程,可同时删除工程文件夹
        /// </summary>
        private void removeCurPrj(bool deleteFolder)
        {
            // Works on the project selected in the combo box; without a selection nothing happens.
            int index = cmbPrjList.SelectedIndex;
            if (index < 0)
                return;
            string folder = _recentFiles[index];
            if (deleteFolder)
            {
                // Only the deleting variant asks for confirmation. After a Yes it removes the
                // folder with all its files and subfolders; plain removal only drops the project
                // from the recent list.
                if (MessageBox.Show(string.Format(Resources.String182, folder), Resources.String2,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
                Directory.Delete(folder, true);
            }
            // The modified flag is cleared so the later steps run without a save prompt. Items are
            // cleared before updataRecentFiles, so its selected index is -1 and the remaining list
            // is written without reordering.
            _isChanged = false;
            _recentFiles.RemoveAt(index);
            cmbPrjList.Items.Clear();
            updataRecentFiles();
            _isLoadPileFiles = true;
            lvPileList.Items.Clear();
            _isLoadPileFiles = false;
            // The view is reset to the no-pile state: no current item, no controller, disabled UI
            // and a "0/0" count.
            _curPileFile = null;
            _controller = null;
            enabledUI(false);
            lbAnaCnt.Text = "0/0";
            initProjList();
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ELTEVEXMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 选择取消时保留修改标志,不关闭
            if (!judgeChanged())
                e.Cancel = true;
        }

        private void ELTEVEXMain_Resize(object sender, EventArgs e)
        {
            // Resizing lays out the wave panels again in the current mode, but only once a pile is
            // open.
            if (Controller != null && _waveList != null)
                singleWaveOrNot(tsmiSingleWave.Checked, tsmiSpectrum.Checked, tsmiShowAll.Checked);
        }
        #endregion

        #region 波形编辑
        /// <summary>
        /// 对当前通道执行波形指令,标记修改并刷新
        /// </summary>
        private void waveRequest(EWaveRequestType type, int arg = 0)
        {
            // Common path for wave edits: the controller applies the request to the current
            // channel, then the pile is marked modified and the panel refreshed. arg carries a
            // step or factor when one is needed, e.g. +1/-1 for partial zoom or the multiple for
            // exponential amplification; otherwise it is 0.
            if (Controller == null)
                return;
            Controller.WaveRequest(type, arg);
            setChanged();
            showPileAnalyseInfo();
        }

        /// <summary>
        /// 对当前通道执行没有波形指令的修改,标记修改并刷新
        /// </summary>
        private void editChanel(Action<CPITChanelData> edit)
        {
            if (Controller == null)
                return;
            // Like waveRequest, but the edit is a delegate that the controller runs on the current
            // channel data, used for smoothing, DC removal, filtering and the exponential start
            // point.
            Controller.EditChanel(edit);
            setChanged();
            showPileAnalyseInfo();
        }

        private void tsmiUndo_Click(object sender, EventArgs e)
        {
            if (Controller == null)
                return;
            // Undo and redo mark the pile modified and refresh the panel like any other edit.
            Controller.Undo();
            setChanged();
            showPileAnalyseInfo();
        }

        private void tsmiRedo_Click(object sender, EventArgs e)
        {
            if (Controller == null)
                return;
            Controller.Redo();
            setChanged();
            showPileAnalyseInfo();
        }

        private void tsmiWaveExpand_Click(object sender, EventArgs e)
        {
            waveRequest(EWaveRequestType.Expand);
        }

        private void tsmiWaveCompress_Click(object sender, EventArgs e)
        {
            waveRequest(EWaveRequestType.Compress);
        }

        private void tsmiWaveReverse_Click(object sender, EventArgs e)
        {
            waveRequest(EWaveRequestType.Reverse);
        }

        private void tsmiWaveRotateUp_Click(object sender, EventArgs e)
        {
            waveRequest(EWaveRequestType.RotateUp);
        }

        private void tsmiWaveRotateDown_Click(object sender, EventArgs e)
        {
            waveRequest(EWaveRequestType.RotateDown);
        }

        private void tsmiAllWaveReset_Click(object sender, EventArgs e)
        {
            waveRequest(EWaveRequestType.ResetAllWave);
        }

        private void tsmiCurveSmooth_Click(object sender, EventArgs e)
        {
            // Smoothing (F) and DC removal (S) are delegate edits through editChanel; the
            // neighbouring handlers send EWaveRequestType requests through waveRequest.
            editChanel(c => c.CurveSmooth());
        }

        private void tsmiClearFront_Click(object sender, EventArgs e)
        {
            waveRequest(EWaveRequestType.ClearFront);
        }

        private void tsmiZore_Click(object sender, EventArgs e)
        {
            editChanel(c => c.ClearDirectCurrent());
        }

        private void tsmiLineZero_Click(object sender, EventArgs e)
        {
            waveRequest(EWaveRequestType.LineZero);
        }

        private void tsmiNonLineZero_Click(object sender, EventArgs e)
        {
            waveRequest(EWaveRequestType.NonLineZero);
        }

        private void tsmiClearDCAfter_Click(object sender, EventArgs e)
        {
            waveRequest(EWaveRequestType.ClearDCAfter);
        }

        private void tsmiIntegrate_Click(object sender, EventArgs e)
        {
            // The W shortcut calls this handler directly, so the Enabled state set in
            // showPileAnalyseInfo from IntegralOrNot is checked here.
            if (tsmiIntegrate.Enabled)
                waveRequest(EWaveRequestType.Integrate);
        }

        private void tsmiDifferentiate_Click(object sender, EventArgs e)
        {
            // Same guard for differentiation, whose Enabled state is the opposite of
            // integration's.
            if (tsmiDifferentiate.Enabled)
                waveRequest(EWaveRequestType.Differentiate);
        }

        private void tsmiPileBottomCrect_Click(object sender, EventArgs e)
        {
            waveRequest(EWaveRequestType.SetBottomWave);
        }

        private void tsmiPileBottomCrectRev_Click(object sender, EventArgs e)
        {
            waveRequest(EWaveRequestType.SetBottomWaveRev);
        }

        private void tsmiDigitalFilter_Click(object sender, EventArgs e)
        {
            int lowPass, highPass;
            // Both cut-offs must parse as integers or nothing is applied; with "500" and "abc",
            // neither filter runs.
            if (!int.TryParse(txtLowPass.Text.Trim(), out lowPass) || !int.TryParse(txtHighPass.Text.Trim(), out highPass))
                return;
            editChanel(c =>
            {
                // The low-pass filter is applied before the high-pass, both on the current channel
                // within one edit.
                c.LowPassFilter(lowPass);
                c.HighPassFilter(highPass);
            });
        }

        private void txtFilter_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in either filter box applies both filters at once.
            if (e.KeyCode == Keys.Enter)
                tsmiDigitalFilter_Click(sender, e);
        }

        /// <summary>
        /// 局部放大:在当前波形上选择区域,鼠标滚轮放大或缩小,Esc结束
        /// </summary>
        private void tsmiSelectAmp_Click(object sender, EventArgs e)
        {
            if (Controller == null)
                return;
            ELTEVEXWave curWave = Controller.GetCurWave();
            // Only switches the wave into zoom selection. eltevexWave_MouseWheel performs the
            // amplification, and Escape in ProcessCmdKey ends the mode.
            if (curWave != null)
                curWave.StartZoomArea = true;
        }

        /// <summary>
        /// 去除波峰:在当前波形上按下鼠标并拖到终点,松开后平滑所选范围
        /// </summary>
        private void tsmiRemoveCrest_Click(object sender, EventArgs e)
        {
            if (Controller == null)
                return;
            ELTEVEXWave curWave = Controller.GetCurWave();
            // Only sets the flag on the current wave; no channel data is changed here.
            if (curWave != null)
                curWave.RemoveCrest = true;
        }

        private void numExpMultiple_ValueChanged(object sender, EventArgs e)
        {
            // Only user changes reach the controller: when showPileAnalyseInfo sets the value,
            // _refreshNumeric is false. The decimal is truncated to int, so 2.9 becomes 2.
            if (_refreshNumeric)
                waveRequest(EWaveRequestType.ExpAmplify, (int)numExpMultiple.Value);
        }

        private void numExpStartPoint_ValueChanged(object sender, EventArgs e)
        {
            // The start point is applied together with the channel's current multiple, so only the
            // start moves.
            if (_refreshNumeric)
                editChanel(c => c.ExpAmplify((int)numExpStartPoint.Value, c.ExpMultiple));
        }
        #endregion

        #region 波形控件事件
        private void eltevexWave_WaveClickEvent(object sender, WaveClickEventArgs e)
        {
            // A click makes the clicked channel current and refreshes the panel; the other wave
            // event handlers also switch channel before acting.
            Controller.SetCurChanel(e.Channel);
            showPileAnalyseInfo();
        }

        private void eltevexWave_WaveDbClickEvent(object sender, WaveDbClickEventArgs e)
        {
            Controller.SetCurChanel(e.Channel);
            // A double-click makes the clicked channel current and then toggles between
            // single-wave and multi-wave view, like the Z key.
            if (tsmiSingleWave.Checked)
                tsmiMultiWave_Click(null, null);
            else
                tsmiSingleWave_Click(null, null);
        }

        private void eltevexWave_WaveBottomClickEvent(object sender, WaveClickEventArgs e)
        {
            Controller.SetCurChanel(e.Channel);
            showPileAnalyseInfo();
        }

        private void eltevexWave_SimPileRefreshEvent(object sender, SimPileRefreshEventArgs e)
        {
            // The simulated pile drawing is updated only while its panel is visible.
            if (panelSimpile.Visible)
                eltevexSimPile.RedrawSimPile(Controller.CurAnalyseLog);
        }

        private void eltevexWave_WaveRequestEvent(object sender, WaveRequestEventArgs e)
        {
            // A request from a wave that is not the current channel first switches the channel, so
            // the request applies to the wave the user acted on.
            if (Controller.CurAnalyseLog.CurChnNum != e.Channel)
                Controller.SetCurChanel(e.Channel);
            // SetDefect is not sent to the controller; it goes to setDefect(false), the same call
            // as the U key.
            if (e.type == EWaveRequestType.SetDefect)
                setDefect(false);
            else
                waveRequest(e.type);
        }

        private void eltevexWave_WaveRangeMenuClickEvent(object sender, WaveRangeMenuEventArgs e)
        {
            // Only the Reverse range operation is handled here.
            if (e.type == ERangeOperation.Reverse)
            {
                reverseRangeWave(e.SPointIndex, e.EPointIndex);
                showPileAnalyseInfo();
            }
        }

        private void eltevexWave_MouseWheel(object sender, MouseEventArgs e)
        {
            ELTEVEXWave wave = sender as ELTEVEXWave;
            // Zoom steps need an active zoom mode and a chosen range on the wave. A positive Delta
            // sends +1 and any other sends -1, whatever the size of the turn.
            if (Controller == null || wave == null || !wave.StartZoomArea || wave.StartIndex < 0 || wave.EndIndex < 0)
                return;
            waveRequest(EWaveRequestType.PartAmplify, e.Delta > 0 ? 1 : -1);
        }
        #endregion

        #region 分析
        /// <summary>
        /// 按分析方式由输入的桩长或波速计算另一个
        /// </summary>
        private void calPileArgs(bool isPileLen)
        {
            float value;
            // Reads the length or the speed box according to isPileLen; a blank or non-numeric
            // entry does nothing.
            if (Controller == null || !float.TryParse((isPileLen ? txtPileLen : txtPileSpeed).Text.Trim(), out value))
                return;
            // Speeds typed in km/s are converted to m/s, so the controller gets m/s either way:
            // 3.8 becomes 3800. Lengths are passed as typed.
            if (!isPileLen && Controller.UIArgs.WSUnitType == EWSUnitType.KM)
                value *= 1000;
            Controller.CalPileArgs(value, isPileLen);
            setChanged();
            showPileAnalyseInfo();
        }

        private void txtPileLen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                calPileArgs(true);
        }

        private void txtPileSpeed_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                calPileArgs(false);
        }

        private void cbIntegrityType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips when the combo already matches the channel, as happens when
            // showPileAnalyseInfo sets it, so only a user's change marks the pile modified.
            if (Controller == null || Controller.CurAnalyseLog.GetCurChanelData().IntegrityType == cbIntegrityType.SelectedIndex)
                return;
            Controller.CurAnalyseLog.GetCurChanelData().IntegrityType = cbIntegrityType.SelectedIndex;
            setChanged();
        }

        /// <summary>
        /// 定时差与变时差分析切换
        /// </summary>
        private void tsbtnTimeMode_Click(object sender, EventArgs e)
        {
            if (Controller == null)
                return;
            CPITChanelData chanel = Controller.CurAnalyseLog.GetCurChanelData();
            // From the toolbar button or Alt+Z (sender is the button or null), the mode toggles: 0
            // or 1 becomes 2, and 2 or more becomes 1. From the menu items, the mode is set to the
            // item chosen.
            int mode = chanel.AnalyseMode <= 1 ? 2 : 1;
            if (sender == tsmiFixedTime)
                mode = 1;
            else if (sender == tsmiChangedTime)
                mode = 2;
            // The channel's judge method is kept. The settings are saved and the pile is marked
            // modified.
            Controller.SetAnalyseMode(mode, chanel.JudgeMethod);
            Controller.SaveUIargs();
            setChanged();
            showPileAnalyseInfo();
        }

        private void tsmiPeak_Click(object sender, EventArgs e)
        {
            autoJudge(1);
        }

        private void tsmiJump_Click(object sender, EventArgs e)
        {
            autoJudge(2);
        }

        /// <summary>
        /// 按峰值法或跳跃点法自动判读桩顶与桩底
        /// </summary>
        private void autoJudge(int judgeMethod)
        {
            if (Controller == null)
                return;
            // The analysis mode is kept while the judge method is switched; the judging then runs
            // with the automatic bottom check flag from the menu.
            Controller.SetAnalyseMode(Controller.CurAnalyseLog.GetCurChanelData().AnalyseMode, judgeMethod);
            Controller.AutoJudge(judgeMethod, tsmiAutoCheckBtm.Checked);
            setChanged();
            showPileAnalyseInfo();
        }

        private void tsmiAutoCheckBtm_Click(object sender, EventArgs e)
        {
            if (Controller == null)
                return;
            // The check is toggled and stored in the settings. Only switching it on runs a bottom
            // search right away; switching it off leaves the positions as they are.
            tsmiAutoCheckBtm.Checked = !tsmiAutoCheckBtm.Checked;
            Controller.UIArgs.AutoCheckBtm = tsmiAutoCheckBtm.Checked;
            Controller.SaveUIargs();
            if (tsmiAutoCheckBtm.Checked)
            {
                Controller.SearchBottomPos(tsmiPeak.Checked ? 1 : 2, true);
                setChanged();
                showPileAnalyseInfo();
            }
        }

        /// <summary>
        /// 时间轴与长度轴切换
        /// </summary>
        private void tsbtnAxisLength_Click(object sender, EventArgs e)
        {
            if (Controller == null)
                return;
            // Same pattern as tsbtnTimeMode_Click: the button and shortcut toggle, while the menu
            // items choose. showUIArgs then updates both items and the button, and the pile is not
            // marked modified.
            EAxisUnit unit = Controller.UIArgs.XAxisUnit == EAxisUnit.Time ? EAxisUnit.Length : EAxisUnit.Time;
            if (sender == tsmiAxisTime)
                unit = EAxisUnit.Time;
            else if (sender == tsmiAxisLength)
                unit = EAxisUnit.Length;
            Controller.SetXAxisUnit(unit);
            Controller.SaveUIargs();
            showUIArgs();
        }

        private void tsmiShowGrid_Click(object sender, EventArgs e)
        {
            if (Controller == null)
                return;
            // Grid, normalization and auto-save are saved with SaveUIargs but do not mark the pile
            // modified, unlike aligning to the pile top below.
            tsmiShowGrid.Checked = !tsmiShowGrid.Checked;
            Controller.ShowGrid(tsmiShowGrid.Checked);
            Controller.SaveUIargs();
        }

        private void tsmiNormalize_Click(object sender, EventArgs e)
        {
            if (Controller == null)
                return;
            tsmiNormalize.Checked = !tsmiNormalize.Checked;
            Controller.UIArgs.WaveNormalize = tsmiNormalize.Checked;
            Controller.Normalize(tsmiNormalize.Checked);
            Controller.SaveUIargs();
        }

        private void tsmiAlignPileTop_Click(object sender, EventArgs e)
        {
            if (Controller == null)
                return;
            // Aligning channels to the pile top is saved as a setting and also marks the pile
            // modified.
            tsmiAlignPileTop.Checked = !tsmiAlignPileTop.Checked;
            Controller.UIArgs.ChanelToTopPos = tsmiAlignPileTop.Checked;
            Controller.AlignChanelToTopPos(tsmiAlignPileTop.Checked);
            Controller.SaveUIargs();
            setChanged();
            showPileAnalyseInfo();
        }

        private void tsmiAutoSave_Click(object sender, EventArgs e)
        {
            if (Controller == null)
                return;
            tsmiAutoSave.Checked = !tsmiAutoSave.Checked;
            Controller.UIArgs.AutoSaveEnable = tsmiAutoSave.Checked;
            Controller.SaveUIargs();
        }

        /// <summary>
        /// 选择参加平均的通道,重新计算平均波形
        /// </summary>
        private void tsmiCalAvgWave_Click(object sender, EventArgs e)
        {
            if (Controller == null)
                return;
            // The dialog works on the current log. The average is recomputed only on OK, with the
            // channels chosen there.
            ELTEVEXFrmCalAvgWave frm = new ELTEVEXFrmCalAvgWave(Controller.CurAnalyseLog);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Controller.CalAvgWave(frm.WaveCalAvgList);
                setChanged();
                showPileAnalyseInfo();
            }
        }

        private void tsmiSingleWave_Click(object sender, EventArgs e)
        {
            if (Controller == null)
                return;
            tsmiSingleWave.Checked = true;
            tsmiMultiWave.Checked = false;
            // The single-wave choice is stored in UIArgs, but no SaveUIargs call follows here.
            Controller.UIArgs.ShowSingleWave = true;
            singleWaveOrNot(true, tsmiSpectrum.Checked, tsmiShowAll.Checked);
        }

        private void tsmiMultiWave_Click(object sender, EventArgs e)
        {
            if (Controller == null)
                return;
            tsmiSingleWave.Checked = false;
            tsmiMultiWave.Checked = true;
            // Multi-wave view also turns the spectrum off, which tsmiSpectrum_Click shows only
            // together with single-wave view.
            tsmiSpectrum.Checked = false;
            Controller.UIArgs.ShowSingleWave = false;
            singleWaveOrNot(false);
        }

        private void tsmiShowAll_Click(object sender, EventArgs e)
        {
            if (Controller == null)
                return;
            tsmiShowAll.Checked = !tsmiShowAll.Checked;
            singleWaveOrNot(tsmiSingleWave.Checked, tsmiSpectrum.Checked, tsmiShowAll.Checked);
        }

        /// <summary>
        /// 频域分析:设置细化倍数后在单曲线下显示幅值谱,再次选择时关闭
        /// </summary>
        private void tsmiSpectrum_Click(object sender, EventArgs e)
        {
            if (Controller == null)
                return;
            // A second selection closes the spectrum and keeps the current wave mode.
            if (tsmiSpectrum.Checked)
            {
                tsmiSpectrum.Checked = false;
                singleWaveOrNot(tsmiSingleWave.Checked, false, tsmiShowAll.Checked);
                return;
            }
            ELTEVEXFrmSpectrumArg frm = new ELTEVEXFrmSpectrumArg(Controller.CurAnalyseLog.BasicInfo.RefineIndex);
            if (frm.ShowDialog() != DialogResult.OK)
                return;
            // On OK, the chosen refinement factor is stored in the pile's basic info and the view
            // switches to single-wave mode with the spectrum. Cancel leaves everything unchanged.
            Controller.CurAnalyseLog.BasicInfo.RefineIndex = frm.FreqRefineIndex;
            tsmiSpectrum.Checked = true;
            tsmiSingleWave.Checked = true;
            tsmiMultiWave.Checked = false;
            singleWaveOrNot(true, true, tsmiShowAll.Checked);
        }

        /// <summary>
        /// 批量分析:按当前设置计算列表中每根桩的桩顶、桩底、桩长与波速并保存
        /// </summary>
        private void tsmiBatchAnalyse_Click(object sender, EventArgs e)
        {
            if (Controller == null || lvPileList.Items.Count == 0)
                return;
            // Unsaved edits of the open pile are saved first, because the batch rewrites each
            // readable pile's .logx and the open pile is reloaded afterwards.
            if (_isChanged)
                tsmiSave_Click(null, null);
            // Every pile uses the same judge method (1 peak, 2 jump) and the same bottom-check
            // setting, both taken from the menus.
            int judgeMethod = tsmiPeak.Checked ? 1 : 2;
            ELTEVEXFrmProgress frm = new ELTEVEXFrmProgress(0, lvPileList.Items.Count);
            frm.Show();
            try
            {
                foreach (ListViewItem item in lvPileList.Items)
                {
                    CTagInfo info = item.Tag as CTagInfo;
                    CPITAnalyseLog log = new CPITAnalyseLog(info.PathName);
                    // Unreadable files still advance the progress window, so it reaches its end,
                    // and nothing is written for them.
                    if (!pileFileRead(log, info.PathName))
                    {
                        frm.Run();
                        continue;
                    }
                    log.SearchBottomPos(judgeMethod, tsmiAutoCheckBtm.Checked);
                    foreach (CPITChanelData chanel in log.ChanelList)
                        chanel.CalPileArgsByAnalyseInfo(chanel.AnalyseType == 2 ? chanel.RealPileSpeed : chanel.RealPileLen);
                    // Results overwrite <pile file>.logx, and the item gets the analysed image, as
                    // a manual save would.
                    log.WriteLogxFile(info.PathName + ".logx");
                    info.Interpretated = true;
                    item.ImageIndex = 2;
                    frm.Run();
                }
            }
            catch (Exception ex)
            {
                // An exception ends the batch at that pile. Piles already written keep their new
                // .logx, and the progress window is closed in finally.
                MessageBox.Show(ex.Message, Resources.String94, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                frm.Close();
            }
            // The count is recomputed, and the current pile is reread from disk through a null
            // sender, which bypasses the same-pile check.
            calAnalysedPileFileCount();
            lvPileList_SelectedIndexChanged(null, null);
        }
        #endregion
        #region 云服务
        /// <summary>
        /// 云分享当前桩:另存为PITX,连同分析结果上传
        /// </summary>
        private void tsmiCloudShare_Click(object sender, EventArgs e)
        {
            if (lvPileList.SelectedItems.Count == 0 || Controller == null)
            {
                MessageBox.Show(Resources.String166);
                return;
            }
            // Uses the first selected item rather than _curPileFile, and pending edits are saved
            // before the export.
            CTagInfo info = lvPileList.SelectedItems[0].Tag as CTagInfo;
            if (_isChanged)
                tsmiSave_Click(null, null);
            // 提取码按PITX文件命名,分析结果(.logx)随之上传
            string file = Path.Combine(Path.GetTempPath(), info.FileName + ".PITX");
            // The pile and its analysis go to the temp folder as the tag's FileName plus .PITX and
            // .PITX.logx, and the share dialog is given that path.
            _controller.SaveAsPitx(file);
            _controller.SaveLogx(file + ".logx");
            new YLFrmCloudShare(file).ShowDialog();
        }

        /// <summary>
        /// 按提取码下载分享的桩,作为工程打开
        /// </summary>
        private void tsmiCloudFetch_Click(object sender, EventArgs e)
        {
            YLFrmCloudShare frm = new YLFrmCloudShare();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The downloaded file's folder becomes a project at the front of the recent list,
                // and the file is then selected in it.
                openProject(Path.GetDirectoryName(frm.SaveFileName));
                selectPileFile(frm.SaveFileName);
            }
        }

        /// <summary>
        /// 检查更新:服务器上的版本较新时显示更新窗口
        /// </summary>
        private void tsmiCheckUpdate_Click(object sender, EventArgs e)
        {
            SoftVersion version = ServiceAPI.GetNewestVersion();
            // A null result ends the check with a message. When Global.VersionComparison returns
            // true for the running assembly version against the server's, a different message is
            // shown; only otherwise does the update window open.
            if (version == null)
            {
                MessageBox.Show(Resources.String179, Resources.String2);
                return;
            }
            string current = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            if (Global.VersionComparison(current, version.Version))
            {
                MessageBox.Show(Resources.String180, Resources.String2);
                return;
            }
            new FrmUpdate(version).ShowDialog();
        }
        #endregion
        #region 报告
        /// <summary>
        /// 单桩报告布局:打开时选中当前布局,退出时选中的布局成为当前布局
        /// </summary>
        private void tsmiPileLayout_Click(object sender, EventArgs e)
        {
            ELTEVEXFrmSetPileLayout frm = new ELTEVEXFrmSetPileLayout(CPITUIArgs.Instance.DefPileLayout);
            // The default layout changes only on OK with a non-empty selection. The whole settings
            // object is then saved to the configuration path.
            if (frm.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(frm.CurLayoutFileName))
            {
                CPITUIArgs.Instance.DefPileLayout = frm.CurLayoutFileName;
                new CPITUIConfig(CPITGlobal.ConfigPath).SaveSysArgs(CPITUIArgs.Instance);
            }
        }

        /// <summary>
        /// 工程报告布局:打开时选中当前布局,退出时选中的布局成为导出工程报告所用的布局
        /// </summary>
        private void tsmiProjectLayout_Click(object sender, EventArgs e)
        {
            // Same steps as the pile layout, but for DefProjLayout.
            FENLATORFrmSetProjectLayout frm = new FENLATORFrmSetProjectLayout(CPITUIArgs.Instance.DefProjLayout);
            if (frm.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(frm.CurLayoutFileName))
            {
                CPITUIArgs.Instance.DefProjLayout = frm.CurLayoutFileName;
                new CPITUIConfig(CPITGlobal.ConfigPath).SaveSysArgs(CPITUIArgs.Instance);
            }
        }

        /// <summary>
        /// 报告用的布局文件:选项中设置的布局,未设置时用受保护的默认布局
        /// </summary>
        private static string reportLayoutName(string layout, string ext)
        {
            // An empty setting falls back to Resources.String65 with the extension appended; for a
            // project report, that is the string followed by ".pjr".
            return layout != "" ? layout : Resources.String65 + ext;
        }

        /// <summary>
        /// 当前工程中已分析的桩:分析记录放入LogList,布局的表格按字段名逐桩填值
        /// </summary>
        private bool prepareReport(CPITLayout layout)
        {
            // Needs a selected project, since info.prj and the pile list come from it. Pending
            // edits are saved first so the open pile's report includes them.
            if (cmbPrjList.SelectedIndex < 0)
                return false;
            if (_isChanged)
                tsmiSave_Click(null, null);
            // The first table of the loaded layout is the template; Tables is then replaced by one
            // filled copy per pile, so the layout must contain at least one table.
            CTable model = layout.Tables[0];
            CProjInfo prjInfo = new CProjInfo(_recentFiles[cmbPrjList.SelectedIndex] + "\\info.prj");
            layout.LogList = new List<CPITAnalyseLog>();
            layout.Tables = new List<CTable>();
            foreach (ListViewItem item in lvPileList.Items)
            {
                CTagInfo tag = item.Tag as CTagInfo;
                // Only piles with a .logx or .log sidecar are reported, in the list view's current
                // order, including any column sort.
                if (!File.Exists(tag.PathName + ".logx") && !File.Exists(tag.PathName + ".log"))
                    continue;
                CPITAnalyseLog log = new CPITAnalyseLog(tag.PathName);
                // GetProperties fills log.Properties, the map from field name to text used below.
                log.GetProperties();
                CTable table = new CTable();
                foreach (CRow row in model.Rows)
                {
                    CRow copy = new CRow { Count = row.Count };
                    foreach (CCell cell in row.Cells)
                    {
                        // "Custom"单元格保留其文字,其余按字段名取桩的值,工程信息(建设单位等)取自info.prj
                        string value;
                        if (cell.FieldName == "Custom")
                            value = cell.FieldValue;
                        else if (!log.Properties.TryGetValue(cell.FieldName, out value))
                        {
                            // A field name that is neither "Custom" nor a pile property is looked
                            // up by reflection as a public field of CProjInfo. Unknown names give
                            // an empty cell, and matching fields must hold strings because of the
                            // cast.
                            System.Reflection.FieldInfo field = typeof(CProjInfo).GetField(cell.FieldName);
                            value = field != null ? (string)field.GetValue(prjInfo) : "";
                        }
                        copy.Cells.Add(new CCell(cell.Name, cell.FieldName, value));
                    }
                    table.Rows.Add(copy);
                }
                layout.LogList.Add(log);
                layout.Tables.Add(table);
            }
            // With no analysed pile, the user is told and no report is produced.
            if (layout.LogList.Count == 0)
            {
                MessageBox.Show(Resources.String166);
                return false;
            }
            return true;
        }

        private CPITProjectLayout projectReport()
        {
            CPITProjectLayout layout;
            // The && short-circuits, so piles are gathered only when the layout file could be
            // read. Either failure returns null, which the callers treat as nothing to export.
            if (CLayoutSerialize.ReadProjectLayout(out layout, reportLayoutName(CPITUIArgs.Instance.DefProjLayout, ".pjr")) && prepareReport(layout))
                return layout;
            return null;
        }

        private CPITSummaryLayout summaryReport()
        {
            CPITSummaryLayout layout;
            // Same steps for the summary report, using DefcbSummLayout and the .psr extension.
            if (CLayoutSerialize.ReadSummaryLayout(out layout, reportLayoutName(CPITUIArgs.Instance.DefcbSummLayout, ".psr")) && prepareReport(layout))
                return layout;
            return null;
        }

        /// <summary>
        /// 选择报告文件,取消时返回null
        /// </summary>
        private string askReportFile(string filter, string ext)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = filter;
            // The suggested file name is the project's text in the combo box plus the extension.
            dlg.FileName = cmbPrjList.Text + ext;
            return dlg.ShowDialog(this) == DialogResult.OK ? dlg.FileName : null;
        }

        /// <summary>
        /// 导出报告;导出后打开报告文件,没有关联程序时(如Mono)忽略
        /// </summary>
        private void exportReport(CPITLayout layout, string filter, string ext, Action<string> export)
        {
            string file;
            // No dialog is shown when no layout was prepared, and a cancelled dialog also ends
            // here.
            if (layout == null || (file = askReportFile(filter, ext)) == null)
                return;
            try
            {
                // Only Win32Exception is caught; any other exception from the export goes to the
                // caller.
                export(file);
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
        }

        private void tsmiExportWord_Click(object sender, EventArgs e)
        {
            CPITProjectLayout layout = projectReport();
            // The lambda uses the layout prepared above; exportReport checks it for null before
            // calling it.
            exportReport(layout, "Word(*.docx)|*.docx", ".docx", f => layout.ExportToWord(true, f));
        }

        private void tsmiExportEMF_Click(object sender, EventArgs e)
        {
            CPITProjectLayout layout = projectReport();
            exportReport(layout, "EMF(*.emf)|*.emf", ".emf", f => layout.ExportToEMF(f));
        }

        private void tsmiExportSummaryWord_Click(object sender, EventArgs e)
        {
            CPITSummaryLayout layout = summaryReport();
            exportReport(layout, "Word(*.docx)|*.docx", ".docx", f => layout.ExportToWord(true, f));
        }

        private void tsmiExportSummaryExcel_Click(object sender, EventArgs e)
        {
            CPITSummaryLayout layout = summaryReport();
            exportReport(layout, "Excel(*.xls)|*.xls", ".xls", f => layout.ExportToExcel(true, f));
        }

        private void tsmiPrintPreview_Click(object sender, EventArgs e)
        {
            CPITProjectLayout layout = projectReport();
            if (layout != null)
                layout.PrintPreview(false);
        }

        private void tsmiPrintReport_Click(object sender, EventArgs e)
        {
            CPITProjectLayout layout = projectReport();
            // Differs from the preview handler only in passing true to PrintPreview.
            if (layout != null)
                layout.PrintPreview(true);
        }

        private void tsmiPrintSummaryPreview_Click(object sender, EventArgs e)
        {
            CPITSummaryLayout layout = summaryReport();
            if (layout != null)
                layout.PrintPreview(false);
        }
        #endregion

        /// <summary>
        /// 关于
        /// </summary>
        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            new FrmStartForm(1).ShowDialog();
        }
    }
}
