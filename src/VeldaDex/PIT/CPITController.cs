/*
 * Ties one pile analysis log to a fixed list of wave controls, which together show a page of
 * channels, one channel per control. _curPageWave maps each control to its channel and is shifted
 * as the current channel moves. resetWaves reloads every control's channel, while refreshWaves
 * only redraws and highlights the control holding the current channel. Most editing methods push
 * the log and page onto the undo stack before changing the current channel and then redraw. A
 * clone taken at construction is used to restore waves, UI settings come from the shared
 * CPITUIArgs instance, and copied channel settings live in a static field.
 */
using System;
using System.Collections.Generic;
using VeldaDex.UI;

namespace VeldaDex.PIT
{
    /// <summary>
    /// 桩分析控制器:一个桩文件的分析日志,以及显示它的三个波形控件
    /// </summary>
    public class CPITController
    {
        #region 字段
        /// <summary>
        /// Undo and Redo get this field by ref and may replace it, so a log read earlier through
        /// CurAnalyseLog can stop being the one shown.
        /// </summary>
        private CPITAnalyseLog _curAnalyseLog;                  //当前分析日志
        /// <summary>
        /// Cloned in the constructor before NonNormalization and changeXAxisUnit touch the current
        /// log, so it holds the channels as loaded. The reset requests only clone from it and never
        /// hand it out.
        /// </summary>
        private CPITAnalyseLog _orgAnalyseLog;                  //载入时的分析日志,用于波形归位
        private List<ELTEVEXWave> _waveList;                    //波形控件
        /// <summary>
        /// Entry i is the channel number shown in _waveList[i], with one entry per control. When
        /// the page shifts, all entries move by the same amount.
        /// </summary>
        private List<int> _curPageWave = new List<int>();       //当前页各波形控件显示的通道号
        private CPITUndoRedo _undoRedo = new CPITUndoRedo();    //撤销与恢复
        /// <summary>
        /// Static, so a channel copied in one controller can be pasted in another. It holds a
        /// clone, not the live channel.
        /// </summary>
        private static CPITChanelData _copyChanel;              //复制的通道设置
        #endregion

        #region 属性
        public CPITAnalyseLog CurAnalyseLog
        {
            get { return _curAnalyseLog; }
        }

        public CPITUIArgs UIArgs
        {
            get { return CPITUIArgs.Instance; }
        }
        #endregion

        #region 构造
        /// <summary>
        /// 载入桩文件及其旁边的.log/.logx
        /// </summary>
        /// <param name="pitPathName">桩文件全路径</param>
        /// <param name="waves">显示通道的波形控件</param>
        public CPITController(string pitPathName, List<ELTEVEXWave> waves)
            : this(new CPITAnalyseLog(pitPathName), waves)
        {
        }

        /// <summary>
        /// 由已有的分析日志构造(如平台下载的数据)
        /// </summary>
        public CPITController(CPITAnalyseLog analyseLog, List<ELTEVEXWave> waves)
        {
            _curAnalyseLog = analyseLog;
            _orgAnalyseLog = CPITAlogrithm.Clone<CPITAnalyseLog>(analyseLog);
            _waveList = waves;
            // Picks the page's first channel so that the current channel is shown and the page
            // does not run past the last channel. With 10 channels, 4 controls and current channel
            // 8: Min(8, 6) = 6, so the page is 6..9. With current channel 2 the page is 2..5. With
            // 2 channels and 4 controls the start is negative, is raised to 0, and the clamp to
            // Count - 1 gives 0, 1, 1, 1.
            int start = Math.Min(_curAnalyseLog.CurChnNum, _curAnalyseLog.ChanelList.Count - _waveList.Count);
            for (int i = 0; i < _waveList.Count; i++)
            {
                _curPageWave.Add(Math.Min(Math.Max(start, 0) + i, _curAnalyseLog.ChanelList.Count - 1));
            }
            // When the setting is on, the loaded amplitudes are kept as they are. The clone above
            // was taken before this change.
            if (!UIArgs.WaveNormalize)
                _curAnalyseLog.NonNormalization();
            changeXAxisUnit();
            resetWaves();
        }
        #endregion

