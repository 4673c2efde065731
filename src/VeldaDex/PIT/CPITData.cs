/*
 * Loads a pile test record from a binary PIT file or an XML PITX file into one project header,
 * file info and a list of per-channel waveforms, and writes the result back out as PITX. The
 * string constructor picks a reader by file extension. Each reader fills the channels, tracks the
 * largest channel peak in _maxYValue and pads the list to three channels. It then scales each
 * channel to that shared peak and inserts a computed average channel at index 0. PITX files that
 * carry this writer's own software name skip the amplification, scaling and averaging, because
 * their saved channel list already holds the average channel and the samples as written.
 * Normalization and NonNormalization move between scaled and original amplitude using each
 * channel's stored peak.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Xml;
using System.Data;
using System.Security.Policy;
using Newtonsoft.Json;

namespace VeldaDex.PIT
{
    /// <summary>
    /// Holds one loaded test file. The readers fill _maxYValue, _basicInfo and _chanelList, and the
    /// scaling, averaging and bottom-search methods read that shared state, so they only give
    /// useful results after a load or after the properties are set.
    /// </summary>
    [Serializable]
    public class CPITData
    {
        /// <summary>
        /// Starts at float.MinValue so that the first channel peak a reader compares always
        /// replaces it, and Clear resets it to the same value. It is the common target peak for
        /// both Normalization overloads and the divisor in NonNormalization.
        /// </summary>
        private float _maxYValue = float.MinValue;
        private string _fileName;
        private EFileType _fileType;

        private CPITFileInfo _fileInf = new CPITFileInfo();

        private CPITBasicInfo _basicInfo = new CPITBasicInfo();

        /// <summary>
        /// After a load, index 0 holds the average channel with ChanelNum 0. The measured channels
        /// follow, padded with zero channels when fewer than three are read.
        /// </summary>
        private List<CPITChanelData> _chanelList = new List<CPITChanelData>();

        /// <summary>
        /// Set true only when a reader runs to its end. It stays false for an unknown extension, a
        /// failed size check in the PIT reader, or a caught XML or file-not-found error in the PITX
        /// reader.
        /// </summary>
        private bool _readxmlsuccess;
        private string _readxmlinfo;

        private bool _isAnalysered;

        /// <summary>
        /// Changing this between Normalization and NonNormalization changes the factor
        /// NonNormalization applies, so the samples would not return to their original amplitude.
        /// </summary>
        public float MaxYValue
        {
            get
            {
                return _maxYValue;
            }

            set
            {
                _maxYValue = value;
            }
        }

        public string FileName
        {
            get
            {
                return _fileName;
            }

            set
            {
                _fileName = value;
            }
        }

        public EFileType FileType
        {
            get
            {
                return _fileType;
            }

            set
            {
                _fileType = value;
            }
        }

        public CPITFileInfo FileInf
        {
            get
            {
                return _fileInf;
            }

            set
            {
                _fileInf = value;
            }
        }

        public CPITBasicInfo BasicInfo
        {
            get
            {
                return _basicInfo;
            }

            set
            {
                _basicInfo = value;
            }
        }

        /// <summary>
        /// The setter swaps the list reference. The scaling and averaging methods then index each
        /// channel's points up to BasicInfo.SamplePointCount, so the new channels need at least
        /// that many samples.
        /// </summary>
        public List<CPITChanelData> ChanelList
        {
            get
            {
                return _chanelList;
            }

            set
            {
                _chanelList = value;
            }
        }

        /// <summary>
        /// Callers check this after the string constructor, because size and caught XML failures
        /// are reported here and in Readxmlinfo instead of being thrown.
        /// </summary>
        public bool ReadXmlSuccess
        {
            get
            {
                return _readxmlsuccess;
            }
        }

        public string Readxmlinfo
        {
            get
            {
                return _readxmlinfo;
            }
        }

        public bool IsAnalysered
        {
            get
            {
                return _isAnalysered;
            }
        }

        /// <summary>
        /// Loads the file at once through initData, so the object is fully read, or marked as
        /// failed, when the constructor returns.
        /// </summary>
        public CPITData(string fileName)
        {
            _fileName = fileName;

            initData();
        }

        /// <summary>
        /// Reads no file; the data stays empty until it is set through the properties.
        /// </summary>
        public CPITData()
        {
            _fileName = "";
        }

        /// <summary>
        /// Dispatches on the extension alone, without looking at the file contents, and records the
        /// chosen type in _fileType before reading.
        /// </summary>
        private void initData()
        {
            // TrimStart drops the leading dot; a name with no extension gives an empty string. Only
            // "PIT" and "PITX" in any letter case are loaded, and any other extension leaves the
            // object empty with ReadXmlSuccess false.
            string fileExtension = Path.GetExtension(_fileName).TrimStart('.');

            if (fileExtension.ToUpper() == EFileType.PIT.ToString())
            {
                _fileType = EFileType.PIT;

                initPITData();
            }
            else if (fileExtension.ToUpper() == EFileType.PITX.ToString())
            {
                _fileType = EFileType.PITX;

                initPITXData();
            }
        }

        /// <summary>
        /// Reads a binary PIT file. The reads are sequential, and each read depends on the stream
        /// position left by the previous one: project name, twenty 4-byte header fields, pile
        /// number and test time, then the sample block. Every channel is built with both backup and
        /// current sample lists, optionally amplified, measured for its peak, then padded,
        /// normalized and averaged.
        /// </summary>
        private void initPITData()
        {
            FileStream fs = File.Open(_fileName, FileMode.Open, FileAccess.Read, FileShare.Read);

            byte[] buf = new byte[128];

            Array.Clear(buf, 0, 128);

            int len, dataAddr;
            int pos = 0;

            int size = 4;

            // The two int32 values stored at offset 24 give the offset of the header block and the
            // offset of the sample data; len is used only as a seek target.
            fs.Seek(24, SeekOrigin.Begin);

            fs.Read(buf, 0, size);
            len = BitConverter.ToInt32(buf, 0);

            fs.Read(buf, 0, size);
            dataAddr = BitConverter.ToInt32(buf, 0);

            fs.Seek(len, SeekOrigin.Begin);

            // The project name is a fixed 17-byte field. The loop that follows stops at the first
            // zero byte, so pos becomes the name length, or 17 when no terminator is present. For
            // example, bytes "P1" followed by a zero give pos 2.
            fs.Read(buf, 0, 17);

            pos = 0;

            for (; pos < 17; pos++)
            {
                if (buf[pos] == 0x00)
                {
                    break;
                }
            }

            _basicInfo.ProjName = byteToGBKStr(buf, pos);

            Array.Clear(buf, 0, 17);

            pos = 0;


            // Reads 80 bytes, which hold twenty 4-byte fields in a fixed order. The pos++ * 4
            // offsets walk them so that field k starts at byte 4k, and SampleInterval, the
            // seventeenth field, sits at byte 64. Reordering these lines changes which bytes feed
            // which property.
            fs.Read(buf, 0, size * 20);

            _basicInfo.PrePileLen = BitConverter.ToSingle(buf, (pos++) * 4);
            _basicInfo.PileDiameter1 = BitConverter.ToInt32(buf, (pos++) * 4).ToString();
            _basicInfo.PileDiameter2 = BitConverter.ToInt32(buf, (pos++) * 4).ToString();
            _basicInfo.PileShape = BitConverter.ToInt32(buf, (pos++) * 4);
            _basicInfo.PileType = BitConverter.ToInt32(buf, (pos++) * 4);
            _basicInfo.ExpandBottom = BitConverter.ToInt32(buf, (pos++) * 4).ToString();
            _basicInfo.PreSpeed = BitConverter.ToInt32(buf, (pos++) * 4);
            _basicInfo.HighPass = BitConverter.ToInt32(buf, (pos++) * 4);
            _basicInfo.LowPass = BitConverter.ToInt32(buf, (pos++) * 4);
            _basicInfo.Integrate = BitConverter.ToInt32(buf, (pos++) * 4);
            _basicInfo.SensorType = BitConverter.ToInt32(buf, (pos++) * 4);
            _basicInfo.ExpNum = BitConverter.ToInt32(buf, (pos++) * 4);
            // These four header fields are held in locals instead of BasicInfo; the begin and end
            // positions are copied onto each channel below.
            int expBeginPos = BitConverter.ToInt32(buf, (pos++) * 4);
            int expEndPos = BitConverter.ToInt32(buf, (pos++) * 4);
            int invertSign = BitConverter.ToInt32(buf, (pos++) * 4);
            int smoothNum = BitConverter.ToInt32(buf, (pos++) * 4);
            _basicInfo.SampleInterval = BitConverter.ToSingle(buf, (pos++) * 4);
            _basicInfo.SensorArg = BitConverter.ToSingle(buf, (pos++) * 4);
            _basicInfo.SampleCount = BitConverter.ToInt32(buf, (pos++) * 4);
            _basicInfo.SamplePointCount = BitConverter.ToInt32(buf, (pos++) * 4);

            Array.Clear(buf, 0, 128);


            // No seek is needed here: the stream already sits just past the 80 header bytes, where
            // the 17-byte pile number begins.
            fs.Read(buf, 0, 17);

            pos = 0;

            for (; pos < 17; pos++)
            {
                if (buf[pos] == 0x00)
                {
                    break;
                }
            }

            _basicInfo.PileNo = byteToGBKStr(buf, pos);

            Array.Clear(buf, 0, pos);
            Array.Clear(buf, 0, 128);

            // The test time is an 11-byte ASCII field, ended by the first zero byte like the two
            // names above.
            fs.Read(buf, 0, 11);

            pos = 0;

            for (; pos < 11; pos++)
            {
                if (buf[pos] == 0x00)
                {
                    break;
                }
            }

            _basicInfo.TestTime = Encoding.ASCII.GetString(buf, 0, pos);

            // This format is applied only to the fallback. A test time that parses is kept exactly
            // as read from the file.
            string showTimeFormat = CPITUIArgs.Instance.ShowTestTime ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd";

            DateTime parsedTestTime;

            if (!DateTime.TryParse(_basicInfo.TestTime, out parsedTestTime))
            {
                _basicInfo.TestTime = DateTime.Now.ToString(showTimeFormat);
            }

            showTimeFormat = CPITUIArgs.Instance.ShowBuildTime ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd";

            // The build time is always 31 days before the test time. Convert.ToDateTime cannot
            // fail here, because TestTime either parsed above or was replaced by a formatted
            // current time.
            _basicInfo.BuildTime = Convert.ToDateTime(_basicInfo.TestTime).AddDays(-31).ToString(showTimeFormat);


            int trigerLevel = BitConverter.ToInt32(buf, size);



            // The product is computed in long so that large header values cannot wrap around. For
            // example, 3 channels of 1024 points need 12288 bytes, and that size must fit in an
            // int and in the file bytes after dataAddr.
            long dataLength = (long)_basicInfo.SampleCount * _basicInfo.SamplePointCount * 4;

            if (_basicInfo.SampleCount < 0 || _basicInfo.SamplePointCount < 0 || dataAddr < 0
                || dataLength > int.MaxValue || dataLength > fs.Length - dataAddr)
            {
                // On this path the channel list stays empty, and no padding or average channel is
                // added.
                fs.Close();
                _readxmlsuccess = false;
                _readxmlinfo = "Invalid sample data size.";
                return;
            }

            fs.Seek(dataAddr, SeekOrigin.Begin);

            // The int product is safe because the check above already bounded the byte length by
            // int.MaxValue.
            int length = (_basicInfo.SampleCount) * (_basicInfo.SamplePointCount);

            byte[] datas = new byte[length * 4];

            fs.Read(datas, 0, length * 4);

            // Samples are stored channel after channel, each SamplePointCount floats long. With
            // 1024 points, channel i = 1 reads j from 1024 to 2047, which are bytes 4096 to 8191.
            for (int i = 0; i < (_basicInfo.SampleCount); i++)
            {
                CPITChanelData c = new CPITChanelData();
                c.ChanelNum = i + 1;
                c.TestTime = _basicInfo.TestTime;
                c.RealPileSpeed = _basicInfo.PreSpeed;
                c.RealPileLen = _basicInfo.PrePileLen / 1000;
                c.ExpMultiple = _basicInfo.ExpNum;
                c.ExpStartPoint = expBeginPos;
                c.ExpEndPoint = expEndPos;
                c.BaseLinePos = 0;
                c.SensorArg = _basicInfo.SensorArg;
                c.Interval = _basicInfo.SampleInterval;
                c.IntegralOrNot = _basicInfo.Integrate;

                int analyPointCount = _basicInfo.SamplePointCount;

                for (int j = (i * analyPointCount); j < (i + 1) * analyPointCount; j++)

                {
                    int pointIndex = j - (i * analyPointCount);

                    float x, y;
                    // The x value is Interval times the point index, divided by 1000. With
                    // Interval 20, point 50 gives x = 1.
                    x = c.Interval * pointIndex;
                    x /= 1000;
                    y = BitConverter.ToSingle(datas, j * 4);
                    c.BackupDataX.Add(x);
                    c.BackupDataY.Add(y);

                    c.CurDataX.Add(x);
                    c.CurDataY.Add(y);
                }

                // Both lists are amplified with the same arguments so that current and backup
                // samples start out identical.
                if (c.ExpMultiple > 1)
                {
                    CPITAlogrithm.ExpAmplify(c.BackupDataY, c.ExpStartPoint, c.ExpEndPoint, c.ExpMultiple);
                    CPITAlogrithm.ExpAmplify(c.CurDataY, c.ExpStartPoint, c.ExpEndPoint, c.ExpMultiple);

                }
                // The peak is the larger of the maximum and the absolute minimum. Samples with a
                // maximum of 0.8 and a minimum of -1.2 give 1.2.
                c.BackupMaxY = c.BackupDataY.Max();

                float maxAbsBackupY = Math.Abs(c.BackupDataY.Min());

                c.BackupMaxY = maxAbsBackupY > c.BackupMaxY ? maxAbsBackupY : c.BackupMaxY;

                // An all-zero channel is left out of the average, because CalAvgChanelData sums
                // only channels whose CalAvgOrNot is 1.
                if (c.BackupMaxY == 0)
                {
                    c.CalAvgOrNot = 0;
                }

                // PIT files carry no judge method, so method 1 is used. The PITX path uses the
                // method stored for each channel.
                c.CalTopAndBottomPos(1, false);

                // The largest peak over all channels becomes the shared normalization target.
                _maxYValue = _maxYValue > c.BackupMaxY ? _maxYValue : c.BackupMaxY;

                _chanelList.Add(c);
            }

          // Padding runs before Normalization so that the padded zero channels are already in the
          // list. Their zero peak leaves them unscaled.
          completionChanel(ref _chanelList);
			
			  Normalization();

            // The average is computed from the already normalized backup samples, and it is placed
            // at index 0 after all per-channel work is done.
            _chanelList.Insert(0, CalAvgChanelData());

            _readxmlsuccess = true;

            fs.Close();


        }

        /// <summary>
        /// Builds a string from the first cnt bytes. A byte below 0x80 is appended as one ASCII
        /// character. Bytes with the high bit set are collected in pairs, and each complete pair is
        /// decoded with the GBK encoding. A single high byte followed by an ASCII byte resets the
        /// pair and is not emitted.
        /// </summary>
        private string byteToGBKStr(byte[] buf, int cnt)
        {
            string str = "";

            byte[] gbkBuf = new byte[128];

            int pos = 0;
            int gbkPos = 0;

            for (pos = 0; pos < cnt; pos++)
            {
                if ((buf[pos] & 0x80) == 0x80)
                {
                    gbkBuf[gbkPos++] = buf[pos];

                    if (gbkPos == 2)
                    {
                        str += System.Text.Encoding.GetEncoding("GBK").GetString(buf, pos - gbkPos + 1, 2);
                        gbkPos = 0;
                    }

                }
                else
                {
                    str += Encoding.ASCII.GetString(buf, pos, 1);
                    gbkPos = 0;
                }
            }


            return str;
        }

        private void initPITXData()
        {
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, Load does not fetch external entities or DTDs that the file refers
            // to.
            xmldoc.XmlResolver = null;

            try
            {
                xmldoc.Load(_fileName);

                // The root element must be named pit, and fileInfo, prjCfg and waves are looked up
                // beneath it.
                XmlNode nodePit = xmldoc.SelectSingleNode("pit");

                XmlNode nodeFileInfo = nodePit.SelectSingleNode("fileInfo");

                // The order matters. File info is read first because ReadChanel checks SoftName,
                // and the basic info is read before the channels because several channel fields
                // fall back to basic info values.
                ReadFileInfo(ref _fileInf, nodeFileInfo);

                XmlNode nodeBaseInfo = nodePit.SelectSingleNode("prjCfg");

                ReadBasicInfo(ref _basicInfo, nodeBaseInfo);

                XmlNode nodeChanels = nodePit.SelectSingleNode("waves");

                ReadChanels(ref _chanelList, nodeChanels);

                // Files that carry this writer's marker already contain the average channel at
                // index 0, as written by writeWaves, so scaling again and inserting a second
                // average are skipped.
                if (!_fileInf.SoftName.Equals("VELDADEX-PIT-ANALYSER"))
                {

                    Normalization();

                    _chanelList.Insert(0, CalAvgChanelData());
                }

                // The pile number always comes from the file name without its extension, replacing
                // any pileNo element the file holds.
                _basicInfo.PileNo = Path.GetFileNameWithoutExtension(_fileName);

                _readxmlsuccess = true;


            }
            catch (FileNotFoundException ee)
            {
                // Only these two exception types become a failure status. Any other exception
                // leaves this method and reaches the constructor's caller, and fields assigned
                // before the error keep their values.
                _readxmlsuccess = false;
                _readxmlinfo = ee.Message;


            }
            catch (XmlException ee)
            {
                _readxmlsuccess = false;
                _readxmlinfo = ee.Message;
            }
        }

        /// <summary>
        /// Missing elements give empty strings. The three version fields are parsed as hexadecimal
        /// and stored as decimal text, so "1A" becomes "26", and an empty element stays "".
        /// </summary>
        private void ReadFileInfo(ref CPITFileInfo fileInfo, XmlNode fileInfoNode)
        {
            XmlElement xmlEle = null;

            xmlEle = (XmlElement)fileInfoNode.SelectSingleNode("fileType");

            fileInfo.FileType = xmlEle != null ? xmlEle.InnerText : "";

            xmlEle = (XmlElement)fileInfoNode.SelectSingleNode("fileVer");

            fileInfo.FileVer = xmlEle != null && xmlEle.InnerText != "" ? Convert.ToInt32(xmlEle.InnerText, 16).ToString() : "";

            xmlEle = (XmlElement)fileInfoNode.SelectSingleNode("softName");

            fileInfo.SoftName = xmlEle != null ? xmlEle.InnerText : "";

            xmlEle = (XmlElement)fileInfoNode.SelectSingleNode("softVersion");

            fileInfo.SoftVersion = xmlEle != null && xmlEle.InnerText != "" ? Convert.ToInt32(xmlEle.InnerText, 16).ToString() : "";

            xmlEle = (XmlElement)fileInfoNode.SelectSingleNode("fpgaVersion");

            fileInfo.FpgaVersion = xmlEle != null && xmlEle.InnerText != "" ? Convert.ToInt32(xmlEle.InnerText, 16).ToString() : "";




        }

        /// <summary>
        /// Each element is optional. Missing or unparsable numbers become 0, except Intensity, and
        /// missing text becomes "". Numbers are parsed with the current culture, which matches how
        /// writePrjCfg formats them.
        /// </summary>
        private void ReadBasicInfo(ref CPITBasicInfo basicInfo, XmlNode basicInfoNode)
        {
            int intVal = 0;
            float fVal = 0;

            XmlElement xmlEle = null;

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("prjName");

            basicInfo.ProjName = xmlEle != null ? xmlEle.InnerText : "";

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("pileNo");

            basicInfo.PileNo = xmlEle != null ? xmlEle.InnerText : "";

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("pileLen");

            basicInfo.PrePileLen = xmlEle != null && float.TryParse(xmlEle.InnerText, out fVal) ? fVal : 0;

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("diam");

            basicInfo.PileDiameter1 = xmlEle != null ? xmlEle.InnerText : "";

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("diamO");

            basicInfo.PileDiameter2 = xmlEle != null ? xmlEle.InnerText : "";

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("pileShape");

            basicInfo.PileShape = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0;

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("pileType");

            basicInfo.PileType = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0;

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("expandBottom");

            basicInfo.ExpandBottom = xmlEle != null ? xmlEle.InnerText : "";

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("preSpeed");

            basicInfo.PreSpeed = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0;

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("highPass");

            basicInfo.HighPass = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0;

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("lowPass");

            basicInfo.LowPass = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0;

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("integrate");

            basicInfo.Integrate = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0;

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("sensorType");

            basicInfo.SensorType = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0;

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("expNum");

            basicInfo.ExpNum = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0;

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("sampleInterval");

            basicInfo.SampleInterval = xmlEle != null && float.TryParse(xmlEle.InnerText, out fVal) ? fVal : 0;

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("sensorArg");

            basicInfo.SensorArg = xmlEle != null && float.TryParse(xmlEle.InnerText, out fVal) ? fVal : 0;

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("sampleLength");

            // The sampleLength element holds the point count per channel, while preSampleCnt below
            // holds the channel count.
            basicInfo.SamplePointCount = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0;

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("testTime");

            basicInfo.TestTime = xmlEle != null ? xmlEle.InnerText : "";

            DateTime parsedTestTime = new DateTime();

            if (DateTime.TryParse(basicInfo.TestTime, out parsedTestTime))
            {
                string showTimeFormat = CPITUIArgs.Instance.ShowBuildTime ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd";

                // The build time is set only when the test time parses; otherwise it keeps its
                // earlier value.
                basicInfo.BuildTime = Convert.ToDateTime(basicInfo.TestTime).AddDays(-31).ToString(showTimeFormat);
            }

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("triggerLevel");

            basicInfo.TriggerLevel = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0;

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("preSampleCnt");

            basicInfo.SampleCount = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0;

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("designTopHeight");

            basicInfo.DesignTopHeight = xmlEle != null ? xmlEle.InnerText : "";

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("designBottomHeight");

            basicInfo.DesignBottomHeight = xmlEle != null ? xmlEle.InnerText : "";

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("testTopHeight");

            basicInfo.TestTopHeight = xmlEle != null ? xmlEle.InnerText : "";

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("testNormal");

            basicInfo.TestNormal = xmlEle != null ? xmlEle.InnerText : "";

            xmlEle = (XmlElement)basicInfoNode.SelectSingleNode("intensity");

            // A default of -1 keeps a missing intensity distinct from a stored 0.
            basicInfo.Intensity = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : -1;


        }

        /// <summary>
        /// Each child of the waves element becomes one channel, in document order. After ReadChanel
        /// fills a channel, its top and bottom are found with its own JudgeMethod, the running peak
        /// is updated, and the list is padded to three channels at the end.
        /// </summary>
        private void ReadChanels(ref List<CPITChanelData> chanelsData, XmlNode chanelsNode)
        {
            int chanelCount = chanelsNode.ChildNodes.Count;

            for (int i = 0; i < chanelCount; i++)
            {
                CPITChanelData chanelData = new CPITChanelData();

                ReadChanel(ref chanelData, chanelsNode.ChildNodes[i]);

                chanelData.CalTopAndBottomPos(chanelData.JudgeMethod, false);

                chanelsData.Add(chanelData);

                // The running peak uses BackupMaxY after ReadChanel, which is the stored
                // backupMaxY value whenever the file has one.
                _maxYValue = _maxYValue > chanelData.BackupMaxY ? _maxYValue : chanelData.BackupMaxY;
            }
            completionChanel(ref chanelsData);
        }

        /// <summary>
        /// Fills one channel from a waveData element. Samples come from the base64 data element and
        /// are copied into both current and backup lists. Fields that have no element fall back to
        /// fixed defaults or to the basic info values.
        /// </summary>
        private void ReadChanel(ref CPITChanelData chanel, XmlNode chanelNode)
        {
            int intVal = 0;
            float fVal = 0;

            XmlElement xmlEle = null;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("pileTopPos");

            chanel.PileTopPos = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0;

            // DefaultTopPos keeps the top position as read from the file.
            chanel.DefaultTopPos = chanel.PileTopPos;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("pileBottomPos");

            chanel.PileBottomPos = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0;


            xmlEle = (XmlElement)chanelNode.SelectSingleNode("defectPos");

            // A non-empty defectPos holds base64 int32 values, one defect per 4 bytes.
            // writeWaveData always writes it empty, so files from this writer use defectList
            // instead.
            if (xmlEle.InnerText != "")
            {
                chanel.DefectList = new List<CPRTDefect>();

                byte[] defectsBuf = Convert.FromBase64String(xmlEle.InnerText);

                for (int i = 0; i < defectsBuf.Length; i += 4)
                {
                    CPRTDefect defect = new CPRTDefect(BitConverter.ToInt32(defectsBuf, i));
                    // Seq is the byte offset of the value, so 12 bytes give defects with Seq 0, 4
                    // and 8.
                    defect.Seq = i;
                    chanel.DefectList.Add(defect);
                }
            }

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("testTime");

            chanel.TestTime = xmlEle != null ? xmlEle.InnerText : "";

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("speed");

            chanel.RealPileSpeed = xmlEle != null && float.TryParse(xmlEle.InnerText, out fVal) ? fVal : 0;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("analyType");

            // The file stores this 0-based and the channel holds it 1-based, so a stored 0 becomes
            // 1. writeWaveData subtracts 1 again.
            chanel.AnalyseType = (xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0) + 1;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("expNum");

            chanel.ExpMultiple = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("expStartPos");

            chanel.ExpStartPoint = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("sensorArg");

            chanel.SensorArg = xmlEle != null && float.TryParse(xmlEle.InnerText, out fVal) ? fVal : 0;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("interval");

            chanel.Interval = xmlEle != null && float.TryParse(xmlEle.InnerText, out fVal) ? fVal : 0;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("expEndPoint");

            chanel.ExpEndPoint = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 1;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("data");

            // Each 4 bytes of the decoded data become one float sample, so the point count is the
            // byte length divided by 4.
            byte[] datasBuf = Convert.FromBase64String(xmlEle.InnerText);

            chanel.CurDataX = new List<float>();
            chanel.CurDataY = new List<float>();


            chanel.BackupDataX = new List<float>();
            chanel.BackupDataY = new List<float>();


            for (int i = 0; i < datasBuf.Length; i += 4)
            {
                float x, y;
                // Because i / 4 is integer division, it is the point index. For example, byte 8
                // gives index 2, so with Interval 20 its x is 0.04.
                x = chanel.Interval * (i / 4);
                x /= 1000;
                y = BitConverter.ToSingle(datasBuf, i);

                chanel.CurDataX.Add(x);
                chanel.CurDataY.Add(y);

                chanel.BackupDataX.Add(x);
                chanel.BackupDataY.Add(y);

            }


            // Skipped for this writer's own files, since writeWaveData saves CurDataY as it
            // stands, after any earlier amplification.
            if (chanel.ExpMultiple > 1 && !_fileInf.SoftName.Equals("VELDADEX-PIT-ANALYSER"))
            {
                CPITAlogrithm.ExpAmplify(chanel.BackupDataY, chanel.ExpStartPoint, chanel.ExpEndPoint, chanel.ExpMultiple);
                CPITAlogrithm.ExpAmplify(chanel.CurDataY, chanel.ExpStartPoint, chanel.ExpEndPoint, chanel.ExpMultiple);
            }

            // Same peak rule as the PIT reader: the larger of the maximum and the absolute
            // minimum. It is replaced further down when backupMaxY is stored.
            chanel.BackupMaxY = chanel.BackupDataY.Max();

            float maxAbsBackupY = Math.Abs(chanel.BackupDataY.Min());

            chanel.BackupMaxY = maxAbsBackupY > chanel.BackupMaxY ? maxAbsBackupY : chanel.BackupMaxY;




            xmlEle = (XmlElement)chanelNode.SelectSingleNode("defectList");

            // Each child of defectList is read into a new defect and appended to the channel's
            // existing DefectList. The text check passes whenever any child defect has content.
            if (xmlEle != null && xmlEle.InnerText != "")
            {
                int defectCount = xmlEle.ChildNodes.Count;

                for (int i = 0; i < defectCount; i++)
                {
                    CPRTDefect defect = new CPRTDefect(0);
                    readDefect(defect, xmlEle.ChildNodes[i]);
                    chanel.DefectList.Add(defect);
                }
            }

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("realPileLen");

            // The file stores the length multiplied by 1000, so a stored 12000 becomes 12. Without
            // the element, the project length divided by 1000 is used.
            chanel.RealPileLen = xmlEle != null && float.TryParse(xmlEle.InnerText, out fVal) ? fVal / 1000 : _basicInfo.PrePileLen / 1000;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("lowPass");

            // Channel filter and integration settings fall back to the project values, which is
            // why ReadBasicInfo must run before this.
            chanel.LowPass = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : _basicInfo.LowPass;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("highPass");

            chanel.HighPass = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : _basicInfo.HighPass;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("moveLRCounter");

            chanel.MoveLRCounter = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("moveUDCounter");

            chanel.MoveUDCounter = xmlEle != null && float.TryParse(xmlEle.InnerText, out fVal) ? fVal : 0;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("integralOrNot");

            chanel.IntegralOrNot = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : _basicInfo.Integrate;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("expandMultiple");

            chanel.ExpandMultiple = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("smoothPoints");

            chanel.SmoothPoints = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 3;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("analyseMode");

            chanel.AnalyseMode = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 1;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("judgeMethod");

            chanel.JudgeMethod = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 1;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("integrityType");

            chanel.IntegrityType = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : -1;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("integrityDetail");

            chanel.IntegrityDetail = xmlEle != null ? xmlEle.InnerText : "";

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("curMaxY");

            // Without this element, CurMaxY is float.MinValue, the same value used as the start of
            // a running maximum.
            chanel.CurMaxY = xmlEle != null && float.TryParse(xmlEle.InnerText, out fVal) ? fVal : float.MinValue;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("backupMaxY");

            // A stored backupMaxY overrides the peak computed above, so the value saved with the
            // file is the one used for scaling.
            chanel.BackupMaxY = xmlEle != null && float.TryParse(xmlEle.InnerText, out fVal) ? fVal : chanel.BackupMaxY;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("topPointX");

            chanel.TopPointX = xmlEle != null && float.TryParse(xmlEle.InnerText, out fVal) ? fVal : 0;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("bottomPointX");

            chanel.BottomPointX = xmlEle != null && float.TryParse(xmlEle.InnerText, out fVal) ? fVal : 0;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("backupY0");

            chanel.BackupY0 = xmlEle != null && float.TryParse(xmlEle.InnerText, out fVal) ? fVal : 0;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("curY0");

            chanel.CurY0 = xmlEle != null && float.TryParse(xmlEle.InnerText, out fVal) ? fVal : 0;

            xmlEle = (XmlElement)chanelNode.SelectSingleNode("xAxisUnit");

            chanel.XAxisUnit = (EAxisUnit)(xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0);

            // The x values above are in ms; a channel saved on the length axis gets them in m, so
            // that ReadChanels finds the toe on the axis XAxisUnit names.
            if (chanel.XAxisUnit == EAxisUnit.Length)
            {
                chanel.ChangeXAxisUnit(chanel.XAxisUnit);
            }



        }

        /// <summary>
        /// Fills an existing defect from a defect element, overwriting every field. Missing or
        /// unparsable numbers become 0 and a missing description becomes "".
        /// </summary>
        private void readDefect(CPRTDefect defect, XmlNode defectNode)
        {
            int intVal = 0;
            float fVal = 0;

            XmlElement xmlEle = null;

            xmlEle = (XmlElement)defectNode.SelectSingleNode("type");

            defect.Type = (EDefectType)(xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0);

            xmlEle = (XmlElement)defectNode.SelectSingleNode("pointX");

            defect.PointX = xmlEle != null && float.TryParse(xmlEle.InnerText, out fVal) ? fVal : 0;

            xmlEle = (XmlElement)defectNode.SelectSingleNode("pointY");

            defect.PointY = xmlEle != null && float.TryParse(xmlEle.InnerText, out fVal) ? fVal : 0;

            xmlEle = (XmlElement)defectNode.SelectSingleNode("pos");

            defect.Pos = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0;

            xmlEle = (XmlElement)defectNode.SelectSingleNode("grade");

            defect.Grade = (EDefectGrade)(xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0);

            xmlEle = (XmlElement)defectNode.SelectSingleNode("seq");

            defect.Seq = xmlEle != null && int.TryParse(xmlEle.InnerText, out intVal) ? intVal : 0;

            xmlEle = (XmlElement)defectNode.SelectSingleNode("desc");

            defect.Desc = xmlEle != null ? xmlEle.InnerText : "";

            xmlEle = (XmlElement)defectNode.SelectSingleNode("distance");

            defect.Distance = xmlEle != null && float.TryParse(xmlEle.InnerText, out fVal) ? fVal : 0;
        }


        /// <summary>
        /// Pads the list to three channels. Each padded channel is a clone of the first one with
        /// all samples set to zero, a zero peak and CalAvgOrNot 0, so it is neither scaled nor
        /// averaged. Lists that already hold three or more channels are left unchanged.
        /// </summary>
        private void completionChanel(ref List<CPITChanelData> chanelsData)
        {
            int cnt = chanelsData.Count;

            if (cnt < 3)
            {
                for (int i = 0; i < 3 - cnt; i++)
                {
                    // The clone keeps the first channel's top and bottom positions, Interval,
                    // JudgeMethod and list lengths, so the zeroing loop below covers every point.
                    CPITChanelData c = CPITAlogrithm.Clone<CPITChanelData>(chanelsData[0]);

                    for (int j = 0; j < c.CurDataX.Count; j++)
                    {
                        c.CurDataX[j] = 0;
                        c.CurDataY[j] = 0;
                        c.BackupDataX[j] = 0;
                        c.BackupDataY[j] = 0;
                    }

                    c.BackupMaxY = 0;

                    c.CalAvgOrNot = 0;

                    c.RealPileLen = _basicInfo.PrePileLen / 1000;
                    // Speed is the length divided by half the travel time. For example, 12 over
                    // (400 points between top and bottom times Interval 20, divided by 1,000,000,
                    // then halved to 0.004) gives 3000.
                    c.RealPileSpeed = c.RealPileLen / ((c.PileBottomPos - c.PileTopPos) * c.Interval / 1000.0f / 1000.0f / 2.0f);


                    c.HighPass = _basicInfo.HighPass;
                    c.LowPass = _basicInfo.LowPass;
                    c.IntegralOrNot = _basicInfo.Integrate;

                    c.CalTopAndBottomPos(c.JudgeMethod, false);

                    chanelsData.Add(c);


                }

                // SampleCount is kept equal to the padded channel count, so it is written back as
                // 3 in preSampleCnt.
                _basicInfo.SampleCount = 3;
            }
        }

        /// <summary>
        /// Builds a pit root with fileInfo, prjCfg and waves, and saves it to the given path,
        /// replacing any existing file. Every channel in ChanelList is written, including the
        /// average at index 0.
        /// </summary>
        public void WritePitxFile(string pitFileName)
        {
            XmlDocument xmldoc = new XmlDocument();

            XmlDeclaration xmldec;

            xmldec = xmldoc.CreateXmlDeclaration("1.0", "UTF-8", null);

            xmldoc.AppendChild(xmldec);

            XmlElement pitEle = xmldoc.CreateElement("pit");

            xmldoc.AppendChild(pitEle);

            XmlElement fileInfoEle = xmldoc.CreateElement("fileInfo");

            WritePitxFileInfo(this.FileInf, xmldoc, fileInfoEle);

            pitEle.AppendChild(fileInfoEle);

            XmlElement baseInfoEle = xmldoc.CreateElement("prjCfg");

            writePrjCfg(this.BasicInfo, xmldoc, baseInfoEle);

            pitEle.AppendChild(baseInfoEle);

            XmlElement chanelsEle = xmldoc.CreateElement("waves");

            writeWaves(this.ChanelList, xmldoc, chanelsEle);

            pitEle.AppendChild(chanelsEle);

            xmldoc.Save(pitFileName);
        }

        /// <summary>
        /// Writes the fixed marker into fileType and softName. The reader compares softName with
        /// this marker to skip amplification, scaling and averaging. The version fields are written
        /// empty, which ReadFileInfo maps back to "".
        /// </summary>
        public void WritePitxFileInfo(CPITFileInfo fileInfo, XmlDocument xmldoc, XmlElement fileInfoElmt)
        {
            XmlElement xmlEle1 = null;

            xmlEle1 = xmldoc.CreateElement("fileType");

            xmlEle1.InnerText = "VELDADEX-PIT-ANALYSER";

            fileInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("fileVer");

            xmlEle1.InnerText = "";

            fileInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("softName");

            xmlEle1.InnerText = "VELDADEX-PIT-ANALYSER";

            fileInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("softVersion");

            xmlEle1.InnerText = "";

            fileInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("fpgaVersion");

            xmlEle1.InnerText = "";

            fileInfoElmt.AppendChild(xmlEle1);
        }

        /// <summary>
        /// Writes the project header with the element names ReadBasicInfo reads. Several elements
        /// that this class never reads are written empty. BuildTime is not stored, because the
        /// reader derives it again from testTime. Numbers use current-culture ToString, matching
        /// the reader's TryParse.
        /// </summary>
        public void writePrjCfg(CPITBasicInfo basicInfo, XmlDocument xmldoc, XmlElement basicInfoElmt)
        {
            XmlElement xmlEle1 = null;

            xmlEle1 = xmldoc.CreateElement("prjName");

            xmlEle1.InnerText = basicInfo.ProjName.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("serverNo");

            xmlEle1.InnerText = "";

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("serialNo");

            xmlEle1.InnerText = "";

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("devNo");

            xmlEle1.InnerText = "";

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("pileNo");

            xmlEle1.InnerText = basicInfo.PileNo.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("testTime");

            xmlEle1.InnerText = basicInfo.TestTime.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("pileLen");

            xmlEle1.InnerText = basicInfo.PrePileLen.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("diam");

            xmlEle1.InnerText = basicInfo.PileDiameter1.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("diamO");

            xmlEle1.InnerText = basicInfo.PileDiameter2.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("pileShape");

            xmlEle1.InnerText = basicInfo.PileShape.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("pileType");

            xmlEle1.InnerText = basicInfo.PileType.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("expandBottom");

            xmlEle1.InnerText = basicInfo.ExpandBottom.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("preSpeed");

            xmlEle1.InnerText = basicInfo.PreSpeed.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("highPass");

            xmlEle1.InnerText = basicInfo.HighPass.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("lowPass");

            xmlEle1.InnerText = basicInfo.LowPass.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("integrate");

            xmlEle1.InnerText = basicInfo.Integrate.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("sensorType");

            xmlEle1.InnerText = basicInfo.SensorType.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("sensorArg");

            xmlEle1.InnerText = basicInfo.SensorArg.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("expNum");

            xmlEle1.InnerText = basicInfo.ExpNum.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("sampleInterval");

            xmlEle1.InnerText = basicInfo.SampleInterval.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            // sampleLength carries the point count per channel and preSampleCnt the channel count,
            // matching ReadBasicInfo.
            xmlEle1 = xmldoc.CreateElement("sampleLength");

            xmlEle1.InnerText = basicInfo.SamplePointCount.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("triggerLevel");

            xmlEle1.InnerText = basicInfo.TriggerLevel.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("preSampleCnt");

            xmlEle1.InnerText = basicInfo.SampleCount.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("platformType");

            xmlEle1.InnerText = "";

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("platformName");

            xmlEle1.InnerText = "";

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("longitude");

            xmlEle1.InnerText = "";

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("latitude");

            xmlEle1.InnerText = "";

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("designTopHeight");

            xmlEle1.InnerText = basicInfo.DesignTopHeight.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("designBottomHeight");

            xmlEle1.InnerText = basicInfo.DesignBottomHeight.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("testTopHeight");

            xmlEle1.InnerText = basicInfo.TestTopHeight.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("testNormal");

            xmlEle1.InnerText = basicInfo.TestNormal.ToString();

            basicInfoElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("intensity");

            xmlEle1.InnerText = basicInfo.Intensity.ToString();

            basicInfoElmt.AppendChild(xmlEle1);


        }

        /// <summary>
        /// Writes one waveData element per channel in list order, so on reading, the first element
        /// becomes the first channel again.
        /// </summary>
        public void writeWaves(List<CPITChanelData> chanels, XmlDocument xmldoc, XmlElement chanelsElmt)
        {
            XmlElement xmlEle1 = null;

            for (int i = 0; i < chanels.Count; i++)
            {
                xmlEle1 = xmldoc.CreateElement("waveData");

                writeWaveData(chanels[i], xmldoc, xmlEle1);

                chanelsElmt.AppendChild(xmlEle1);
            }
        }

        /// <summary>
        /// Writes one channel with the element names ReadChanel reads. Only the current samples are
        /// saved, and the peak, axis unit and defects are written as separate elements so the
        /// reader can restore them.
        /// </summary>
        private void writeWaveData(CPITChanelData chanel, XmlDocument xmldoc, XmlElement chanelElmt)
        {
            XmlElement xmlEle1 = null;

            xmlEle1 = xmldoc.CreateElement("pileTopPos");

            xmlEle1.InnerText = chanel.PileTopPos.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("pileBottomPos");

            xmlEle1.InnerText = chanel.PileBottomPos.ToString();

            chanelElmt.AppendChild(xmlEle1);

            // Always empty, so ReadChanel skips the base64 defect path and takes defects only from
            // defectList.
            xmlEle1 = xmldoc.CreateElement("defectPos");

            xmlEle1.InnerText = "";

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("testTime");

            xmlEle1.InnerText = chanel.TestTime.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("speed");

            xmlEle1.InnerText = chanel.RealPileSpeed.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("analyType");

            xmlEle1.InnerText = (chanel.AnalyseType - 1).ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("expNum");

            xmlEle1.InnerText = chanel.ExpMultiple.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("expStartPos");

            xmlEle1.InnerText = chanel.ExpStartPoint.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("sensorArg");

            xmlEle1.InnerText = chanel.SensorArg.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("interval");

            xmlEle1.InnerText = chanel.Interval.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("data");

            // Only CurDataY is stored. The reader rebuilds x from interval and fills both current
            // and backup lists from these samples.
            xmlEle1.InnerText = toBase64String(chanel.CurDataY);

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("defectList");

            for (int i = 0; i < chanel.DefectList.Count; i++)
            {
                XmlElement xmlEle2 = xmldoc.CreateElement("defect");
                WriteDefect(chanel.DefectList[i], xmldoc, xmlEle2);
                xmlEle1.AppendChild(xmlEle2);
            }

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("realPileLen");

            // Stored multiplied by 1000, for example 12 as 12000, which ReadChanel divides back.
            xmlEle1.InnerText = (chanel.RealPileLen * 1000).ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("lowPass");

            xmlEle1.InnerText = chanel.LowPass.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("highPass");

            xmlEle1.InnerText = chanel.HighPass.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("moveLRCounter");

            xmlEle1.InnerText = chanel.MoveLRCounter.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("moveUDCounter");

            xmlEle1.InnerText = chanel.MoveUDCounter.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("integralOrNot");

            xmlEle1.InnerText = chanel.IntegralOrNot.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("expandMultiple");

            xmlEle1.InnerText = chanel.ExpandMultiple.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("expEndPoint");

            xmlEle1.InnerText = chanel.ExpEndPoint.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("smoothPoints");

            xmlEle1.InnerText = chanel.SmoothPoints.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("analyseMode");

            xmlEle1.InnerText = chanel.AnalyseMode.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("judgeMethod");

            xmlEle1.InnerText = chanel.JudgeMethod.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("integrityType");

            xmlEle1.InnerText = chanel.IntegrityType.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("integrityDetail");

            xmlEle1.InnerText = chanel.IntegrityDetail.ToString();

            chanelElmt.AppendChild(xmlEle1);

            // Saving the peak lets the reader restore the scaling reference even though only the
            // current samples are written.
            xmlEle1 = xmldoc.CreateElement("backupMaxY");

            xmlEle1.InnerText = chanel.BackupMaxY.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("curMaxY");

            xmlEle1.InnerText = chanel.CurMaxY.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("topPointX");

            xmlEle1.InnerText = chanel.TopPointX.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("bottomPointX");

            xmlEle1.InnerText = chanel.BottomPointX.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("backupY0");

            xmlEle1.InnerText = chanel.BackupY0.ToString();

            chanelElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("curY0");

            xmlEle1.InnerText = chanel.CurY0.ToString();

            chanelElmt.AppendChild(xmlEle1);

            // The enum is stored as its integer value, which ReadChanel casts back to EAxisUnit.
            xmlEle1 = xmldoc.CreateElement("xAxisUnit");

            xmlEle1.InnerText = ((int)chanel.XAxisUnit).ToString();

            chanelElmt.AppendChild(xmlEle1);



        }

        /// <summary>
        /// Writes one defect's fields as child elements named as readDefect expects, with the two
        /// enums stored as integers.
        /// </summary>
        private static void WriteDefect(CPRTDefect defect, XmlDocument xmldoc, XmlElement defectListElmt)
        {
            XmlElement xmlEle1 = null;

            xmlEle1 = xmldoc.CreateElement("type");

            xmlEle1.InnerText = ((int)defect.Type).ToString();

            defectListElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("pointX");

            xmlEle1.InnerText = defect.PointX.ToString();

            defectListElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("pointY");

            xmlEle1.InnerText = defect.PointY.ToString();

            defectListElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("pos");

            xmlEle1.InnerText = defect.Pos.ToString();

            defectListElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("grade");

            xmlEle1.InnerText = ((int)defect.Grade).ToString();

            defectListElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("seq");

            xmlEle1.InnerText = defect.Seq.ToString();

            defectListElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("desc");

            xmlEle1.InnerText = defect.Desc.ToString();

            defectListElmt.AppendChild(xmlEle1);

            xmlEle1 = xmldoc.CreateElement("distance");

            xmlEle1.InnerText = defect.Distance.ToString();

            defectListElmt.AppendChild(xmlEle1);
        }


        /// <summary>
        /// Packs each float into 4 bytes with BitConverter, in the machine's byte order, then
        /// encodes the bytes as base64. For example, 256 samples give 1024 bytes and a
        /// 1368-character string.
        /// </summary>
        private string toBase64String(List<float> data)
        {
            byte[] byteData = new byte[data.Count * 4];

            for (int i = 0; i < data.Count; i++)
            {
                Array.Copy(BitConverter.GetBytes(data[i]), 0, byteData, 4 * i, 4);
            }

            return Convert.ToBase64String(byteData);
        }

        /// <summary>
        /// Averages whatever _chanelList holds at the time of the call, which is why both readers
        /// call it before inserting the result at index 0. It returns null for an empty list.
        /// </summary>
        public CPITChanelData CalAvgChanelData()
        {
            if (_chanelList.Count == 0)
            {
                return null;
            }

            // The clone supplies the x values and settings. Only the y lists are cleared and
            // rebuilt.
            CPITChanelData avgChanelData = CPITAlogrithm.Clone<CPITChanelData>(_chanelList[0]);

            avgChanelData.ChanelNum = 0;

            avgChanelData.BackupMaxY = float.MinValue;

            avgChanelData.BackupDataY.Clear();
            avgChanelData.CurDataY.Clear();

            // For each point, only channels with CalAvgOrNot 1 are summed. Values 0.4 and 0.6 from
            // two such channels, plus an excluded zero channel, give 0.5.
            for (int i = 0; i < _basicInfo.SamplePointCount; i++)
            {
                float avgValue = 0.0f;

                int calCounter = 0;

                for (int j = 0; j < _chanelList.Count; j++)
                {
                    if (_chanelList[j].CalAvgOrNot == 1)
                    {
                        calCounter++;
                        avgValue += _chanelList[j].BackupDataY[i];
                    }
                }

                avgValue /= calCounter;

                avgChanelData.BackupDataY.Add(avgValue);
                avgChanelData.CurDataY.Add(avgValue);

                // BackupMaxY follows the largest absolute average so that the scaling below maps
                // that peak to _maxYValue.
                avgChanelData.BackupMaxY = avgChanelData.BackupMaxY > Math.Abs(avgValue) ? avgChanelData.BackupMaxY : Math.Abs(avgValue);

            }
            // The average is scaled to the shared peak like the other channels, and its Interval
            // is reset to the project sample interval.
            Normalization(ref avgChanelData);

            avgChanelData.CalTopAndBottomPos(1, false);

            return avgChanelData;
        }

        /// <summary>
        /// Scales one channel by _maxYValue divided by its BackupMaxY, so _maxYValue 5 and a peak
        /// of 2 give a factor of 2.5. BackupMaxY itself is left unchanged as the unscaled peak.
        /// </summary>
        public void Normalization(ref CPITChanelData chanel)
        {
            float times = _maxYValue / chanel.BackupMaxY;

            for (int j = 0; j < _basicInfo.SamplePointCount; j++)
            {
                chanel.BackupDataY[j] *= times;
                chanel.CurDataY[j] *= times;
            }

            chanel.CurMaxY = _maxYValue;

            chanel.Interval = _basicInfo.SampleInterval;

        }

        /// <summary>
        /// Scales every channel to the shared peak and sets CurMaxY to it, while BackupMaxY keeps
        /// each channel's own peak for NonNormalization. Each call multiplies again, so a second
        /// call without NonNormalization in between scales twice. It returns false only for an
        /// empty list.
        /// </summary>
        public bool Normalization()
        {
            if (_chanelList.Count == 0)
            {
                return false;
            }

            for (int i = 0; i < _chanelList.Count; i++)
            {
                // Scales every channel so that its own peak magnitude maps to _maxYValue. For
                // example, _maxYValue 5 and a channel peak of 2.5 give a factor of 2. Padded and
                // other all-zero channels have BackupMaxY 0 and are left unscaled, since any
                // factor keeps their samples zero.
                float times = _chanelList[i].BackupMaxY == 0 ? 1 : _maxYValue / _chanelList[i].BackupMaxY;

                // Only the first SamplePointCount points are scaled, in both the backup and
                // current lists.
                for (int j = 0; j < _basicInfo.SamplePointCount; j++)
                {
                    _chanelList[i].BackupDataY[j] *= times;
                    _chanelList[i].CurDataY[j] *= times;
                }

                _chanelList[i].CurMaxY = _maxYValue;
            }

            return true;
        }

        /// <summary>
        /// Reverses Normalization by multiplying each channel by its BackupMaxY divided by
        /// _maxYValue. A peak of 2.5 with _maxYValue 5 gives 0.5, which undoes a factor of 2.
        /// CurMaxY goes back to the channel's own peak. Zero channels stay zero.
        /// </summary>
        public bool NonNormalization()
        {
            if (_chanelList.Count == 0)
            {
                return false;
            }

            for (int i = 0; i < _chanelList.Count; i++)
            {
                float times = _chanelList[i].BackupMaxY / _maxYValue;

                for (int j = 0; j < _basicInfo.SamplePointCount; j++)
                {
                    _chanelList[i].BackupDataY[j] *= times;
                    _chanelList[i].CurDataY[j] *= times;
                }

                _chanelList[i].CurMaxY = _chanelList[i].BackupMaxY;
            }

            return true;
        }

        /// <summary>
        /// Recomputes top and bottom positions on every channel, the average at index 0 included,
        /// with one judge method and range flag for all of them. It returns false only for an empty
        /// list.
        /// </summary>
        public bool SearchBottomPos(int judgeMethod, bool openRangeSearch)
        {
            if (_chanelList.Count == 0)
            {
                return false;
            }

            for (int i = 0; i < _chanelList.Count; i++)
            {
                _chanelList[i].CalTopAndBottomPos(judgeMethod, openRangeSearch);

            }

            return true;
        }

        /// <summary>
        /// Empties the loaded data but keeps the same list and info objects. The file name, file
        /// type and read status are not reset.
        /// </summary>
        public void Clear()
        {
            _maxYValue = float.MinValue;

            _fileInf.Clear();

            _basicInfo.Clear();

            _chanelList.Clear();

        }

    }


}
