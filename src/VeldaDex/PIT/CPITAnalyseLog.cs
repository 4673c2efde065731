using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml;
using System.Drawing.Text;
using RentaRo.Properties;
using RentaRo;

namespace VeldaDex.PIT
{
    /// <summary>
    /// Holds one loaded test: the inherited file info, basic info and channel list, plus the index
    /// of the channel that every export draws. The .logx readers and writers here map each of those
    /// members to one XML element by name. Everything drawn comes from the channel returned by
    /// GetCurChanelData, except in the Bitmap-returning ExportBitmap overload, which draws
    /// whichever channel it is given.
    /// </summary>
    [Serializable]
    public class CPITAnalyseLog : CPITData
    {
        /// <summary>
        /// Null until GetProperties is called; each call replaces it with a new dictionary keyed by
        /// field name. The values are display text, not raw numbers: floats are formatted with two
        /// decimals, and a few codes are replaced by their descriptions from CPITGlobal.
        /// </summary>
        public Dictionary<string, string> Properties;

        /// <summary>
        /// Index into ChanelList of the channel that exports, GetCurChanelData and
        /// AlignChanelToTopPos work on. It is set from the CurChnNum element of a .logx file, or
        /// from the ChanelNum of the single channel read from a .log file. Nothing checks it
        /// against ChanelList.Count, so an index past the end makes GetCurChanelData throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private int _curChnNum;

        /// <summary>
        /// Output path of the last EMF export. The export methods set it by replacing the extension
        /// text in FileName; the float-sized ExportEmf also moves it into a ".emf" folder beside
        /// the data file. When FileType is neither LOGX nor LOG, it keeps whatever value it had
        /// before.
        /// </summary>
        public string EMFPath;//图片路径

        /// <summary>
        /// Plain wrapper over _curChnNum with no range check. Changing it changes which channel
        /// every export draws and which channel's PileTopPos AlignChanelToTopPos lines the others
        /// up against.
        /// </summary>
        public int CurChnNum
        {
            get { return _curChnNum; }
            set { _curChnNum = value; }
        }

        /// <summary>
        /// fileName is a path without extension. With fileName "p1", the constructor reads
        /// "p1.logx" if it exists; otherwise it reads "p1.log". When neither file exists, the
        /// object keeps whatever state the base constructor gave it, and no exception is raised
        /// here.
        /// </summary>
        public CPITAnalyseLog(string fileName)
            : base(fileName)
        {
            // Appending ".logx" means FileName later holds the full path with extension, which the
            // EMF exports depend on when they swap the extension for ".emf".
            string logxFileName = fileName + ".logx";
            if (File.Exists(logxFileName))
                this.readLogxFile(logxFileName);
            // This check works only because readLogxFile sets FileType to LOGX. When a .logx was
            // loaded, the .log is skipped even if it exists; when the .logx was missing, FileType
            // is whatever the base constructor left.
            if (FileType != EFileType.LOGX)
            {
                string logFileName = fileName + ".log";
                if (File.Exists(logFileName))
                    this.readLogFile(logFileName);
            }
            // A global UI setting decides whether freshly loaded channels are shifted at once, so
            // that each channel's DefaultTopPos lines up with the current channel's PileTopPos.
            // The shift runs after loading so that ChanelList and _curChnNum are already filled.
            if (CPITUIArgs.Instance.ChanelToTopPos)
            {
                this.AlignChanelToTopPos(true);
            }
        }

        /// <summary>
        /// Builds a new object from another data set. Null input leaves every member at its
        /// default. _curChnNum is not taken from the source, so the current channel becomes index
        /// 0, and no top-position alignment is applied here.
        /// </summary>
        public CPITAnalyseLog(CPITData pitData)
        {
            if (pitData != null)
            {
                this.MaxYValue = pitData.MaxYValue;
                this.FileName = pitData.FileName;
                this.FileType = pitData.FileType;
                // The three composite members go through CPITAlogrithm.Clone instead of being
                // assigned. This keeps this object from sharing those references with pitData, as
                // far as that helper provides it.
                FileInf = CPITAlogrithm.Clone<CPITFileInfo>(pitData.FileInf);
                BasicInfo = CPITAlogrithm.Clone<CPITBasicInfo>(pitData.BasicInfo);
                ChanelList = CPITAlogrithm.Clone<List<CPITChanelData>>(pitData.ChanelList);
            }
        }

        /// <summary>
        /// Reads a single-channel .log file. It copies the pile metadata into BasicInfo, builds one
        /// CPITChanelData from the parsed record, normalises it, and stores it in ChanelList at the
        /// index given by the channel's own ChanelNum. That index must already exist in ChanelList,
        /// because the List indexer replaces an entry and cannot append one; an index at or past
        /// Count throws ArgumentOutOfRangeException.
        /// </summary>
        private void readLogFile(string logFileName)
        {
            // FileName keeps the ".log" extension, which ExportEmf and ExportBitmap later replace
            // with ".emf".
            this.FileName = logFileName;
            this.FileType = EFileType.LOG;
            CPRTAnalyseLog orgAnalyseLog = new CPRTAnalyseLog();
            CPRTAnalyseLogParser parser = new CPRTAnalyseLogParser();
            parser.LogFileName = logFileName;
            parser.ReadAnalyseLog(ref orgAnalyseLog);
            // UpdateBasicInfo copies only part of the pile metadata. Fields it does not touch,
            // such as ProjName and the sampling settings, keep their earlier values.
            this.UpdateBasicInfo(orgAnalyseLog);
            CPITChanelData newChanelData = new CPITChanelData(orgAnalyseLog);
            // The channel is passed by ref, so Normalization may hand back a different object.
            // ChanelNum is read afterwards so that the stored index matches the final object.
            this.Normalization(ref newChanelData);
            this._curChnNum = newChanelData.ChanelNum;
            // The current channel is set to the channel just read, so exports of a .log file draw
            // this channel.
            this.ChanelList[this._curChnNum] = newChanelData;
        }

        //读取文件系列
        private void readLogxFile(string logxFileName)
        {
            // Reads a .logx file in the order it is written: CurChnNum, FileInfo, BasicInfo,
            // Chanels. Clear runs first because ReadChanels appends with Add; without it, channels
            // already in ChanelList would stay ahead of the file's channels and shift every index,
            // including CurChnNum.
            this.Clear();
            this.FileName = logxFileName;
            this.FileType = EFileType.LOGX;
            XmlDocument xmldoc = new XmlDocument();
            // XmlDocument.Load throws for a missing or malformed file. Nothing here catches it, so
            // the exception reaches the constructor's caller.
            xmldoc.Load(logxFileName);
            // The root element must be named PIT. If it is not, pitNode is null and the next
            // statement throws NullReferenceException; the same happens for a missing CurChnNum,
            // FileInfo, BasicInfo or Chanels element.
            XmlNode pitNode = xmldoc.SelectSingleNode("PIT");
            XmlNode curNode = pitNode.SelectSingleNode("CurChnNum");
            // Empty text gives channel 0. Text that is not a number makes Convert.ToInt32 throw
            // FormatException instead of falling back to 0 as the other numeric fields do.
            this._curChnNum = curNode.InnerText != "" ? Convert.ToInt32(curNode.InnerText) : 0;

            //FileInf
            XmlNode FileInfoNode = pitNode.SelectSingleNode("FileInfo");
            this.ReadFileInfo(FileInf, FileInfoNode);

            //BasicInfo
            XmlNode basicInfoNode = pitNode.SelectSingleNode("BasicInfo");
            this.ReadBasicInfo(BasicInfo, basicInfoNode);

            //Chanels
            XmlNode chanelsNode = pitNode.SelectSingleNode("Chanels");
            // ChanelList is filled here and MaxYValue is raised along the way. The shared vertical
            // scale is therefore known only after every channel has been read.
            this.ReadChanels(ChanelList, chanelsNode);
        }

        //---------
        private void ReadFileInfo(CPITFileInfo fileInfo, XmlNode fileInfoNode)
        {
            // Each FileInfo child that is missing becomes an empty string. Casting a null
            // SelectSingleNode result to XmlElement yields null rather than throwing, which is
            // what makes the null test work.
            XmlElement elmt = null;
            elmt = (XmlElement)fileInfoNode.SelectSingleNode("FileType");
            fileInfo.FileType = elmt != null ? elmt.InnerText : "";
            elmt = (XmlElement)fileInfoNode.SelectSingleNode("FileVer");
            fileInfo.FileVer = elmt != null ? elmt.InnerText : "";
            elmt = (XmlElement)fileInfoNode.SelectSingleNode("SoftName");
            fileInfo.SoftName = elmt != null ? elmt.InnerText : "";
            elmt = (XmlElement)fileInfoNode.SelectSingleNode("SoftVersion");
            fileInfo.SoftVersion = elmt != null ? elmt.InnerText : "";
            elmt = (XmlElement)fileInfoNode.SelectSingleNode("FpgaVersion");
            fileInfo.FpgaVersion = elmt != null ? elmt.InnerText : "";
            elmt = (XmlElement)fileInfoNode.SelectSingleNode("JudgeRead");
            fileInfo.JudgeRead = elmt != null ? elmt.InnerText : "";
        }

        /// <summary>
        /// Same pattern for every field. Text fields fall back to "" when absent. Numeric fields
        /// fall back to 0 or 0.0f when absent or when TryParse fails. Both this reader and
        /// WriteBasicInfo use the current culture's number format, so a value such as 12.5 must
        /// have been written under the same decimal separator to be read back as 12.5.
        /// </summary>
        private void ReadBasicInfo(CPITBasicInfo basicInfo, XmlNode basicInfoNode)
        {
            int i = 0;
            float f = 0.0f;

            XmlElement elmt = null;
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("ProjName");
            basicInfo.ProjName = elmt != null ? elmt.InnerText : "";
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("PileNo");
            basicInfo.PileNo = elmt != null ? elmt.InnerText : "";
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("PrePileLen");
            // Example: "<PrePileLen>12.5</PrePileLen>" gives 12.5f; "abc" or a missing element
            // gives 0.0f. The f variable is reused, so the ternary picks f only when TryParse
            // succeeded.
            basicInfo.PrePileLen = elmt != null && float.TryParse(elmt.InnerText, out f) ? f : 0.0f;
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("PileDiameter1");
            basicInfo.PileDiameter1 = elmt != null ? elmt.InnerText : "";
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("PileDiameter2");
            basicInfo.PileDiameter2 = elmt != null ? elmt.InnerText : "";
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("PileShape");
            basicInfo.PileShape = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("PileType");
            basicInfo.PileType = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("ExpandBottom");
            basicInfo.ExpandBottom = elmt != null ? elmt.InnerText : "";
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("PreSpeed");
            basicInfo.PreSpeed = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("HighPass");
            basicInfo.HighPass = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("LowPass");
            basicInfo.LowPass = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("Integrate");
            basicInfo.Integrate = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("SensorType");
            basicInfo.SensorType = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("SensorArg");
            basicInfo.SensorArg = elmt != null && float.TryParse(elmt.InnerText, out f) ? f : 0.0f;
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("ExpNum");
            basicInfo.ExpNum = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("SampleInterval");
            basicInfo.SampleInterval = elmt != null && float.TryParse(elmt.InnerText, out f) ? f : 0.0f;
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("SamplePointCount");
            basicInfo.SamplePointCount = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("TriggerLevel");
            basicInfo.TriggerLevel = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("SampleCount");
            basicInfo.SampleCount = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("TestTime");
            basicInfo.TestTime = elmt != null ? elmt.InnerText : "";
            // TestTime is stored as text first and then handed to SetTestTime, so even an empty
            // string from a missing element is passed on. BuildTime follows the same order just
            // below.
            basicInfo.SetTestTime(basicInfo.TestTime);
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("BuildTime");
            basicInfo.BuildTime = elmt != null ? elmt.InnerText : "";
            basicInfo.SetBuildTime(basicInfo.BuildTime);

            elmt = (XmlElement)basicInfoNode.SelectSingleNode("Intensity");
            basicInfo.Intensity = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("TestNormal");
            basicInfo.TestNormal = elmt != null ? elmt.InnerText : "";

            elmt = (XmlElement)basicInfoNode.SelectSingleNode("DesignTopHeight");
            basicInfo.DesignTopHeight = elmt != null ? elmt.InnerText : "";
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("DesignBottomHeight");
            basicInfo.DesignBottomHeight = elmt != null ? elmt.InnerText : "";
            elmt = (XmlElement)basicInfoNode.SelectSingleNode("TestTopHeight");
            basicInfo.TestTopHeight = elmt != null ? elmt.InnerText : "";

            elmt = (XmlElement)basicInfoNode.SelectSingleNode("RefineIndex");
            // A missing RefineIndex reads as 0. exportSpectrum and exportSpectrumXAxis treat 0 as
            // 1, so old files without this element still draw a spectrum.
            basicInfo.RefineIndex = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;

        }

        /// <summary>
        /// Each child of Chanels becomes one channel, appended in document order, which keeps the
        /// index positions that CurChnNum refers to. MaxYValue ends as the largest of its starting
        /// value and every channel's BackupMaxY. Example: starting at 0 with channels of 3.2 and
        /// 5.1 gives 5.1.
        /// </summary>
        private void ReadChanels(List<CPITChanelData> chanelsData, XmlNode chanelsNode)
        {
            int n = chanelsNode.ChildNodes.Count;
            for (int i = 0; i < n; i++)
            {
                CPITChanelData data = new CPITChanelData();
                this.readChanel(data, chanelsNode.ChildNodes[i]);
                chanelsData.Add(data);
                // MaxYValue is shared by all channels, so changeToDrawPoints scales every
                // channel's waveform to the same vertical range.
                this.MaxYValue = this.MaxYValue > data.BackupMaxY ? this.MaxYValue : data.BackupMaxY;
            }
        }