        #region 界面
        /// <summary>
        /// 保存界面设置
        /// </summary>
        public void SaveUIargs()
        {
            // Writes the shared UI settings to the configuration file at CPITGlobal.ConfigPath,
            // including the grid, x unit and analysis mode set through this controller.
            new CPITUIConfig(CPITGlobal.ConfigPath).SaveSysArgs(UIArgs);
        }

        /// <summary>
        /// 当前通道所在的波形控件
        /// </summary>
        public ELTEVEXWave GetCurWave()
        {
            int index = GetCurWaveIndex();
            return index >= 0 ? _waveList[index] : null;
        }

        /// <summary>
        /// 当前通道所在波形控件的序号
        /// </summary>
        public int GetCurWaveIndex()
        {
            // IndexOf gives the first control showing the current channel, or -1 when that channel
            // is not on the page; in that case GetCurWave returns null.
            return _curPageWave.IndexOf(_curAnalyseLog.CurChnNum);
        }

        /// <summary>
        /// 选择当前通道,不在当前页时翻页
        /// </summary>
        public void SetCurChanel(int chanelNum)
        {
            // Out-of-range numbers are ignored, which stops PrewOrNextWave at the first and last
            // channel.
            if (chanelNum < 0 || chanelNum >= _curAnalyseLog.ChanelList.Count)
                return;
            _curAnalyseLog.CurChnNum = chanelNum;
            if (!_curPageWave.Contains(chanelNum))
            {
                // Moves the whole page just far enough that the new channel lands in the first or
                // last control. With page 3..6 and channel 8, the shift is 8 - 6 = 2, giving page
                // 5..8. With channel 1, the shift is 1 - 3 = -2, giving page 1..4.
                int shift = chanelNum < _curPageWave[0] ? chanelNum - _curPageWave[0] : chanelNum - _curPageWave[_curPageWave.Count - 1];
                for (int i = 0; i < _curPageWave.Count; i++)
                    _curPageWave[i] += shift;
                // A moved page shows other channels, so the controls must reload. Otherwise only
                // the highlight moves and a redraw is enough.
                resetWaves();
            }
            else
            {
                refreshWaves();
            }
        }

        /// <summary>
        /// 上一条或下一条通道
        /// </summary>
        public void PrewOrNextWave(bool next)
        {
            SetCurChanel(_curAnalyseLog.CurChnNum + (next ? 1 : -1));
        }

        /// <summary>
        /// 显示或隐藏波形网格
        /// </summary>
        public void ShowGrid(bool show)
        {
            UIArgs.ShowWaveGrid = show;
            foreach (ELTEVEXWave wave in _waveList)
            {
                wave.ShowGrid = show;
                wave.Refresh(0);
            }
        }

        /// <summary>
        /// 更新列表项中的检测时间与建桩时间
        /// </summary>
        public void InitTagInfoTime(ref CTagInfo tag)
        {
            DateTime time;
            tag.PileNo = _curAnalyseLog.BasicInfo.PileNo;
            // A time that cannot be parsed leaves the tag's earlier value. The pile number is
            // copied in every case.
            if (DateTime.TryParse(_curAnalyseLog.BasicInfo.TestTime, out time))
                tag.TestTime = time;
            if (DateTime.TryParse(_curAnalyseLog.BasicInfo.BuildTime, out time))
                tag.BuildTime = time;
        }

        /// <summary>
        /// 按界面设置的坐标轴单位计算所有通道的横坐标
        /// </summary>
        private void changeXAxisUnit()
        {
            foreach (CPITChanelData chanel in _curAnalyseLog.ChanelList)
                chanel.ChangeXAxisUnit(UIArgs.XAxisUnit);
        }

