/*
 * Implements the main form's working behaviour: it lays out the wave, simulated-pile and spectrum
 * panels, records pile defects, lists projects and pile files, copies, renames and exports pile
 * records, tracks unsaved edits, and keeps display preferences. Several editing handlers call
 * setChanged to raise _isChanged. judgeChanged and the two save-as handlers read that flag before
 * work that would leave or export the current pile. The unit, time-format and language menus write
 * into the controller's UI arguments and persist them with SaveUIargs, then redraw through
 * showPileAnalyseInfo or restart the application. Save progress is reported by a BackgroundWorker
 * whose completion starts a timer that hides and resets the status bar.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using VeldaDex.PIT;
using VeldaDex.PIT.Contract;
using VeldaDex.UI;
using RentaRo.Properties;

namespace RentaRo
{
  /// <summary>
  /// 接口 窗体主要的实现功能
  /// </summary>
  public partial class ELTEVEXMain : Form
  {
    #region methods
    #region private

    /// <summary>
    /// 显示窗体中与文件波形相关的面板
    /// </summary>
    /// <param name="singleWave">是否显示单波形</param>
    private void singleWaveOrNot(bool singleWave , bool showSpectrum = false , bool showAllWave = false)
    {
      // The wave area takes what the explorer panel leaves after the pile-argument panel and a
      // 5-pixel gap, e.g. 600 - 200 - 5 = 395.
      WavePanel.Height = ExplorePanel.Height - PileArgPanel.Height - 5;
      if (singleWave)
      {
        if (Controller != null && Controller.CurAnalyseLog != null)
        {
          // An empty or "false" JudgeRead clears JudgeSave and any other text sets it; only the
          // first wave control is updated, whichever wave is about to be shown.
          if (Controller.CurAnalyseLog.FileInf.JudgeRead == "" ||
              Controller.CurAnalyseLog.FileInf.JudgeRead == "false")
            _waveList[0].JudgeSave = false;
          else
            _waveList[0].JudgeSave = true;
        }

        // From here Controller and its CurAnalyseLog are used directly, so single-wave mode
        // expects a loaded analysis log.
        int curWaveIndex = Controller.GetCurWaveIndex();
        panelSimpile.Height = 80;
        panelSimpile.Visible = true;
        eltevexSimPile.RedrawSimPile(Controller.CurAnalyseLog);
        // The height left under the 80-pixel simulated-pile strip goes to the wave alone or is
        // split between wave and spectrum.
        int remainHeight = WavePanel.Height - panelSimpile.Height;
        if (showSpectrum)
        {
          // Integer division gives the wave three fifths and the spectrum gets the remainder, so
          // the two always add up to remainHeight; e.g. 315 gives 189 and 126.
          _waveList[curWaveIndex].Height = remainHeight * 3 / 5;
          _waveList[curWaveIndex].Visible = true;
          panelSpectrum.Height = remainHeight - _waveList[curWaveIndex].Height;
          panelSpectrum.Visible = true;
          eltevexSpectrum.RedrawSpectrum(Controller.CurAnalyseLog , Controller.CurAnalyseLog.BasicInfo.SampleInterval , Controller.CurAnalyseLog.BasicInfo.RefineIndex);
        }
        else
        {
          _waveList[curWaveIndex].Height = remainHeight;
          _waveList[curWaveIndex].Visible = true;
          panelSpectrum.Height = 0;
          panelSpectrum.Visible = false;
        }

        // Only the current wave stays visible, so it fills the area sized above.
        for (int i = 0 ; i < _waveList.Count ; i++)
        {
          if (i != curWaveIndex)
          {
            _waveList[i].Visible = false;
          }
        }

        // The shown wave is marked as maximised and takes the caller's show-all choice before
        // being redrawn from offset 0.
        _waveList[curWaveIndex].ShowMaxed = true;
        _waveList[curWaveIndex].ShowAllWave = showAllWave;
        _waveList[curWaveIndex].Refresh(0);
      }
      else
      {
        if (Controller != null && Controller.CurAnalyseLog != null)
        {
          if (Controller.CurAnalyseLog.FileInf.JudgeRead == "" ||
              Controller.CurAnalyseLog.FileInf.JudgeRead == "false")
            _waveList[0].JudgeSave = false;
          else
            _waveList[0].JudgeSave = true;
        }

        // Multi-wave mode collapses both side panels, so waveAreaHeight below equals
        // WavePanel.Height.
        panelSimpile.Height = 0;
        panelSimpile.Visible = false;
        panelSpectrum.Height = 0;
        panelSpectrum.Visible = false;
        int waveAreaHeight = WavePanel.Height - panelSimpile.Height - panelSpectrum.Height;
        for(int i = 0 ; i < _waveList.Count ; ++i)
        {
          _waveList[i].Visible    = true;
          // Each wave gets a third of the area rounded to nearest, e.g. 395 / 3 = 131.67 gives
          // 132, whatever the number of entries in _waveList.
          _waveList[i].Height     = (int)(waveAreaHeight / 3.0 + 0.5);
          _waveList[i].ShowMaxed  = false;
          _waveList[i].ShowAllWave = false;
          _waveList[i].Refresh(0);
        }
      }
    }

    /// <summary>
    /// 设置桩身缺陷
    /// </summary>
    private void setDefect(bool quikSet = false)
    {
      // A quick set sends a common-grade defect with -1 for both numeric arguments and an empty
      // description, without opening the dialog.
      if (quikSet)
      {
        // When the controller rejects the defect, the warning is shown and the method returns
        // before setChanged, so the form is not marked modified.
        if (!Controller.SetDefect(new CPRTDefect(EDefectType.Defect, EDefectGrade.Common, -1 , -1 , "")))
        {
          System.Windows.Forms.MessageBox.Show(Resources.String21, Resources.String22,
            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
          return;
        }
        showPileAnalyseInfo();
      }
      else
      {
        ELTEVEXFrmAddDefect frm = new ELTEVEXFrmAddDefect(Controller);
        // Cancelling the dialog returns early as well, leaving _isChanged untouched.
        if (frm.ShowDialog() == DialogResult.OK)
        {
          if (!Controller.SetDefect(frm.Defect))
          {
            System.Windows.Forms.MessageBox.Show(Resources.String21, Resources.String22,
              System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            return;
          }

          showPileAnalyseInfo();
        }
        else
          return;
      }

      setChanged();
    }

    /// <summary>
    /// 初始化项目列表控件
    /// </summary>
    private void initProjList()
    {
      // Combo entries are added in the same order as _recentFiles, so a SelectedIndex doubles as
      // an index into that list, which refreshPrjInfo and tsMenuCopyPileFile rely on.
      cmbPrjList.Items.Clear();//清除ComboBox的菜单项
      for (int i = 0; i < _recentFiles.Count; i++)//添加近期文件列表
        cmbPrjList.Items.Add(Path.GetFileName(_recentFiles[i]));

      if (_recentFiles.Count > 0)//默认选中第一条记录
      {
        // Setting SelectedIndex on a ComboBox raises its SelectedIndexChanged event when the index
        // changes, before updataRecentFiles runs.
        cmbPrjList.SelectedIndex = 0;
        updataRecentFiles();//更新近期文件
      }
    }

    /// <summary>
    /// 刷新项目信息
    /// </summary>
    public void refreshPrjInfo()
    {
      if (cmbPrjList.SelectedIndex >= 0)
      {
        // Project details are read from the info.prj file inside the selected project folder.
        CProjInfo prjInfo = new CProjInfo(_recentFiles[cmbPrjList.SelectedIndex] + "\\info.prj");
        lblPrjName.Text = prjInfo.ProjName;
        lblBuilder.Text = prjInfo.Builder;
        lblTestLtd.Text = prjInfo.TestLtd;
        lblTester.Text = prjInfo.Tester;
        lblAuditor.Text = prjInfo.Auditor;
      }
    }

    /// <summary>
    /// 计算检测分析的文件个数
    /// </summary>
    private void calAnalysedPileFileCount()
    {
      int cnt = 0;
      // A pile counts as analysed when a .log or .logx file sits beside its pile file, and the
      // label reads e.g. "3/10".
      for(int i = 0 ; i < lvPileList.Items.Count ; ++i)
      {
        var info = (CTagInfo)lvPileList.Items[i].Tag;
        if (File.Exists(info.PathName + ".log")||File.Exists(info.PathName + ".logx"))
        {
          ++cnt;
        }
      }

      lbAnaCnt.Text = cnt + "/" + lvPileList.Items.Count;
    }

    /// <summary>
    /// 在各种重绘函数中调用此函数，表明当前页面已被修改且未保存，点击桩文件列表时会弹出保存提示对话框
    /// </summary>
    private void setChanged()
    {
      _isChanged = true;
    }

    /// <summary>
    ///根据 左键菜单 选择 对应的桩身文件
    /// </summary>
    /// <param name="fileName">待选中桩的文件</param>
    private void selectPileFile(string fileName)
    {
      // Names are compared without extensions and with case-sensitive equality, and the first
      // matching list item wins.
      string pileFileName = Path.GetFileNameWithoutExtension(fileName);//获取待匹配的桩文件名，不包含扩展名
      for (int i = 0; i < lvPileList.Items.Count; i++)
      {
        string file = Path.GetFileNameWithoutExtension(lvPileList.Items[i].Text);//获取list中对应桩文件名
        if (pileFileName == file)
        {
          lvPileList.Focus();                   //让列表获取焦点
          lvPileList.Items[i].Selected = true;  //选中目标
          // Making the match the top item scrolls it into view.
          lvPileList.TopItem = lvPileList.Items[i];//让第一条显示的为目标项
          break;
        }
      }
    }

    /// <summary>
    /// 检查窗体是否被改动，如被改动则弹出保存窗口
    /// </summary>
    /// <returns>返回true表示继续点击，false为取消继续</returns>
    private bool judgeChanged()
    {
      bool ret = true;
      if (_isChanged)
      {
        // Yes saves, No discards and Cancel aborts the caller's pending action.
        DialogResult dialog = MessageBox.Show(Resources.String26, Resources.String2,
          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
        if (dialog == DialogResult.Cancel)
        {
          // Cancel keeps the unsaved flag and returns false, so the caller must stop.
          _isChanged = true;
          ret        = false;
        }
        else if (dialog == DialogResult.No)
        {
          // No discards the flag and leaves ret true, so the click goes on without saving.
          _isChanged = false;
        }
        else if (dialog == DialogResult.Yes)
        {
          // Yes runs the save handler with null arguments and still returns true; this method does
          // not clear the flag itself on this path.
          tsmiSave_Click(null, null);//保存提示时，点击保存则会保存文件
        }
      }

      return ret;
    }

    /// <summary>
    /// 反转指定范围的波形
    /// </summary>
    /// <param name="point1">测点1</param>
    /// <param name="point2">测点2</param>
    private void reverseRangeWave(int point1, int point2)
    {
      if (Controller == null)
      {
        return;
      }

      // The two points are put in order, e.g. (120, 40) becomes start 40 and end 120; the show-all
      // menu state is passed along.
      int start = point1 > point2 ? point2 : point1;
      int end = point1 > point2 ? point1 : point2;
      Controller.Reverse(start, end , tsmiShowAll.Checked);
      setChanged();
    }

    /// <summary>
    /// 工程文件列表中单击右键执行事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void lvPileList_MouseClick(object sender, MouseEventArgs e)
    {
      // The context menu opens only for a right click while at least one pile is selected.
      if (e.Button == MouseButtons.Right && lvPileList.SelectedItems.Count != 0)
      {
        // Show(Point) takes screen coordinates, so the click point is converted from the list's.
        contextMenuStrip.Show(lvPileList.PointToScreen(e.Location));
      }
    }

    /// <summary>
    /// 工程文件列表中选择另存
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tsMenuCopyPileFile_Click(object sender, EventArgs e)
    {
      if (lvPileList.SelectedItems.Count == 0)
      {
        System.Windows.Forms.MessageBox.Show(Resources.String166);
        return;
      }

      try
      {
        SaveFileDialog dlg = new SaveFileDialog();
        CTagInfo info = lvPileList.SelectedItems[0].Tag as CTagInfo;
        // An exact, case-sensitive ".PIT" extension picks the PIT filter, and every other
        // extension falls back to the PITX filter.
        if (Path.GetExtension(info.PathName) == ".PIT")
        {
          dlg.Filter = "低应变原始文件(*.PIT)|*.PIT";
        }
        else
        {
          dlg.Filter = "低应变原始文件(*.PITX)|*.PITX";
        }

        // The dialog opens in the selected project folder, so a project must be selected in the
        // combo.
        dlg.InitialDirectory = _recentFiles[cmbPrjList.SelectedIndex];
        dlg.FileName = lvPileList.SelectedItems[0].Text;
        if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          // File.Copy with two arguments does not overwrite, so an existing target throws and ends
          // up in the catch below.
          System.IO.File.Copy(info.PathName, dlg.FileName);         
          // The project-selection handler is re-run with null arguments to rebuild the view after
          // the copy.
          cmbPrjList_SelectedIndexChanged(null, null);
        }
      }
      catch (Exception ex)
      {
        System.Windows.Forms.MessageBox.Show(ex.Message);
      }
     
    }

    /// <summary>
    ///     工程文件列表中选择重命名
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tsMenuRename_Click(object sender, EventArgs e)
    {
      if (cmbPrjList.Items.Count == 0)
      {
        return;
      }

      // The rename dialog receives the list and the current pile's index; on OK the new pile
      // number goes into txtPileNo before the basic info is updated.
      var dlg = new ELTEVEXFrmSelectFile(lvPileList, _curPileFile.Index);
      if (dlg.ShowDialog() == DialogResult.OK)
      {
        txtPileNo.Text = dlg.GetNewPileNO();//列表修改完后能触发更新桩号的重绘
        updatePileBasicInfo();
      }
    }

    /// <summary>
    /// 工程文件列表中选择检索工具
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tsMenuSelect_Click(object sender, EventArgs e)
    {
      if (cmbPrjList.Items.Count == 0)
      {
        return;
      }

      // Index -1 opens the same dialog without a preselected pile.
      ELTEVEXFrmSelectFile dlg = new ELTEVEXFrmSelectFile(lvPileList, -1);
      dlg.ShowDialog();
    }

    /// <summary>
    /// 工程文件列表中排序工具
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tsMenuSort_Click(object sender, EventArgs e)
    {
      // Each branch installs a new sorter with a preset order and then calls the column-click
      // handler for column 0 to sort.
      ToolStripMenuItem item = sender as ToolStripMenuItem;
      if (item.Name == "tsMenuSortNameUp")//桩号名排序升
      {
        var columnSorter   = new ListViewColumnSorter();
        columnSorter.Order = System.Windows.Forms.SortOrder.Descending;//升序方式      
        lvPileList.ListViewItemSorter = columnSorter;
        lvPileList_ColumnClick(lvPileList, new ColumnClickEventArgs(0));//真正执行排序

      }
      else if (item.Name == "tsMenuSortNameDown")
      {
        var columnSorter   = new ListViewColumnSorter();
        columnSorter.Order = System.Windows.Forms.SortOrder.Ascending;//降序方式      
        lvPileList.ListViewItemSorter = columnSorter;
        lvPileList_ColumnClick(lvPileList, new ColumnClickEventArgs(0));//真正执行排序
      }
    }

    /// <summary>
    /// 执行进度条保存
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void bgwSaveStatus_DoWork(object sender, DoWorkEventArgs e)
    {
      // Progress is reported for 0 to totalValue inclusive, 50 ms apart, so 20 gives 21 reports
      // over about 1.05 seconds; the result is true only when the argument is exactly 20.
      int totalValue = (int)e.Argument;
      for (int i = 0; i <= totalValue; i++)
      {
        bgwSaveStatus.ReportProgress(i);
        System.Threading.Thread.Sleep(50);
      }

      if (totalValue == 20)
      {
        e.Result = true;
      }
      else
      {
        e.Result = false;
      }
    }

    /// <summary>
    /// 进度条显示
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void bgwSaveStatus_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      // The reported value is ignored; the bar advances by its own step each time.
      this.statusProgressBar.PerformStep();
    }

    /// <summary>
    /// 进度条保存完成后执行
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void bgwSaveStatus_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // The bool result chosen in DoWork picks the status text and colour, and the timer then
      // hides the bar.
      if ((bool)e.Result)
      {
        toolStripSpace.Text = "保存成功";
        toolStripSpace.ForeColor = Color.Blue;
      }
      else
      {
        toolStripSpace.Text = "保存失败";
        toolStripSpace.ForeColor = Color.Red;
      }
      this.timer.Start();
    }

    /// <summary>
    ///进度条的动作
    /// </summary>
    /// <param name="per">百分比</param>
    private void ChangePB(int per)
    {
      // Called from a worker thread, the method re-invokes itself on the bar's UI thread, where
      // InvokeRequired is false and the else branch sets the value.
      if (statusProgressBar.ProgressBar.InvokeRequired)//让实际状态栏在子线程里可操作
      {
        ChangePBDg cpb = new ChangePBDg(ChangePB);
        this.statusProgressBar.ProgressBar.Invoke(cpb,new object[] { per });
      }
      else
      {
        this.statusProgressBar.Value = per;
      }
    }

    /// <summary>
    /// 设置隐藏状态栏的时间
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void timer_Tick(object sender, EventArgs e)
    {
      // The timer acts once per save: after a 300 ms pause on the UI thread it hides and resets
      // the bar and label, then stops itself.
      Thread.Sleep(300);
      this.statusProgressBar.Visible = false;
      this.toolStripSpace.Visible = false;
      this.toolStripSpace.Text = "正在保存:";
      this.statusProgressBar.Value = 0;
      this.timer.Stop();
    }
    #endregion
    #endregion

    #region 联系技术支持
    /// <summary>
    /// 菜单中选中联系技术支持触发打开邮箱事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tsmiVisitVeldaDexEmail_Click(object sender, EventArgs e)
    {
      // Starting a mailto URI hands it to the system's default mail handler.
      System.Diagnostics.Process.Start("mailto:support@vendor.example?Subject=[Feedback] suggest");
    }
    #endregion

    private void txtIntegrityDetail_TextChanged(object sender, EventArgs e)
    {
    }

    private void cmbIntensity_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Changing intensity or pile type marks the form as having unsaved edits.
      setChanged();
    }

    private void cmbPileType_SelectedIndexChanged(object sender, EventArgs e)
    {
      setChanged();
    }
       
    /// <summary>
		/// 刷新detail界面中文字
		/// </summary>
    private void refreshDetail()
		{
      // This default text is kept only when the current channel has no defects.
      string text = Resources.String23;
      
      var list = Controller.CurAnalyseLog.GetCurChanelData().DefectList;
      if (list.Count > 0)
      {
        text = "";
        for (int i = 0; i < list.Count; ++i)
        {
          var defect = list[i];
          text += Resources.String24;//"第"
          // The integer value of the unit type is used as the number of decimals, e.g. a value of
          // 2 gives the format F2 and "3.50m".
          text += string.Format("{0:F" + (int)CPITUIArgs.Instance.UnitType + "}m", defect.Distance);
          text += Resources.String25;//"米处："
          text += string.Format("{0}；", defect.Desc);
        }
      }

      // The built text is written back to the current channel's IntegrityDetail, not to a control.
      Controller.CurAnalyseLog.GetCurChanelData().IntegrityDetail = text;
    }

    #region 单位换算

    /// <summary>
    /// 单位换算：米
    /// </summary>

    private void tsmiUnitM_Click(object sender, EventArgs e)
    {
      // The three unit items act as a radio group; the choice is saved to the UI arguments and the
      // analysis view is redrawn in the new unit.
      tsmiUnitM.Checked = true;
      tsmiUnitCm.Checked = false;
      tsmiUnitDm.Checked = false;
      _controller.UIArgs.UnitType = EUnitType.M;
      _controller.SaveUIargs();
      showPileAnalyseInfo();   
    }

    /// <summary>
    /// 单位换算：分米
    /// </summary>

    private void tsmiUnitDm_Click(object sender, EventArgs e)
    {
      tsmiUnitM.Checked = false;
      tsmiUnitCm.Checked = false;
      tsmiUnitDm.Checked = true;
      _controller.UIArgs.UnitType = EUnitType.DM;
      _controller.SaveUIargs();
      showPileAnalyseInfo();
    }

    /// <summary>
    /// 单位换算：厘米
    /// </summary>

    private void tsmiUnitCm_Click(object sender, EventArgs e)
    {
      tsmiUnitM.Checked = false;
      tsmiUnitCm.Checked = true;
      tsmiUnitDm.Checked = false;
      _controller.UIArgs.UnitType = EUnitType.CM;
      _controller.SaveUIargs();
      showPileAnalyseInfo();
    }

    #endregion

    #region 时间

    private void tsmiEnableBuildTime_Click(object sender, EventArgs e)
    {
      if (Controller == null)
      {
        return;
      }
      // Toggling switches the date picker between date only and date with time, and the choice is
      // saved.
      tsmiEnableBuildTime.Checked = !tsmiEnableBuildTime.Checked;
      Controller.UIArgs.ShowBuildTime = tsmiEnableBuildTime.Checked;
      string dtFormat = tsmiEnableBuildTime.Checked ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd";
      dtBuildTime.CustomFormat = dtFormat;
      Controller.SaveUIargs();
    }

    private void tsmiEnableTestTime_Click(object sender, EventArgs e)
    {
      if (Controller == null)
      {
        return;
      }
      tsmiEnableTestTime.Checked = !tsmiEnableTestTime.Checked;
      Controller.UIArgs.ShowTestTime = tsmiEnableTestTime.Checked;
      string dtFormat = tsmiEnableTestTime.Checked ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd";
      dtTestTime.CustomFormat = dtFormat;
      Controller.SaveUIargs();
    }

    #endregion

    #region 单位切换：桩长速度

    /// <summary>
    /// 米/秒 与 千米/秒
    /// </summary>
    private void tsmiWSUnitKM_Click(object sender, EventArgs e)
    {
      // The paired items are forced to opposite states, so clicking an already checked item
      // unchecks it and switches to the other unit.
      tsmiWSUnitKM.Checked = !tsmiWSUnitKM.Checked;
      bool isKM = tsmiWSUnitKM.Checked;
      tsmiWSUnitM.Checked = !isKM;
      Controller.UIArgs.WSUnitType = isKM ? EWSUnitType.KM : EWSUnitType.M;
      Controller.SaveUIargs();
      showPileAnalyseInfo();
    }

    private void tsmiWSUnitM_Click(object sender, EventArgs e)
    {
      tsmiWSUnitM.Checked = !tsmiWSUnitM.Checked;
      bool isM = tsmiWSUnitM.Checked;
      tsmiWSUnitKM.Checked = !isM;
      Controller.UIArgs.WSUnitType = isM ? EWSUnitType.M : EWSUnitType.KM;
      Controller.SaveUIargs();
      showPileAnalyseInfo();
    }

    #endregion

    #region 单位语言
    /// <summary>
    /// 切换中文
    /// </summary>
    private void tsmiChinese_Click(object sender, EventArgs e)
    {
      if (CPITUIArgs.Instance.LanguageType == 0)
      {
        return;
      }
      // The new language value is saved before the restart, so the restarted application starts
      // with it.
      CPITUIArgs.Instance.LanguageType = 0;
      Controller.SaveUIargs();
      System.Windows.Forms.Application.ExitThread();
      System.Windows.Forms.Application.Restart();
    }

    /// <summary>
    /// 切换英文
    /// </summary>
    private void tsmiEnglish_Click(object sender, EventArgs e)
    {
      if (CPITUIArgs.Instance.LanguageType == 1)
      {
        return;
      }
      CPITUIArgs.Instance.LanguageType = 1;
      Controller.SaveUIargs();
      Application.ExitThread();
      System.Windows.Forms.Application.Restart();
    }
    #endregion

    private void radCustom_CheckedChanged(object sender, EventArgs e)
    {
      // One handler serves all three radio buttons; if none is checked, -1 is passed to the
      // controller unchanged.
      int type = -1;
      if (radFixLen.Checked)
      {
        type = (int)PITAnalyseType.eFixLength;
        txtPileLen.Enabled = true;
        txtPileSpeed.Enabled = false;
      }
      else if (radFixSpeed.Checked)
      {
        type = (int)PITAnalyseType.eFixSpeed;
        txtPileLen.Enabled = false;
        txtPileSpeed.Enabled = true;
      }
      else if(radCustom.Checked)
      {
        type = (int)PITAnalyseType.eCustom;
        txtPileLen.Enabled = true;
        txtPileSpeed.Enabled = true;
      }

      _controller.SetAnalyseType(type);
    }

    /// <summary>
    /// 另存为工程文件
    /// </summary>
    /// <param name="targetPath"></param>
    private void savePrjAsPitx(string targetPath)
    {
      int total = lvPileList.Items.Count;
      bool success = true;
      // Each pile is exported in turn; any exception ends the loop, shows an error and skips
      // opening the folder.
      Directory.CreateDirectory(targetPath);
      ELTEVEXFrmProgress frm = new ELTEVEXFrmProgress(0, total);
      frm.Show();
      try
      {
        for (int i = 0 ; i < total ; ++i)
        {
          CTagInfo info = lvPileList.Items[i].Tag as CTagInfo;
          string destFilePath = targetPath + "\\" + info.FileName + ".logx";
          if (File.Exists(destFilePath))
          {
            // A stale .logx with the pile's name in the target folder is removed before export.
            File.Delete(destFilePath);
          }

          // A temporary controller is built from each pile file and given the form's own wave
          // controls.
          var tempController = new CPITController(info.PathName , _waveList);
          string destPath = info.FileName + ".PITX";
          // A name clash with an existing export gets a "(PIT)" suffix, e.g. P1.PITX becomes
          // P1(PIT).PITX.
          if (File.Exists(targetPath + "/" + destPath))
          {
            destPath = info.FileName + "(PIT)" + ".PITX";
          }
          tempController.SaveAsPitx(targetPath + "/" + destPath);
          frm.Run();
        }
      }
      catch (Exception ex)
      {
        success = false;
        MessageBox.Show(ex.Message, Resources.String94, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        // The progress form is closed on success and failure alike.
        frm.Close();
      }

      if(success)
        Process.Start(targetPath);
    }

    /// <summary>
    /// 保存为文件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tsmiSaveAsFile_Click(object sender, EventArgs e)
    {
      if (lvPileList.SelectedItems.Count == 0)
      {
        System.Windows.Forms.MessageBox.Show(Resources.String166);
        return;
      }

      // The chosen path is used both as the PITX target and, with ".logx" appended, as a file
      // deleted beforehand.
      SaveFileDialog dlg = new SaveFileDialog();
      CTagInfo info = lvPileList.SelectedItems[0].Tag as CTagInfo;
      dlg.Filter = Resources.String157 + "(*.PITX)|*.PITX";
      dlg.FileName = info.FileName;
      if (dlg.ShowDialog() == DialogResult.OK)
      {
        string destPath = dlg.FileName +".logx";
        if (File.Exists(destPath))
        {
          File.Delete(destPath);
        }
        // Unsaved edits are first written to the pile's own .logx so the export carries them, and
        // the flag is then cleared.
        if (_isChanged)
        {
          updatePileBasicInfo();
          info.Interpretated = true;
          _controller.SaveLogx(info.PathName+ ".logx");
          _isChanged = false;
        }
        _controller.SaveAsPitx(dlg.FileName);

        // Explorer opens with the exported file selected.
        Process.Start("Explorer", "/select," + dlg.FileName);
      }

    }

    /// <summary>
    /// 另存为工程文件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tsmiSaveAsPrj_Click(object sender, EventArgs e)
    {
      if (lvPileList.SelectedItems.Count == 0)
      {
        System.Windows.Forms.MessageBox.Show(Resources.String166);
        return;
      }

      SaveFileDialog dlg = new SaveFileDialog();
      // The project name is offered as the default name, and the chosen path is later used as a
      // folder.
      dlg.FileName = cmbPrjList.Text;

      if (dlg.ShowDialog() == DialogResult.OK)
      {
        CTagInfo info = lvPileList.SelectedItems[0].Tag as CTagInfo;
        if (_isChanged)
        {
          updatePileBasicInfo();
          info.Interpretated = true;
          _controller.SaveLogx(info.PathName + ".logx");
          _isChanged = false;
        }

        savePrjAsPitx(dlg.FileName);
        // Once the export is done, the form's controller is rebuilt from the selected pile.
        _controller = new CPITController(info.PathName, _waveList);
      }
     
    }

    /// <summary>
    /// 打开云服务下载列表
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tsmiOpenCloud_Click(object sender, EventArgs e)
    {
      ELTEVEXFrmCloud frmCloud = new ELTEVEXFrmCloud();
      frmCloud.ShowDialog();
    }

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Designer components are disposed only on an explicit Dispose call, and the base form
      // always runs its own cleanup.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