        /// <summary>
        /// Fills one channel from its Chanel element, using the same fallback rules as
        /// ReadBasicInfo. The DefectList and the four data arrays are required elements: if any of
        /// them is missing, the code throws NullReferenceException rather than using a default.
        /// </summary>
        private void readChanel(CPITChanelData chanel, XmlNode chanelNode)
        {
            int i = 0;
            float f = 0.0f;

            XmlElement elmt = null;
            elmt = (XmlElement)chanelNode.SelectSingleNode("PileTopPos");
            chanel.PileTopPos = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            // DefaultTopPos is taken from the stored PileTopPos at load time and serves as the
            // fixed reference that AlignChanelToTopPos measures shifts from.
            chanel.DefaultTopPos = chanel.PileTopPos;
            elmt = (XmlElement)chanelNode.SelectSingleNode("PileBottomPos");
            chanel.PileBottomPos = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;

            // WriteChanel always writes a DefectList, even an empty one. An empty list reads back
            // with InnerText "" and the loop is skipped. With defects present, InnerText is the
            // joined text of all children, which is not empty.
            elmt = (XmlElement)chanelNode.SelectSingleNode("DefectList");
            if (elmt.InnerText != "")
            {
                int n = elmt.ChildNodes.Count;
                for (int j = 0; j < n; j++)
                {
                    // The constructor argument is only a starting value; readDefect overwrites
                    // every field it finds.
                    CPRTDefect d = new CPRTDefect(0);
                    this.readDefect(d, elmt.ChildNodes[j]);
                    chanel.DefectList.Add(d);
                }
            }

            elmt = (XmlElement)chanelNode.SelectSingleNode("TestTime");
            chanel.TestTime = elmt != null ? elmt.InnerText : "";
            elmt = (XmlElement)chanelNode.SelectSingleNode("RealPileSpeed");
            chanel.RealPileSpeed = elmt != null && float.TryParse(elmt.InnerText, out f) ? f : 0.0f;
            elmt = (XmlElement)chanelNode.SelectSingleNode("AnalyseType");
            chanel.AnalyseType = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)chanelNode.SelectSingleNode("ExpMultiple");
            chanel.ExpMultiple = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)chanelNode.SelectSingleNode("ExpStartPoint");
            chanel.ExpStartPoint = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)chanelNode.SelectSingleNode("SensorArg");
            chanel.SensorArg = elmt != null && float.TryParse(elmt.InnerText, out f) ? f : 0.0f;
            elmt = (XmlElement)chanelNode.SelectSingleNode("Interval");
            chanel.Interval = elmt != null && float.TryParse(elmt.InnerText, out f) ? f : 0.0f;

            elmt = (XmlElement)chanelNode.SelectSingleNode("BackupDataX");
            // getData replaces the list through ref instead of appending to it, so whatever lists
            // the new CPITChanelData held before are discarded.
            this.getData(ref chanel.BackupDataX, elmt);
            elmt = (XmlElement)chanelNode.SelectSingleNode("BackupDataY");
            this.getData(ref chanel.BackupDataY, elmt);
            elmt = (XmlElement)chanelNode.SelectSingleNode("CurDataX");
            this.getData(ref chanel.CurDataX, elmt);
            elmt = (XmlElement)chanelNode.SelectSingleNode("CurDataY");
            this.getData(ref chanel.CurDataY, elmt);

            elmt = (XmlElement)chanelNode.SelectSingleNode("ChanelNum");
            chanel.ChanelNum = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)chanelNode.SelectSingleNode("BaseLinePos");
            chanel.BaseLinePos = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;

            elmt = (XmlElement)chanelNode.SelectSingleNode("RealPileLen");
            chanel.RealPileLen = elmt != null && float.TryParse(elmt.InnerText, out f) ? f : 0.0f;
            elmt = (XmlElement)chanelNode.SelectSingleNode("LowPass");
            chanel.LowPass = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)chanelNode.SelectSingleNode("HighPass");
            chanel.HighPass = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)chanelNode.SelectSingleNode("MoveLRCounter");
            chanel.MoveLRCounter = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)chanelNode.SelectSingleNode("MoveUDCounter");
            chanel.MoveUDCounter = elmt != null && float.TryParse(elmt.InnerText, out f) ? f : 0.0f;
            elmt = (XmlElement)chanelNode.SelectSingleNode("IntegralOrNot");
            chanel.IntegralOrNot = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)chanelNode.SelectSingleNode("ExpandMultiple");
            chanel.ExpandMultiple = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)chanelNode.SelectSingleNode("ExpEndPoint");
            chanel.ExpEndPoint = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)chanelNode.SelectSingleNode("SmoothPoints");
            chanel.SmoothPoints = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)chanelNode.SelectSingleNode("AnalyseMode");
            chanel.AnalyseMode = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)chanelNode.SelectSingleNode("JudgeMethod");
            chanel.JudgeMethod = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)chanelNode.SelectSingleNode("IntegrityType");
            chanel.IntegrityType = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)chanelNode.SelectSingleNode("IntegrityDetail");
            chanel.IntegrityDetail = elmt != null ? elmt.InnerText : "";

            elmt = (XmlElement)chanelNode.SelectSingleNode("BackupMaxY");
            chanel.BackupMaxY = elmt != null && float.TryParse(elmt.InnerText, out f) ? f : 0.0f;
            elmt = (XmlElement)chanelNode.SelectSingleNode("CurMaxY");
            chanel.CurMaxY = elmt != null && float.TryParse(elmt.InnerText, out f) ? f : 0.0f;
            elmt = (XmlElement)chanelNode.SelectSingleNode("TopPointX");
            chanel.TopPointX = elmt != null && float.TryParse(elmt.InnerText, out f) ? f : 0.0f;
            elmt = (XmlElement)chanelNode.SelectSingleNode("BottomPointX");
            chanel.BottomPointX = elmt != null && float.TryParse(elmt.InnerText, out f) ? f : 0.0f;
            elmt = (XmlElement)chanelNode.SelectSingleNode("CalAvgOrNot");
            chanel.CalAvgOrNot = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)chanelNode.SelectSingleNode("BackupY0");
            chanel.BackupY0 = elmt != null && float.TryParse(elmt.InnerText, out f) ? f : 0.0f;
            elmt = (XmlElement)chanelNode.SelectSingleNode("CurY0");
            chanel.CurY0 = elmt != null && float.TryParse(elmt.InnerText, out f) ? f : 0.0f;
            elmt = (XmlElement)chanelNode.SelectSingleNode("XAxisUnit");
            // The stored integer is cast straight to EAxisUnit; a number with no named member is
            // kept as it is, and a missing element gives the member with value 0.
            chanel.XAxisUnit = (EAxisUnit)(elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0);
        }

        /// <summary>
        /// Reads the fields of one Defect element. A missing or unparseable number becomes 0, and
        /// so Type and Grade become the enum members with value 0.
        /// </summary>
        private void readDefect(CPRTDefect defect, XmlNode defectNode)
        {
            int i = 0;
            float f = 0.0f;
            XmlElement elmt = null;
            elmt = (XmlElement)defectNode.SelectSingleNode("Type");
            defect.Type = (EDefectType)(elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0);
            elmt = (XmlElement)defectNode.SelectSingleNode("PointX");
            defect.PointX = elmt != null && float.TryParse(elmt.InnerText, out f) ? f : 0.0f;
            elmt = (XmlElement)defectNode.SelectSingleNode("PointY");
            defect.PointY = elmt != null && float.TryParse(elmt.InnerText, out f) ? f : 0.0f;
            elmt = (XmlElement)defectNode.SelectSingleNode("Pos");
            defect.Pos = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)defectNode.SelectSingleNode("Grade");
            defect.Grade = (EDefectGrade)(elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0);
            elmt = (XmlElement)defectNode.SelectSingleNode("Seq");
            defect.Seq = elmt != null && int.TryParse(elmt.InnerText, out i) ? i : 0;
            elmt = (XmlElement)defectNode.SelectSingleNode("Desc");
            defect.Desc = elmt != null ? elmt.InnerText : "";
            elmt = (XmlElement)defectNode.SelectSingleNode("Distance");
            defect.Distance = elmt != null && float.TryParse(elmt.InnerText, out f) ? f : 0.0f;
        }

        /// <summary>
        /// Decodes the base64 text back into floats, four bytes per value, using BitConverter's
        /// machine byte order, the same order getBase64String writes with. Example: 8 bytes give 2
        /// floats; empty text gives an empty list. A byte count that is not a multiple of 4 makes
        /// ToSingle throw ArgumentException on the last, short group.
        /// </summary>
        private void getData(ref List<float> data, XmlElement dataNode)
        {
            data = new List<float>();
            byte[] bytes = Convert.FromBase64String(dataNode.InnerText);
            // The step of 4 matches the size of a float; each group of four bytes starting at i
            // becomes one value.
            for (int i = 0; i < bytes.Length; i += 4)
            {
                data.Add(BitConverter.ToSingle(bytes, i));
            }
        }

        //----生成Logx文件
        public void WriteLogxFile(string logxFileName)
        {
            // Writes every member that readLogxFile reads back, under the same element names.
            // MaxYValue is not written, because reading rebuilds it from each channel's
            // BackupMaxY. Save is the last step, so an exception while building the tree leaves
            // any existing file untouched.
            XmlDocument xmldoc = new XmlDocument();
            //加入XML的声明段落
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmldoc.AppendChild(xmldecl);
            //加入一个根元素
            XmlElement pit = xmldoc.CreateElement("PIT");
            xmldoc.AppendChild(pit);
            //CurChnNum
            XmlElement curChnNum = xmldoc.CreateElement("CurChnNum");
            // Saved so that reopening the file shows the same channel; readLogxFile turns empty
            // text back into 0.
            curChnNum.InnerText = this._curChnNum.ToString();
            pit.AppendChild(curChnNum);
            //FileInf
            XmlElement fileInfoElmt = xmldoc.CreateElement("FileInfo");
            this.WriteFileInfo(FileInf, xmldoc, fileInfoElmt);
            pit.AppendChild(fileInfoElmt);
            //BasicInfo
            XmlElement basicInfoElmt = xmldoc.CreateElement("BasicInfo");
            this.WriteBasicInfo(BasicInfo, xmldoc, basicInfoElmt);
            pit.AppendChild(basicInfoElmt);
            //Chanels
            XmlElement chanelsElmt = xmldoc.CreateElement("Chanels");
            // Channels are written in list order, and reading appends them in document order, so
            // every index, CurChnNum included, survives a round trip.
            this.WriteChanels(ChanelList, xmldoc, chanelsElmt);
            pit.AppendChild(chanelsElmt);
            //save
            xmldoc.Save(logxFileName);
        }

        /// <summary>
        /// Element names must match the ones ReadFileInfo looks for. The order does not matter,
        /// because the reader looks each one up by name.
        /// </summary>
        private void WriteFileInfo(CPITFileInfo fileInfo, XmlDocument xmldoc, XmlElement fileInfoElmt)
        {
            XmlElement elmt = null;
            elmt = xmldoc.CreateElement("FileType");
            elmt.InnerText = fileInfo.FileType;
            fileInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("FileVer");
            elmt.InnerText = fileInfo.FileVer;
            fileInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("SoftName");
            elmt.InnerText = fileInfo.SoftName;
            fileInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("SoftVersion");
            elmt.InnerText = fileInfo.SoftVersion;
            fileInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("FpgaVersion");
            elmt.InnerText = fileInfo.FpgaVersion;
            fileInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("JudgeRead");
            elmt.InnerText = fileInfo.JudgeRead;
            fileInfoElmt.AppendChild(elmt);
        }

        /// <summary>
        /// String fields also go through ToString(), so a null field such as ProjName throws
        /// NullReferenceException here. Numbers are written with the current culture's default
        /// format, which ReadBasicInfo then parses under the same culture.
        /// </summary>
        private void WriteBasicInfo(CPITBasicInfo basicInfo, XmlDocument xmldoc, XmlElement basicInfoElmt)
        {
            XmlElement elmt = null;
            elmt = xmldoc.CreateElement("ProjName");
            elmt.InnerText = basicInfo.ProjName.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("PileNo");
            elmt.InnerText = basicInfo.PileNo.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("PrePileLen");
            // A float such as 12.5 is written as "12.5" or "12,5" depending on the current
            // culture's decimal separator.
            elmt.InnerText = basicInfo.PrePileLen.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("PileDiameter1");
            elmt.InnerText = basicInfo.PileDiameter1.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("PileDiameter2");
            elmt.InnerText = basicInfo.PileDiameter2.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("PileShape");
            elmt.InnerText = basicInfo.PileShape.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("PileType");
            elmt.InnerText = basicInfo.PileType.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("ExpandBottom");
            elmt.InnerText = basicInfo.ExpandBottom.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("PreSpeed");
            elmt.InnerText = basicInfo.PreSpeed.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("HighPass");
            elmt.InnerText = basicInfo.HighPass.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("LowPass");
            elmt.InnerText = basicInfo.LowPass.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("Integrate");
            elmt.InnerText = basicInfo.Integrate.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("SensorType");
            elmt.InnerText = basicInfo.SensorType.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("SensorArg");
            elmt.InnerText = basicInfo.SensorArg.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("ExpNum");
            elmt.InnerText = basicInfo.ExpNum.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("SampleInterval");
            elmt.InnerText = basicInfo.SampleInterval.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("SamplePointCount");
            elmt.InnerText = basicInfo.SamplePointCount.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("TriggerLevel");
            elmt.InnerText = basicInfo.TriggerLevel.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("SampleCount");
            elmt.InnerText = basicInfo.SampleCount.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("TestTime");
            elmt.InnerText = basicInfo.TestTime.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("BuildTime");
            elmt.InnerText = basicInfo.BuildTime.ToString();
            basicInfoElmt.AppendChild(elmt);

            elmt = xmldoc.CreateElement("Intensity");
            elmt.InnerText = basicInfo.Intensity.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("TestNormal");
            elmt.InnerText = basicInfo.TestNormal.ToString();
            basicInfoElmt.AppendChild(elmt);

            elmt = xmldoc.CreateElement("DesignTopHeight");
            elmt.InnerText = basicInfo.DesignTopHeight.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("DesignBottomHeight");
            elmt.InnerText = basicInfo.DesignBottomHeight.ToString();
            basicInfoElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("TestTopHeight");
            elmt.InnerText = basicInfo.TestTopHeight.ToString();
            basicInfoElmt.AppendChild(elmt);

            elmt = xmldoc.CreateElement("RefineIndex");
            elmt.InnerText = basicInfo.RefineIndex.ToString();
            basicInfoElmt.AppendChild(elmt);
        }

        /// <summary>
        /// Each channel gets its own Chanel element. The element name is only for readability:
        /// ReadChanels walks all children of Chanels without checking their names.
        /// </summary>
        private void WriteChanels(List<CPITChanelData> chanels, XmlDocument xmldoc, XmlElement chanelsElmt)
        {
            for (int i = 0; i < chanels.Count; i++)
            {
                XmlElement chanelElmt = null;
                chanelElmt = xmldoc.CreateElement("Chanel");
                this.WriteChanel(chanels[i], xmldoc, chanelElmt);
                chanelsElmt.AppendChild(chanelElmt);
            }
        }

        /// <summary>
        /// Writes one channel. readChanel looks up each child by name, so the order of the elements
        /// below is free. The DefectList and the four data arrays must always be written, because
        /// readChanel does not allow them to be missing.
        /// </summary>
        private void WriteChanel(CPITChanelData chanel, XmlDocument xmldoc, XmlElement chanelElmt)
        {
            XmlElement elmt = null;
            elmt = xmldoc.CreateElement("PileTopPos");
            elmt.InnerText = chanel.PileTopPos.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("PileBottomPos");
            elmt.InnerText = chanel.PileBottomPos.ToString();
            chanelElmt.AppendChild(elmt);

            // The DefectList element is created and appended even when the list is empty, which is
            // the case readChanel handles through its empty-text test.
            elmt = xmldoc.CreateElement("DefectList");
            for (int i = 0; i < chanel.DefectList.Count; i++)
            {
                XmlElement defectElmt = xmldoc.CreateElement("Defect");
                WriteDefect(chanel.DefectList[i], xmldoc, defectElmt);
                elmt.AppendChild(defectElmt);
            }
            chanelElmt.AppendChild(elmt);

            elmt = xmldoc.CreateElement("TestTime");
            elmt.InnerText = chanel.TestTime.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("RealPileSpeed");
            elmt.InnerText = chanel.RealPileSpeed.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("AnalyseType");
            elmt.InnerText = chanel.AnalyseType.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("ExpMultiple");
            elmt.InnerText = chanel.ExpMultiple.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("ExpStartPoint");
            elmt.InnerText = chanel.ExpStartPoint.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("SensorArg");
            elmt.InnerText = chanel.SensorArg.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("Interval");
            elmt.InnerText = chanel.Interval.ToString();
            chanelElmt.AppendChild(elmt);

            elmt = xmldoc.CreateElement("BackupDataX");
            // The sample arrays are stored as raw float bytes in base64. This is more compact than
            // one number per element and keeps every bit of each value, unlike the
            // culture-formatted text used for the scalar fields.
            elmt.InnerText = this.getBase64String(chanel.BackupDataX);
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("BackupDataY");
            elmt.InnerText = this.getBase64String(chanel.BackupDataY);
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("CurDataX");
            elmt.InnerText = this.getBase64String(chanel.CurDataX);
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("CurDataY");
            elmt.InnerText = this.getBase64String(chanel.CurDataY);
            chanelElmt.AppendChild(elmt);

            elmt = xmldoc.CreateElement("ChanelNum");
            elmt.InnerText = chanel.ChanelNum.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("BaseLinePos");
            elmt.InnerText = chanel.BaseLinePos.ToString();
            chanelElmt.AppendChild(elmt);

            elmt = xmldoc.CreateElement("RealPileLen");
            elmt.InnerText = chanel.RealPileLen.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("LowPass");
            elmt.InnerText = chanel.LowPass.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("HighPass");
            elmt.InnerText = chanel.HighPass.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("MoveLRCounter");
            elmt.InnerText = chanel.MoveLRCounter.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("MoveUDCounter");
            elmt.InnerText = chanel.MoveUDCounter.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("IntegralOrNot");
            elmt.InnerText = chanel.IntegralOrNot.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("ExpandMultiple");
            elmt.InnerText = chanel.ExpandMultiple.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("ExpEndPoint");
            elmt.InnerText = chanel.ExpEndPoint.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("SmoothPoints");
            elmt.InnerText = chanel.SmoothPoints.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("AnalyseMode");
            elmt.InnerText = chanel.AnalyseMode.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("JudgeMethod");
            elmt.InnerText = chanel.JudgeMethod.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("IntegrityType");
            elmt.InnerText = chanel.IntegrityType.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("IntegrityDetail");
            elmt.InnerText = chanel.IntegrityDetail.ToString();
            chanelElmt.AppendChild(elmt);

            elmt = xmldoc.CreateElement("BackupMaxY");
            elmt.InnerText = chanel.BackupMaxY.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("CurMaxY");
            elmt.InnerText = chanel.CurMaxY.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("TopPointX");
            elmt.InnerText = chanel.TopPointX.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("BottomPointX");
            elmt.InnerText = chanel.BottomPointX.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("CalAvgOrNot");
            elmt.InnerText = chanel.CalAvgOrNot.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("BackupY0");
            elmt.InnerText = chanel.BackupY0.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("CurY0");
            elmt.InnerText = chanel.CurY0.ToString();
            chanelElmt.AppendChild(elmt);
            elmt = xmldoc.CreateElement("XAxisUnit");
            // Written as its integer value to match the integer cast in readChanel; writing the
            // enum name would read back as 0.
            elmt.InnerText = ((int)chanel.XAxisUnit).ToString();
            chanelElmt.AppendChild(elmt);
        }

        /// <summary>
        /// Fills the per-defect element that WriteChanel created, under the names readDefect looks
        /// up. Type and Grade are stored as integers. Desc goes through ToString(), so a null
        /// description throws NullReferenceException.
        /// </summary>
        private static void WriteDefect(CPRTDefect defect, XmlDocument xmldoc, XmlElement defectListElmt)
        {
            //type
            XmlElement elmt = null;
            elmt = xmldoc.CreateElement("Type");
            elmt.InnerText = ((int)defect.Type).ToString();
            defectListElmt.AppendChild(elmt);
            //point,x
            elmt = xmldoc.CreateElement("PointX");
            elmt.InnerText = defect.PointX.ToString();
            defectListElmt.AppendChild(elmt);
            //point,y
            elmt = xmldoc.CreateElement("PointY");
            elmt.InnerText = defect.PointY.ToString();
            defectListElmt.AppendChild(elmt);
            //pos
            elmt = xmldoc.CreateElement("Pos");
            elmt.InnerText = defect.Pos.ToString();
            defectListElmt.AppendChild(elmt);
            //Grade
            elmt = xmldoc.CreateElement("Grade");
            elmt.InnerText = ((int)defect.Grade).ToString();
            defectListElmt.AppendChild(elmt);
            //seq
            elmt = xmldoc.CreateElement("Seq");
            elmt.InnerText = defect.Seq.ToString();
            defectListElmt.AppendChild(elmt);
            //desc
            elmt = xmldoc.CreateElement("Desc");
            // Desc is plain text, so readDefect takes it back without parsing.
            elmt.InnerText = defect.Desc.ToString();
            defectListElmt.AppendChild(elmt);
            //dist
            elmt = xmldoc.CreateElement("Distance");
            elmt.InnerText = defect.Distance.ToString();
            defectListElmt.AppendChild(elmt);
        }

        /// <summary>
        /// Packs the floats into one byte array, four bytes per value at offset 4*i, and encodes it
        /// as base64. Example: 3 floats give 12 bytes and a 16-character string; an empty list
        /// gives "".
        /// </summary>
        private string getBase64String(List<float> data)
        {
            byte[] bytes = new byte[data.Count * 4];
            for (int i = 0; i < data.Count; i++)
            {
                // GetBytes returns a fresh 4-byte array for each value, and only those 4 bytes are
                // copied into the slot for index i.
                Array.Copy(BitConverter.GetBytes(data[i]), 0, bytes, 4 * i, 4);
            }
            return Convert.ToBase64String(bytes);
        }

        //----基本信息
        private void UpdateBasicInfo(CPRTAnalyseLog log)
        {
            // Copies pile metadata from a parsed .log record. BasicInfo fields not listed here
            // keep whatever values they already had.
            this.BasicInfo.PileNo = log.PileNo;
            this.BasicInfo.PileDiameter1 = log.PileDiameter1;
            this.BasicInfo.PileDiameter2 = log.PileDiameter2;
            this.BasicInfo.PileShape = log.PileShape;
            this.BasicInfo.PileType = log.PileType;
            this.BasicInfo.ExpandBottom = log.PileExpandBottom;
            this.BasicInfo.BuildTime = log.BuildTime;
            this.BasicInfo.TestTime = log.TestTime;
            this.BasicInfo.Intensity = log.Intensity;
            this.BasicInfo.TestNormal = log.TestNormal;
            this.BasicInfo.DesignTopHeight = log.DesignTopHeight;
            this.BasicInfo.DesignBottomHeight = log.DesignBottomHeight;
            this.BasicInfo.TestTopHeight = log.TestTopHeight;
        }

        /// <summary>
        /// Indexes ChanelList directly with _curChnNum, without a bounds check. Every export and
        /// GetProperties goes through this, so an empty ChanelList or an index out of range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public CPITChanelData GetCurChanelData()
        {
            return this.ChanelList[_curChnNum];
        }

        /// <summary>
        /// Bounds-checked access: an index below 0 or at or past Count returns null instead of
        /// throwing. Example: with 3 channels, index 3 returns null.
        /// </summary>
        public CPITChanelData GetChanelData(int index)
        {
            if (index < ChanelList.Count && index >= 0)
            {
                return this.ChanelList[index];
            }
            return null;
        }

        /// <summary>
        /// Shifts every channel sideways relative to the current channel's PileTopPos. The
        /// reference position is read once before the loop, so moving the current channel does not
        /// change the shift applied to later channels. An empty list returns at once.
        /// </summary>
        public void AlignChanelToTopPos(bool non)
        {
            if (this.ChanelList.Count == 0)
                return;
            int diff = 0;
            // CurChnNum is used without a range check; an index out of range throws
            // ArgumentOutOfRangeException.
            int posTop = ChanelList[CurChnNum].PileTopPos;
            for (int i = 0; i < ChanelList.Count; i++)
            {
                // Example: the current PileTopPos is 40 and a channel's DefaultTopPos is 55, so
                // diff is 15 and that channel gets MoveLeftOrRight(15). With non false the sign
                // flips and it gets -15. For the current channel itself, diff is its own
                // DefaultTopPos minus its PileTopPos.
                diff = ChanelList[i].DefaultTopPos - posTop;
                if (!non)
                {
                    diff = -diff;
                }
                ChanelList[i].MoveLeftOrRight(diff);
            }
        }

        /// <summary>
        /// Rebuilds Properties from BasicInfo first and then from the current channel. Because the
        /// generic helper skips keys already present, a field name found in both keeps the
        /// BasicInfo value. The assignments that follow then overwrite a few keys with display
        /// text.
        /// </summary>
        public void GetProperties()
        {
            Properties = new Dictionary<string, string>();
            // Only public fields are collected, not C# properties, so a member exposed as a
            // property never reaches the dictionary.
            this.GetProperties<CPITBasicInfo>(this.BasicInfo, ref Properties);
            this.GetProperties<CPITChanelData>(this.GetCurChanelData(), ref Properties);
            // Overwrites the two-decimal reflection value with a whole number. Example: 3456.7
            // becomes "3457".
            Properties["RealPileSpeed"] = this.GetCurChanelData().RealPileSpeed.ToString("F0");
            // -1 means "not set" and gives an empty string. Any other value is used as an index
            // into the description table, so the stored codes must fall inside that table. The
            // same rule holds for IntegrityType, PileShape and PileType below.
            if (this.BasicInfo.Intensity != -1)
            {
                Properties["Intensity"] = CPITGlobal.IntensityDesc[BasicInfo.Intensity];
            }
            else
            {
                Properties["Intensity"] = "";
            }
            if (this.GetCurChanelData().IntegrityType != -1)
            {
                Properties["IntegrityType"] = CPITGlobal.IntegrityDesc[GetCurChanelData().IntegrityType];
            }
            else
            {
                Properties["IntegrityType"] = "";
            }
            if (this.BasicInfo.PileShape != -1)
            {
                Properties["PileShape"] = CPITGlobal.PileShapeDesc[this.BasicInfo.PileShape];
            }
            else
            {
                Properties["PileShape"] = "";
            }
            if (this.BasicInfo.PileType != -1)
            {
                Properties["PileType"] = CPITGlobal.PileTypeDesc[this.BasicInfo.PileType];
            }
            else
            {
                Properties["PileType"] = "";
            }
        }

        /// <summary>
        /// Adds every public field of the object's runtime type as name and text pairs. Null t adds
        /// nothing. A field whose value is null makes ToString throw NullReferenceException. A key
        /// that is already present is left unchanged, which decides which source wins when two
        /// objects share a field name.
        /// </summary>
        private void GetProperties<T>(T t, ref Dictionary<string, string> ret)
        {
            if (t == null)
                return;
            // GetFields() without binding flags returns only public instance and static fields, so
            // private state and properties are left out.
            System.Reflection.FieldInfo[] infos = t.GetType().GetFields();
            for (int i = 0; i < infos.Length; i++)
            {
                string key = infos[i].Name;
                // ToString uses the current culture, and the float branch below parses the text
                // back under the same culture, so the round trip stays consistent.
                string value = infos[i].GetValue(t).ToString();
                // Fields whose type is Single are reformatted to two decimals. Example: 3.14159
                // becomes "3.14". Double fields are not matched by this name and keep their full
                // text.
                if (infos[i].FieldType.Name == "Single")
                {
                    value = Convert.ToSingle(value).ToString("F2");
                }
                // The first source to add a key wins; later objects cannot replace it here.
                if (!ret.ContainsKey(key))
                    ret.Add(key, value);
            }
        }

        //图片转矢量图
        //showSimpile:是否展示简图
        //showAll:0:512个点;1:1024个点;2:只显示桩身
        public void ExportEmf(int imageWidth, int imageHeight, int showAll, bool showSimpile,
            bool showTop, bool showBottom)
        {
            // Any failure while exporting is passed on to the caller.
            try
            {
                // The extension is changed by text replacement on the full path. Example:
                // ".../p1.logx" becomes ".../p1.emf". The LOGX test comes first, because replacing
                // ".log" inside ".logx" would leave ".emfx".
                if (FileType == EFileType.LOGX)
                {
                    EMFPath = FileName.Replace(".logx", ".emf");
                }
                else if (FileType == EFileType.LOG)
                {
                    EMFPath = FileName.Replace(".log", ".emf");
                }
                List<PointF> listDrawPoints = new List<PointF>();
                // This bitmap only supplies a device context to base the metafile on. Its pixels
                // are never used, and its size does not limit the recorded drawing.
                var tmpbp = new Bitmap(imageWidth, imageHeight, PixelFormat.Format24bppRgb);
                Graphics orggraph = Graphics.FromImage(tmpbp);
                // The metafile is created on the bitmap's HDC, and the HDC is released right away
                // because GDI+ cannot use the Graphics while its HDC is held. Creating the
                // Metafile starts the file at EMFPath.
                Metafile bmpresult = new Metafile(EMFPath, orggraph.GetHdc());
                orggraph.ReleaseHdc();
                // Drawing through this Graphics is recorded into the metafile instead of being
                // rasterised.
                Graphics grap = Graphics.FromImage(bmpresult);
                grap.Clear(Color.White);
                // With the sketch, the bands take 9.4/12, 1/12 and 1.6/12 of the height; for 600
                // that is 470, 50 and 80. The bands are not placed by offsets: exportWave and
                // exportXAxis each leave the transform moved to the bottom of their own band, so
                // the next band starts below it. The calls must therefore stay in this order.
                if (showSimpile)
                {
                    exportWave(grap, imageWidth, (int)(imageHeight * 9.4f / 12), showAll, showTop, showBottom, listDrawPoints);
                    exportXAxis(grap, imageWidth, (int)(imageHeight * 1.0f / 12), listDrawPoints);
                    exportSimpile(grap, imageWidth, (int)(imageHeight * 1.6f / 12), listDrawPoints);
                }
                else
                {
                    // Without the sketch there are only two bands, 9/10 and 1/10; for 600 that is
                    // 540 and 60.
                    exportWave(grap, imageWidth, (int)(imageHeight * 9.0f / 10), showAll, showTop, showBottom, listDrawPoints);
                    exportXAxis(grap, imageWidth, (int)(imageHeight / 10f), listDrawPoints);
                }
                // The GraphicsState returned by Save is discarded. Disposing the metafile Graphics
                // before the Metafile completes the recording, and disposing the Metafile closes
                // the file.
                grap.Save();
                grap.Dispose();
                bmpresult.Dispose();
                orggraph.Dispose();
                tmpbp.Dispose();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Draws the current channel in a band of the given pixel size. It fills listDrawPoints,
        /// which the axis and sketch drawn after it use, and marks the pile top, pile bottom and
        /// defects with vertical lines. Exceptions from the point mapping or from DrawLines are
        /// swallowed, so a failed waveform still leaves the baseline and whatever markers can be
        /// placed.
        /// </summary>
        private void exportWave(Graphics grap, int width, int height, int showAll, bool showTop, bool showBottom,
            List<PointF> listDrawPoints)
        {
            CPITChanelData data = this.GetCurChanelData();

            // Moving the origin down by height and then flipping y makes y grow upward inside the
            // band: y=0 is the band's bottom edge and y=height its top.
            grap.TranslateTransform(0, height);
            grap.ScaleTransform(1, -1);
            using (Pen p = new Pen(Color.Black, 1))
            {
                try
                {
                    // The baseline at height/2 is the zero amplitude line, because
                    // changeToDrawPoints maps the symmetric range from -1.2*MaxYValue to
                    // +1.2*MaxYValue onto 0 to height.
                    grap.DrawLine(p, 0, height / 2f, width, height / 2f);
                    if (this.changeToDrawPoints(data, listDrawPoints, showAll, width, height))
                    {
                        grap.DrawLines(p, listDrawPoints.ToArray());
                    }
                }
                catch (Exception error)
                {
                }
                float markX = 0;
                // The markers look up X by sample index in listDrawPoints. The Count check only
                // prevents reading past the end; the X is at the sample's true place only while no
                // earlier sample was skipped in changeToDrawPoints.
                if (showTop && data.PileTopPos < listDrawPoints.Count)
                {
                    markX = listDrawPoints[data.PileTopPos].X;
                    grap.DrawLine(p, markX, 0, markX, height);
                }
                if (showBottom && data.PileBottomPos < listDrawPoints.Count)
                {
                    markX = listDrawPoints[data.PileBottomPos].X;
                    grap.DrawLine(p, markX, 0, markX, height);
                }
                // Defect markers use a dash-dot-dot pattern so they stand apart from the solid top
                // and bottom markers drawn just before.
                p.DashStyle = DashStyle.DashDotDot;
                for (int i = 0; i < data.DefectList.Count; i++)
                {
                    if (data.DefectList[i].Pos < listDrawPoints.Count)
                    {
                        markX = listDrawPoints[data.DefectList[i].Pos].X;
                        grap.DrawLine(p, markX, 0, markX, height);
                    }
                }
            }
            // Only the flip is undone. The translation stays, leaving the origin at this band's
            // bottom edge, which is where exportXAxis starts drawing.
            grap.ScaleTransform(1, -1);
        }

        /// <summary>
        /// Draws an axis line at the top of its band with ticks every onlen pixels. Labels count
        /// from 0 at the pile-top X, and ticks also run back toward the left edge without labels.
        /// It returns early with an empty point list, and it reads the pile-top X without a bounds
        /// check, so PileTopPos must be inside listDrawPoints.
        /// </summary>
        private void exportXAxis(Graphics grap, int width, int height, List<PointF> listDrawPoints)
        {
            if (listDrawPoints.Count == 0)
                return;
            CPITChanelData data = this.GetCurChanelData();

            using (Pen p = new Pen(Color.Black, 1))
            {
                using (SolidBrush brush = new SolidBrush(Color.Black))
                {
                    using (StringFormat strFormat = new StringFormat())
                    {
                        Font font = new Font("Times New Roman", 8);
                        grap.DrawLine(p, 0, 0, width, 0);
                        // maxx is the x value of the last drawn sample, taken by index in
                        // CurDataX. The scale then assumes that index still matches the sample's
                        // position in the data.
                        float minx = data.CurDataX[0];
                        float maxx = data.CurDataX[listDrawPoints.Count - 1];

                        float toppos = listDrawPoints[data.PileTopPos].X;
                        // onlen is the number of pixels per x unit between the pile top and the
                        // right edge. Example: width 800, pile top at 100 and maxx 10 give 70
                        // pixels per unit. maxx must be positive and finite, or the loops below
                        // never reach their range.
                        var onlen = (width - toppos) / maxx;

                        float skip = 1;
                        // Halving or doubling keeps the tick gap between 15 and 30 pixels while
                        // skip tracks the value per tick. Example: 70 becomes 35 with skip 0.5,
                        // then 17.5 with skip 0.25, so ticks fall every 17.5 pixels and mark 0.25
                        // units each.
                        while (onlen > 30)
                        {
                            onlen /= 2;
                            skip /= 2;
                        }
                        while (onlen < 15)
                        {
                            onlen *= 2;
                            skip *= 2;
                        }
                        // skip2 is the number of ticks per label. With skip 0.25 it is 4, so
                        // labels read 0.0, 1.0, 2.0 and so on. When skip is 0.5 or larger, 1/skip
                        // truncates to 2, 1 or 0, and labels fall back to every 4th tick.
                        float skip2 = (int)(1 / skip);
                        if (skip2 <= 2)
                            skip2 = 4;
                        int heightLine = 3;
                        float preXPoi = toppos;
                        // Ticks to the left of the pile top are drawn at the same spacing until
                        // they pass x=0. They carry no labels, because their values would be
                        // negative.
                        while (preXPoi > 0)
                        {
                            grap.DrawLine(Pens.Black, preXPoi, 0, preXPoi, heightLine);
                            preXPoi -= onlen;
                        }
                        float xPoi = toppos;
                        float lastMarkPoi = 0;
                        var xcounter = 0;
                        strFormat.Alignment = StringAlignment.Center;
                        while (xPoi < width)
                        {
                            grap.DrawLine(Pens.Black, xPoi, 0, xPoi, heightLine);
                            // Labelled ticks are 2 pixels longer. The label value is skip times
                            // the tick count, so it counts from the pile top and not from the
                            // first sample.
                            if (xcounter % skip2 == 0)
                            {
                                grap.DrawLine(Pens.Black, xPoi, 0, xPoi, heightLine + 2);
                                grap.DrawString((skip * xcounter).ToString("F1"), font,
                                    brush, xPoi, heightLine, strFormat);
                                lastMarkPoi = xPoi;
                            }
                            xcounter++;
                            xPoi += onlen;
                        }
                        var unit = "ms";
                        // The unit text follows the global CPITUIArgs setting, not the XAxisUnit
                        // of the channel being drawn.
                        if (CPITUIArgs.Instance.XAxisUnit == EAxisUnit.Time)
                            unit = "ms";
                        else
                            unit = "m";
                        strFormat.Alignment = StringAlignment.Near;
                        grap.DrawString(unit, font, brush, lastMarkPoi + 12, heightLine, strFormat);
                    }
                }
            }
            // This moves the origin to just above the bottom of the axis band, with a one-pixel
            // overlap, so exportSimpile starts drawing right below the axis.
            grap.TranslateTransform(0, height - 1);
        }

        /// <summary>
        /// Draws the pile sketch in pixels: a rectangle from the pile-top X to the pile-bottom X,
        /// 15 pixels tall, with one symbol per defect type. It then adds an optional exponential
        /// curve below and the length label to the right. Top, bottom and each defect Pos index
        /// listDrawPoints without bounds checks, so they must all be inside the drawn range.
        /// </summary>
        private void exportSimpile(Graphics grap, int width, int height, List<PointF> listDrawPoints)
        {
            CPITChanelData curChanel = this.GetCurChanelData();
            float factor = 1;
            // X positions come from the waveform points, so the sketch lines up under the waveform
            // only when the waveform was drawn earlier in the same export.
            float topPos = listDrawPoints[curChanel.PileTopPos].X;
            float bottomPos = listDrawPoints[curChanel.PileBottomPos].X;

            int startPoint = 0;
            // factor is fixed at 1, so the pile band is 15 pixels tall and the curve area below it
            // 20.
            int pileHeight = (int)(15 * factor);
            int bottomBlowHeight = (int)(20 * factor);

            using (Pen p = new Pen(Color.Black, 1))
            {
                using (Font font = new Font("Times New Roman", 8))
                {
                    using (StringFormat strFormat = new StringFormat())
                    {
                        using (SolidBrush brush = new SolidBrush(Color.Blue))
                        {
                            grap.DrawRectangle(p, topPos, startPoint, bottomPos - topPos, pileHeight);
                            // A missing or non-numeric bottom size counts as 0; the first diameter
                            // is converted with Convert.ToInt32. An enlarged bottom is drawn only
                            // when its size is larger than the first diameter.
                            var expandBottomSize = int.TryParse(this.BasicInfo.ExpandBottom, out int temp) ? temp : 0;
                            if (expandBottomSize > Convert.ToInt32(this.BasicInfo.PileDiameter1))//底部为扩大头
                            {
                                int blowHeight = 3; int blowWidth = 5;//高度和宽度
                                // A white fill clears the area under the wider bottom block before
                                // its outline is drawn 5 pixels wide and 3 pixels taller than the
                                // pile at the top and bottom.
                                grap.FillRectangle(Brushes.White, bottomPos - blowWidth, startPoint - blowHeight, blowWidth, pileHeight + 2 * blowHeight);
                                grap.DrawRectangle(p, bottomPos - blowWidth, startPoint - blowHeight, blowWidth, pileHeight + 2 * blowHeight);//画桩底部
                                // The 3-pixel-wide white strip, from 6 to 3 pixels left of the
                                // bottom, covers the block's left edge inside the pile band. This
                                // leaves the block joined to the pile body, with only the top and
                                // bottom lips showing.
                                grap.FillRectangle(Brushes.White, bottomPos - (blowWidth + 1), startPoint + 1, 3, pileHeight - 2);//清除桩底部扩大头间断线段
                            }
                            strFormat.LineAlignment = StringAlignment.Center;
                            strFormat.Alignment = StringAlignment.Center;

                            // One 60x15 text box is reused, moved for each defect label. It is
                            // resized later for the length label.
                            RectangleF rectDisPlay = new RectangleF(0, 0, 60, 15);
                            for (int i = 0; i < curChanel.DefectList.Count; i++)
                            {
                                // Both values come from the same X, so each defect mark is
                                // vertical.
                                float defectTopX = listDrawPoints[curChanel.DefectList[i].Pos].X - 0;
                                float defectBottomX = listDrawPoints[curChanel.DefectList[i].Pos].X - 0;
                                float defectTopY = startPoint + 0;
                                float defectBottomY = startPoint + pileHeight - 0;

                                EDefectType defectType = curChanel.DefectList[i].Type;
                                switch (defectType)
                                {
                                    // A white outline 4 pixels wide erases the pile's top and
                                    // bottom edges around the defect. The two black verticals at
                                    // ±2 then draw the pile as cut through.
                                    case EDefectType.Broken://断裂
                                        p.DashStyle = DashStyle.Solid;
                                        p.Color = Color.White;
                                        grap.DrawRectangle(p, defectTopX - 2, defectTopY, 4, pileHeight);
                                        p.Color = Color.Black;
                                        grap.DrawLine(p, defectTopX - 2, defectTopY, defectBottomX - 2, defectBottomY);
                                        grap.DrawLine(p, defectTopX + 2, defectTopY, defectBottomX + 2, defectBottomY);
                                        break;
                                    // After the same erase, small brackets dip 2 pixels inward
                                    // from the top and bottom edges, so the outline narrows at the
                                    // defect.
                                    case EDefectType.Concave://缩颈
                                        p.DashStyle = DashStyle.Solid;
                                        p.Color = Color.White;
                                        grap.DrawRectangle(p, defectTopX - 2, defectTopY, 4, pileHeight);
                                        p.Color = Color.Black;
                                        PointF[] OneArc = new PointF[4];
                                        OneArc[0] = new PointF(defectTopX - 2, defectTopY);
                                        OneArc[1] = new PointF(defectTopX - 2, defectTopY + 2);
                                        OneArc[2] = new PointF(defectTopX + 2, defectTopY + 2);
                                        OneArc[3] = new PointF(defectTopX + 2, defectTopY);
                                        grap.DrawLines(p, OneArc);

                                        OneArc[0] = new PointF(defectBottomX - 2, defectBottomY);
                                        OneArc[1] = new PointF(defectBottomX - 2, defectBottomY - 2);
                                        OneArc[2] = new PointF(defectBottomX + 2, defectBottomY - 2);
                                        OneArc[3] = new PointF(defectBottomX + 2, defectBottomY);
                                        grap.DrawLines(p, OneArc);
                                        break;
                                    // The white fill reaches 2 pixels past both edges; the
                                    // brackets then bulge 2 pixels outward, so the outline widens
                                    // at the defect.
                                    case EDefectType.Convex://鼓肚
                                        p.DashStyle = DashStyle.Solid;
                                        p.Color = Color.White;
                                        grap.FillRectangle(Brushes.White, defectTopX - 2, defectTopY - 2, 4, pileHeight + 4);
                                        p.Color = Color.Black;
                                        PointF[] TwoArc = new PointF[4];
                                        TwoArc[0] = new PointF(defectTopX - 2, defectTopY);
                                        TwoArc[1] = new PointF(defectTopX - 2, defectTopY - 2);
                                        TwoArc[2] = new PointF(defectTopX + 2, defectTopY - 2);
                                        TwoArc[3] = new PointF(defectTopX + 2, defectTopY);
                                        grap.DrawLines(p, TwoArc);

                                        TwoArc[0] = new PointF(defectBottomX - 2, defectBottomY);
                                        TwoArc[1] = new PointF(defectBottomX - 2, defectBottomY + 2);
                                        TwoArc[2] = new PointF(defectBottomX + 2, defectBottomY + 2);
                                        TwoArc[3] = new PointF(defectBottomX + 2, defectBottomY);
                                        grap.DrawLines(p, TwoArc);
                                        break;
                                    // A single line from the top edge down to 45% of the height:
                                    // (int)(15 * 0.45) is 6 pixels.
                                    case EDefectType.Crack://裂缝
                                        p.DashStyle = DashStyle.Solid;
                                        p.Color = Color.Black;
                                        grap.DrawLine(p, defectTopX, defectTopY, defectBottomX, startPoint + (int)(pileHeight * 0.45));
                                        break;
                                    // Four short lines at fixed fractions of the height give a
                                    // cluster mark. With a height of 15, the first runs from
                                    // (int)1.8=1 to (int)11.4=11, the next from 3 to 10, and the
                                    // others from 4 to 9 and 3 to 9.
                                    case EDefectType.Mud://泥团
                                        p.DashStyle = DashStyle.Solid;
                                        p.Color = Color.Black;
                                        defectTopY = startPoint + (int)(pileHeight * 3 / 25.0); defectBottomY = startPoint + (int)(pileHeight * 19 / 25.0);
                                        grap.DrawLine(p, defectTopX, defectTopY, defectBottomX, defectBottomY);
                                        defectTopY = startPoint + (int)(pileHeight * 5 / 25.0); defectBottomY = startPoint + (int)(pileHeight * 18 / 25.0);
                                        grap.DrawLine(p, defectTopX - 1, defectTopY, defectBottomX - 1, defectBottomY);
                                        grap.DrawLine(p, defectTopX, defectTopY, defectBottomX, defectBottomY);
                                        defectTopY = startPoint + (int)(pileHeight * 8 / 25.0); defectBottomY = startPoint + (int)(pileHeight * 15 / 25.0);
                                        grap.DrawLine(p, defectTopX - 2, defectTopY, defectBottomX - 2, defectBottomY);
                                        defectTopY = startPoint + (int)(pileHeight * 5 / 25.0); defectBottomY = startPoint + (int)(pileHeight * 16 / 25.0);
                                        grap.DrawLine(p, defectTopX + 1, defectTopY, defectBottomX + 1, defectBottomY);
                                        break;
                                    // Filled 3x3 squares in a zigzag start 8 pixels left of the
                                    // defect and 2 pixels down. This case sets no pen, because it
                                    // fills with the black brush.
                                    case EDefectType.Sediment://泥沙夹层
                                        defectTopX = defectTopX - 8;
                                        defectTopY = defectTopY + 2;
                                        int xi = 0;
                                        // With a height of 15, j runs from 2 to 13 and draws a row
                                        // at j=2, 7 and 12. Rows 0 and 2 sit at x-8 with an extra
                                        // square 5 pixels right, and row 1 sits at x-6. Each row
                                        // moves down 5 pixels.
                                        for (int j = 2; j < pileHeight - 1; j++)
                                        {
                                            if ((j - 2) % 5 == 0)
                                            {
                                                grap.FillRectangle(Brushes.Black, defectTopX, defectTopY, 3, 3); //FillRectangle
                                                if (xi % 2 == 0)
                                                {//偶数点多绘制一个点，达到密点的效果
                                                    grap.FillRectangle(Brushes.Black, defectTopX + 5, defectTopY - 1, 3, 3); //FillRectangle
                                                }
                                                defectTopY += 5; xi++;
                                                if (xi % 2 == 1) defectTopX += 2;
                                                else defectTopX -= 2;
                                            }
                                        }
                                        break;
                                    // Three dash-dot-dot verticals, 2 pixels apart, across the
                                    // pile.
                                    case EDefectType.Segregation://松散
                                        p.DashStyle = DashStyle.DashDotDot;
                                        p.Color = Color.Black;
                                        grap.DrawLine(p, defectTopX, defectTopY, defectBottomX, defectBottomY);
                                        grap.DrawLine(p, defectTopX - 2, defectTopY, defectBottomX - 2, defectBottomY);
                                        grap.DrawLine(p, defectTopX + 2, defectTopY, defectBottomX + 2, defectBottomY);
                                        break;
                                    // Any other defect type gets a blue dash-dot vertical. Pen
                                    // style and colour carry over to the next defect, so each case
                                    // other than Sediment sets both before drawing.
                                    default:
                                        p.DashStyle = DashStyle.DashDot;
                                        p.Color = Color.Blue;
                                        grap.DrawLine(p, defectTopX, defectTopY, defectBottomX, defectBottomY);
                                        break;
                                }
                                // The distance label starts 2 pixels right of the defect line,
                                // near the top of the pile band.
                                rectDisPlay.X = listDrawPoints[curChanel.DefectList[i].Pos].X + 2;
                                rectDisPlay.Y = startPoint + 2;
                                // The number of decimals is the integer value of the global
                                // UnitType. Example: a value of 2 gives the format "F2", so 3.5 is
                                // shown as "3.50".
                                grap.DrawString(curChanel.DefectList[i].Distance.ToString("F" + (int)CPITUIArgs.Instance.UnitType), font, brush, rectDisPlay);
                            }
                            // Reset after the loop, because the last defect case may have left the
                            // pen dashed or blue.
                            p.DashStyle = DashStyle.Solid;
                            p.Color = Color.Black;
                            // The curve below the pile is drawn only when the data are amplified
                            // (ExpMultiple above 1) and a pile top was set after the first sample.
                            // It starts one pixel below the pile at the top X and reaches 20
                            // pixels at the bottom X.
                            if (curChanel.ExpMultiple > 1 && curChanel.PileTopPos > 0)
                            {
                                topPos = listDrawPoints[curChanel.PileTopPos].X;
                                startPoint = startPoint + pileHeight;
                                int exp_Init = 1;
                                grap.DrawLine(p, topPos, startPoint, topPos, startPoint + exp_Init);
                                grap.DrawLine(p, bottomPos, startPoint, bottomPos, startPoint + bottomBlowHeight);
                                float start = 5; float end = bottomPos;
                                // st and ed are the curve's values at the two ends,
                                // e^(5*top/bottom) and e^5, so (e^(5x/bottom) - st)/(ed - st) runs
                                // from 0 at the top to 1 at the bottom.
                                double st = Math.Exp(topPos * start / end), ed = Math.Exp(start);
                                float h1, h2;
                                for (int plotX = (int)topPos; plotX < (int)end; plotX++)
                                {
                                    // Example: top 100, bottom 500 and x 300 give (e^3 - e^1)/(e^5
                                    // - e^1), about 0.119. Scaled by 19 and shifted by 16, that is
                                    // about 18.3 pixels down, so the curve stays flat near the top
                                    // and falls steeply toward the bottom.
                                    h1 = (float)((Math.Exp(plotX * start / end) - st) / (ed - st) * (bottomBlowHeight - exp_Init) + startPoint + exp_Init);
                                    h2 = (float)((Math.Exp((plotX + 1) * start / end) - st) / (ed - st) * (bottomBlowHeight - exp_Init) + startPoint + exp_Init);
                                    grap.DrawLine(p, plotX, h1, plotX + 1, h2);
                                }
                            }
                            brush.Color = Color.Black;
                            rectDisPlay.Width = 200; rectDisPlay.Height = 15;
                            startPoint = 0;
                            rectDisPlay.X = bottomPos + 5; rectDisPlay.Y = startPoint;

                            // A near-zero pile length is treated as unset, and then neither the
                            // length nor the amplification label is drawn.
                            if (curChanel.RealPileLen >= 0.0001f)
                            {
                                //可以在这里修改桩长的小数点后面的偏移位数
                                var unit = CPITUIArgs.Instance.UnitType;
                                string dis = string.Format("L:{0:F"+(int)unit+"}m", curChanel.RealPileLen);
                                grap.DrawString(dis, font, brush, rectDisPlay);
                                rectDisPlay.Y += rectDisPlay.Height;
                                // The second label goes one text-box height below the first and
                                // shows the amplification factor, for example "E:×4".
                                dis = string.Format("E:×{0}", curChanel.ExpMultiple);
                                grap.DrawString(dis, font, brush, rectDisPlay);
                            }
                        }
                    }
                }
            }
        }

        //参加readChanel函数返回Image对象
        public Bitmap ExportBitmap(CPITChanelData chanel, int imageWidth, int imageHeight, int showAll, bool showSimpile, bool showTop, bool showBottom)
        {
            // Draws any given channel into a new 24-bit bitmap, which the caller must dispose.
            // Each band is drawn into its own bitmap and pasted under the previous one; with the
            // sketch the heights are 9.6/12, 1/12 and 1.4/12, which is 480, 50 and 70 for a height
            // of 600. The waveform scale still uses this object's MaxYValue, and the
            // enlarged-bottom test uses this object's BasicInfo.
            List<PointF> listDrawPoints = new List<PointF>();
            Bitmap bg = new Bitmap(imageWidth, imageHeight, PixelFormat.Format24bppRgb);
            Graphics grap = Graphics.FromImage(bg);
            grap.Clear(Color.White);
            if (showSimpile)
            {
                // All three band methods share listDrawPoints, so the waveform has to be drawn
                // first, before the axis and sketch read positions from it.
                Bitmap img1 = new Bitmap(imageWidth, (int)(imageHeight * 9.6 / 12), PixelFormat.Format24bppRgb);
                exportWave(img1, chanel, showAll, showTop, showBottom, listDrawPoints);

                Bitmap img2 = new Bitmap(imageWidth, (int)(imageHeight * 1.0f / 12), PixelFormat.Format24bppRgb);
                exportXAxis(img2, chanel, listDrawPoints);

                Bitmap img3 = new Bitmap(imageWidth, (int)(imageHeight * 1.4 / 12), PixelFormat.Format24bppRgb);
                exportSimpile(img3, chanel, listDrawPoints);

                grap.DrawImage(img1, new Point(0, 0));
                grap.DrawImage(img2, new Point(0, img1.Height));
                grap.DrawImage(img3, new Point(0, img1.Height + img2.Height));
                img1.Dispose(); img2.Dispose(); img3.Dispose();
            }
            else
            {
                // Without the sketch, the waveform takes the whole height and no axis is drawn.
                // This band bitmap uses the default pixel format, not the 24-bit one.
                Bitmap img1 = new Bitmap(imageWidth, imageHeight);
                exportWave(img1, chanel, showAll, showTop, showBottom, listDrawPoints);
                grap.DrawImage(img1, new Point(0, 0));
                img1.Dispose();
            }
            grap.Dispose();
            return bg;
        }

        //使用ExportBitmap输出图片
        public void ExportBitmap(int imageWidth, int imageHeight, int showAll, bool showSimpile, bool showTop, bool showBottom)
        {
            // Despite its name, this writes an EMF file. The bands are drawn as bitmaps and
            // embedded in the metafile as images, so the file holds raster pictures rather than
            // vector lines. EMFPath is derived from FileName as in ExportEmf.
            if (FileType == EFileType.LOGX)
            {
                EMFPath = FileName.Replace(".logx", ".emf");
            }
            else if (FileType == EFileType.LOG)
            {
                EMFPath = FileName.Replace(".log", ".emf");
            }
            // Any older file at EMFPath is removed before the new metafile is created. File.Delete
            // does nothing when the file does not exist.
            File.Delete(EMFPath);
            List<PointF> listDrawPoints = new List<PointF>();
            var tmpbp = new Bitmap(imageWidth, imageHeight, PixelFormat.Format24bppRgb);
            Graphics orggraph = Graphics.FromImage(tmpbp);
            // As in ExportEmf, the bitmap's HDC only serves as the metafile's reference device and
            // is released before drawing starts.
            Metafile bmpresult = new Metafile(EMFPath, orggraph.GetHdc());
            orggraph.ReleaseHdc();
            Graphics grap = Graphics.FromImage(bmpresult);
            grap.Clear(Color.White);
            // These hints change how the embedded band bitmaps are scaled and smoothed when the
            // metafile is drawn.
            grap.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            grap.PixelOffsetMode = PixelOffsetMode.HighQuality;
            grap.InterpolationMode = InterpolationMode.HighQualityBicubic;
            grap.SmoothingMode = SmoothingMode.HighQuality;
            if (showSimpile)
            {
                // The same 9.6/12, 1/12 and 1.4/12 split as in the Bitmap-returning overload,
                // always for the current channel.
                Bitmap img1 = new Bitmap(imageWidth, (int)(imageHeight * 9.6 / 12), PixelFormat.Format24bppRgb);
                exportWave(img1, GetCurChanelData(), showAll, showTop, showBottom, listDrawPoints);

                Bitmap img2 = new Bitmap(imageWidth, (int)(imageHeight * 1.0f / 12), PixelFormat.Format24bppRgb);
                exportXAxis(img2, GetCurChanelData(), listDrawPoints);

                Bitmap img3 = new Bitmap(imageWidth, (int)(imageHeight * 1.4 / 12), PixelFormat.Format24bppRgb);
                exportSimpile(img3, GetCurChanelData(), listDrawPoints);

                grap.DrawImage(img1, new Point(0, 0));
                grap.DrawImage(img2, new Point(0, img1.Height));
                grap.DrawImage(img3, new Point(0, img1.Height + img2.Height));
                img1.Dispose(); img2.Dispose(); img3.Dispose();
            }
            else
            {
                // Without the sketch, the height splits 9/10 and 1/10 for waveform and axis; for
                // 600 that is 540 and 60.
                Bitmap img1 = new Bitmap(imageWidth, (int)(imageHeight * 9 / 10f));
                exportWave(img1, GetCurChanelData(), showAll, showTop, showBottom, listDrawPoints);

                Bitmap img2 = new Bitmap(imageWidth, (int)(imageHeight / 10f));
                exportXAxis(img2, GetCurChanelData(), listDrawPoints);

                grap.DrawImage(img1, new Point(0, 0));
                grap.DrawImage(img2, new Point(0, img1.Height));
                img1.Dispose(); img2.Dispose();
            }
            grap.Save();
            grap.Dispose();
            bmpresult.Dispose();
            orggraph.Dispose();
            tmpbp.Dispose();
        }

        /// <summary>
        /// Bitmap version of the waveform band. It clears the bitmap to white, flips y around its
        /// last pixel row, and marks top and bottom from y=2 to the top row. Defect markers are
        /// drawn only when both showTop and showBottom are set.
        /// </summary>
        private void exportWave(Bitmap bmp, CPITChanelData curChanel, int showAll, bool showTop, bool showBottom,
           List<PointF> listDrawPoints)
        {
            int width = bmp.Width;
            int height = bmp.Height;
            Graphics grap = Graphics.FromImage(bmp);

            grap.Clear(Color.White);
            // Translating by height-1 rather than height puts y=0 on the last pixel row, which is
            // still inside the bitmap.
            grap.TranslateTransform(0, height - 1);
            grap.ScaleTransform(1, -1);
            using (Pen p = new Pen(Color.Black, 1))
            {
                try
                {
                    grap.DrawLine(p, 0, height / 2f, width, height / 2f);
                    if (this.changeToDrawPoints(curChanel, listDrawPoints, showAll, width, height))
                    {
                        grap.DrawLines(p, listDrawPoints.ToArray());
                    }
                }
                catch (Exception error)
                {
                }
                float markX = 0;
                if (showTop && curChanel.PileTopPos < listDrawPoints.Count)
                {
                    markX = listDrawPoints[curChanel.PileTopPos].X;
                    grap.DrawLine(p, markX, 2, markX, height - 1);
                }
                if (showBottom && curChanel.PileBottomPos < listDrawPoints.Count)
                {
                    markX = listDrawPoints[curChanel.PileBottomPos].X;
                    grap.DrawLine(p, markX, 2, markX, height - 1);
                }
                // Unlike the Graphics overload, defect lines here depend on both top and bottom
                // markers being shown.
                if (showTop && showBottom)
                {
                    p.DashStyle = DashStyle.DashDotDot;
                    for (int i = 0; i < curChanel.DefectList.Count; i++)
                    {
                        if (curChanel.DefectList[i].Pos < listDrawPoints.Count)
                        {
                            markX = listDrawPoints[curChanel.DefectList[i].Pos].X;
                            grap.DrawLine(p, markX, 2, markX, height - 2);
                        }
                    }
                }
                // The Graphics is disposed inside the pen's using block; the bitmap itself stays
                // with the caller, who pastes it and then disposes it.
                grap.Dispose();
            }
        }

        /// <summary>
        /// Bitmap version of the axis band, with the same tick spacing between 15 and 30 pixels and
        /// the same label rule as the Graphics overload. The unit text here is always "ms", placed
        /// 15 pixels from the right edge.
        /// </summary>
        private void exportXAxis(Bitmap bmp, CPITChanelData curChanel, List<PointF> listDrawPoints)
        {
            if (listDrawPoints.Count == 0)
                return;
            int width = bmp.Width;
            int height = bmp.Height;
            Graphics grap = Graphics.FromImage(bmp);

            grap.Clear(Color.White);
            using (Pen p = new Pen(Color.Black, 1))
            {
                using (SolidBrush brush = new SolidBrush(Color.Black))
                {
                    using (StringFormat strFormat = new StringFormat())
                    {
                        Font font = new Font("Times New Roman", 8);
                        grap.DrawLine(p, 0, 0, width, 0);
                        float minx = curChanel.CurDataX[0];
                        float maxx = curChanel.CurDataX[listDrawPoints.Count - 1];

                        float toppos = listDrawPoints[curChanel.PileTopPos].X;
                        var onlen = (width - toppos) / maxx;

                        float skip = 1;
                        while (onlen > 30)
                        {
                            onlen /= 2;
                            skip /= 2;
                        }
                        while (onlen < 15)
                        {
                            onlen *= 2;
                            skip *= 2;
                        }
                        float skip2 = (int)(1 / skip);
                        if (skip2 <= 2)
                            skip2 = 4;

                        int heightLine = 3;

                        float preXPoi = toppos;
                        while (preXPoi > 0)
                        {
                            grap.DrawLine(Pens.Black, preXPoi, 0, preXPoi, heightLine);
                            preXPoi -= onlen;
                        }
                        float xPoi = toppos;
                        var xcounter = 0;
                        strFormat.Alignment = StringAlignment.Center;
                        while (xPoi < width)
                        {
                            grap.DrawLine(Pens.Black, xPoi, 0, xPoi, heightLine);
                            if (xcounter % skip2 == 0)
                            {
                                grap.DrawLine(Pens.Black, xPoi, 0, xPoi, heightLine + 2);
                                grap.DrawString((skip * xcounter).ToString("F1"), font,
                                    brush, xPoi, heightLine, strFormat);
                            }
                            xcounter++;
                            xPoi += onlen;
                        }
                        // Unlike the other axis overloads, this one does not consult the axis-unit
                        // setting.
                        var unit = "ms";
                        strFormat.Alignment = StringAlignment.Near;
                        // The unit sits at a fixed place near the right edge, 15 pixels down,
                        // instead of following the last label.
                        grap.DrawString(unit, font, brush, width - 15, 15, strFormat);
                        grap.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Bitmap version of the pile sketch. It uses the same pixel geometry, defect symbols and
        /// exponential curve as the int-sized Graphics overload, on a bitmap cleared to white. Its
        /// labels differ: defect distances sit 5 pixels down, and the length and amplification
        /// labels use Chinese captions.
        /// </summary>
        private void exportSimpile(Bitmap bmp, CPITChanelData curChanel, List<PointF> listDrawPoints)
        {
            int width = bmp.Width;
            int height = bmp.Height;
            Graphics grap = Graphics.FromImage(bmp);
            grap.Clear(Color.White);
            float topPos = listDrawPoints[curChanel.PileTopPos].X;
            float bottomPos = listDrawPoints[curChanel.PileBottomPos].X;

            int startPoint = 0;
            int pileHeight = 15;
            int bottomBlowHeight = 20;

            using (Pen p = new Pen(Color.Black, 1))
            {
                using (Font font = new Font("Times New Roman", 8))
                {
                    using (StringFormat strFormat = new StringFormat())
                    {
                        using (SolidBrush brush = new SolidBrush(Color.Blue))
                        {
                            // topPos and bottomPos index listDrawPoints without bounds checks, so
                            // the waveform must have produced points up to PileBottomPos.
                            grap.DrawRectangle(p, topPos, startPoint, bottomPos - topPos, pileHeight);

                            var expandBottomSize = int.TryParse(this.BasicInfo.ExpandBottom, out int temp) ? temp : 0;
                            if (expandBottomSize > Convert.ToInt32(this.BasicInfo.PileDiameter1))//底部为扩大头
                            {
                                int blowHeight = 3; int blowWidth = 5;//高度和宽度
                                grap.FillRectangle(Brushes.White, bottomPos - blowWidth, startPoint - blowHeight, blowWidth, pileHeight + 2 * blowHeight);
                                grap.DrawRectangle(p, bottomPos - blowWidth, startPoint - blowHeight, blowWidth, pileHeight + 2 * blowHeight);//画桩底部
                                grap.FillRectangle(Brushes.White, bottomPos - (blowWidth + 1), startPoint + 1, 3, pileHeight - 2);//清除桩底部扩大头间断线段
                            }

                            strFormat.LineAlignment = StringAlignment.Center;
                            strFormat.Alignment = StringAlignment.Center;

                            RectangleF rectDisPlay = new RectangleF(0, 0, 60, 15);
                            for (int i = 0; i < curChanel.DefectList.Count; i++)
                            {
                                float defectTopX = listDrawPoints[curChanel.DefectList[i].Pos].X - 0;
                                float defectBottomX = listDrawPoints[curChanel.DefectList[i].Pos].X - 0;
                                float defectTopY = startPoint + 0;
                                float defectBottomY = startPoint + pileHeight - 0;

                                EDefectType defectType = curChanel.DefectList[i].Type;
                                switch (defectType)
                                {
                                    case EDefectType.Broken://断裂
                                        p.DashStyle = DashStyle.Solid;
                                        p.Color = Color.White;
                                        grap.DrawRectangle(p, defectTopX - 2, defectTopY, 4, pileHeight);
                                        p.Color = Color.Black;
                                        grap.DrawLine(p, defectTopX - 2, defectTopY, defectBottomX - 2, defectBottomY);
                                        grap.DrawLine(p, defectTopX + 2, defectTopY, defectBottomX + 2, defectBottomY);
                                        break;
                                    case EDefectType.Concave://缩颈
                                        p.DashStyle = DashStyle.Solid;
                                        p.Color = Color.White;
                                        grap.DrawRectangle(p, defectTopX - 2, defectTopY, 4, pileHeight);
                                        p.Color = Color.Black;
                                        PointF[] OneArc = new PointF[4];
                                        OneArc[0] = new PointF(defectTopX - 2, defectTopY);
                                        OneArc[1] = new PointF(defectTopX - 2, defectTopY + 2);
                                        OneArc[2] = new PointF(defectTopX + 2, defectTopY + 2);
                                        OneArc[3] = new PointF(defectTopX + 2, defectTopY);
                                        grap.DrawLines(p, OneArc);

                                        OneArc[0] = new PointF(defectBottomX - 2, defectBottomY);
                                        OneArc[1] = new PointF(defectBottomX - 2, defectBottomY - 2);
                                        OneArc[2] = new PointF(defectBottomX + 2, defectBottomY - 2);
                                        OneArc[3] = new PointF(defectBottomX + 2, defectBottomY);
                                        grap.DrawLines(p, OneArc);
                                        break;
                                    case EDefectType.Convex://鼓肚
                                        p.DashStyle = DashStyle.Solid;
                                        p.Color = Color.White;
                                        grap.FillRectangle(Brushes.White,
                                            defectTopX - 2, defectTopY - 2, 4, pileHeight + 4);
                                        p.Color = Color.Black;
                                        PointF[] TwoArc = new PointF[4];
                                        TwoArc[0] = new PointF(defectTopX - 2, defectTopY);
                                        TwoArc[1] = new PointF(defectTopX - 2, defectTopY - 2);
                                        TwoArc[2] = new PointF(defectTopX + 2, defectTopY - 2);
                                        TwoArc[3] = new PointF(defectTopX + 2, defectTopY);
                                        grap.DrawLines(p, TwoArc);

                                        TwoArc[0] = new PointF(defectBottomX - 2, defectBottomY);
                                        TwoArc[1] = new PointF(defectBottomX - 2, defectBottomY + 2);
                                        TwoArc[2] = new PointF(defectBottomX + 2, defectBottomY + 2);
                                        TwoArc[3] = new PointF(defectBottomX + 2, defectBottomY);
                                        grap.DrawLines(p, TwoArc);
                                        break;
                                    case EDefectType.Crack://裂缝
                                        p.DashStyle = DashStyle.Solid;
                                        p.Color = Color.Black;
                                        grap.DrawLine(p, defectTopX, defectTopY, defectBottomX, startPoint + (int)(pileHeight * 0.45));
                                        break;
                                    case EDefectType.Mud://泥团
                                        p.DashStyle = DashStyle.Solid;
                                        p.Color = Color.Black;
                                        defectTopY = startPoint + (int)(pileHeight * 3 / 25.0); defectBottomY = startPoint + (int)(pileHeight * 19 / 25.0);
                                        grap.DrawLine(p, defectTopX, defectTopY, defectBottomX, defectBottomY);
                                        defectTopY = startPoint + (int)(pileHeight * 5 / 25.0); defectBottomY = startPoint + (int)(pileHeight * 18 / 25.0);
                                        grap.DrawLine(p, defectTopX - 1, defectTopY, defectBottomX - 1, defectBottomY);
                                        grap.DrawLine(p, defectTopX, defectTopY, defectBottomX, defectBottomY);
                                        defectTopY = startPoint + (int)(pileHeight * 8 / 25.0); defectBottomY = startPoint + (int)(pileHeight * 15 / 25.0);
                                        grap.DrawLine(p, defectTopX - 2, defectTopY, defectBottomX - 2, defectBottomY);
                                        defectTopY = startPoint + (int)(pileHeight * 5 / 25.0); defectBottomY = startPoint + (int)(pileHeight * 16 / 25.0);
                                        grap.DrawLine(p, defectTopX + 1, defectTopY, defectBottomX + 1, defectBottomY);
                                        break;
                                    case EDefectType.Sediment://泥沙夹层
                                        defectTopX = defectTopX - 8;
                                        defectTopY = defectTopY + 2;
                                        int xi = 0;
                                        for (int j = 2; j < pileHeight - 1; j++)
                                        {
                                            if ((j - 2) % 5 == 0)
                                            {
                                                grap.FillRectangle(Brushes.Black, defectTopX, defectTopY, 3, 3); //FillRectangle
                                                if (xi % 2 == 0)
                                                {//偶数点多绘制一个点，达到密点的效果
                                                    grap.FillRectangle(Brushes.Black, defectTopX + 5, defectTopY - 1, 3, 3); //FillRectangle
                                                }
                                                defectTopY += 5; xi++;
                                                if (xi % 2 == 1) defectTopX += 2;
                                                else defectTopX -= 2;
                                            }
                                        }
                                        break;
                                    case EDefectType.Segregation://松散
                                        p.DashStyle = DashStyle.DashDotDot;
                                        p.Color = Color.Black;
                                        grap.DrawLine(p, defectTopX, defectTopY, defectBottomX, defectBottomY);
                                        grap.DrawLine(p, defectTopX - 2, defectTopY, defectBottomX - 2, defectBottomY);
                                        grap.DrawLine(p, defectTopX + 2, defectTopY, defectBottomX + 2, defectBottomY);
                                        break;
                                    default:
                                        p.DashStyle = DashStyle.DashDot;
                                        p.Color = Color.Blue;
                                        grap.DrawLine(p, defectTopX, defectTopY, defectBottomX, defectBottomY);
                                        break;
                                }
                                rectDisPlay.X = listDrawPoints[curChanel.DefectList[i].Pos].X + 2;
                                // Defect distance labels sit 5 pixels below the top, 3 lower than
                                // in the metafile version.
                                rectDisPlay.Y = startPoint + 5;
                                grap.DrawString(curChanel.DefectList[i].Distance.ToString("F" + (int)CPITUIArgs.Instance.UnitType), font, brush, rectDisPlay);
                            }
                            p.DashStyle = DashStyle.Solid;
                            p.Color = Color.Black;
                            if (curChanel.ExpMultiple > 1 && curChanel.PileTopPos > 0)
                            {
                                topPos = listDrawPoints[curChanel.PileTopPos].X;
                                startPoint = startPoint + pileHeight;
                                int exp_Init = 1;
                                grap.DrawLine(p, topPos, startPoint, topPos, startPoint + exp_Init);
                                grap.DrawLine(p, bottomPos, startPoint, bottomPos, startPoint + bottomBlowHeight);
                                float start = 5; float end = bottomPos;
                                double st = Math.Exp(topPos * start / end), ed = Math.Exp(start);
                                float h1, h2;
                                for (int plotX = (int)topPos; plotX < (int)end; plotX++)
                                {
                                    h1 = (float)((Math.Exp(plotX * start / end) - st) / (ed - st) * (bottomBlowHeight - exp_Init) + startPoint + exp_Init);
                                    h2 = (float)((Math.Exp((plotX + 1) * start / end) - st) / (ed - st) * (bottomBlowHeight - exp_Init) + startPoint + exp_Init);
                                    grap.DrawLine(p, plotX, h1, plotX + 1, h2);
                                }
                            }
                            brush.Color = Color.Black;
                            rectDisPlay.Width = 200; rectDisPlay.Height = 15;
                            startPoint = 0;
                            rectDisPlay.X = bottomPos + 5; rectDisPlay.Y = startPoint;

                            if (curChanel.RealPileLen >= 0.0001f)
                            {
                                var unit = CPITUIArgs.Instance.UnitType;
                                // Same format rule as the metafile version: the decimals follow
                                // the integer value of UnitType, and only the caption differs.
                                string dis = string.Format("桩长:{0:F"+(int)unit+"}m", curChanel.RealPileLen);
                                grap.DrawString(dis, font, brush, rectDisPlay);
                                rectDisPlay.Y += rectDisPlay.Height;
                                dis = string.Format("指数放大:x{0}", curChanel.ExpMultiple);
                                grap.DrawString(dis, font, brush, rectDisPlay);
                            }

                            // The Graphics is disposed inside the brush block; the caller owns and
                            // disposes the bitmap.
                            grap.Dispose();
                        }
                    }
                }
            }
        }

        //绘制桩身数据
        private bool changeToDrawPoints(CPITChanelData data, List<PointF> listDrawPoints, int showAll, float width, float height)
        {
            // Maps a channel's samples to points in a width x height box with y growing upward. It
            // returns false when nothing can be drawn: a zero-width x or y range, or no usable
            // points. Callers read positions back by sample index, and that index matches the list
            // only while no earlier sample was skipped, which happens for NaN values and, in mode
            // 2, for points past the width.
            listDrawPoints.Clear();
            float error = 0.000001f;
            int n = data.CurDataX.Count;
            PointF tmp = new PointF(0, 0);
            int startpoi = 0;
            int endpoi = n;
            // showAll picks the range: 0 means the first 512 samples, 1 the first 1024, 2 the pile
            // section, and any other value all n samples. Modes 0 and 1 need at least that many
            // samples in CurDataX, or CurDataX[endpoi - 1] throws ArgumentOutOfRangeException.
            if (showAll == 0)
                endpoi = 512;
            else if (showAll == 1)
            {
                endpoi = 1024;
            }
            else if (showAll == 2)
            {
                // In mode 2, the x scale runs from the pile top to the pile bottom. endpoi is
                // Count-1, so the last sample is never drawn.
                startpoi = data.PileTopPos;
                endpoi = data.CurDataX.Count - 1;
            }

            // minx and maxx are the x values at the ends of the chosen range. They set the
            // horizontal scale but not which samples are visited, because the loop below always
            // starts at index 0.
            float minx = data.CurDataX[startpoi];
            float maxx = data.CurDataX[endpoi - 1];
            // The y range is ±1.2 times the shared MaxYValue, so a peak of MaxYValue lands at
            // 2.2/2.4 of the height, about 92%. That leaves roughly 8% of headroom at top and
            // bottom.
            float miny = -this.MaxYValue * 1.2f;
            float maxy = this.MaxYValue * 1.2f;
            if (showAll == 2)
            {
                maxx = data.CurDataX[data.PileBottomPos];
            }
            // A flat x range or a MaxYValue of 0 would divide by nearly zero, so false is returned
            // with the list empty.
            if (maxx - minx < error || (maxy - miny) < error)
                return false;

            // The loop starts at 0 even in mode 2. Samples before the pile top are kept and land
            // left of the scaled range, where the clamp below catches those that fall off the left
            // edge.
            for (int i = 0; i < endpoi; i++)
            {
                // NaN samples are skipped without a placeholder. This shifts every later list
                // index one place away from its sample index.
                if (!float.IsNaN(data.CurDataX[i]) && !float.IsNaN(data.CurDataY[i]))
                {
                    // Linear maps. Example: with MaxYValue 5 and height 200, y=3 maps to (3 + 6) *
                    // 200 / 12 = 150, and y=0 maps to 100, the middle.
                    tmp.X = ((data.CurDataX[i] - minx) * width) / (maxx - minx);
                    tmp.Y = ((data.CurDataY[i] - miny) * height) / (maxy - miny);
                    // Mode 2 squeezes the pile section into half the width, starting 20 units from
                    // the left. Example: width 400, top at x=2 and bottom at x=10 put a sample at
                    // x=6 at 4*200/8 + 20 = 120, and the bottom at 220.
                    if (showAll == 2)
                    {
                        tmp.X = ((data.CurDataX[i] - minx) * (width * 0.5f)) / (maxx - minx);
                        tmp.X += 20;
                        // Points beyond the right edge are dropped, so list indices after this
                        // point no longer match sample indices.
                        if (tmp.X > width)
                            continue;
                        // Samples far enough before the pile top to map left of 0 are pinned just
                        // off the left edge on the baseline. Example: with the numbers above, a
                        // sample at x=0 maps to -30 and becomes (-0.5, height/2).
                        if (tmp.X < 0)
                        {
                            tmp.Y = height / 2.0f;
                            tmp.X = -0.5f;
                        }
                    }
                    // PointF is a value type, so Add stores a copy and tmp can safely be reused
                    // for the next sample.
                    listDrawPoints.Add(tmp);
                }
            }
            // Every sample may have been NaN or beyond the width; false then tells callers to skip
            // DrawLines.
            if (listDrawPoints.Count == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Writes a vector EMF whose page unit is millimetres. The drawing area is the image size
        /// times CPITGlobal.Factor3, and each band is placed by rectangle rather than by moving the
        /// transform. The file goes into a ".emf" folder beside the data file; a .logx at
        /// "dir/p1.logx" gives "dir/.emf/p1.emf". The folder is created when missing.
        /// </summary>
        public void ExportEmf(float imageWidth, float imageHeight,
            int showAll, bool showSimpile, bool showTop, bool showBottom,
            bool showBtnTime,
            bool doubleXaxis, bool showSpectrum, bool showDefDis,
            int lineWidth = 1)
        {
            // The reference bitmap is the image size times Factor7 in pixels. The metafile frame
            // is that size divided by CPITGlobal.ScaleX and ScaleY, given in pixel units.
            float factor = CPITGlobal.Factor7;
            float cut = CPITGlobal.Factor3;
            float cutWidth = (imageWidth) * cut;
            float cutHeight = (imageHeight) * cut;
            // FileInfo needs FileName to hold a valid path. DirectoryName is the folder of the
            // data file, and Name keeps its extension until the replace below.
            FileInfo fi = new FileInfo(FileName);
            string cutPath = fi.DirectoryName + "/.emf/";
            string nowPath = cutPath + fi.Name;
            if (!Directory.Exists(cutPath)) Directory.CreateDirectory(cutPath);

            // If FileType is neither LOGX nor LOG, EMFPath keeps its previous value, and the
            // metafile is written wherever that points.
            if (FileType == EFileType.LOGX)
            {
                EMFPath = nowPath.Replace(".logx", ".emf");
            }
            else if (FileType == EFileType.LOG)
            {
                EMFPath = nowPath.Replace(".log", ".emf");
            }

            List<PointF> listDrawPoints = new List<PointF>();
            // This bitmap only provides the HDC that the metafile's frame and resolution are based
            // on, as in the int-sized overload.
            Bitmap bp = new Bitmap((int)(imageWidth * factor), (int)(imageHeight * factor), PixelFormat.Format24bppRgb);
            Graphics orggraph = Graphics.FromImage(bp);
            Metafile bmpresult = new Metafile(EMFPath, orggraph.GetHdc(),
                new RectangleF(0, 0,
                    imageWidth * factor / CPITGlobal.ScaleX,
                    imageHeight * factor / CPITGlobal.ScaleY),
                MetafileFrameUnit.Pixel
                );
            orggraph.ReleaseHdc();
            Graphics grap = Graphics.FromImage(bmpresult);
            // From here on, rectangle sizes, pen widths such as 0.25 and tick lengths such as 0.5
            // are millimetres. Font sizes stay in points.
            grap.PageUnit = GraphicsUnit.Millimeter;
            grap.Clear(Color.White);
            // The sketch layout depends on the drawing height. At 60 or less, the bands are 9/12
            // for the waveform, 1/12 for the axis and 2/12 for the sketch. Above 60, they are
            // 10/12, 0.5/12 and 1/12. Example: a height of 100 gives about 83.3, 4.2 and 8.3.
            if (showSimpile)
            {     //简图10/12高度
                if (cutHeight <= 60)
                {
                    RectangleF rect1 = new RectangleF(0, 0, cutWidth, cutHeight * 9 / 12);
                    if (showSpectrum)
                        rect1 = new RectangleF(0, 0, cutWidth, cutHeight * 5 / 12);
                    this.exportWave(grap, rect1, showAll, showTop, showBottom, showBtnTime, lineWidth, showDefDis, ref listDrawPoints);
                    // In double-axis mode, a time axis is laid over the top of the waveform band,
                    // one unit down, with ticks and labels pointing down into it. A length axis
                    // then takes the usual place below the waveform.
                    if (doubleXaxis)
                    {
                        RectangleF rect2 = new RectangleF(0, 1f, cutWidth, cutHeight * 1 / 12);
                        this.exportXAxis(grap, rect2, listDrawPoints, EAxisUnit.Time, false);
                    }
                    // The axis band starts at the waveform's bottom edge; the sketch band starts
                    // at the axis band's bottom edge.
                    RectangleF rect3 = new RectangleF(0, rect1.Y + rect1.Height, cutWidth, cutHeight * 1 / 12);
                    if (doubleXaxis)
                        this.exportXAxis(grap, rect3, listDrawPoints, EAxisUnit.Length);
                    else this.exportXAxis(grap, rect3, listDrawPoints);
                    RectangleF rect4 = new RectangleF(0, rect3.Y + rect3.Height, cutWidth, cutHeight * 2 / 12);
                    this.exportSimpile(grap, rect4, listDrawPoints);
                    // The spectrum axis and the spectrum share the same top Y, so the axis line
                    // sits on the spectrum band's upper edge.
                    if (showSpectrum)
                    {
                        RectangleF rect5 = new RectangleF(0, rect4.Y + rect4.Height, cutWidth, cutHeight * 1 / 12);
                        this.exportSpectrumXAxis(grap, rect5);
                        RectangleF rect6 = new RectangleF(0, rect4.Y + rect4.Height, cutWidth, cutHeight * 4 / 12);
                        this.exportSpectrum(grap, rect6, lineWidth);
                    }
                }
                else
                {
                    // With a spectrum, the waveform shrinks to 5/12 and the spectrum gets 5.5/12
                    // below the sketch, filling 12/12 in all.
                    RectangleF rect1 = new RectangleF(0, 0, cutWidth, cutHeight * 10 / 12);
                    if (showSpectrum) rect1 = new RectangleF(0, 0, cutWidth, cutHeight * 5 / 12);
                    this.exportWave(grap, rect1, showAll, showTop, showBottom, showBtnTime, lineWidth, showDefDis, ref listDrawPoints);
                    if (doubleXaxis)
                    {
                        RectangleF rect2 = new RectangleF(0, 1f, cutWidth, cutHeight * 0.5f / 12);
                        this.exportXAxis(grap, rect2, listDrawPoints, EAxisUnit.Time, false);
                    }
                    RectangleF rect3 = new RectangleF(0, rect1.Y + rect1.Height, cutWidth, cutHeight * 0.5f / 12);
                    if (doubleXaxis) this.exportXAxis(grap, rect3, listDrawPoints, EAxisUnit.Length);
                    else this.exportXAxis(grap, rect3, listDrawPoints);
                    RectangleF rect4 = new RectangleF(0, rect3.Y + rect3.Height, cutWidth, cutHeight * 1 / 12);
                    this.exportSimpile(grap, rect4, listDrawPoints);
                    if (showSpectrum)
                    {
                        RectangleF rect5 = new RectangleF(0, rect4.Y + rect4.Height, rect1.Width, cutHeight * 0.5f / 12);
                        this.exportSpectrumXAxis(grap, rect5);
                        RectangleF rect6 = new RectangleF(0, rect4.Y + rect4.Height, rect1.Width, cutHeight * 5.5f / 12);
                        this.exportSpectrum(grap, rect6, lineWidth);
                    }
                }
            }
            else
            {
                // Without the sketch, the waveform takes 9/10 and the axis 1/10, or 5/10 for the
                // waveform when a spectrum is added below.
                RectangleF rect1 = new RectangleF(0, 0, cutWidth, cutHeight * 9 / 10f);
                if (showSpectrum) rect1 = new RectangleF(0, 0, cutWidth, cutHeight * 5 / 10f);
                this.exportWave(grap, rect1, showAll, showTop, showBottom, showBtnTime, lineWidth, showDefDis, ref listDrawPoints);
                if (doubleXaxis)
                {
                    RectangleF rect11 = new RectangleF(0, 0, cutWidth, cutHeight * 1 / 10f);
                    this.exportXAxis(grap, rect11, listDrawPoints, EAxisUnit.Time, false);
                }
                RectangleF rect2 = new RectangleF(0, rect1.Y + rect1.Height, cutWidth, cutHeight * 1 / 10f);
                if (doubleXaxis) this.exportXAxis(grap, rect2, listDrawPoints, EAxisUnit.Length);
                else this.exportXAxis(grap, rect2, listDrawPoints);
                if (showSpectrum)
                {
                    RectangleF rect3 = new RectangleF(0, rect2.Y + rect2.Height, rect1.Width, cutHeight * 1 / 10f);
                    this.exportSpectrumXAxis(grap, rect3);
                    RectangleF rect4 = new RectangleF(0, rect2.Y + rect2.Height, rect1.Width, cutHeight * 4 / 10f);
                    this.exportSpectrum(grap, rect4, lineWidth);
                }
            }
            // Disposing the metafile Graphics first completes the recording; disposing the
            // Metafile then closes the file.
            grap.Save();
            grap.Dispose();
            bmpresult.Dispose();
            orggraph.Dispose();
            bp.Dispose();
        }

        /// <summary>
        /// Draws the same bands as the float-sized ExportEmf onto a caller's Graphics inside rect,
        /// in that Graphics' page units. Every band is offset by rect.X and rect.Y. The transforms
        /// that exportWave and exportSpectrum apply are undone before they return, so the caller's
        /// transform is left as it was.
        /// </summary>
        public void ExportImage(Graphics gs, RectangleF rect,
            int showAll, bool showSimpile, bool showTop, bool showBottom,
            bool showBtnTime,
            bool doubleXaxis, bool showSpectrum, bool showDefDis, int lineWidth = 1)
        {
            List<PointF> listDrawPoints = new List<PointF>();
            float recHeight = rect.Height;
            float recWidth = rect.Width;
            if (showSimpile)
            {     //简图10/12高度
                // Both branches of this height test produce the same rectangles, 9/12, 1/12 and
                // 2/12, or 5/12 for the waveform with a spectrum.
                if (rect.Height <= 60)
                {
                    RectangleF rect1 = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height * 9 / 12f);
                    if (showSpectrum)
                        rect1 = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height * 5 / 12f);
                    this.exportWave(gs, rect1, showAll, showTop, showBottom, showBtnTime, lineWidth, showDefDis, ref listDrawPoints);
                    if (doubleXaxis)
                    {
                        // The time axis of double-axis mode sits at the top of rect, over the
                        // waveform, with ticks pointing down.
                        RectangleF rect2 = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height * 1 / 12f);
                        exportXAxis(gs, rect2, listDrawPoints, EAxisUnit.Time, false);
                    }
                    RectangleF rect3 = new RectangleF(rect.X, rect1.Y + rect1.Height, rect.Width, rect.Height * 1 / 12f);
                    if (doubleXaxis)
                        this.exportXAxis(gs, rect3, listDrawPoints, EAxisUnit.Length);
                    else this.exportXAxis(gs, rect3, listDrawPoints);
                    RectangleF rect4 = new RectangleF(rect.X, rect3.Y + rect3.Height, rect.Width, rect.Height * 2 / 12f);
                    this.exportSimpile(gs, rect4, listDrawPoints);
                    if (showSpectrum)
                    {
                        RectangleF rect5 = new RectangleF(rect.X, rect4.Y + rect4.Height, rect.Width, rect.Height * 1 / 12f);
                        this.exportSpectrumXAxis(gs, rect5);
                        RectangleF rect6 = new RectangleF(rect.X, rect4.Y + rect4.Height, rect.Width, rect.Height * 4 / 12f);
                        this.exportSpectrum(gs, rect6, lineWidth);
                    }
                }
                else
                {
                    // Identical to the branch above, so the 60 threshold makes no difference for
                    // this method.
                    RectangleF rect1 = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height * 9 / 12f);
                    if (showSpectrum) rect1 = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height * 5 / 12f);
                    this.exportWave(gs, rect1, showAll, showTop, showBottom, showBtnTime, lineWidth, showDefDis, ref listDrawPoints);
                    if (doubleXaxis)
                    {
                        RectangleF rect2 = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height * 1 / 12f);
                        exportXAxis(gs, rect2, listDrawPoints, EAxisUnit.Time, false);
                    }
                    RectangleF rect3 = new RectangleF(rect.X, rect1.Y + rect1.Height, rect.Width, rect.Height * 1 / 12f);
                    if (doubleXaxis) this.exportXAxis(gs, rect3, listDrawPoints, EAxisUnit.Length);
                    else this.exportXAxis(gs, rect3, listDrawPoints);
                    RectangleF rect4 = new RectangleF(rect.X, rect3.Y + rect3.Height, rect.Width, rect.Height * 2 / 12f);
                    this.exportSimpile(gs, rect4, listDrawPoints);
                    if (showSpectrum)
                    {
                        RectangleF rect5 = new RectangleF(rect.X, rect4.Y + rect4.Height, rect.Width, rect.Height * 1 / 12f);
                        this.exportSpectrumXAxis(gs, rect5);
                        RectangleF rect6 = new RectangleF(rect.X, rect4.Y + rect4.Height, rect.Width, rect.Height * 4 / 12f);
                        this.exportSpectrum(gs, rect6, lineWidth);
                    }
                }
            }
            else
            {
                // Without the sketch, the split is 9/10 and 1/10, the same as in ExportEmf.
                RectangleF rect1 = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height * 9 / 10f);
                if (showSpectrum) rect1 = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height * 5 / 10f);
                this.exportWave(gs, rect1, showAll, showTop, showBottom, showBtnTime, lineWidth, showDefDis, ref listDrawPoints);
                if (doubleXaxis)
                {
                    RectangleF rect11 = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height * 1 / 10f);
                    this.exportXAxis(gs, rect11, listDrawPoints, EAxisUnit.Time, false);
                }
                RectangleF rect2 = new RectangleF(rect.X, rect1.Y + rect1.Height, rect.Width, rect.Height * 1 / 10f);
                if (doubleXaxis) this.exportXAxis(gs, rect2, listDrawPoints, EAxisUnit.Length);
                else this.exportXAxis(gs, rect2, listDrawPoints);
                if (showSpectrum)
                {
                    RectangleF rect3 = new RectangleF(rect.X, rect2.Y + rect2.Height, rect.Width, rect.Height * 1 / 10f);
                    this.exportSpectrumXAxis(gs, rect3);
                    RectangleF rect4 = new RectangleF(rect.X, rect2.Y + rect2.Height, rect.Width, rect.Height * 4 / 10f);
                    this.exportSpectrum(gs, rect4, lineWidth);
                }
            }
        }

        /// <summary>
        /// Draws waveform, axes and sketch without a spectrum, then frames the whole rect. Any
        /// exception is caught and only its message is written to the console, so the caller may
        /// get a partly drawn area with no error.
        /// </summary>
        public void ExportImageExtend(Graphics gs, RectangleF rect,
          int showAll, bool showSimpile, bool showTop, bool showBottom,
          bool showBtnTime,
          bool doubleXaxis, bool showDefDis,
          int lineWidth = 1)
        {
            try
            {
                List<PointF> listDrawPoints = new List<PointF>();
                var recHeight = rect.Height;
                var recWidth = rect.Width;
                if (showSimpile)
                {
                    //简图10/12高度
                    if (rect.Height <= 60)
                    {
                        if (!doubleXaxis)
                        {
                            RectangleF rect1 = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height * 9 / 12f);
                            this.exportWave(gs, rect1, showAll, showTop, showBottom, showBtnTime, lineWidth, showDefDis, ref listDrawPoints);
                            RectangleF rect3 = new RectangleF(rect.X, rect1.Y + rect1.Height, rect.Width, rect.Height * 1 / 12f);
                            this.exportXAxis(gs, rect3, listDrawPoints);
                            RectangleF rect4 = new RectangleF(rect.X, rect3.Y + rect3.Height, rect.Width, rect.Height * 2 / 12f);
                            this.exportSimpile(gs, rect4, listDrawPoints);
                        }
                        else
                        {
                            RectangleF rect1 = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height * 9 / 12f);
                            this.exportWave(gs, rect1, showAll, showTop, showBottom, showBtnTime, lineWidth, showDefDis, ref listDrawPoints);

                            RectangleF rect3 = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height * 1 / 12f); this.exportXAxis(gs, rect3, listDrawPoints, EAxisUnit.Time, false);
                            rect3 = new RectangleF(rect.X, rect1.Y + rect1.Height, rect.Width, rect.Height * 1 / 12f); this.exportXAxis(gs, rect3, listDrawPoints, EAxisUnit.Length, true);
                            RectangleF rect4 = new RectangleF(rect.X, rect3.Y + rect3.Height, rect.Width, rect.Height * 2 / 12f);
                            this.exportSimpile(gs, rect4, listDrawPoints);
                        }
                    }
                    else
                    {
                        // Above a height of 60, the layout uses fixed sizes in page units. An info
                        // row 5 high comes first, then the waveform takes rect.Height-20, then a
                        // 5-high axis and a 10-high sketch. The total is exactly rect.Height; for
                        // 100 the bands run 0-5, 5-85, 85-90 and 90-100.
                        if (!doubleXaxis)
                        {
                            // The info row is drawn only in this layout, above the waveform.
                            RectangleF rect1 = new RectangleF(rect.X, rect.Y, rect.Width, 5);
                            exportInfo(gs, rect1);

                            rect1 = new RectangleF(rect.X, rect1.Y + rect1.Height, rect.Width, rect.Height - 20);
                            this.exportWave(gs, rect1, showAll, showTop, showBottom, showBtnTime, lineWidth, showDefDis, ref listDrawPoints);

                            RectangleF rect3 = new RectangleF(rect.X, rect1.Y + rect1.Height, rect.Width, 5);
                            this.exportXAxis(gs, rect3, listDrawPoints);

                            RectangleF rect4 = new RectangleF(rect.X, rect3.Y + rect3.Height, rect.Width, 10);
                            this.exportSimpile(gs, rect4, listDrawPoints);
                        }
                        else
                        {
                            // In double-axis mode there is no info row. The waveform takes
                            // rect.Height-15, with the time axis laid over its top, and a 5-high
                            // length axis and a 10-high sketch follow, which again adds up to
                            // rect.Height.
                            RectangleF rect1 = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height - 15);
                            this.exportWave(gs, rect1, showAll, showTop, showBottom, showBtnTime, lineWidth, showDefDis, ref listDrawPoints);

                            RectangleF rect3 = new RectangleF(rect.X, rect.Y, rect.Width, 5);
                            this.exportXAxis(gs, rect3, listDrawPoints, EAxisUnit.Time, false);
                            rect3 = new RectangleF(rect.X, rect1.Y + rect1.Height, rect.Width, 5);
                            this.exportXAxis(gs, rect3, listDrawPoints, EAxisUnit.Length, true);

                            RectangleF rect4 = new RectangleF(rect.X, rect3.Y + rect3.Height, rect.Width, 10);
                            this.exportSimpile(gs, rect4, listDrawPoints);
                        }
                    }
                }
                else
                {
                    // Without the sketch, the split is 9/10 waveform and 1/10 axis. In double-axis
                    // mode the time axis is laid over the top of the waveform band.
                    if (!doubleXaxis)
                    {
                        RectangleF rect1 = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height * 9 / 10f);
                        this.exportWave(gs, rect1, showAll, showTop, showBottom, showBtnTime, lineWidth, showDefDis, ref listDrawPoints);
                        RectangleF rect2 = new RectangleF(rect.X, rect1.Y + rect1.Height, rect.Width, rect.Height * 1 / 10f);
                        this.exportXAxis(gs, rect2, listDrawPoints);
                    }
                    else
                    {
                        RectangleF rect1 = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height * 9 / 10f);
                        this.exportWave(gs, rect1, showAll, showTop, showBottom, showBtnTime, lineWidth, showDefDis, ref listDrawPoints);
                        RectangleF rect2 = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height * 1 / 10f);
                        this.exportXAxis(gs, rect2, listDrawPoints, EAxisUnit.Time, false);
                        rect2 = new RectangleF(rect.X, rect1.Y + rect1.Height, rect.Width, rect.Height * 1 / 10f);
                        this.exportXAxis(gs, rect2, listDrawPoints, EAxisUnit.Length, true);
                    }
                }
                // The border is drawn last so that no band paints over it.
                using (Pen p = new Pen(Color.Black, 0.01f))
                {
                    gs.DrawRectangle(p, rect.X, rect.Y, rect.Width, rect.Height);
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept; the stack trace and exception type are lost.
                Console.WriteLine(ex.Message);
            }
        }

        //绘制信息,高度为5
        private void exportInfo(Graphics grap, RectangleF rect)
        {
            // Draws a row of six boxed captions along rect: pile number, pile length, speed,
            // intensity, diameter and test time. Their widths are 3, 3, 3.3, 3.1, 3.8 and 4 parts
            // of 20.2, which add up to exactly 20.2, so the boxes fill the row. Captions come from
            // Resources, and the length uses UnitType decimals like the other labels.
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                using (Pen p = new Pen(Color.Black, 0.01f))
                {
                    using (StringFormat strFormat = new StringFormat())
                    {
                        Font font = new Font("Times New Roman", 9);
                        strFormat.LineAlignment = StringAlignment.Center;//文字基准线位置设置
                        // Each box starts at the right edge of the one before, so changing one
                        // width shifts every box after it.
                        RectangleF rectPileNO = new RectangleF(rect.X, rect.Y, rect.Width * 3 / 20.2f, rect.Height);

                        grap.DrawString(string.Format("桩号:{0}", BasicInfo.PileNo), font, brush, rectPileNO, strFormat);
                        grap.DrawRectangle(p, rectPileNO.X, rectPileNO.Y, rectPileNO.Width, rectPileNO.Height);



                        RectangleF rectPileDepth = new RectangleF(rectPileNO.X + rectPileNO.Width,
                            rect.Y, rect.Width * 3 / 20.2f, rect.Height);
                        var unit = CPITUIArgs.Instance.UnitType;

                        grap.DrawString(string.Format(Resources.String117 + ":{0:F" + (int)unit + "}m", GetCurChanelData().RealPileLen),
                            font, brush, rectPileDepth, strFormat);
                        grap.DrawRectangle(p, rectPileDepth.X, rectPileDepth.Y, rectPileDepth.Width, rectPileDepth.Height);
                        RectangleF rectSpread = new RectangleF(rectPileDepth.X + rectPileDepth.Width,
                        rect.Y, rect.Width * 3.3f / 20.2f, rect.Height);
                        grap.DrawString(string.Format(Resources.String118 + ":{0:F0}m/s", GetCurChanelData().RealPileSpeed),
                            font, brush, rectSpread, strFormat);
                        grap.DrawRectangle(p, rectSpread.X, rectSpread.Y, rectSpread.Width, rectSpread.Height);

                        RectangleF rectStrength = new RectangleF(rectSpread.X + rectSpread.Width, rect.Y,
                            rect.Width * 3.1f / 20.2f, rect.Height);
                        // A negative intensity code is clamped to index 0 for this label.
                        // GetProperties, by contrast, shows -1 as an empty string.
                        grap.DrawString(string.Format(Resources.String150 + ":{0}", CPITGlobal.IntensityDesc[BasicInfo.Intensity < 0 ? 0 : BasicInfo.Intensity]),
                            font, brush, rectStrength, strFormat);
                        grap.DrawRectangle(p, rectStrength.X, rectStrength.Y, rectStrength.Width, rectStrength.Height);

                        RectangleF rectDiameter = new RectangleF(rectStrength.X + rectStrength.Width,
                            rect.Y, rect.Width * 3.8f / 20.2f, rect.Height);
                        // Shape code 1 shows both diameters; any other code shows only the first.
                        // The diameters are strings, so the F0 specifier has no effect and the
                        // text is printed as stored.
                        if (BasicInfo.PileShape == 1)
                        {
                            grap.DrawString(string.Format(Resources.String151 + ":{0:F0}*{1:F0}mm", BasicInfo.PileDiameter1, BasicInfo.PileDiameter2),
                                font, brush, rectDiameter, strFormat);
                        }
                        else
                        {
                            grap.DrawString(string.Format(Resources.String151 + ":{0}mm", BasicInfo.PileDiameter1),
                                font, brush, rectDiameter, strFormat);
                        }
                        grap.DrawRectangle(p, rectDiameter.X, rectDiameter.Y, rectDiameter.Width, rectDiameter.Height);


                        RectangleF rectBuild = new RectangleF(rectDiameter.X + rectDiameter.Width,
                        rect.Y, rect.Width * 4 / 20.2f, rect.Height);
                        grap.DrawString(string.Format(Resources.String152 + ":{0}", BasicInfo.TestTime),
                            font, brush, rectBuild, strFormat);
                        grap.DrawRectangle(p, rectBuild.X, rectBuild.Y, rectBuild.Width, rectBuild.Height);
                    }
                }
            }
        }

        //绘制波形图
        private void exportWave(Graphics grap, RectangleF rect,
            int showAll, bool showTop, bool showBottom, bool showBtnTime,
            int lineWidth,
            bool showDefDis,
            ref List<PointF> listDrawPoints)
        {
            // Draws the current channel's waveform in rect on a shared Graphics and shifts the
            // computed points into page space, so the axis and sketch steps can read their X
            // values directly. It also draws the top, bottom and defect markers, and optionally
            // the defect distances and the pile-bottom time. The transform is restored before the
            // labels, which are placed in plain page coordinates.
            CPITChanelData data = this.GetCurChanelData();

            // After translating by rect.Height and flipping, a drawn y value v lands at page y =
            // rect.Height - v. Drawing at -rect.Y + v therefore puts v=0 on rect's bottom edge and
            // v=rect.Height on its top. Example: with rect.Y 10 and height 50, v=25 lands at page
            // y 35, the middle.
            grap.TranslateTransform(0, rect.Height);
            // The time value at PileBottomPos is read before drawing, by index and without a
            // bounds check; only the pile-bottom time label uses it.
            var timexts = data.GetXpointByUnit(EAxisUnit.Time);
            var timex = timexts[data.PileBottomPos];//桩底时间
            grap.ScaleTransform(1, -1);
            List<PointF> defectPoints = new List<PointF>();
            Font font2 = new Font("Times New Roman", 6);
            StringFormat strFormat = new StringFormat();
            SolidBrush brush = new SolidBrush(Color.Blue);
            using (Pen p = new Pen(Color.Black, 0.25f * lineWidth))
            {
                try
                {
                    // The zero line is drawn with its own thin 0.1 pen in the middle of rect,
                    // before the waveform, so it does not depend on the waveform succeeding.
                    grap.DrawLine(new Pen(Color.Black, 0.1f), rect.X + 0, -rect.Y + rect.Height / 2, rect.X + rect.Width, -rect.Y + rect.Height / 2);
                    // The ref parameter is the same list the caller passed in; it is filled in
                    // place.
                    if (this.changeToDrawPoints(data, listDrawPoints, showAll, rect.Width, rect.Height))
                    {
                        for (int i = 0; i < listDrawPoints.Count; i++)
                        {
                            // Points are shifted into rect: +rect.X horizontally and -rect.Y in
                            // flipped space. The X values are then absolute page positions that
                            // the axis and sketch bands below use as they are.
                            listDrawPoints[i] = new PointF(listDrawPoints[i].X + rect.X,
                                listDrawPoints[i].Y - rect.Y);
                        }
                        grap.DrawLines(p, listDrawPoints.ToArray());
                    }
                }
                catch (Exception error)
                {
                    // A failure is only logged. The markers below still run with whatever points
                    // the list holds, which may be none.
                    Console.WriteLine("波形绘制异常！！！");
                }
                float markX = 0;
                if (showTop && data.PileTopPos < listDrawPoints.Count)
                {
                    markX = listDrawPoints[data.PileTopPos].X;
                    grap.DrawLine(p, markX, -rect.Y, markX, -rect.Y + rect.Height);
                }
                // The guard tests PileTopPos. When the bottom index lies past the drawn points,
                // the bottom marker moves to the last drawn point instead.
                if (showBottom && data.PileTopPos < listDrawPoints.Count)
                {
                    if (listDrawPoints.Count <= data.PileBottomPos)
                    {
                        markX = listDrawPoints[listDrawPoints.Count - 1].X;
                    }
                    else
                    {
                        markX = listDrawPoints[data.PileBottomPos].X;
                    }

                    grap.DrawLine(p, markX, -rect.Y, markX, -rect.Y + rect.Height);
                }

                strFormat.LineAlignment = StringAlignment.Center;//文字基准线位置设置
                strFormat.Alignment = StringAlignment.Center;

                p.DashStyle = DashStyle.DashDotDot;
                for (int i = 0; i < data.DefectList.Count; i++)
                {
                    if (data.DefectList[i].Pos < listDrawPoints.Count)
                    {
                        markX = listDrawPoints[data.DefectList[i].Pos].X;
                        grap.DrawLine(p, markX, -rect.Y, markX, -rect.Y + rect.Height);

                        // Label anchors are stored in unflipped page coordinates, 6 units below
                        // rect's top and 0.2 right of the marker, because they are drawn after the
                        // transform is undone.
                        float x = listDrawPoints[data.DefectList[i].Pos].X + 0.2f;
                        float y = rect.Y + 6;
                        defectPoints.Add(new PointF(x, y));
                    }
                }
            }
            // The flip and the translation are undone in reverse order, returning the Graphics to
            // the transform the caller had.
            grap.ScaleTransform(1, -1);
            grap.TranslateTransform(0, -rect.Height);
            // defectPoints[i] is paired with DefectList[i]. The pairing stays correct only while
            // every earlier defect passed the Pos check above, because skipped defects add no
            // anchor.
            if (showDefDis)
            {
                if (defectPoints.Count > 0)
                {
                    RectangleF lastDef = new RectangleF();
                    for (int i = 0; i < defectPoints.Count; i++)
                    {
                        PointF pointF = defectPoints[i];
                        // The decimals follow UnitType as in the sketch labels. Example: a value
                        // of 1 turns 3.25 into "3.3" by the "F1" format.
                        var dist = data.DefectList[i].Distance.ToString("F" + (int)CPITUIArgs.Instance.UnitType);
                        SizeF sizef = grap.MeasureString(dist, font2);
                        var rectf = new RectangleF(pointF, sizef);

                        // When the next label starts before the previous one ends at the same
                        // height, it is pushed down one line. This comparison uses lastDef.Right >
                        // pointF.X. The first label always keeps its place.
                        if (i != 0)
                        {
                            if (lastDef.Right > pointF.X && lastDef.Y == rectf.Y)
                            {
                                rectf.Y = rectf.Bottom;
                            }
                        }
                        grap.DrawString(dist, font2, brush, rectf);
                        lastDef = rectf;
                    }
                }
            }

            // The label shows the pile-bottom time with two decimals, for example "3.46 ms". It is
            // placed 5 units right of the bottom point and 2 units above the middle of rect.
            if (showBtnTime && data.PileBottomPos < listDrawPoints.Count)
            {
                var time = string.Format("{0:F2} ms", timex);
                brush.Color = Color.Black;
                float ptx = listDrawPoints[data.PileBottomPos].X;
                float centery = rect.Y + rect.Height / 2;
                grap.DrawString(time, font2, brush, ptx + 5, centery - 2, strFormat);
            }
        }

        /// <summary>
        /// Axis along the top edge of rect, in page units. The tick gap is kept between 4 and 8
        /// units, ticks rise 0.5 toward the waveform, and labels sit above the line. The unit text
        /// follows the global axis-unit setting and is placed right of the last label drawn, or of
        /// the pile top if none was drawn.
        /// </summary>
        private void exportXAxis(Graphics grap, RectangleF rect, List<PointF> listDrawPoints)
        {
            if (listDrawPoints.Count == 0)
                return;
            CPITChanelData data = this.GetCurChanelData();

            using (Pen p = new Pen(Color.Black, 0.01f))
            {
                using (SolidBrush brush = new SolidBrush(Color.Black))
                {
                    using (StringFormat strFormat = new StringFormat())
                    {
                        Font font = new Font("Times New Roman", 7);
                        grap.DrawLine(p, rect.X + 0, rect.Y, rect.X + rect.Width, rect.Y);
                        float minx = data.CurDataX[0];
                        float maxx = data.CurDataX[listDrawPoints.Count - 1];

                        float toppos = listDrawPoints[data.PileTopPos].X;
                        // Pixels per x unit are measured from the pile-top X to rect's right edge.
                        // Example: rect at 0, width 100, pile top at 10 and maxx 9 give 10 units
                        // per value.
                        var onlen = (rect.Width + rect.X - toppos) / maxx;

                        float skip = 1;
                        // Halving and doubling until the gap is between 4 and 8. In the example,
                        // 10 becomes 5 with skip 0.5, so each tick is worth 0.5.
                        while (onlen > 8)
                        {
                            onlen /= 2;
                            skip /= 2;
                        }
                        while (onlen < 4)
                        {
                            onlen *= 2;
                            skip *= 2;
                        }
                        // With skip 0.5, 1/skip is 2, which is raised to 4. Labels then fall on
                        // every 4th tick, reading 0.0, 2.0, 4.0.
                        float skip2 = (int)(1 / skip);
                        if (skip2 <= 2)
                            skip2 = 4;

                        // In page coordinates y grows downward, so -0.5 draws ticks upward from
                        // the axis line, into the waveform band.
                        float heightLine = -0.5f;

                        float preXPoi = toppos;
                        while (preXPoi > rect.X)
                        {
                            grap.DrawLine(p, preXPoi, rect.Y + 0, preXPoi, rect.Y + heightLine);
                            preXPoi -= onlen;
                        }
                        float xPoi = toppos;
                        float lastMarkPoi = xPoi;
                        var xcounter = 0;
                        strFormat.Alignment = StringAlignment.Center;
                        // Ticks continue to rect's right edge, measured from rect.X rather than
                        // from 0, so rects placed further right work too.
                        while (xPoi < rect.Width + rect.X)
                        {
                            grap.DrawLine(p, xPoi, rect.Y + 0, xPoi, rect.Y + heightLine);
                            if (xcounter % skip2 == 0)
                            {
                                var time = (skip * xcounter).ToString("F1");
                                SizeF sizef = grap.MeasureString(time, font);
                                float valueTx = sizef.Width;
                                float valueY = -sizef.Height;
                                // A label is drawn only if xPoi plus its full measured width stays
                                // left of the right edge. Near the edge, a tick can therefore get
                                // its mark without its text.
                                if ((valueTx + xPoi) < (rect.Width + rect.X))
                                {
                                    grap.DrawLine(p, xPoi, rect.Y + 0, xPoi, rect.Y + heightLine * 2);
                                    grap.DrawString(time, font,
                                        brush, xPoi, rect.Y + valueY, strFormat);
                                    lastMarkPoi = xPoi;
                                }
                            }
                            xcounter++;
                            xPoi += onlen;
                        }
                        var unit = "ms";
                        // Like the pixel version, the unit follows the global setting rather than
                        // the channel's own XAxisUnit.
                        if (CPITUIArgs.Instance.XAxisUnit == EAxisUnit.Time)
                            unit = "ms";
                        else
                            unit = "m";
                        SizeF sizef2 = grap.MeasureString("0", font);
                        strFormat.Alignment = StringAlignment.Near;
                        grap.DrawString(unit, font, brush, lastMarkPoi + 2.5f, rect.Y - sizef2.Height, strFormat);
                    }
                }
            }
        }

        //按指定单位绘制x轴
        private void exportXAxis(Graphics grap, RectangleF rect, List<PointF> listDrawPoints, EAxisUnit xUnit, bool isUp = true)
        {
            // Axis in a chosen unit: values come from GetXpointByUnit, so a time axis and a length
            // axis over the same points get different tick values. isUp decides which way ticks
            // and labels face; false is used for the time axis laid over the waveform's top, so
            // its marks point down into the band.
            if (listDrawPoints.Count == 0)
                return;
            CPITChanelData data = this.GetCurChanelData();

            using (Pen p = new Pen(Color.Black, 0.01f))
            {
                using (SolidBrush brush = new SolidBrush(Color.Black))
                {
                    using (StringFormat strFormat = new StringFormat())
                    {
                        Font font = new Font("Times New Roman", 6);
                        var y = rect.Y;
                        grap.DrawLine(p, rect.X + 0, y, rect.X + rect.Width, y);
                        // maxx is read from these unit-converted values at the last drawn index,
                        // so the tick scale is set in the requested unit.
                        var xpoints = data.GetXpointByUnit(xUnit);


                        float minx = xpoints[0];
                        float maxx = xpoints[listDrawPoints.Count - 1];

                        float toppos = listDrawPoints[data.PileTopPos].X;
                        var onlen = (rect.Width + rect.X - toppos) / maxx;

                        float skip = 1;

                        while (onlen > 8)
                        {
                            onlen /= 2;
                            skip /= 2;
                        }
                        while (onlen < 4)
                        {
                            onlen *= 2;
                            skip *= 2;
                        }
                        float skip2 = (int)(1 / skip);
                        if (skip2 <= 2)
                            skip2 = 4;

                        // Upward axes use -0.5 and downward axes +0.5 for the tick length;
                        // labelled ticks are twice as long.
                        float heightLine = isUp ? -0.5f : 0.5f;

                        float preXPoi = toppos;
                        while (preXPoi > rect.X)
                        {
                            grap.DrawLine(p, preXPoi, y + 0, preXPoi, y + heightLine);
                            preXPoi -= onlen;
                        }
                        float xPoi = toppos;
                        float lastMarkPoi = xPoi;
                        var xcounter = 0;
                        strFormat.Alignment = StringAlignment.Center;
                        while (xPoi < rect.Width + rect.X)
                        {
                            grap.DrawLine(p, xPoi, y + 0, xPoi, y + heightLine);
                            if (xcounter % skip2 == 0)
                            {
                                var time = (skip * xcounter).ToString("F1");
                                SizeF sizef = grap.MeasureString(time, font);
                                float valueTx = sizef.Width;
                                // Labels go above the line when facing up and just below the tick
                                // ends when facing down.
                                float valueY = isUp ? -sizef.Height : heightLine;
                                if ((valueTx + xPoi) < (rect.Width + rect.X))
                                {
                                    grap.DrawLine(p, xPoi, y + 0, xPoi, y + heightLine * 2);
                                    grap.DrawString(time, font,
                                        brush, xPoi, rect.Y + valueY, strFormat);
                                    lastMarkPoi = xPoi;
                                }
                            }
                            xcounter++;
                            xPoi += onlen;
                        }
                        var unit = "ms";
                        if (xUnit == EAxisUnit.Time)
                            unit = "ms";
                        else
                            unit = "m";
                        SizeF sizef2 = grap.MeasureString("0", font);
                        strFormat.Alignment = StringAlignment.Near;
                        // The unit text sits above the line for an upward axis and on the line for
                        // a downward one, 2.5 units right of the last label.
                        float valueYunit = isUp ? -sizef2.Height : 0;
                        grap.DrawString(unit, font, brush, lastMarkPoi + 2.5f, rect.Y + valueYunit);
                    }
                }
            }
        }

        /// <summary>
        /// Proportional pile sketch in page units. The pile band and the curve area below it are
        /// each 3/7 of rect's height, starting 0.3 below its top. Unlike the pixel versions, top,
        /// bottom and defect positions are bounds-checked against the drawn points, and the bottom
        /// falls back to the last point.
        /// </summary>
        private void exportSimpile(Graphics grap, RectangleF rect, List<PointF> listDrawPoints)
        {
            if (listDrawPoints.Count == 0)
                return;
            CPITChanelData curChanel = this.GetCurChanelData();
            // A pile top outside the drawn points gives X 0, so the rectangle then starts at the
            // left edge of the page.
            float topPos = curChanel.PileTopPos < listDrawPoints.Count ? listDrawPoints[curChanel.PileTopPos].X : 0;
            float bottomPos = listDrawPoints.Count > curChanel.PileBottomPos ? listDrawPoints[curChanel.PileBottomPos].X : listDrawPoints[listDrawPoints.Count - 1].X;

            // Example: a rect 10 high at y 50 puts the pile band at 50.3 with a height of about
            // 4.29.
            float startPoint = rect.Y + 0.3f;
            float pileHeight = (rect.Height * 3) / 7;
            float bottomBlowHeight = (rect.Height * 3) / 7;


            using (Pen p = new Pen(Color.Black, 0.01f))
            {
                using (Font font = new Font("Times New Roman", 6))
                {
                    using (StringFormat strFormat = new StringFormat())
                    {
                        using (SolidBrush brush = new SolidBrush(Color.Blue))
                        {
                            grap.DrawRectangle(p, topPos, startPoint, bottomPos - topPos, pileHeight);
                            int temp = 0;
                            var expandBottomSize = int.TryParse(this.BasicInfo.ExpandBottom, out temp) ? temp : 0;
                            // With no first diameter, the method stops after the pile outline, so
                            // defects, the curve and the length label are not drawn. When the
                            // diameter is set, it must be a number for Convert.ToInt32.
                            if (string.IsNullOrEmpty(BasicInfo.PileDiameter1))
                            {
                                return;
                            }
                            if (expandBottomSize > Convert.ToInt32(this.BasicInfo.PileDiameter1))//底部为扩大头
                            {
                                // The wider bottom block scales with the band: its height is a
                                // quarter of the pile height and its width twice that. Example: a
                                // pile height of 3 gives 0.75 and 1.5.
                                float blowHeight = pileHeight / 4; float blowWidth = blowHeight * 2;//高度和宽度
                                grap.FillRectangle(Brushes.White, bottomPos - blowWidth, startPoint - blowHeight, blowWidth, pileHeight + 2 * blowHeight);
                                grap.DrawRectangle(p, bottomPos - blowWidth, startPoint - blowHeight, blowWidth, pileHeight + 2 * blowHeight);//画桩底部
                                grap.FillRectangle(Brushes.White, bottomPos - (blowWidth + 0.2f), startPoint + 0.2f, 1, pileHeight - 0.2f);//清除桩底部扩大头间断线段
                            }

                            strFormat.LineAlignment = StringAlignment.Center;
                            strFormat.Alignment = StringAlignment.Center;

                            RectangleF rectDisPlay = new RectangleF(0, 0, 60, 15);
                            // Defects outside the drawn points are skipped here, whereas the pixel
                            // versions would throw ArgumentOutOfRangeException.
                            for (int i = 0; i < curChanel.DefectList.Count; i++)
                            {
                                if (curChanel.DefectList[i].Pos < listDrawPoints.Count)
                                {
                                    float defectTopX = listDrawPoints[curChanel.DefectList[i].Pos].X - 0;
                                    float defectBottomX = listDrawPoints[curChanel.DefectList[i].Pos].X - 0;
                                    float defectTopY = startPoint + 0;
                                    float defectBottomY = startPoint + pileHeight - 0;

                                    EDefectType defectType = curChanel.DefectList[i].Type;
                                    switch (defectType)
                                    {
                                        case EDefectType.Broken://断裂
                                            p.DashStyle = DashStyle.Solid;
                                            p.Color = Color.White;
                                            grap.DrawRectangle(p, defectTopX - 0.3f, defectTopY, 0.6f, pileHeight);
                                            p.Color = Color.Black;
                                            grap.DrawLine(p, defectTopX - 0.3f, defectTopY, defectBottomX - 0.3f, defectBottomY);
                                            grap.DrawLine(p, defectTopX + 0.3f, defectTopY, defectBottomX + 0.3f, defectBottomY);
                                            break;
                                        case EDefectType.Concave://缩颈
                                            p.DashStyle = DashStyle.Solid;
                                            p.Color = Color.White;
                                            grap.DrawRectangle(p, defectTopX - 0.35f, defectTopY, 0.7f, pileHeight);
                                            p.Color = Color.Black;
                                            PointF[] OneArc = new PointF[4];
                                            OneArc[0] = new PointF(defectTopX - 0.35f, defectTopY);
                                            OneArc[1] = new PointF(defectTopX - 0.35f, defectTopY + 0.35f);
                                            OneArc[2] = new PointF(defectTopX + 0.35f, defectTopY + 0.35f);
                                            OneArc[3] = new PointF(defectTopX + 0.35f, defectTopY);
                                            grap.DrawLines(p, OneArc);

                                            OneArc[0] = new PointF(defectBottomX - 0.35f, defectBottomY);
                                            OneArc[1] = new PointF(defectBottomX - 0.35f, defectBottomY - 0.35f);
                                            OneArc[2] = new PointF(defectBottomX + 0.35f, defectBottomY - 0.35f);
                                            OneArc[3] = new PointF(defectBottomX + 0.35f, defectBottomY);
                                            grap.DrawLines(p, OneArc);
                                            break;
                                        case EDefectType.Convex://鼓肚
                                            p.DashStyle = DashStyle.Solid;
                                            p.Color = Color.White;
                                            grap.FillRectangle(Brushes.White,
                                                defectTopX - 0.35f, defectTopY - 0.35f, 0.7f, pileHeight + 4);
                                            p.Color = Color.Black;
                                            PointF[] TwoArc = new PointF[4];
                                            TwoArc[0] = new PointF(defectTopX - 0.35f, defectTopY);
                                            TwoArc[1] = new PointF(defectTopX - 0.35f, defectTopY - 0.35f);
                                            TwoArc[2] = new PointF(defectTopX + 0.35f, defectTopY - 0.35f);
                                            TwoArc[3] = new PointF(defectTopX + 0.35f, defectTopY);
                                            grap.DrawLines(p, TwoArc);

                                            TwoArc[0] = new PointF(defectBottomX - 0.35f, defectBottomY);
                                            TwoArc[1] = new PointF(defectBottomX - 0.35f, defectBottomY + 0.35f);
                                            TwoArc[2] = new PointF(defectBottomX + 0.35f, defectBottomY + 0.35f);
                                            TwoArc[3] = new PointF(defectBottomX + 0.35f, defectBottomY);
                                            grap.DrawLines(p, TwoArc);
                                            break;
                                        case EDefectType.Crack://裂缝
                                            p.DashStyle = DashStyle.Solid;
                                            p.Color = Color.Black;
                                            grap.DrawLine(p, defectTopX, defectTopY, defectBottomX, startPoint + (pileHeight * 0.45f));
                                            break;
                                        case EDefectType.Mud://泥团
                                            p.DashStyle = DashStyle.Solid;
                                            p.Color = Color.Black;
                                            defectTopY = startPoint + (pileHeight * 3 / 25.0f); defectBottomY = startPoint + (pileHeight * 19 / 25.0f);
                                            grap.DrawLine(p, defectTopX, defectTopY, defectBottomX, defectBottomY);
                                            defectTopY = startPoint + (pileHeight * 5 / 25.0f); defectBottomY = startPoint + (pileHeight * 18 / 25.0f);
                                            grap.DrawLine(p, defectTopX - 0.2f, defectTopY, defectBottomX - 0.2f, defectBottomY);
                                            grap.DrawLine(p, defectTopX, defectTopY, defectBottomX, defectBottomY);
                                            defectTopY = startPoint + (pileHeight * 8 / 25.0f); defectBottomY = startPoint + (pileHeight * 15 / 25.0f);
                                            grap.DrawLine(p, defectTopX - 0.4f, defectTopY, defectBottomX - 0.4f, defectBottomY);
                                            defectTopY = startPoint + (pileHeight * 5 / 25.0f); defectBottomY = startPoint + (pileHeight * 16 / 25.0f);
                                            grap.DrawLine(p, defectTopX + 0.2f, defectTopY, defectBottomX + 0.2f, defectBottomY);
                                            break;
                                        case EDefectType.Sediment://泥沙夹层
                                            // This case sets only the dash style, so the line
                                            // colour is whatever the previous defect case left,
                                            // black for the first defect.
                                            p.DashStyle = DashStyle.Dot;
                                            grap.DrawLine(p, defectTopX, defectTopY, defectBottomX, defectBottomY);
                                            grap.DrawLine(p, defectTopX - 0.1f, defectTopY, defectBottomX - 0.1f, defectBottomY);
                                            grap.DrawLine(p, defectTopX + 0.1f, defectTopY, defectBottomX + 0.1f, defectBottomY);
                                            break;
                                        case EDefectType.Segregation://松散
                                            p.DashStyle = DashStyle.Dot;
                                            p.Color = Color.Black;
                                            grap.DrawLine(p, defectTopX, defectTopY, defectBottomX, defectBottomY);
                                            grap.DrawLine(p, defectTopX - 0.5f, defectTopY, defectBottomX - 0.5f, defectBottomY);
                                            grap.DrawLine(p, defectTopX + 0.5f, defectTopY, defectBottomX + 0.5f, defectBottomY);
                                            break;
                                        default:
                                            p.DashStyle = DashStyle.DashDot;
                                            p.Color = Color.Blue;
                                            grap.DrawLine(p, defectTopX, defectTopY, defectBottomX, defectBottomY);
                                            break;
                                    }
                                    rectDisPlay.X = listDrawPoints[curChanel.DefectList[i].Pos].X + 0.2f;
                                    rectDisPlay.Y = startPoint - 0.15f;
                                    grap.DrawString(curChanel.DefectList[i].Distance.ToString("F" + (int)CPITUIArgs.Instance.UnitType), font, brush, rectDisPlay);
                                }
                            }
                            p.DashStyle = DashStyle.Solid;
                            p.Color = Color.Black;
                            // The curve is built from 20 straight segments between the pile top
                            // and the pile bottom rather than one per unit. With page units in
                            // millimetres, one step per unit would give only a few segments.
                            if (curChanel.ExpMultiple > 1 && curChanel.PileTopPos > 0)
                            {
                                topPos = listDrawPoints[curChanel.PileTopPos].X;
                                startPoint = startPoint + pileHeight;
                                float exp_Init = 0.2f;
                                grap.DrawLine(p, topPos, startPoint, topPos, startPoint + exp_Init);
                                grap.DrawLine(p, bottomPos, startPoint, bottomPos, startPoint + bottomBlowHeight);
                                float start = 5; float end = bottomPos;

                                float baseTopPoist = topPos;
                                float baseBottomPoist = end;
                                // Example: a top at 10 and a bottom at 90 give 20 segments of 4
                                // units each.
                                float iskip = (baseBottomPoist - baseTopPoist) / 20;

                                float h1, h2;

                                for (int i = 0; i < 20; i++)
                                {
                                    float plotX = i * iskip + baseTopPoist;
                                    float plotX2 = (i + 1) * iskip + baseTopPoist;
                                    // The ratio is 0 at the top and 1 at the bottom, so the curve
                                    // runs from 0.2 below the pile band down to its full
                                    // curve-area height at the bottom.
                                    h1 = (float)((Math.Exp(plotX * start / end) - Math.Exp(baseTopPoist * start / end)) /
                                        (Math.Exp(baseBottomPoist * start / end) - Math.Exp(baseTopPoist * start / end))
                                        * (bottomBlowHeight - exp_Init) + startPoint + exp_Init);
                                    h2 = (float)((Math.Exp((plotX2) * start / end) - Math.Exp(baseTopPoist * start / end)) /
                                        (Math.Exp(baseBottomPoist * start / end) - Math.Exp(baseTopPoist * start / end))
                                        * (bottomBlowHeight - exp_Init) + startPoint + exp_Init);

                                    grap.DrawLine(p, plotX, h1, plotX2, h2);
                                }
                            }
                            brush.Color = Color.Black;
                            // The length labels go right of the pile bottom in a box 20 wide and
                            // half of rect's height, starting 0.5 above rect's top.
                            rectDisPlay.Width = 20; rectDisPlay.Height = rect.Height / 2;
                            startPoint = -0.5f; rectDisPlay.X = bottomPos + 1; rectDisPlay.Y = rect.Y + startPoint;

                            if (curChanel.RealPileLen >= 0.0001f)
                            {
                                float nowsize = 6;
                                // The font starts at 6 points and shrinks to 90% of box height
                                // times CPITGlobal.Factor4 when that product is smaller than 6.
                                // Example: a product of 5 gives a 4.5-point font.
                                if (nowsize > rectDisPlay.Height * CPITGlobal.Factor4)
                                {
                                    nowsize = rectDisPlay.Height * CPITGlobal.Factor4 * 0.9f;
                                }
                                Font font2 = new Font("Times New Roman", nowsize);
                                //可以在这里修改桩长的小数点后面的偏移位数
                                var unit = CPITUIArgs.Instance.UnitType;
                                string dis = string.Format("L:{0:F" + (int)unit + "}m", curChanel.RealPileLen);
                                grap.DrawString(dis, font2, brush, rectDisPlay);
                                rectDisPlay.Y += rectDisPlay.Height;
                                dis = string.Format("E:×{0}", curChanel.ExpMultiple);
                                grap.DrawString(dis, font2, brush, rectDisPlay);
                            }
                        }
                    }
                }
            }
        }

        //绘制频谱图
        private void exportSpectrum(Graphics grap, RectangleF rect, int lineWidth)
        {
            // Draws the current channel's amplitude spectrum in rect, flipped like the waveform so
            // amplitudes rise from rect's bottom edge. Only the first half of the returned bins is
            // drawn, spread across the full width, and the line is closed down to the bottom edge
            // at both ends. The transform is restored afterwards.
            CPITChanelData curChanel = this.GetCurChanelData();
            List<Single> fftPoints = new List<float>();

            // A RefineIndex of 0, which is what a missing element reads as, is passed as 1.
            CPITAlogrithm.GetSpectrumData(curChanel.CurDataY, ref fftPoints, curChanel.Interval,
                BasicInfo.RefineIndex == 0 ? 1 : BasicInfo.RefineIndex);
            float w = rect.Width;
            float h = rect.Height;
            // Max throws InvalidOperationException on an empty result, so the spectrum needs at
            // least one point.
            float maxAmp = fftPoints.Max();
            int count = fftPoints.Count;
            // count / 2 is integer division. Example: 1024 points give 512 drawn bins, and a width
            // of 100 spaces them about 0.195 units apart.
            float f_drawWidth = w / (count / 2);//绘图宽度
            // The tallest bin is scaled to the height minus 5, which leaves room above the peak.
            float f_drawHeight = (h - 5) / maxAmp;//绘图高度
            using (Pen p = new Pen(Color.Black, 0.25f * lineWidth))
            {
                // The same translate-and-flip scheme as exportWave, so y values are written as the
                // amplitude minus rect.Y.
                grap.TranslateTransform(0, rect.Height);
                grap.ScaleTransform(1, -1);
                List<PointF> listDrawPoints = new List<PointF>();
                // The first and last points sit on the bottom edge at rect's left and right, so
                // the curve starts and ends on the baseline.
                listDrawPoints.Add(new PointF(rect.X, -rect.Y));
                for (int i = 0; i < count / 2; i++)
                {
                    listDrawPoints.Add(new PointF(i * f_drawWidth + rect.X, fftPoints[i] * f_drawHeight - rect.Y));
                }
                listDrawPoints.Add(new PointF(rect.X + rect.Width,-rect.Y));
                grap.DrawLines(p, listDrawPoints.ToArray());
            }
            // Undoing the flip and then the translation returns the caller's Graphics to its
            // earlier transform.
            grap.ScaleTransform(1, -1);
            grap.TranslateTransform(0, -rect.Height);
        }

        //绘制频谱图x轴
        private void exportSpectrumXAxis(Graphics grap, RectangleF rect)
        {
            // Draws the frequency axis on the top edge of rect. The full range is 1000000 /
            // Interval / RefineIndex, and tick steps are chosen so there are at least five
            // intervals. The unit name is drawn at the right end, and the numeric labels are given
            // in that unit.
            CPITChanelData curChanel = this.GetCurChanelData();
            float w = rect.Width;//图宽度
            float h = rect.Height;//图高度
            //最大频率
            float Interval_hz = 1000000f / curChanel.Interval / (BasicInfo.RefineIndex == 0 ? 1 : BasicInfo.RefineIndex);
            float UnitHz = 0, UnitInterval = 0;//UnitHz为1赫兹，Unit为倍数
            string TimeUnit = "";
            // The unit is chosen by size: 50000 is at least 1000 and below 1000000, so labels are
            // in KHz with a divisor of 1000.
            if (Interval_hz >= 1000000)
            {
                UnitHz = 1000000;
                TimeUnit = "MHz";
            }
            else if (Interval_hz >= 1000)
            {
                UnitHz = 1000;
                TimeUnit = "KHz";
            }
            else
            {
                UnitHz = 1;
                TimeUnit = "Hz";
            }

            int[] Param = new int[]
            { 10, 20, 25, 50, 100, 200, 250, 300, 400, 500, 600, 750, 800,
                1000, 2000, 5000, 10000, 15000, 20000, 25000, 30000,
                50000, 75000, 100000, 125000, 150000, 175000, 200000,
                250000, 300000, 350000, 400000, 500000, 750000, 1000000 };
            int Pos = Param.Count() - 1;
            // Scans from the largest candidate step downward and stops at the first step that fits
            // at least 5 times into the range. For 50000 it stops at 10000. A range below 50
            // leaves no candidate, and Param[-1] then throws IndexOutOfRangeException.
            for (; Pos >= 0 && Interval_hz / (Param[Pos]) < 5; --Pos) ;
            // The number of tick intervals, rounded. In the example it is 50000 / 10000 = 5, so
            // labels run from n=0 to n=4.
            int count = Convert.ToInt32(Interval_hz / Param[Pos]);
            UnitInterval = Param[Pos];
            float f_drawWidth = w;
            using (StringFormat strFormat = new StringFormat())
            {
                using (Font font = new Font("宋体", 6))
                {
                    using (Pen p = new Pen(Color.Black, 0.2f))
                    using (SolidBrush brush = new SolidBrush(Color.Transparent))
                    {
                        grap.DrawLine(p, rect.X, rect.Y, f_drawWidth + rect.X, rect.Y);
                        RectangleF rectDisPlay = new RectangleF(rect.X, rect.Y, 40, 15);
                        strFormat.LineAlignment = StringAlignment.Center;//文字基准线位置设置
                        strFormat.Alignment = StringAlignment.Center;
                        brush.Color = Color.Black;
                        // The unit name is drawn first, 5 units left of the right end and 2 below
                        // the line. The same variable is then reused for each tick label.
                        grap.DrawString(TimeUnit, font, brush, f_drawWidth + rect.X - 5, rect.Y + 2);
                        int temp = 0;
                        int n = 0;
                        for (n = 0; n < count; n++)
                        {
                            // Tick offsets are rounded to whole page units, with halves going to
                            // the even number. Example: a width of 100 with step 10000 over 50000
                            // puts ticks at 0, 20, 40, 60 and 80.
                            temp = Convert.ToInt32(f_drawWidth * UnitInterval * n / Interval_hz);
                            grap.DrawLine(p, rect.X + temp, rect.Y, rect.X + temp, rect.Y + 1);
                            int step = Convert.ToInt32(f_drawWidth * UnitInterval / Interval_hz / 10);

                            int j = 1;
                            for (; j <= 10; j++)
                            {
                                if (rect.X + (temp + step * j) > f_drawWidth)
                                {
                                    break;
                                }
                            }
                            // When the highest label is above 5 units, labels are whole numbers;
                            // otherwise one decimal is kept. In the example 10000 * 4 / 1000 = 40,
                            // so labels read 0, 10, 20, 30 and 40.
                            if (UnitInterval * (count - 1) / UnitHz > 5)
                            {
                                TimeUnit = string.Format("{0:F0}", UnitInterval * n / UnitHz);
                            }
                            else
                            {
                                TimeUnit = string.Format("{0:F1}", UnitInterval * n / UnitHz);
                            }
                            // Each label's box starts at its tick, 2 units below the axis line.
                            // The box is 40 by 15 page units and its text is not centred on the
                            // tick.
                            rectDisPlay.X = Convert.ToSingle(temp) + rect.X;
                            rectDisPlay.Y = 2 + rect.Y;
                            grap.DrawString(TimeUnit, font, brush, rectDisPlay);
                        }



                    }
                }
            }
        }
    }
}