        /// <summary>
        /// 各波形控件重新载入当前页的通道
        /// </summary>
        private void resetWaves()
        {
            for (int i = 0; i < _waveList.Count; i++)
            {
                _waveList[i].ShowGrid = UIArgs.ShowWaveGrid;
                // Each control gets this controller, its channel number and the index of the last
                // channel. refreshWaves then redraws it with the highlight.
                _waveList[i].ResetWave(this, _curPageWave[i], _curAnalyseLog.ChanelList.Count - 1);
            }
            refreshWaves();
        }

        /// <summary>
        /// 重绘波形,当前通道的标尺高亮
        /// </summary>
        private void refreshWaves()
        {
            int curIndex = GetCurWaveIndex();
            for (int i = 0; i < _waveList.Count; i++)
            {
                // Only the control holding the current channel gets the highlighted end of its x
                // background. When the current channel is off the page, no control does.
                _waveList[i].ChangeXBackColorEnd(i == curIndex);
                _waveList[i].Refresh(0);
            }
        }
        #endregion

        #region 波形操作
        /// <summary>
        /// 修改前压栈,以便撤销
        /// </summary>
        private void pushUndo()
        {
            // Callers push before they edit, so the stack holds the state to return to. A new edit
            // clears the redo stack, which drops any steps undone earlier.
            _undoRedo.UndoStack.Push(_curAnalyseLog, _curPageWave);
            _undoRedo.RedoStack.Clear();
        }

        /// <summary>
        /// 撤销
        /// </summary>
        public void Undo()
        {
            _undoRedo.Undo(ref _curAnalyseLog, ref _curPageWave);
            // Undo can bring back another log and page, so the controls are reloaded rather than
            // just redrawn; Redo below does the same.
            resetWaves();
        }

        /// <summary>
        /// 恢复
        /// </summary>
        public void Redo()
        {
            _undoRedo.Redo(ref _curAnalyseLog, ref _curPageWave);
            resetWaves();
        }

