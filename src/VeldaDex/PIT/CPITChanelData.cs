/*
 * Models a pile integrity test: file metadata, per-pile settings, one channel's waveform with its
 * editing and analysis operations, and the UI settings singleton with its XML config store. Each
 * channel keeps BackupDataY, the full captured waveform, and CurDataY, a view shifted by
 * MoveLRCounter. Most edits are applied to both series, with current indices translated to backup
 * indices through CalBackupPointIndex. PileTopPos and PileBottomPos are sample indices that drive
 * pile length, wave speed, defect distances and the X axis, which is shifted so the pile top reads
 * zero. adjustXAxis indexes CurDataX at PileTopPos, so CurDataX must already hold that index when
 * MoveLeftOrRight, the filters or CalTopAndBottomPos run.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using Newtonsoft.Json;
using RentaRo;
using RentaRo.Properties;

namespace VeldaDex.PIT
{
    /// <summary>
    /// Describes the data file and the acquisition software; every field starts empty and Clear
    /// sets all six back to empty strings.
    /// </summary>
    [Serializable]
    public class CPITFileInfo
    {
        public string FileType = "";            //数据文件类型
        public string FileVer = "";             //数据文件版本
        public string SoftName = "";            //数据采集软件名称
        public string SoftVersion = "";         //数据采集软件版本
        public string FpgaVersion = "";         //固件数据
        public string JudgeRead = "";           //判读记录

        //清空记录
        public void Clear()
        {
            FileType = "";
            FileVer = "";
            SoftName = "";
            SoftVersion = "";
            FpgaVersion = "";
            JudgeRead = "";
        }
    }

    /// <summary>
    /// Pile-level settings for a test; the int fields mostly start at -1 or 0 and the text fields
    /// at empty strings.
    /// </summary>
    [Serializable]
    public class CPITBasicInfo
    {
        public string ProjName = "";            //工程名称
        public string PileNo = "";              //桩号
        public float PrePileLen = 0;            //预设桩长，单位:mm
        public string PileDiameter1 = "";       //桩径1，圆桩或方桩的直径，或异形桩的横截面积
        public string PileDiameter2 = "";       //桩径2，方桩的桩宽或异形桩的横截面周长
        public int PileShape = -1;              //桩形状
        public int PileType = -1;               //桩类型
        public string ExpandBottom = "0";       //扩底直径（圆直径或方边长
        public int PreSpeed = 0;                //预设波速，预设声速，单位:m/s
        public int LowPass = 20000;             //低通滤波
        public int HighPass = 0;                //高通滤波
        public int ExpNum =0;                   //指数放大倍数
        public int Integrate = -1;              //积分
        public int SensorType = -1;             //传感器类型
        public float SensorArg = -1;            //传感器比值，单位:MV/(m/s)
        public float SampleInterval = 0;        //采样间隔，单位:us
        public int SamplePointCount = 0;        //采样总点数
        public int TriggerLevel = -1;           //触发电平
        public int SampleCount = 0;             //叠加次数
        public string TestTime = "";            //测试时间
        public string BuildTime = "";           //建桩时间
        public int Intensity = -1;              //混凝土强度
        public string TestNormal = "";          //检测规范
        public string DesignTopHeight = "";     //桩顶设计高程
        public string DesignBottomHeight = "";  //桩底设计高程
        public string TestTopHeight = "";       //桩顶测试高程
        public int RefineIndex = 1;             //最近的诊断精度索引

        /// <summary>
        /// Restores the initial field values, except LowPass, HighPass, ExpNum and Integrate, which
        /// keep whatever they hold.
        /// </summary>
        public void Clear()
        {
            ProjName = "";
            PileNo = "";
            PrePileLen = 0;
            PileDiameter1 = "";
            PileDiameter2 = "";
            PileShape = -1;
            PileType = -1;
            ExpandBottom = "0";
            PreSpeed = 0;
            SensorType = -1;
            SampleInterval = 0;
            SensorArg = -1;
            SamplePointCount = 0;
            TriggerLevel = -1;
            SampleCount = 0;
            TestTime = "";
            BuildTime = "";
            Intensity = -1;
            TestNormal = "";
            DesignTopHeight = "";
            DesignBottomHeight = "";
            TestTopHeight = "";
            RefineIndex = 1;
        }

        /// <summary>
        /// Keeps at most the first two space-separated tokens, joined by one space: "A B C" stores
        /// "A B" and "A" stores "A". Split always returns at least one element, so TestTime is
        /// always overwritten.
        /// </summary>
        public void SetTestTime(string val)
        {
            string[] items = val.Split(' ');
            if (items.Length > 0)
            {
                TestTime = items[0];
            }
            if (items.Length > 1)
            {
                TestTime += " " + items[1];
            }
        }

        /// <summary>
        /// Same token rule as SetTestTime, applied to BuildTime.
        /// </summary>
        public void SetBuildTime(string val)
        {
            string[] items = val.Split(' ');
            if (items.Length > 0)
            {
                BuildTime = items[0];
            }
            if (items.Length > 1)
            {
                BuildTime += " " + items[1];
            }
        }
    }

    /// <summary>
    /// One channel of a test. After each shift rebuild CurDataY has the backup's length, and
    /// positions such as PileTopPos, PileBottomPos, BaseLinePos, ExpStartPoint and defect Pos are
    /// indices into CurDataY.
    /// </summary>
    [Serializable]
    public class CPITChanelData
    {
        public int ChanelNum = -1;              //通道号
        public int PileTopPos = 0;              //桩顶位置
        public int DefaultTopPos = 0;           //默认桩顶位置
        public int PileBottomPos = 0;           //桩底位置
        /// <summary>
        /// SetDefect keeps this list in ascending Distance order; calDefectToPiletopDistance
        /// recomputes every Distance from Pos.
        /// </summary>
        public List<CPRTDefect> DefectList = new List<CPRTDefect>();//缺陷列表
        public float RealPileLen = 0;           //实测桩长
        public float RealPileSpeed = 0;         //实测波速
        public float SensorArg = 0;             //传感器系数
        public float Interval = 0;              //采样间隔
        public int BaseLinePos = 0;             //基线位置
        public int LowPass = 20000;             //低通滤波
        public int HighPass = 0;                //高通滤波
        /// <summary>
        /// Net horizontal shift of CurDataY against BackupDataY: CurDataY[i] shows BackupDataY[i +
        /// MoveLRCounter] wherever that index exists, with edge samples as padding elsewhere;
        /// CalBackupPointIndex relies on this relation.
        /// </summary>
        public int MoveLRCounter = 0;           //左右移动总次数计数
        /// <summary>
        /// Running sum of the vertical offsets added by MoveUpOrDown, not a count of calls.
        /// </summary>
        public float MoveUDCounter = 0;         //上下移动总次数计数
        public int ExpMultiple = 1;             //指数倍数
        public int ExpStartPoint = 1;           //指数放大起始点
        public int ExpEndPoint = 1;             //指数放大结束点
        public int IntegralOrNot = -1;          //当前波形是否为积分波
        public int ExpandMultiple = 1;          //扩展倍数
        public List<float> BackupDataX = new List<float>();//备份数据横坐标
        public List<float> BackupDataY = new List<float>();//备份数据纵坐标
        public List<float> CurDataX = new List<float>();//当前波形数据横坐标
        public List<float> CurDataY = new List<float>();//当前波形数据纵坐标
        /// <summary>
        /// First samples saved by Differentiate and handed to Integrate; they are 0 on a freshly
        /// constructed object.
        /// </summary>
        public float BackupY0 = 0;              //备份数据Y轴拐点值
        public float CurY0 = 0;                 //当前波形数据Y轴拐点值
        public int SmoothPoints = 3;            //平滑点数，对波形进行光滑处理
        public int AnalyseMode = 1;             //分析模式（1外部输入  2内部计算）
        public int JudgeMethod = 1;             //定桩顶方法（1峰值  2跳跃点）
        public int AnalyseType = 1;             //分析方式
        public int IntegrityType = -1;          //波速由桩长计算  桩长有效性识别结果 diff
        public string IntegrityDetail = "";     //桩身完整性 info
        public EAxisUnit XAxisUnit;             //X轴单位 info
        /// <summary>
        /// Largest BackupDataY sample, computed only in the log constructor (samples -3, 7, 2 give
        /// 7); MoveUpOrDown and Rotate scale their steps by it. It stays float.MinValue for an
        /// empty waveform or the default constructor, and CurMaxY is never computed.
        /// </summary>
        public float BackupMaxY = float.MinValue;//备份波形数据的最大值
        public float CurMaxY = float.MinValue;  //当前波形数据的最大值
        public string TestTime = "";            //单通道检测时间 info
        public float TopPointX = 0;             //上游斜点横坐标
        public float BottomPointX = 0;          //下游斜点横坐标
        public int CalAvgOrNot = 1;             //是否已经计算积分平均

        public CPITChanelData()
        {

        }

        /// <summary>
        /// Builds a channel from an analysis log. ChanelNum is ChnIndex + 1, and ExpEndPoint starts
        /// at the pile bottom rather than at a logged end point. The waveform lists are copied into
        /// new lists, so edits here leave the log's lists unchanged.
        /// </summary>
        public CPITChanelData(CPRTAnalyseLog log)
        {
            ChanelNum = log.ChnIndex + 1;
            PileTopPos = log.PileTopPos;
            DefaultTopPos = PileTopPos;
            PileBottomPos = log.PileBottomPos;
            DefectList = new List<CPRTDefect>(log.Defects);
            RealPileLen = log.PileLen;
            RealPileSpeed = log.PileSpeed;
            LowPass = log.LowPass;
            HighPass = log.HighPass;
            ExpMultiple = log.ExpMultiple;
            ExpStartPoint = log.ExpStartPoint;
            ExpEndPoint = log.PileBottomPos;
            BaseLinePos = 0;
            MoveLRCounter = log.CurMoveLRCounter;
            MoveUDCounter = log.CurMoveUDCounter;
            IntegralOrNot = log.CurCalculusStatus;
            ExpandMultiple = log.WaveExpandMultiple;
            AnalyseMode = 1;
            JudgeMethod = 1;
            AnalyseType = 1;
            IntegrityType = log.IntegrityType;
            IntegrityDetail = log.IntegrityDetail;

            BackupDataX = new List<float>(log.OrigWaveDataX);
            BackupDataY = new List<float>(log.OrigWaveDataY);
            CurDataX = new List<float>(log.JudgeWaveDataX);
            CurDataY = new List<float>(log.JudgeWaveDataY);
            TopPointX = log.TopPointX;
            BottomPointX = log.BottomPointX;
            CalAvgOrNot = 1;

            BackupMaxY = float.MinValue;
            CurMaxY = float.MinValue;
            for (int i = 0; i < BackupDataY.Count; i++)
            {
                BackupMaxY = BackupMaxY > BackupDataY[i] ? BackupMaxY : BackupDataY[i];
            }
        }

        public void Reverse()
        {
            CPITAlogrithm.Reverse(CurDataY);
            CPITAlogrithm.Reverse(BackupDataY);
        }

        public void Reverse(int startIdx, int endIdx)
        {
            CPITAlogrithm.Reverse(CurDataY, startIdx, endIdx);
            CPITAlogrithm.Reverse(BackupDataY, startIdx, endIdx);
        }

        /// <summary>
        /// endIndex is exclusive and may equal CurDataX.Count. newData is indexed by the same
        /// absolute positions as CurDataY, so it must hold at least endIndex values; each written
        /// value also lands in BackupDataY at the shifted index.
        /// </summary>
        public void Replace(List<float> newData, int startIndex, int endIndex)
        {
            if (startIndex < 0 || endIndex < 0 || startIndex > CurDataX.Count || endIndex > CurDataX.Count)
            {
                return;
            }
            for (int i = startIndex; i < endIndex; i++)
            {
                CurDataY[i] = newData[i];
                int bkupPointIdx = CalBackupPointIndex(i);
                BackupDataY[bkupPointIdx] = newData[i];
            }
        }

        /// <summary>
        /// Each call shifts both series by 2% of BackupMaxY in the sign of direction: with
        /// BackupMaxY 500 and direction -1, 10 is subtracted from every sample and MoveUDCounter
        /// drops by 10.
        /// </summary>
        public void MoveUpOrDown(int direction)
        {
            float step = BackupMaxY * 0.02f * direction;
            MoveUDCounter += step;
            CPITAlogrithm.AddValue(CurDataY, step);
            CPITAlogrithm.AddValue(BackupDataY, step);
        }

        /// <summary>
        /// The step is 1% of BackupMaxY spread over the samples from the baseline to the end:
        /// BackupMaxY 100, 1000 backup samples and BaseLinePos 200 give 1 / 800 = 0.00125. CurDataY
        /// pivots at BaseLinePos and BackupDataY at its shifted counterpart.
        /// </summary>
        public void Rotate(int direction)
        {
            int dataCount = BackupDataX.Count;
            float step = BackupMaxY * 0.01f / (dataCount - BaseLinePos);
            CPITAlogrithm.Rotate(CurDataY, direction, step, BaseLinePos);
            int bkupBaseLinePos = CalBackupPointIndex(BaseLinePos);
            CPITAlogrithm.Rotate(BackupDataY, direction, step, bkupBaseLinePos);
        }

        public void ClearFrontOrBehind(int direction)
        {
            CPITAlogrithm.DataZero(CurDataY, direction, BaseLinePos);
            int bkupBaseLinePos = CalBackupPointIndex(BaseLinePos);
            CPITAlogrithm.DataZero(BackupDataY, direction, bkupBaseLinePos);
        }

        public void SetBottomWave(float factor)
        {
            // Nothing happens unless the baseline lies after the pile top.
            if (BaseLinePos <= PileTopPos)
            {
                return;
            }
            CPITAlogrithm.SetPileBottomWave(CurDataY, BaseLinePos, factor);
            int bkupBaseLinePos = CalBackupPointIndex(BaseLinePos);
            CPITAlogrithm.SetPileBottomWave(BackupDataY, bkupBaseLinePos, factor);
        }

        /// <summary>
        /// ClearDirectCurrent runs first, so NonLinearZero works on its output rather than on the
        /// raw samples.
        /// </summary>
        public void LinearZero()
        {
            ClearDirectCurrent();
            NonLinearZero();
        }

        public void NonLinearZero()
        {
            CPITAlogrithm.NonLineZero(CurDataY, BaseLinePos);
            int bkupBaseLinePos = CalBackupPointIndex(BaseLinePos);
            CPITAlogrithm.NonLineZero(BackupDataY, bkupBaseLinePos);
        }

        public void WaveTailZero()
        {
            CPITAlogrithm.WaveTailZero(CurDataY);
            CPITAlogrithm.WaveTailZero(BackupDataY);
        }

        /// <summary>
        /// The pile top and the baseline are translated separately, because each may be clamped
        /// differently at the backup's edges.
        /// </summary>
        public void ClearDirectCurrent()
        {
            CPITAlogrithm.ClearDirectCurrent(CurDataY, PileTopPos, BaseLinePos);
            int bkupBaseLinePos = CalBackupPointIndex(BaseLinePos);
            int bkupPileTopPos = CalBackupPointIndex(PileTopPos);
            CPITAlogrithm.ClearDirectCurrent(BackupDataY, bkupPileTopPos, bkupBaseLinePos);
        }

        /// <summary>
        /// The range is inclusive and both ends must be below CurDataX.Count. zoomType -1 scales by
        /// 0.95 and any other value by 1.05, so a sample of 200 becomes 190 or 210. Scaling
        /// compounds, and one step each way leaves a factor of 0.9975, not the original value.
        /// </summary>
        public void PartZoom(int startIndex, int endIndex, int zoomType)
        {
            if (startIndex < 0 || endIndex < 0 || startIndex >= CurDataX.Count || endIndex >= CurDataX.Count)
            {
                return;
            }
            float factor = 1.05f;
            if (zoomType == -1)
            {
                factor = 0.95f;
            }
            for (int i = startIndex; i <= endIndex; i++)
            {
                CurDataY[i] *= factor;
                int bkupPointIdx = CalBackupPointIndex(i);
                BackupDataY[bkupPointIdx] *= factor;
            }
        }

        /// <summary>
        /// Smooths only the inclusive range with SmoothPoints; the backup range is both ends
        /// shifted.
        /// </summary>
        public void RemoveCreat(int startIndex, int endIndex)
        {
            if (startIndex < 0 || endIndex < 0 || startIndex >= CurDataX.Count || endIndex >= CurDataX.Count)
            {
                return;
            }
            CPITAlogrithm.CurveSmooth(CurDataY, startIndex, endIndex, SmoothPoints);
            int bkupStartPos = CalBackupPointIndex(startIndex);
            int bkupEndPos = CalBackupPointIndex(endIndex);
            CPITAlogrithm.CurveSmooth(BackupDataY, bkupStartPos, bkupEndPos, SmoothPoints);
        }

        /// <summary>
        /// ExpStartPoint, ExpEndPoint and ExpMultiple describe the amplification currently applied
        /// to both series. The old amplification is undone with those values before they are
        /// overwritten, and then the new one runs from startPos to the pile bottom. Changing the
        /// three fields elsewhere without this method would make the next undo use the wrong range.
        /// An out-of-range startPos leaves both the data and the fields unchanged.
        /// </summary>
        public void ExpAmplify(int startPos, int exp)
        {
            if (startPos < 0 || startPos >= CurDataX.Count)
            {
                return;
            }
            CPITAlogrithm.ExpRecovery(CurDataY, ExpStartPoint, ExpEndPoint, ExpMultiple);
            int bkupExpStartPos = CalBackupPointIndex(ExpStartPoint);
            int bkupExpEndPos = CalBackupPointIndex(ExpEndPoint);
            CPITAlogrithm.ExpRecovery(BackupDataY, bkupExpStartPos, bkupExpEndPos, ExpMultiple);
            ExpStartPoint = startPos;
            ExpEndPoint = PileBottomPos;
            ExpMultiple = exp;
            CPITAlogrithm.ExpAmplify(CurDataY, ExpStartPoint, ExpEndPoint, ExpMultiple);
            bkupExpStartPos = CalBackupPointIndex(ExpStartPoint);
            bkupExpEndPos = CalBackupPointIndex(ExpEndPoint);
            CPITAlogrithm.ExpAmplify(BackupDataY, bkupExpStartPos, bkupExpEndPos, ExpMultiple);
        }

        /// <summary>
        /// The first samples are saved before differentiation so that Integrate can pass them back.
        /// </summary>
        public void Differentiate()
        {
            float interval = Interval / 1000;
            CurY0 = CurDataY[0];
            CPITAlogrithm.Differentiate(CurDataY, interval);
            BackupY0 = BackupDataY[0];
            CPITAlogrithm.Differentiate(BackupDataY, interval);
            IntegralOrNot = 1;//积分结果
        }
        /// <summary>
        /// Call Differentiate first on the same data, so that CurY0 and BackupY0 belong to it;
        /// IntegralOrNot then becomes 0.
        /// </summary>
        public void Integrate()
        {
            float interval = Interval / 1000;
            CPITAlogrithm.Integrate(CurDataY, interval, CurY0);
            CPITAlogrithm.Integrate(BackupDataY, interval, BackupY0);
            IntegralOrNot = 0;
        }

        /// <summary>
        /// Accepts 1 to 49999; other values change nothing. CurDataY is first rebuilt from
        /// BackupDataY with the current shift, which discards changes made to CurDataY alone. Both
        /// series are then filtered, so the backup accumulates every filter applied.
        /// </summary>
        public void LowPassFilter(int lpVal)
        {
            if (lpVal <= 0 || lpVal >= 50000)
            {
                return;
            }
            LowPass = lpVal;
            backupDataMoveToCurData();
            CPITAlogrithm.LHFilter(true, CurDataY, Interval, LowPass);
            CPITAlogrithm.LHFilter(true, BackupDataY, Interval, LowPass);
        }

        /// <summary>
        /// Same as LowPassFilter, except that 0 is also accepted.
        /// </summary>
        public void HighPassFilter(int hpVal)
        {
            if (hpVal < 0 || hpVal >= 50000)
            {
                return;
            }
            HighPass = hpVal;
            backupDataMoveToCurData();
            CPITAlogrithm.LHFilter(false, CurDataY, Interval, HighPass);
            CPITAlogrithm.LHFilter(false, BackupDataY, Interval, HighPass);
        }

        public void CurveSmooth()
        {
            CPITAlogrithm.CurveSmooth(CurDataY, SmoothPoints);
            CPITAlogrithm.CurveSmooth(BackupDataY, SmoothPoints);
        }

        /// <summary>
        /// A positive direction moves the markers toward index 0. The move is refused if the pile
        /// top would go below 0 or the bottom past the backup's end. Defects and the exponential
        /// range move with the markers, and an ExpStartPoint pushed below 0 is clamped and also
        /// resets BaseLinePos to 0.
        /// </summary>
        public void MoveLeftOrRight(int direction)
        {
            if (PileTopPos - direction < 0 || PileBottomPos - direction >= BackupDataX.Count)
            {
                return;
            }
            MoveLRCounter += direction;
            PileTopPos -= direction;
            PileBottomPos -= direction;
            for (int i = 0; i < DefectList.Count; i++)
            {
                DefectList[i].Pos -= direction;
            }
            ExpStartPoint -= direction;
            ExpEndPoint -= direction;
            if (ExpStartPoint < 0)
            {
                ExpStartPoint = 0;
                BaseLinePos = 0;
            }
            // CurDataY is rebuilt from a copy of the backup and padded with edge samples: backup
            // [a,b,c,d,e] gives [c,d,e,e,e] for MoveLRCounter 2 and [a,a,a,b,c] for -2. The X
            // values are not recomputed, only re-zeroed at the new top.
            List<float> backupData = CPITAlogrithm.Clone<List<float>>(BackupDataY);
            if (MoveLRCounter > 0)//往右边移动，则取数据的右边
            {
                CurDataY.Clear();
                for (int i = MoveLRCounter; i < backupData.Count; i++)
                {
                    CurDataY.Add(backupData[i]);
                }
                for (int i = 0; i < MoveLRCounter; i++)
                {
                    CurDataY.Add(backupData[backupData.Count - 1]);
                }
            }
            else
            {
                CurDataY.Clear();
                for (int i = 0; i < -MoveLRCounter; i++)
                {
                    CurDataY.Add(backupData[0]);
                }
                for (int i = 0; i < backupData.Count + MoveLRCounter; i++)
                {
                    CurDataY.Add(backupData[i]);
                }
            }
            adjustXAxis();
        }

        /// <summary>
        /// Moves the top or the bottom to the baseline. For the top, any defect at or before the
        /// baseline cancels the call. The top changes only if the baseline is before the bottom,
        /// and the amplification is re-applied from the top either way.
        /// </summary>
        public void SetPileTopOrBottom(bool isTop)
        {
            if (isTop)
            {
                for (int i = 0; i < DefectList.Count; i++)
                {
                    if (DefectList[i].Pos <= BaseLinePos)
                    {
                        return;
                    }
                }
                if (BaseLinePos < PileBottomPos)
                {
                    PileTopPos = BaseLinePos;
                }
                ExpAmplify(PileTopPos, ExpMultiple);
            }
            else
            {
                // For the bottom, any defect at or after the baseline cancels the call. The bottom
                // moves only if the baseline lies after the top, and the amplification is then
                // re-applied so that its end follows the new bottom.
                for (int i = 0; i < DefectList.Count; i++)
                {
                    if (DefectList[i].Pos >= BaseLinePos)
                    {
                        return;
                    }
                }
                if (BaseLinePos > PileTopPos)
                {
                    PileBottomPos = BaseLinePos;
                    ExpAmplify(ExpStartPoint, ExpMultiple);
                }
            }
            // Recomputes length or speed from the value the analysis type keeps fixed: types 1 and
            // 3 pass RealPileLen, and type 2 passes RealPileSpeed.
            if (AnalyseType == 1)
            {
                CalPileArgsByAnalyseInfo(RealPileLen, true);
            }
            else if (AnalyseType == 2)
            {
                CalPileArgsByAnalyseInfo(RealPileSpeed, true);
            }
            else if (AnalyseType == 3)
            {
                CalPileArgsByAnalyseInfo(RealPileLen, true);
            }
            calDefectToPiletopDistance();
            ChangeXAxisUnit(XAxisUnit);
        }

        /// <summary>
        /// Fills in a defect at the baseline without adding it to DefectList. Returns false and
        /// leaves the defect untouched when it is null or when the baseline is not strictly between
        /// top and bottom. Distance scales RealPileLen by the defect's position between the
        /// markers: length 20, top 100, bottom 500 and Pos 300 give 20 * 200 / 400 = 10.
        /// </summary>
        public bool SetDefectTest(ref CPRTDefect defect)
        {
            if (defect != null && BaseLinePos > PileTopPos && BaseLinePos < PileBottomPos)
            {
                defect.Pos = BaseLinePos;
                defect.Seq = DefectList.Count;
                defect.Distance = RealPileLen * (defect.Pos - PileTopPos) / (PileBottomPos - PileTopPos);
                // Desc becomes the resource prefix, the grade text, the type text and then the old
                // description, in that order.
                string oldDesc = defect.Desc;
                defect.Desc = string.Format(Resources.String42 + "{0}{1}{2}", CPITGlobal.DefectGradeDesc[(int)defect.Grade],
                    CPITGlobal.DefectTypeDesc[(int)defect.Type], oldDesc);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the same checks and fields as SetDefectTest. The defect is then inserted before the
        /// first entry with a larger Distance, so the list stays ascending and equal distances keep
        /// their insertion order. Seq is the count before insertion, and the other entries are not
        /// renumbered.
        /// </summary>
        public bool SetDefect(CPRTDefect defect)
        {
            if (defect != null && BaseLinePos > PileTopPos && BaseLinePos < PileBottomPos)
            {
                defect.Pos = BaseLinePos;
                defect.Seq = DefectList.Count;
                defect.Distance = RealPileLen * (defect.Pos - PileTopPos) / (PileBottomPos - PileTopPos);
                defect.Desc = string.Format(Resources.String42 + "{0}{1}{2}", CPITGlobal.DefectGradeDesc[(int)defect.Grade],
                    CPITGlobal.DefectTypeDesc[(int)defect.Type], defect.Desc);
                bool inserted = false;
                for (int i = 0; i < DefectList.Count; i++)
                {
                    if (defect.Distance < DefectList[i].Distance)
                    {
                        DefectList.Insert(i, defect);
                        inserted = true;
                        break;
                    }
                }
                if (!inserted)
                {
                    DefectList.Add(defect);
                }
                calDefectToPiletopDistance();
                return true;
            }
            return false;
        }

        /// <summary>
        /// With isAll false only the last entry is removed, which is the farthest one when
        /// SetDefect built the list. An empty list returns early without refreshing
        /// IntegrityDetail.
        /// </summary>
        public void DeleteDefect(bool isAll)
        {
            if (DefectList.Count == 0)
            {
                return;
            }
            if (isAll)
            {
                DefectList.Clear();
            }
            else
            {
                DefectList.RemoveAt(DefectList.Count - 1);
            }
            calDefectToPiletopDistance();
        }

        public void SetExpStartPoint(int index)
        {
            ExpAmplify(index, ExpMultiple);
        }

        /// <summary>
        /// Clamps the zoom level to 0..3. CalMovingPointIndex uses it as a power of two, so the
        /// visible point count is the sample count divided by 1, 2, 4 or 8.
        /// </summary>
        public void Expand(int multiple)
        {
            ExpandMultiple += multiple;
            if (ExpandMultiple < 0)//扩展倍数最小为0
            {
                ExpandMultiple = 0;
                return;
            }
            if (ExpandMultiple > 3)//扩展倍数最大为3
            {
                ExpandMultiple = 3;
            }
        }

        /// <summary>
        /// Rebuilds CurDataX with one value per CurDataY sample and re-zeroes it at the pile top.
        /// For AnalyseType 3 the interval is chosen so that the top-to-bottom span lasts 2 * length
        /// / speed: length 10, speed 4000 and a 500-sample span give 10 * 1000000 / 4000 / 500 * 2
        /// = 10.
        /// </summary>
        public void ChangeXAxisUnit(EAxisUnit axisUnit)
        {
            CurDataX.Clear();
            XAxisUnit = axisUnit;

            float interval = Interval;
            if (AnalyseType == 3)
            {
                interval = RealPileLen * 1000000 / RealPileSpeed / (PileBottomPos - PileTopPos) * 2;
            }
            // With interval 10, sample 100 maps to 10 * 100 / 1000 = 1 on the time axis, or to 10
            // * 100 * 4000 / 1000000 / 2 = 2 on the length axis at speed 4000; the division by 2
            // turns round-trip travel into depth.
            if (axisUnit == EAxisUnit.Time)
            {
                for (int i = 0; i < CurDataY.Count; i++)
                {
                    float curVal = interval * i / 1000;//单位：ms
                    CurDataX.Add(curVal);
                }
            }
            else
            {
                for (int i = 0; i < CurDataY.Count; i++)
                {
                    float curVal = interval * i * RealPileSpeed / 1000 / 1000 / 2;//单位：m
                    CurDataX.Add(curVal);
                }
            }
            adjustXAxis();
        }

        /// <summary>
        /// Does the same conversion as ChangeXAxisUnit but returns a new list and leaves CurDataX
        /// and XAxisUnit unchanged; PileTopPos must be below the sample count for the shift.
        /// </summary>
        public List<float> GetXpointByUnit(EAxisUnit axisUnit)
        {
            List<float> lstX = new List<float>();
            float interval = Interval;
            if (AnalyseType == 3)
            {
                interval = RealPileLen * 1000000 / RealPileSpeed / (PileBottomPos - PileTopPos) * 2;
            }
            if (axisUnit == EAxisUnit.Time)
            {
                for (int i = 0; i < CurDataY.Count; i++)
                {
                    float curVal = interval * i / 1000;//单位：ms
                    lstX.Add(curVal);
                }
            }
            else
            {
                for (int i = 0; i < CurDataY.Count; i++)
                {
                    float curVal = interval * i * RealPileSpeed / 1000 / 1000 / 2;//单位：m
                    lstX.Add(curVal);
                }
            }
            float topX = lstX[PileTopPos];
            for (int i = 0; i < lstX.Count; i++)
            {
                lstX[i] -= topX;
            }
            return lstX;
        }

        /// <summary>
        /// A step that would leave the range 0 to CurDataX.Count - 1 is undone whole rather than
        /// clamped: with 1000 points, position 995 and step 10, the baseline stays at 995.
        /// </summary>
        public void MoveBaseLine(int step)
        {
            BaseLinePos += step;
            if (BaseLinePos < 0 || BaseLinePos >= CurDataX.Count)
            {
                BaseLinePos -= step;
            }
        }

        /// <summary>
        /// The top is detected only when PileTopPos is 0, by maximum point for method 1 and by jump
        /// point otherwise. ExpStartPoint and ExpEndPoint values of 1 or less are replaced by the
        /// markers. The X axis is re-zeroed before the bottom search, so the search sees positions
        /// relative to the top.
        /// </summary>
        public void CalTopAndBottomPos(int judgeMethod, bool openRangeSearch = false)
        {
            JudgeMethod = judgeMethod;
            if (JudgeMethod == 1)
            {
                PileTopPos = PileTopPos == 0 ? CPITAlogrithm.GetMaxPointIndex(CurDataY) : PileTopPos;
            }
            else
            {
                PileTopPos = PileTopPos == 0 ? CPITAlogrithm.GetJumpPointIndex(CurDataY) : PileTopPos;
            }
            DefaultTopPos = PileTopPos;
            ExpStartPoint = ExpStartPoint <= 1 ? PileTopPos : ExpStartPoint;
            adjustXAxis();
            // The range search also reads CurDataY and passes 50, while the plain search works
            // from CurDataX, speed and length alone.
            if (openRangeSearch)
            {
                PileBottomPos = CPITAlogrithm.GetBottomPointIndex(CurDataX, CurDataY, PileTopPos, (int)XAxisUnit, RealPileSpeed, RealPileLen, 50);
            }
            else
            {
                PileBottomPos = CPITAlogrithm.GetBottomPointIndex(CurDataX, (int)XAxisUnit, RealPileSpeed, RealPileLen);
            }
            ExpEndPoint = ExpEndPoint <= 1 ? PileBottomPos : ExpEndPoint;
            calDefectToPiletopDistance();
        }

        /// <summary>
        /// In AnalyseMode 1 the quantity not given by baseVal follows from the travel time between
        /// the markers. For type 1 with length 10, 500 samples between markers and Interval 10, the
        /// time is 500 * 10 / 1000000 = 0.005, so speed = 2 * 10 / 0.005 = 4000. Type 2 reverses
        /// this and rounds the length to two decimals. Other types only store baseVal in the field
        /// that isPileLen selects.
        /// </summary>
        public void CalPileArgsByAnalyseInfo(float baseVal, bool isPileLen = true)
        {
            if (AnalyseType == 1)
            {
                RealPileLen = baseVal;
                if (AnalyseMode == 1)
                {
                    RealPileSpeed = 2 * RealPileLen / ((PileBottomPos - PileTopPos) * Interval / 1000 / 1000);
                }
            }
            else if (AnalyseType == 2)
            {
                RealPileSpeed = baseVal;
                if (AnalyseMode == 1)//外部桩长反算
                {
                    RealPileLen = RealPileSpeed * ((PileBottomPos - PileTopPos) * Interval / 1000 / 1000) / 2;
                    RealPileLen = Convert.ToSingle(RealPileLen.ToString("F2"));
                }
            }
            else
            {
                if (isPileLen)
                {
                    RealPileLen = baseVal;
                }
                else
                {
                    RealPileSpeed = baseVal;
                }
            }
            // In mode 2 the bottom is placed from length and speed instead: 2 * 10 / 4000 / 10 *
            // 1000000 = 500 samples after the top, truncated, and the amplification is re-applied
            // for the new bottom.
            if (AnalyseMode == 2)//内部桩长计算
            {
                int oldBottomPos = PileBottomPos;
                PileBottomPos = PileTopPos + (int)(2 * RealPileLen / RealPileSpeed / Interval * 1000 * 1000);
                //重新调用指数放大函数，根据新的起始点和结束点进行波形复合
                ExpAmplify(ExpStartPoint, ExpMultiple);
                // Scales the toe marker X by the same ratio the toe index moved.
                BottomPointX *= PileBottomPos / (float)oldBottomPos;
            }
            calDefectToPiletopDistance();
        }

        public int CalClickedPointIndex(float pointIndex)
        {
            BaseLinePos = CalMovingPointIndex(pointIndex);
            return BaseLinePos;
        }
        /// <summary>
        /// Maps a window position to a sample index. multiple is 2 to the power ExpandMultiple, and
        /// the position is scaled by the sample count divided by multiple. Then 1 - 0.5 / multiple
        /// is added before truncation. When zoomed, the result is offset by PileTopPos * (multiple
        /// - 1) / multiple in integer math and then clamped to the sample range. Example: 1024
        /// samples, ExpandMultiple 1, input 0.5 and top 100 give 256.75, truncated to 256, plus 50
        /// = 306.
        /// </summary>
        public int CalMovingPointIndex(float pointIndex)
        {
            int dataCount = BackupDataX.Count;//实际有的数据量
            int multiple = 1 << ExpandMultiple;//放大倍数
            int data2count = dataCount / multiple;//显示的点数
            pointIndex *= data2count;//w是鼠标点击在显示窗口中的绝对点号，这里乘以显示的点数后转换为实际波形数据的序号
            float tmp = 1 - (0.5f / multiple);
            int index = (int)(pointIndex + tmp);//四舍五入
            if (ExpandMultiple > 0)
            {
                index += PileTopPos * (multiple - 1) / multiple;
            }
            if (index < 0)
            {
                index = 0;
            }
            if (index >= dataCount)
            {
                index = dataCount - 1;
            }
            return index;
        }

        /// <summary>
        /// The lists are replaced with new instances, so references taken earlier keep the old
        /// data. ExpStartPoint becomes 0, which CalTopAndBottomPos later replaces with the pile
        /// top. Interval, SensorArg, ExpEndPoint, SmoothPoints, XAxisUnit, TestTime, CurY0 and
        /// BackupY0 keep their values.
        /// </summary>
        public void Clear()
        {
            ChanelNum = -1;
            BaseLinePos = 0;
            PileTopPos = 0;
            DefaultTopPos = 0;
            PileBottomPos = 0;
            DefectList = new List<CPRTDefect>();
            RealPileLen = 0;
            RealPileSpeed = 0;
            LowPass = 20000;
            HighPass = 0;
            ExpMultiple = 1;
            ExpStartPoint = 0;
            MoveLRCounter = 0;
            MoveUDCounter = 0;
            IntegralOrNot = -1;
            ExpandMultiple = 1;
            AnalyseMode = 1;
            JudgeMethod = 1;
            AnalyseType = 1;
            IntegrityType = -1;
            IntegrityDetail = "";

            BackupDataX = new List<float>();
            BackupDataY = new List<float>();
            CurDataX = new List<float>();
            CurDataY = new List<float>();
            BackupMaxY = float.MinValue;
            CurMaxY = float.MinValue;
            TopPointX = 0;
            BottomPointX = 0;
            CalAvgOrNot = 1;
        }

        /// <summary>
        /// Recomputes each defect's Distance from its Pos and rebuilds IntegrityDetail with one
        /// entry per defect in list order; an empty list sets IntegrityDetail to Resources.String23
        /// instead.
        /// </summary>
        private void calDefectToPiletopDistance()
        {
            if (DefectList.Count == 0)
            {
                IntegrityDetail = Resources.String23;
                return;
            }
            IntegrityDetail = "";
            for (int i = 0; i < DefectList.Count; i++)
            {
                CPRTDefect defect = DefectList[i];
                defect.Distance = RealPileLen * (defect.Pos - PileTopPos) / (PileBottomPos - PileTopPos);
                // An empty description, or one containing the literal 桩顶 or "top", is regenerated
                // from the grade and type texts.
                if (defect.Desc == "" || defect.Desc.Contains("桩顶") || defect.Desc.Contains("top"))
                {
                    defect.Desc = string.Format(Resources.String42 + " {0}{1}",
                        CPITGlobal.DefectGradeDesc[(int)defect.Grade],
                        CPITGlobal.DefectTypeDesc[(int)defect.Type]);
                }
                
                // The number of decimals for the distance is the numeric value of
                // CPITUIArgs.Instance.UnitType, so a value of 2 formats 3.456 as 3.46. The first
                // access to Instance also loads the settings file.
                IntegrityDetail += string.Format(Resources.String24 + " {0:F" + (int)CPITUIArgs.Instance.UnitType + "}m " + Resources.String25 + "{1}；",
                    defect.Distance, defect.Desc);
            }
        }

        /// <summary>
        /// Translates a CurDataY index to BackupDataY by adding MoveLRCounter and clamping to
        /// 0..CurDataX.Count - 1: with MoveLRCounter 3, index 10 maps to 13 and index -5 maps to 0.
        /// </summary>
        private int CalBackupPointIndex(int curPointIndex)
        {
            int tmp = curPointIndex + MoveLRCounter;
            if (tmp < 0)
            {
                return 0;
            }
            if (tmp < CurDataX.Count)
            {
                return tmp;
            }
            else
            {
                return CurDataX.Count - 1;
            }
        }

        /// <summary>
        /// Rebuilds CurDataY from BackupDataY with the current shift and edge padding, as
        /// MoveLeftOrRight does, but leaves the markers alone.
        /// </summary>
        private void backupDataMoveToCurData()
        {
            if (MoveLRCounter > 0)//往右边移动，则取数据的右边
            {
                CurDataY.Clear();
                for (int i = MoveLRCounter; i < BackupDataY.Count; i++)
                {
                    CurDataY.Add(BackupDataY[i]);
                }
                for (int i = 0; i < MoveLRCounter; i++)
                {
                    CurDataY.Add(BackupDataY[BackupDataY.Count - 1]);
                }
            }
            else
            {
                CurDataY.Clear();
                for (int i = 0; i < -MoveLRCounter; i++)
                {
                    CurDataY.Add(BackupDataY[0]);
                }
                for (int i = 0; i < BackupDataY.Count + MoveLRCounter; i++)
                {
                    CurDataY.Add(BackupDataY[i]);
                }
            }
            adjustXAxis();
        }

        /// <summary>
        /// Subtracting the value at PileTopPos makes the top read 0; a second call subtracts 0, so
        /// repeating it changes nothing.
        /// </summary>
        private void adjustXAxis()
        {
            float topX = CurDataX[PileTopPos];//桩顶为零
            for (int i = 0; i < CurDataX.Count; i++)
            {
                CurDataX[i] -= topX;
            }
        }
    }

    [Serializable]
    public class CPITUIArgs
    {
        [NonSerialized]
        private static CPITUIArgs instance;
        public static CPITUIArgs Instance
        {
            get
            {
                // instance is assigned before ReadSysArgs runs, so a failed read that falls back
                // to Instance gets this default object and does not recurse. On success,
                // ReadSysArgs replaces instance with the loaded object through ref.
                if (instance == null)
                {
                    instance = new CPITUIArgs();
                    CPITUIConfig cfg = new CPITUIConfig(CPITGlobal.ConfigPath);
                    cfg.ReadSysArgs(ref instance);
                    // Built-in standard names that are missing from the loaded list are appended
                    // after the stored entries, so no name appears twice and the stored order is
                    // kept.
                    List<string> testNormalList = instance.initTestNormalLst();
                    for (int i = 0; i < testNormalList.Count; i++)
                    {
                        string str = testNormalList[i];
                        if (!instance.TestNormalLst.Contains(str))
                        {
                            instance.TestNormalLst.Add(str);
                        }
                    }
                }
                return instance;
            }
        }

        public bool ShowSingleWave;             //显示单个通道
        public bool ShowSpectrum;               //显示频谱图
        public bool ShowWaveGrid;               //显示波形网格
        
        public bool ShowBuildTime = true;       //显示建桩时间
        public bool ShowTestTime = true;        //显示检测时间
        public bool ShowEditWaveTool = true;    //显示编辑工具
        public bool ShowRecoverTool = true;     //显示恢复功能工具
        public bool ShowDefectTool = true;      //显示缺陷工具
        public bool ShowChangeWaveTool = true;  //显示波形调整工具
        public bool ShowChangeAxisTool = true;  //显示坐标轴调整工具
        public bool ShowAnalyseModeTool = true;//显示分析模式工具
        public bool WaveNormalize = true;       //波形归一化
        public bool AutoSaveEnable = true;      //自动保存功能
        public bool AutoCheckBtm = false;       //自动追踪桩底
        public bool ChanelToTopPos = true;      //自动定桩顶
        public List<string> TestNormalLst = new List<string>(); //检测规范 lstTestNormal cbTestNormal

        public string DefPileLayout = "";       //桩模板布局
        public string DefProjLayout = "";       //工程模板布局
        public string DefcbSummLayout = "";     //总汇模板布局

        public EAxisUnit XAxisUnit;             //轴单位
        public EUnitType UnitType;              //数据单位
        public EWSUnitType WSUnitType;          //波形单位

        public int LanguageType;                //语言类型
        public int AnalyseMode = 1;             //分析模式（1=外部输入 2=内部计算）

        public string CloudDevNo = "";          //云采仪号

        /// <summary>
        /// Objects come from Instance. DataContractSerializer creates loaded objects without
        /// calling a constructor, so the field initializers do not apply to them.
        /// </summary>
        private CPITUIArgs()
        {

        }

        public List<string> initTestNormalLst()
        {
            return new List<string>() {
                "JGJ 106-2014",
                "JGJ 106-2003",
                "JTG/T F81-01-2004",
                "TB 10218-2008",
                "DBJ-15-60-2008",
                "TB 10218-2019",
                "DBJ/T 15-60-2019",
                "JGJ  340-2015",
                "JTG/T 3512-2020",
                "SJG 09-2015",
                "DGJ 08-218-2003",
                "JTJ 249 - 2001",
                "ASTM D5882-16" };
        }
    }

    /// <summary>
    /// Reads and writes CPITUIArgs as DataContract XML at the path given to the constructor.
    /// </summary>
    public class CPITUIConfig
    {
        private string cfgFileName;

        public CPITUIConfig(string sysFileName)
        {
            cfgFileName = sysFileName;
        }

        /// <summary>
        /// Always returns true: on any failure, such as a missing or unreadable file, args is set
        /// to CPITUIArgs.Instance instead.
        /// </summary>
        public bool ReadSysArgs(ref CPITUIArgs args)
        {
            try
            {
                System.Runtime.Serialization.DataContractSerializer serializer =
                new System.Runtime.Serialization.DataContractSerializer(typeof(CPITUIArgs));
                using (FileStream file = new FileStream(cfgFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    args = serializer.ReadObject(file) as CPITUIArgs;
            }
            catch (Exception)
            {
                args = CPITUIArgs.Instance;
            }
            return true;
        }

        /// <summary>
        /// FileMode.Create replaces any existing file, and any exception makes the method return
        /// false.
        /// </summary>
        public bool SaveSysArgs(CPITUIArgs args)
        {
            try
            {
                System.Runtime.Serialization.DataContractSerializer serializer =
                    new System.Runtime.Serialization.DataContractSerializer(typeof(CPITUIArgs));
                FileStream file = new FileStream(cfgFileName, FileMode.Create, FileAccess.Write);
                serializer.WriteObject(file, args);
                file.Close();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