        /// <summary>
        /// 对当前通道执行波形指令
        /// </summary>
        /// <param name="type">指令类型</param>
        /// <param name="arg">指令参数:指数放大倍数、局部放大方向</param>
        public void WaveRequest(EWaveRequestType type, int arg = 0)
        {
            // The channel is taken before the snapshot. Every case edits this object in place
            // except the two resets, which put new channel objects into the list.
            CPITChanelData chanel = _curAnalyseLog.GetCurChanelData();
            pushUndo();
            switch (type)
            {
                case EWaveRequestType.SetPileTop:
                    chanel.SetPileTopOrBottom(true);
                    break;
                case EWaveRequestType.SetPileBottom:
                    chanel.SetPileTopOrBottom(false);
                    break;
                case EWaveRequestType.SetExpStart:
                    // The start point is taken at the base line, so the base line has to be moved
                    // there first through MoveBaseLine.
                    chanel.SetExpStartPoint(chanel.BaseLinePos);
                    break;
                case EWaveRequestType.Expand:
                    chanel.Expand(1);
                    break;
                case EWaveRequestType.Compress:
                    chanel.Expand(-1);
                    break;
                case EWaveRequestType.Reverse:
                    chanel.Reverse();
                    break;
                case EWaveRequestType.RotateUp:
                    chanel.Rotate(1);
                    break;
                case EWaveRequestType.RotateDown:
                    chanel.Rotate(-1);
                    break;
                case EWaveRequestType.ResetCurWave:
                    // Restores the current channel as it was loaded. It uses a new clone, so later
                    // edits leave the stored copy untouched.
                    _curAnalyseLog.ChanelList[_curAnalyseLog.CurChnNum] = CPITAlogrithm.Clone<CPITChanelData>(_orgAnalyseLog.ChanelList[_curAnalyseLog.CurChnNum]);
                    break;
                case EWaveRequestType.ResetAllWave:
                    _curAnalyseLog.ChanelList = CPITAlogrithm.Clone<List<CPITChanelData>>(_orgAnalyseLog.ChanelList);
                    break;
                case EWaveRequestType.ClearFront:
                    chanel.ClearFrontOrBehind(1);
                    break;
                case EWaveRequestType.ClearBehind:
                    chanel.ClearFrontOrBehind(-1);
                    break;
                case EWaveRequestType.LineZero:
                    chanel.LinearZero();
                    break;
                case EWaveRequestType.NonLineZero:
                    chanel.NonLinearZero();
                    break;
                case EWaveRequestType.ClearDCAfter:
                    chanel.WaveTailZero();
                    break;
                case EWaveRequestType.ExpAmplify:
                    chanel.ExpAmplify(chanel.ExpStartPoint, arg);
                    break;
                case EWaveRequestType.PartAmplify:
                    ELTEVEXWave wave = GetCurWave();
                    // The selection bounds of the current control are put in order, so a selection
                    // dragged right to left gives the same range.
                    chanel.PartZoom(Math.Min(wave.StartIndex, wave.EndIndex), Math.Max(wave.StartIndex, wave.EndIndex), arg);
                    break;
                case EWaveRequestType.Integrate:
                    chanel.Integrate();
                    break;
                case EWaveRequestType.Differentiate:
                    chanel.Differentiate();
                    break;
                case EWaveRequestType.CancelLastDefect:
                    chanel.DeleteDefect(false);
                    break;
                case EWaveRequestType.CancelAllDefect:
                    chanel.DeleteDefect(true);
                    break;
                case EWaveRequestType.RemoveCrest:
                    ELTEVEXWave crestWave = GetCurWave();
                    chanel.RemoveCreat(Math.Min(crestWave.StartIndex, crestWave.EndIndex), Math.Max(crestWave.StartIndex, crestWave.EndIndex));
                    break;
                case EWaveRequestType.SetBottomWave:
                    chanel.SetBottomWave(1);
                    break;
                case EWaveRequestType.SetBottomWaveRev:
                    chanel.SetBottomWave(-1);
                    break;
                case EWaveRequestType.Copy:
                    // A clone, so later edits of this channel do not change what Paste applies.
                    _copyChanel = CPITAlogrithm.Clone<CPITChanelData>(chanel);
                    break;
                case EWaveRequestType.Paste:
                    pasteChanelArgs(chanel);
                    break;
            }
            // The resets put new channel objects in the list, which the controls must load again.
            // The other requests edit in place and only need a redraw.
            if (type == EWaveRequestType.ResetCurWave || type == EWaveRequestType.ResetAllWave)
                resetWaves();
            else
                refreshWaves();
        }

        /// <summary>
        /// 把复制的通道设置(滤波、放大、分析方式、桩长波速)用到当前通道
        /// </summary>
        private void pasteChanelArgs(CPITChanelData chanel)
        {
            // Before any Copy there is nothing to paste and the channel is left unchanged,
            // although WaveRequest has already pushed an undo entry.
            if (_copyChanel == null)
                return;
            chanel.AnalyseType = _copyChanel.AnalyseType;
            chanel.AnalyseMode = _copyChanel.AnalyseMode;
            chanel.JudgeMethod = _copyChanel.JudgeMethod;
            chanel.ExpandMultiple = _copyChanel.ExpandMultiple;
            // Filters and exponential amplification are run on this channel's own data with the
            // copied parameters. The exponential start point stays this channel's own.
            chanel.LowPassFilter(_copyChanel.LowPass);
            chanel.HighPassFilter(_copyChanel.HighPass);
            chanel.ExpAmplify(chanel.ExpStartPoint, _copyChanel.ExpMultiple);
            chanel.RealPileSpeed = _copyChanel.RealPileSpeed;
            chanel.RealPileLen = _copyChanel.RealPileLen;
            // Length and speed are copied as a pair, then one is recalculated from the other
            // according to the analysis type just copied.
            recalcPileArgs(chanel);
        }

        /// <summary>
        /// 按分析方式由桩长(定波速时由波速)重新计算另一个
        /// </summary>
        private static void recalcPileArgs(CPITChanelData chanel)
        {
            // Analysis type 2 (fixed speed) starts from the speed. Types 1 and 3, and any other
            // value, start from the length.
            chanel.CalPileArgsByAnalyseInfo(chanel.AnalyseType == 2 ? chanel.RealPileSpeed : chanel.RealPileLen);
        }

        /// <summary>
        /// 对当前通道执行没有对应波形指令的修改(平滑、置零、滤波、指数放大起点等)
        /// </summary>
        public void EditChanel(Action<CPITChanelData> edit)
        {
            // The action must change the given channel in place, because nothing is put back into
            // the list and the controls are only redrawn.
            pushUndo();
            edit(_curAnalyseLog.GetCurChanelData());
            refreshWaves();
        }

        /// <summary>
        /// 左右移动基线
        /// </summary>
        public void MoveBaseLine(int step)
        {
            // No undo entry is pushed, so base line moves are not undone on their own.
            _curAnalyseLog.GetCurChanelData().MoveBaseLine(step);
            refreshWaves();
        }

        /// <summary>
        /// 在基线处设置桩顶或桩底
        /// </summary>
        public void SetPileTopOrBottom(bool top)
        {
            WaveRequest(top ? EWaveRequestType.SetPileTop : EWaveRequestType.SetPileBottom);
        }

        /// <summary>
        /// 搜索桩底
        /// </summary>
        /// <param name="type">1峰值 2跳跃点</param>
        /// <param name="auto">在桩长附近的范围内搜索</param>
        public void SearchBottomPos(int type, bool auto)
        {
            pushUndo();
            CPITChanelData chanel = _curAnalyseLog.GetCurChanelData();
            chanel.CalTopAndBottomPos(type, auto);
            recalcPileArgs(chanel);
            refreshWaves();
        }

        /// <summary>
        /// 按峰值法或跳跃点法重新判读当前通道的桩顶,再确定桩底
        /// </summary>
        /// <param name="judgeMethod">1峰值 2跳跃点</param>
        /// <param name="rangeSearch">在桩长附近的范围内搜索桩底</param>
        public void AutoJudge(int judgeMethod, bool rangeSearch)
        {
            pushUndo();
            CPITChanelData chanel = _curAnalyseLog.GetCurChanelData();
            // Unlike SearchBottomPos, this resets the top position to 0 before the search.
            chanel.PileTopPos = 0;
            chanel.CalTopAndBottomPos(judgeMethod, rangeSearch);
            recalcPileArgs(chanel);
            // Recomputes the x coordinates in the channel's own unit after the pile values have
            // changed.
            chanel.ChangeXAxisUnit(chanel.XAxisUnit);
            refreshWaves();
        }

        /// <summary>
        /// 在基线处设置缺陷
        /// </summary>
        public bool SetDefect(CPRTDefect defect)
        {
            pushUndo();
            // An undo entry is pushed even when the channel declines the defect and false is
            // returned.
            bool ret = _curAnalyseLog.GetCurChanelData().SetDefect(defect);
            refreshWaves();
            return ret;
        }

        /// <summary>
        /// 反转指定范围的波形
        /// </summary>
        /// <param name="all">所有通道</param>
        public void Reverse(int start, int end, bool all)
        {
            pushUndo();
            if (all)
            {
                // The same index range is reversed in every channel.
                foreach (CPITChanelData chanel in _curAnalyseLog.ChanelList)
                    chanel.Reverse(start, end);
            }
            else
            {
                _curAnalyseLog.GetCurChanelData().Reverse(start, end);
            }
            refreshWaves();
        }

        /// <summary>
        /// 设置分析方式(1定桩长 2定波速 3自定义)
        /// </summary>
        public void SetAnalyseType(int type)
        {
            // No undo entry and no redraw. The new type takes effect the next time the pile values
            // are recalculated.
            _curAnalyseLog.GetCurChanelData().AnalyseType = type;
        }

        /// <summary>
        /// 按分析方式由桩长或波速计算另一个
        /// </summary>
        /// <param name="baseVal">桩长(m)或波速(m/s)</param>
        /// <param name="isPileLen">baseVal是否为桩长</param>
        public void CalPileArgs(float baseVal, bool isPileLen)
        {
            pushUndo();
            CPITChanelData chanel = _curAnalyseLog.GetCurChanelData();
            chanel.CalPileArgsByAnalyseInfo(baseVal, isPileLen);
            chanel.ChangeXAxisUnit(chanel.XAxisUnit);
            refreshWaves();
        }

        /// <summary>
        /// 设置当前通道的分析模式(1定时差 2变时差)与判读方法(1峰值 2跳跃点)
        /// </summary>
        public void SetAnalyseMode(int analyseMode, int judgeMethod)
        {
            CPITChanelData chanel = _curAnalyseLog.GetCurChanelData();
            chanel.AnalyseMode = analyseMode;
            chanel.JudgeMethod = judgeMethod;
            // The mode also goes into the shared UI settings, which SaveUIargs writes out.
            UIArgs.AnalyseMode = analyseMode;
            refreshWaves();
        }

        /// <summary>
        /// 切换横坐标单位
        /// </summary>
        public void SetXAxisUnit(EAxisUnit unit)
        {
            // UIArgs is set first because changeXAxisUnit reads the unit from it.
            UIArgs.XAxisUnit = unit;
            changeXAxisUnit();
            resetWaves();
        }

        /// <summary>
        /// 各通道对齐到当前通道的桩顶
        /// </summary>
        public void AlignChanelToTopPos(bool align)
        {
            pushUndo();
            _curAnalyseLog.AlignChanelToTopPos(align);
            // Every channel may change, so all controls reload rather than just redraw.
            resetWaves();
        }

        /// <summary>
        /// 波形归一化
        /// </summary>
        public void Normalize(bool normalize)
        {
            // No undo entry is pushed, and UIArgs.WaveNormalize is left as it is.
            if (normalize)
                _curAnalyseLog.Normalization();
            else
                _curAnalyseLog.NonNormalization();
            resetWaves();
        }

        /// <summary>
        /// 按选中的通道重新计算平均波形
        /// </summary>
        /// <param name="calAvgList">通道1起每个通道是否参加平均(1参加 0不参加)</param>
        public void CalAvgWave(List<int> calAvgList)
        {
            pushUndo();
            // calAvgList[i] is the flag for channel i + 1, because channel 0 holds the average.
            // With 4 channels and {1, 0, 1}, channels 1 and 3 take part and channel 2 does not.
            // Entries past the last channel are ignored, and channels beyond a short list keep
            // their flags.
            for (int i = 0; i < calAvgList.Count && i + 1 < _curAnalyseLog.ChanelList.Count; i++)
                _curAnalyseLog.ChanelList[i + 1].CalAvgOrNot = calAvgList[i];
            // Keeps the old average in channel 0 out of the new one.
            _curAnalyseLog.ChanelList[0].CalAvgOrNot = 0;
            CPITChanelData avg = _curAnalyseLog.CalAvgChanelData();
            // The new average is put in the UI's x unit like the other channels, then replaces
            // channel 0 as a new object, hence resetWaves.
            avg.ChangeXAxisUnit(UIArgs.XAxisUnit);
            _curAnalyseLog.ChanelList[0] = avg;
            resetWaves();
        }
        #endregion

        #region 保存
        /// <summary>
        /// 保存分析结果
        /// </summary>
        public void SaveLogx(string fileName)
        {
            // Writes the current log with all edits; the loaded copy is not written.
            _curAnalyseLog.WriteLogxFile(fileName);
        }

        /// <summary>
        /// 另存为PITX文件
        /// </summary>
        public void SaveAsPitx(string fileName)
        {
            _curAnalyseLog.WritePitxFile(fileName);
        }
        #endregion
    }
}
