/*
 * Defines the JSON data contracts for a sonic pile test record (PitData) and its channels
 * (ChannelItem), and converts a record into the CPITData analysis model and back.
 * ServiceAPI.DownloadPitData posts a record id with a token and parses the reply through JsonHelp.
 * PitData.Transfer builds CPITData from the record, including the Base64 sample arrays.
 * PitData.Update copies a CPITAnalyseLog's results back into the record, and
 * ServiceAPI.UpdatePitData posts it with the token stored at download. Global, JsonHelp and
 * RegistryControl supply Base64, hashing, version comparison, JSON date handling and protocol
 * registration, and DownloadFile reports its progress through a static event.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using VeldaDex.PIT;
using System.Drawing.Imaging;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization.Json;

namespace RentaRo
{
    #region 声波测桩历史数据
    /// <summary>
    /// One pile test record as exchanged with the platform service. Only members marked DataMember
    /// take part in contract serialization, so Token stays local while the rest maps one to one
    /// onto the service's JSON keys.
    /// </summary>
    [DataContract]
    public class PitData
    {
        /// <summary>
        /// Session token kept with the record. DownloadPitData sets it after a successful download,
        /// and UpdatePitData passes it to ExecuteCommand separately from the serialized body.
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 记录编号
        /// </summary>
        [DataMember(Name = "BasicInfoId")]
        public int BasicInfoId { get; set; }
        /// <summary>
        /// 主机序列号
        /// </summary>
        [DataMember(Name = "MachineId")]
        public string MachineId { get; set; }
        /// <summary>
        /// 测试合同编号
        /// </summary>
        [DataMember(Name = "SerialNo")]
        public string SerialNo { get; set; }
        /// <summary>
        /// 桩号
        /// </summary>
        [DataMember(Name = "PileNo")]
        public string PileNo { get; set; }
        /// <summary>
        /// 桩径上部/mm
        /// </summary>
        [DataMember(Name = "PileDiameter")]
        public int PileDiameter { get; set; }
        /// <summary>
        /// 桩径下部/mm
        /// </summary>
        [DataMember(Name = "PileDiameter1")]
        public int PileDiameter1 { get; set; }
        /// <summary>
        /// 测试规范
        /// </summary>
        [DataMember(Name = "TestStandard")]
        public string TestStandard { get; set; }
        /// <summary>
        /// 测试时间
        /// </summary>
        [DataMember(Name = "TestTime")]
        public DateTime TestTime { get; set; }
        /// <summary>
        /// 桩扩大头底部(m)
        /// </summary>
        [DataMember(Name = "PileExpandBottom")]
        public string PileExpandBottom { get; set; }
        /// <summary>
        /// 桩顶设计标高(m)
        /// </summary>
        [DataMember(Name = "DesignTopHeight")]
        public string DesignTopHeight { get; set; }
        /// <summary>
        /// 桩底设计标高(m)
        /// </summary>
        [DataMember(Name = "DesignBottomHeight")]
        public string DesignBottomHeight { get; set; }
        /// <summary>
        /// 测试时桩顶标高(m)
        /// </summary>
        [DataMember(Name = "TestTopHeight")]
        public string TestTopHeight { get; set; }
        /// <summary>
        /// 混凝土设计强度
        /// </summary>
        [DataMember(Name = "ConcreteStrength")]
        public string ConcreteStrength { get; set; }
        /// <summary>
        /// 桩截面形状
        /// </summary>
        [DataMember(Name = "PileShape")]
        public int PileShape { get; set; }
        /// <summary>
        /// 成桩工艺
        /// </summary>
        [DataMember(Name = "PileType")]
        public int PileType { get; set; }
        /// <summary>
        /// 检测仪器（0=磁电式1=压电式）
        /// </summary>
        [DataMember(Name = "SensorType")]
        public int SensorType { get; set; }
        /// <summary>
        /// 传感器换算系数
        /// </summary>
        [DataMember(Name = "SensorArg")]
        public float SensorArg { get; set; }
        /// <summary>
        /// 采样间隔
        /// </summary>
        [DataMember(Name = "SampleInterval")]
        public float SampleInterval { get; set; }
        /// <summary>
        /// 采样长度
        /// </summary>
        [DataMember(Name = "SampleLength")]
        public int SampleLength { get; set; }
        /// <summary>
        /// GPS经度
        /// </summary>
        [DataMember(Name = "GpsLongitude")]
        public float GpsLongitude { get; set; }
        /// <summary>
        /// GPS纬度
        /// </summary>
        [DataMember(Name = "GpsLatitude")]
        public float GpsLatitude { get; set; }
        /// <summary>
        /// 通道信息，存放一个通道的所有信息
        /// </summary>
        [DataMember(Name = "Channels")]
        public List<ChannelItem> Channels { get; set; }

        /// <summary>
        /// Builds the analysis model from this record and reports, through chnlIdex, the index of
        /// the last channel whose Interpretated flag is 1, or 0 if none is. Channels must hold at
        /// least two items, because index 1 is read for the signal type that sets integration for
        /// every channel.
        /// </summary>
        public CPITData Transfer(out int chnlIdex)
        {
            // Channel 1 alone decides BasicInfo.Integrate below, and each channel then copies that
            // value into IntegralOrNot.
            ChannelItem chnl = this.Channels[1];
            chnlIdex = 0;
            CPITData pitData = new CPITData();
            pitData.BasicInfo.PileNo = this.PileNo;
            // The values assigned as constants here (pre-length, speed, filters, trigger level,
            // intensity and so on) are fixed defaults for the model, not data taken from the
            // record.
            pitData.BasicInfo.PrePileLen = 10;
            pitData.BasicInfo.PileDiameter1 = this.PileDiameter.ToString();
            pitData.BasicInfo.PileDiameter2 = this.PileDiameter1.ToString();
            // Modulo 2 folds the stored code into 0 or 1; for example, a PileShape of 3 becomes 1
            // and 4 becomes 0.
            pitData.BasicInfo.PileShape = this.PileShape % 2;
            pitData.BasicInfo.PileType = this.PileType % 2;
            // Null strings are turned into empty strings here and for the standard and height
            // fields below, so the model never receives null text from the record.
            pitData.BasicInfo.ExpandBottom = this.PileExpandBottom == null ? "" : this.PileExpandBottom;
            pitData.BasicInfo.PreSpeed = 3500;
            pitData.BasicInfo.HighPass = 0;
            pitData.BasicInfo.LowPass = 20000;
            // SignalType 1 is acceleration according to ChannelItem, and it maps to Integrate 0;
            // any other value, including 0 for velocity, maps to 1.
            pitData.BasicInfo.Integrate = chnl.SignalType == 1 ? 0 : 1;
            pitData.BasicInfo.SensorType = this.SensorType;
            pitData.BasicInfo.SensorArg = this.SensorArg;
            pitData.BasicInfo.ExpNum = 1;
            pitData.BasicInfo.SampleInterval = this.SampleInterval;
            pitData.BasicInfo.SamplePointCount = this.SampleLength;
            pitData.BasicInfo.TriggerLevel = 3;
            // The sample count excludes one channel; with 4 channels it is 3, while the loop below
            // still converts all 4 into ChanelList.
            pitData.BasicInfo.SampleCount = Channels.Count - 1;
            pitData.BasicInfo.RefineIndex = 1;
            // The time format depends on a UI setting, so the same record can yield "2020-05-01
            // 14:30" or "2020-05-01" depending on CPITUIArgs.
            string format = CPITUIArgs.Instance.ShowTestTime ? "yyyy-MM-dd HH:mm" : "yyyy-MM-dd";
            pitData.BasicInfo.TestTime = this.TestTime.ToString(format);
            format = CPITUIArgs.Instance.ShowBuildTime ? "yyyy-MM-dd HH:mm" : "yyyy-MM-dd";
            // No build time is stored in the record, so it is derived as 31 days before the test
            // time, using the build-time display setting for its format.
            pitData.BasicInfo.BuildTime = this.TestTime.AddDays(-31).ToString(format);
            pitData.BasicInfo.Intensity = 3;
            pitData.BasicInfo.TestNormal = this.TestStandard == null ? "" : this.TestStandard;
            pitData.BasicInfo.DesignTopHeight = this.DesignTopHeight == null ? "" : this.DesignTopHeight;
            pitData.BasicInfo.DesignBottomHeight = this.DesignBottomHeight == null ? "" : this.DesignBottomHeight;
            pitData.BasicInfo.TestTopHeight = this.TestTopHeight == null ? "" : this.TestTopHeight;
            for (int i = 0; i < this.Channels.Count; i++)
            {
                ChannelItem channel = this.Channels[i];
                // Later matches overwrite earlier ones, so if several channels are flagged the
                // last flagged index is returned.
                if (channel.Interpretated == 1)
                    chnlIdex = i;
                CPITChanelData chanelData = new CPITChanelData();
                chanelData.PileTopPos = channel.PileTopIndex;
                // DefaultTopPos starts equal to the top position; Update resets it the same way
                // when results are written back.
                chanelData.DefaultTopPos = chanelData.PileTopPos;
                chanelData.PileBottomPos = channel.PileBottomIndex;
                chanelData.DefectList = new List<CPRTDefect>();
                // A null defect list is treated as no defects; Update stores null for an empty
                // list, so the two methods agree on that form.
                for (int j = 0; channel.PileDefectIndex != null && j < channel.PileDefectIndex.Count; j++)
                {
                    CPRTDefect defect = new CPRTDefect(channel.PileDefectIndex[j]);
                    defect.Seq = j;
                    chanelData.DefectList.Add(defect);
                }
                format = CPITUIArgs.Instance.ShowTestTime ? "yyyy-MM-dd HH:mm" : "yyyy-MM-dd";
                chanelData.TestTime = channel.SampleTime.ToString(format);
                chanelData.RealPileSpeed = channel.PileVelocity;
                chanelData.AnalyseType = 1;
                // The exponential multiple is clamped to at least 1, so a stored 0 or negative
                // value becomes 1.
                chanelData.ExpMultiple = (channel.ExpNum < 1 ? 1 : channel.ExpNum);
                chanelData.ExpStartPoint = channel.PileTopIndex;
                chanelData.SensorArg = this.SensorArg;
                chanelData.Interval = this.SampleInterval;
                chanelData.ChanelNum = i;
                chanelData.BaseLinePos = 0;
                // Pile length is stored in millimetres and converted here; 12500 becomes 12.5.
                // Update multiplies by 1000 to reverse it.
                chanelData.RealPileLen = channel.PileLength / 1000.0f;
                chanelData.LowPass = channel.LowPassFilter;
                chanelData.HighPass = channel.HighPassFilter;
                chanelData.IntegralOrNot = pitData.BasicInfo.Integrate;
                chanelData.ExpEndPoint = channel.PileBottomIndex;
                // A missing pile level becomes -1 in the model, and Update writes that value back
                // into PileLevel.
                chanelData.IntegrityType = (channel.PileLevel != null) ? channel.PileLevel.Value : -1;
                chanelData.IntegrityDetail = channel.Remark;

                // ChannelData is Base64 text holding consecutive 4-byte floats, read in the
                // machine's byte order by BitConverter.
                byte[] dataBuffer = Convert.FromBase64String(channel.ChannelData);
                chanelData.CurDataX = new List<float>();
                chanelData.CurDataY = new List<float>();
                chanelData.BackupDataX = new List<float>();
                chanelData.BackupDataY = new List<float>();
                // Each 4-byte step yields one sample, so a 4000-byte buffer gives 1000 points.
                for (int k = 0; k < dataBuffer.Length; k += 4)
                {
                    // The x value is the point index times the sample interval divided by 1000;
                    // with Interval 20, the bytes at k = 8 are point 2 and give x = 0.04.
                    float x = chanelData.Interval * (k / 4) / 1000.0f;
                    float y = BitConverter.ToSingle(dataBuffer, k);
                    chanelData.CurDataX.Add(x);
                    chanelData.CurDataY.Add(y);
                    // The same points go into both the current and the backup lists, so later
                    // processing can change the current curve and still keep the raw one.
                    chanelData.BackupDataX.Add(x);
                    chanelData.BackupDataY.Add(y);
                }
                // BackupMaxY becomes the largest absolute amplitude; with a maximum of 0.8 and a
                // minimum of -1.2 it ends as 1.2.
                chanelData.BackupMaxY = chanelData.BackupDataY.Max();
                float absMinY = Math.Abs(chanelData.BackupDataY.Min());
                chanelData.BackupMaxY = absMinY > chanelData.BackupMaxY ? absMinY : chanelData.BackupMaxY;
                pitData.ChanelList.Add(chanelData);
                // MaxYValue keeps the largest BackupMaxY seen across all channels.
                pitData.MaxYValue = pitData.MaxYValue > chanelData.BackupMaxY ? pitData.MaxYValue : chanelData.BackupMaxY;
            }
            // Normalization is called only after every channel and the overall MaxYValue are in
            // place.
            pitData.Normalization();
            return pitData;
        }

        /// <summary>
        /// Copies analysis results back into this record before upload. Channels are matched by
        /// position, so Channels must have at least as many items as curData.ChanelList.
        /// </summary>
        public void Update(CPITAnalyseLog curData)
        {
            // PileDiameter1 must be a numeric string, while an empty PileDiameter2 is stored as 0.
            this.PileDiameter = int.Parse(curData.BasicInfo.PileDiameter1);
            this.PileDiameter1 = curData.BasicInfo.PileDiameter2 == "" ? 0 : int.Parse(curData.BasicInfo.PileDiameter2);
            this.TestStandard = curData.BasicInfo.TestNormal;
            this.PileExpandBottom = curData.BasicInfo.ExpandBottom;
            this.DesignTopHeight = curData.BasicInfo.DesignTopHeight;
            this.DesignBottomHeight = curData.BasicInfo.DesignBottomHeight;
            this.TestTopHeight = curData.BasicInfo.TestTopHeight;

            this.PileShape = curData.BasicInfo.PileShape;
            this.PileType = curData.BasicInfo.PileType;
            for (int i = 0; i < curData.ChanelList.Count; i++)
            {
                ChannelItem item = this.Channels[i];
                CPITChanelData chanelData = curData.ChanelList[i];
                // Only the channel at CurChnNum is marked as interpreted, and every other
                // converted channel is cleared to 0, so at most one flag is set.
                if (i == curData.CurChnNum)
                {
                    item.Interpretated = 1;
                }
                else
                {
                    item.Interpretated = 0;
                }
                // Metres back to millimetres with truncation; 12.3456 becomes 12345, and 12.5
                // becomes 12500.
                item.PileLength = (int)(chanelData.RealPileLen * 1000);
                item.PileVelocity = chanelData.RealPileSpeed;
                item.PileLevel = chanelData.IntegrityType;
                item.PileTopIndex = chanelData.PileTopPos;
                // This also writes to the analysis log's channel, resetting its default top
                // position to the current top position.
                chanelData.DefaultTopPos = chanelData.PileTopPos;
                item.PileBottomIndex = chanelData.PileBottomPos;
                // Defect positions are copied in list order, and an empty list is stored as null,
                // matching how Transfer reads it.
                if (chanelData.DefectList.Count > 0)
                {
                    item.PileDefectIndex = new List<int>();
                    for (int j = 0; j < chanelData.DefectList.Count; j++)
                    {
                        item.PileDefectIndex.Add(chanelData.DefectList[j].Pos);
                    }
                }
                else
                {
                    item.PileDefectIndex = null;
                }
                item.Remark = chanelData.IntegrityDetail;
                item.ChannelData = ""; // 数据量很大，提交时不带通道数据
            }
        }
    }
    #endregion

    #region 声波测桩通道数据
    /// <summary>
    /// One recorded channel of a test. Positions are sample indices into the decoded ChannelData,
    /// and length is in millimetres, as Transfer's conversions expect.
    /// </summary>
    [DataContract]
    public class ChannelItem
    {
        /// <summary>
        /// 记录ID
        /// </summary>
        [DataMember(Name = "Id")]
        public int Id { get; set; }
        /// <summary>
        /// 通道序号
        /// </summary>
        [DataMember(Name = "Index")]
        public int Index { get; set; }
        /// <summary>
        /// 判读标志(0=不判读，1=判读)
        /// </summary>
        [DataMember(Name = "Interpretated")]
        public int Interpretated { get; set; }
        /// <summary>
        /// 桩长/mm
        /// </summary>
        [DataMember(Name = "PileLength")]
        public int PileLength { get; set; }
        /// <summary>
        /// 桩声速/ms
        /// </summary>
        [DataMember(Name = "PileVelocity")]
        public float PileVelocity { get; set; }
        /// <summary>
        /// 桩身级别
        /// </summary>
        [DataMember(Name = "PileLevel")]
        public int? PileLevel { get; set; }
        /// <summary>
        ///采样时间
        /// </summary>
        [DataMember(Name = "SampleTime")]
        public DateTime SampleTime { get; set; }
        /// <summary>
        /// 信号类型(0=速度1=加速度)
        /// </summary>
        [DataMember(Name = "SignalType")]
        public int SignalType { get; set; }
        /// <summary>
        /// 桩顶位置/点
        /// </summary>
        [DataMember(Name = "PileTopIndex")]
        public int PileTopIndex { get; set; }
        /// <summary>
        /// 桩低位置/点
        /// </summary>
        [DataMember(Name = "PileBottomIndex")]
        public int PileBottomIndex { get; set; }
        /// <summary>
        /// 缺陷位置/点(多段读取)
        /// </summary>
        [DataMember(Name = "PileDefectIndex")]
        public List<int> PileDefectIndex { get; set; }
        /// <summary>
        /// 指数放大倍数
        /// </summary>
        [DataMember(Name = "ExpNum")]
        public int ExpNum { get; set; }
        /// <summary>
        /// 低通值
        /// </summary>
        [DataMember(Name = "LowPassFilter")]
        public int LowPassFilter { get; set; }
        /// <summary>
        /// 高通值
        /// </summary>
        [DataMember(Name = "HighPassFilter")]
        public int HighPassFilter { get; set; }
        /// <summary>
        /// 通道数据
        /// </summary>
        [DataMember(Name = "ChannelData")]
        public string ChannelData { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [DataMember(Name = "Remark")]
        public string Remark { get; set; }
    }
    #endregion

    #region 声波测桩全局参数
    /// <summary>
    /// Shared settings and static helpers used across the application; the fields are mutable
    /// statics, so any change is seen by every caller.
    /// </summary>
    public static class Global
    {
        public static float NoShowFloat = -654321f;
        public static float Factor = 0.352778f;
        public static float MarginLeft = 15f;
        public static float MarginRight = 15f;
        public static float MarginTop = 15f;
        public static float MarginBottom = 15f;
        public static float YFactor = 0.3f;
        public static string PIT = ".PIT";
        public static string PITX = ".PITX";
        public static string Logx = ".logx";
        public static string LOGX = ".LOGX";
        public static int PlatformType = 0;
        /// <summary>
        /// Encodes the bitmap as JPEG and returns it as Base64; any failure during saving returns
        /// an empty string instead of throwing.
        /// </summary>
        public static string ImgToBase64String(Bitmap bmp)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                bmp.Save(ms, ImageFormat.Jpeg);

                // The stream is copied out by its full length after rewinding, so the array holds
                // exactly the encoded JPEG bytes.
                byte[] arr = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(arr, 0, (int)ms.Length);
                ms.Close();
                return Convert.ToBase64String(arr);
            }
            catch (Exception ex)
            {
               
                return "";
            }
        }

        /// <summary>
        /// Decodes Base64 into a standalone Bitmap, or returns null if the text or the image data
        /// cannot be read.
        /// </summary>
        public static Bitmap Base64StringToImage(string strbaser64)
        {
            try
            {
                byte[] arr = Convert.FromBase64String(strbaser64);
                MemoryStream ms = new MemoryStream(arr);
                Bitmap img = new Bitmap(ms);
                // 复制一份: 从流读的位图要流一直开着, 复制的不用
                Bitmap bmp = new Bitmap(img);
                img.Dispose();
                ms.Close();
                return bmp;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// UTF-8 encodes the text and returns it as Base64; null input or any other failure yields
        /// null.
        /// </summary>
        public static string StringToBase64String(string str)
        {
            try
            {
                byte[] bts = System.Text.Encoding.UTF8.GetBytes(str);
                return Convert.ToBase64String(bts);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Reverses StringToBase64String; invalid Base64 yields null.
        /// </summary>
        public static string Base64StringToString(string base64String)
        {
            try
            {
                byte[] bts2 = Convert.FromBase64String(base64String);
                return System.Text.Encoding.UTF8.GetString(bts2);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Hashes the text with MD5 count times, each round hashing the previous lowercase hex
        /// string. With count 2, "abc" is hashed, and then its 32-character hex digest is hashed
        /// again. A count of 1 or less gives a single hash.
        /// </summary>
        public static string MD5Encryption(string str, int count = 2)
        {
            // Encoding.Default depends on the system code page, so non-ASCII input can hash
            // differently on machines with different settings.
            byte[] bytes = Encoding.Default.GetBytes(str);
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            string result = BitConverter.ToString(md5.ComputeHash(bytes)).Replace("-", "").ToLower();
            for (int i = 1; i < count; i++)
            {
                bytes = Encoding.Default.GetBytes(result);
                result = BitConverter.ToString(md5.ComputeHash(bytes)).Replace("-", "").ToLower();
            }
            return result;
        }

        public static string ToUnicode(string str)
        {
            byte[] bts = Encoding.Unicode.GetBytes(str);
            string r = "";
            // UTF-16LE puts the low byte first, so bts[i + 1] is written before bts[i] to form the
            // high-to-low hex order.
            for (int i = 0; i < bts.Length; i += 2) r += "\\u" + bts[i + 1].ToString("x").PadLeft(2, '0') + bts[i].ToString("x").PadLeft(2, '0');
            return r;
        }

        public static string ToGB2312(string str)
        {
            string msg = "";
            MatchCollection mc = Regex.Matches(str, @"\\u([\w]{2})([\w]{2})", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            byte[] bts = new byte[2];
            foreach (Match m in mc)
            {
                // The second hex pair is the low byte, which Encoding.Unicode expects first.
                bts[0] = (byte)int.Parse(m.Groups[2].Value, System.Globalization.NumberStyles.HexNumber);
                bts[1] = (byte)int.Parse(m.Groups[1].Value, System.Globalization.NumberStyles.HexNumber);
                msg += Encoding.Unicode.GetString(bts);
            }
            return msg;
        }



        /// <summary>
        /// Deep-copies an object by writing it with BinaryFormatter and reading it back. Every type
        /// in the object graph must be marked serializable, or Serialize throws.
        /// </summary>
        public static T Clone<T>(T RealObject)
        {
            using (Stream s = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(s, RealObject);
                s.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(s);
            }
        }

        /// <summary>
        /// Returns true when version1 is equal to or newer than version2. Each part is weighted by
        /// a power of 65536, so part values from 0 to 65535 never carry into the part above.
        /// </summary>
        public static bool VersionComparison(string version1, string version2)
        {
            string[] version1Arry = version1.Split('.');
            string[] version2Arry = version2.Split('.');
            // 每段最大65535, 按65536进位才不会让低段盖过高段; decimal存得下不丢位
            decimal curVersion = 0;
            decimal hisVersion = 0;
            int partCount = version1Arry.Length > version2Arry.Length ? version1Arry.Length : version2Arry.Length;

            for (int i = 0; i < partCount; i++)
            {
                var part = 0;
                if (i < version1Arry.Length)
                {
                    part = Convert.ToInt32(version1Arry[i]);
                }
                curVersion += part * (decimal)Math.Pow(65536, (partCount - i));
            }
            for (int i = 0; i < partCount; i++)
            {
                var part = 0;
                if (i < version2Arry.Length)
                {
                    part = Convert.ToInt32(version2Arry[i]);
                }
                hisVersion += part * (decimal)Math.Pow(65536, (partCount - i));
            }
            if (curVersion >= hisVersion)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    #endregion

    #region Json序列化与反序列化
    /// <summary>
    /// JSON helpers that try Newtonsoft.Json first and fall back to DataContractJsonSerializer.
    /// Both paths use the "yyyy-MM-dd HH:mm:ss" date text form.
    /// </summary>
    public class JsonHelp
    {
        /// <summary>
        /// Serializes with dates written as "yyyy-MM-dd HH:mm:ss". If Newtonsoft throws, the
        /// contract serializer output is used after its \/Date(...)\/ values are rewritten into the
        /// same text form.
        /// </summary>
        public static string SerializeObject<T>(T obj)
        {
            try
            {
                //下面设置的DateTimeFormat是为了使转换成功的Json格式正确
                IsoDateTimeConverter dtConverter = new IsoDateTimeConverter() { DateTimeFormat = "yyyy-MM-dd HH:mm:ss" };
                return JsonConvert.SerializeObject(obj, dtConverter);
            }
            catch (Exception ex)
            {
                DataContractJsonSerializer json = new DataContractJsonSerializer(obj.GetType());
                using (MemoryStream stream = new MemoryStream())
                {
                    json.WriteObject(stream, obj);
                    string szJson = Encoding.UTF8.GetString(stream.ToArray());
                    // Matches the escaped \/Date(ms+offset)\/ form produced by
                    // DataContractJsonSerializer; only values written with a '+' offset are
                    // rewritten, and the offset itself is ignored.
                    string pattern = @"\\/Date\((\d+)\+\d+\)\\/";
                    MatchEvaluator matchEvaluator = new MatchEvaluator(ConvertJsonDateToDateString);
                    Regex reg = new Regex(pattern);
                    szJson = reg.Replace(szJson, matchEvaluator);
                    return szJson;
                }
            }
        }

        /// <summary>
        /// Deserializes with Newtonsoft and ignores null values, so properties keep their defaults
        /// when the JSON holds null. On failure, date strings are converted to the contract form
        /// and DataContractJsonSerializer is tried instead.
        /// </summary>
        public static T DeserializeObject<T>(string szJson)
        {
            try
            {
                JsonSerializerSettings settings = new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore };
                return JsonConvert.DeserializeObject<T>(szJson,settings);
            }
            catch (Exception ex)
            {
                // Only dates with seconds, like "2020-05-01 14:30:00", are converted for the
                // fallback; shorter date strings are left unchanged.
                string pattern = @"\d{4}-\d{2}-\d{2}\s\d{2}:\d{2}:\d{2}";
                MatchEvaluator matchEvaluator = new MatchEvaluator(ConvertDateStringToJsonDate);
                Regex reg = new Regex(pattern);
                szJson = reg.Replace(szJson, matchEvaluator);

                DataContractJsonSerializer json = new DataContractJsonSerializer(typeof(T));

                // 反序列化的时候，要将Json字符串转换成 UTF-8格式
                MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(szJson));

                return (T)json.ReadObject(stream);
            }
        }

        #region 私有方法
        /// <summary>
        /// Reads a date string as local time, converts it to UTC, and writes its milliseconds since
        /// 1970-01-01 in the contract date form with a fixed +0800 suffix.
        /// </summary>
        private static string ConvertDateStringToJsonDate(Match m)
        {

            DateTime dt = DateTime.Parse(m.Groups[0].Value);

            dt = dt.ToUniversalTime();

            var ts = dt - DateTime.Parse("1970-01-01");

            return string.Format(@"\/Date({0}+0800)\/", ts.TotalMilliseconds);
        }

        /// <summary>
        /// Treats the captured milliseconds as UTC since 1970-01-01 and converts them to local
        /// time. DateTime.ToLocalTime assumes UTC for the unspecified kind created here.
        /// </summary>
        private static string ConvertJsonDateToDateString(Match m)
        {

            DateTime dt = new DateTime(1970, 1, 1);

            dt = dt.AddMilliseconds(long.Parse(m.Groups[1].Value));

            dt = dt.ToLocalTime();

            return dt.ToString("yyyy-MM-dd HH:mm:ss");

        }
        #endregion
    }
    #endregion

    #region
    /// <summary>
    /// File record whose JSON keys match the field names exactly.
    /// </summary>
    [DataContract]
    class PITFileInfo
    {
        [DataMember(Name = "id")]
        public int id;
        [DataMember(Name = "macId")]
        public string macId;
        [DataMember(Name = "name")]
        public string name;
        [DataMember(Name = "project")]
        public string project;
        [DataMember(Name = "url")]
        public string url;
        [DataMember(Name = "createTime")]
        public string createTime;
        [DataMember(Name = "updateTime")]
        public string updateTime;
    }
    #endregion
    #region 升级信息
    [DataContract]
    public class SoftVersion
    {
        [DataMember(Name = "update_dsc")]
        public string UpdateDesc;
        [DataMember(Name = "create_dt")]
        public string UpdateTime;
        [DataMember(Name = "file_path")]
        public string FilePath;
        [DataMember(Name = "level")]
        public int Level;
        [DataMember(Name = "version")]
        public string Version = "1.0.0.0";
    }
    #endregion
    #region 注册表操作类
    /// <summary>
    /// Registers the executable as a URL protocol handler under HKEY_CLASSES_ROOT.
    /// </summary>
    public class RegistryControl
    {
        /// <summary>
        /// 在根目录创建子项YLPIT
        /// </summary>
        /// <param name="path"></param>
        public static void CreateMsp(string path)
        {
            // The key is rewritten unless it already exists and the stored icon path lies in the
            // same directory as path. A move to another folder therefore registers again, and
            // writing under ClassesRoot needs sufficient registry rights.
            string rootName = "ELTEVEX";
            RegistryKey localKey = Registry.ClassesRoot;
            List<string> subKeyNames = new List<string>(localKey.GetSubKeyNames());
            if(subKeyNames.Contains(rootName) && Path.GetDirectoryName(path) == Path.GetDirectoryName( getRegistYLPITpath()))
            {
                return;
            }
            else
            {
                RegistryKey aim = localKey.CreateSubKey(rootName);
                aim.SetValue("", "ELTEVEXProtocol");
                aim.SetValue("URL Protocol", path);
                RegistryKey aimIco = aim.CreateSubKey("DefaultIcon");
                // ",1" selects icon index 1 inside the executable as the protocol's icon.
                aimIco.SetValue("", string.Format("{0},1", path));
                aimIco.SetValue("path", path);
                RegistryKey aimShell = aim.CreateSubKey("shell");
                RegistryKey aimOpen = aimShell.CreateSubKey("open");
                RegistryKey aimCommand = aimOpen.CreateSubKey("command");
                // The shell passes the full launched URL in place of %1 as the command's second
                // quoted argument.
                aimCommand.SetValue("", string.Format("\"{0}\",\"%1\"", path));
                aimCommand.Close();
                aimOpen.Close();
                aimShell.Close();
                aimIco.Close();
                aim.Close();
                localKey.Close();
            }
        }
        /// <summary>
        /// Reads the "path" value that CreateMsp stored. If the key or value is missing or cannot
        /// be opened, a fixed fallback path is returned, so the directory check passes only when
        /// path lies in that same directory.
        /// </summary>
        static string getRegistYLPITpath()
        {
            try
            {
                return Registry.ClassesRoot.OpenSubKey("ELTEVEX", true).OpenSubKey("DefaultIcon", true).GetValue("path").ToString();
            }catch (Exception ex)
            {
            }
            return @"C:\test.exe";
        }
    }

    #endregion
    #region 调用服务API
    /// <summary>
    /// Static calls to the platform service and file downloads. Each request goes through a new
    /// ExecuteServerAPI made by ServerAPIFactory.
    /// </summary>
    public class ServiceAPI
    {
        /// <summary>
        /// 下载数据
        /// </summary>
        /// <returns></returns>
        public static PitData DownloadPitData(string token, int basicInfoID)
        {
            String sURL = string.Format("{0}/{1}", Platform.GetPlatformURL(), "DownloadPitData");
            StringWriter tmpStringWrite = new StringWriter();
            JsonTextWriter writer = new JsonTextWriter(tmpStringWrite);
            writer.WriteStartObject();
            writer.WritePropertyName("BasicInfoId");
            writer.WriteValue(basicInfoID);
            writer.WriteEndObject();
            writer.Flush();

            String tmpStr = tmpStringWrite.GetStringBuilder().ToString();

            String retData;
            try
            {
                retData = ServerAPIFactory.CreateServerAPI().ExecuteCommand(sURL, token, tmpStr);
                PitData retV;
                JObject retObj = (JObject)JsonConvert.DeserializeObject(retData);
                if (retObj["result"] != null && retObj["result"].ToString() == "0")
                {
                    // The record sits under "info"; its dates and fields are parsed by JsonHelp,
                    // so its fallback path applies here too.
                    retV = JsonHelp.DeserializeObject<PitData>(retObj["info"].ToString());
                    retV.Token = token;
                    return retV;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Posts the serialized record to UpdatePitData and returns the server's numeric "result".
        /// A reply without "result", a failed call or an unparsable reply returns -1.
        /// </summary>
        public static int UpdatePitData(PitData data)
        {
            String sURL = string.Format("{0}/{1}", Platform.GetPlatformURL(), "UpdatePitData");
            String str_token = data.Token;
            // Token has no DataMember, so the body carries only contract members, and the token
            // travels as a separate argument.
            String str_pitData = JsonHelp.SerializeObject<PitData>(data);
            try
            {
                String ret = ServerAPIFactory.CreateServerAPI().ExecuteCommand(sURL, str_token, str_pitData);
                JObject res = (JObject)JsonConvert.DeserializeObject(ret);
                if (res["result"] != null)
                {
                    return Convert.ToInt32(res["result"].ToString());
                }
                return -1;
            }
            catch (Exception ex)
            {
                return -1;
            }
        }

        /// <summary>
        /// Handler for download progress. info carries the total length at START, the cumulative
        /// byte count while DOWNLOADING, "Success" at END and the exception message on ERROR.
        /// </summary>
        public delegate void DownloadFileEvenHandler(DownloadFileState state, string info);

        public static event DownloadFileEvenHandler DownloadFileEven;


        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        private static void onDownloadFileEven(DownloadFileState state,string info)
        {
            if (DownloadFileEven != null)
            {
                DownloadFileEven(state, info);
            }
        }
        //获取最新版本信息
        public static SoftVersion GetNewestVersion()
        {
            try
            {
                string appPath = Application.StartupPath;
               
                //从服务器上下载版本信息文件
                string versionFileUrl = ConfigHelper.GetAppConfig("versionFileUrl");
                string localpath = appPath + @"\ver_info.json";
                // DownloadFile does not throw, so the file existence check below is the only
                // failure test here.
                DownloadFile(versionFileUrl, localpath);

                if (!File.Exists(localpath))
                {
                    return null;
                }
                //从本地解析版本信息文件
                //整个读入内存, 解析出错时文件也不会一直开着
                StreamReader stream = new StreamReader(new MemoryStream(File.ReadAllBytes(localpath)));
                JsonTextReader jsonReader = new JsonTextReader(stream);
                JObject jb = (JObject)JToken.ReadFrom(jsonReader);
                // The text is first parsed as a JObject, so a file that is not a single JSON
                // object fails here and null is returned.
                string str_ret = jb.ToString();
                stream.Close();
                
                File.Delete(localpath);

                return JsonHelp.DeserializeObject<SoftVersion>(str_ret);

            }
            catch (Exception ex)
            {
                return null;
            }

        }
        /// <summary>
        /// 通过网址下载服务器中的文件
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="filename"></param>
        public static void DownloadFile(string URL, string filename)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(URL);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // ContentLength is -1 when the server sends no length, and that value is passed on
                // as-is in the START event.
                long totalBytes = response.ContentLength;

                Stream responseStream = response.GetResponseStream();
                Stream fileStream = new FileStream(filename,System.IO.FileMode.Create);
                long totalDownloadedByte = 0;
                // Reads in chunks of up to 1024 bytes, raising a DOWNLOADING event after each
                // chunk with the running total, for example 1024, then 2048.
                byte[] buffer = new byte[1024];
                int readSize = responseStream.Read(buffer, 0, buffer.Length);
                onDownloadFileEven(DownloadFileState.START, totalBytes.ToString());
                while (readSize > 0)
                {
                    totalDownloadedByte = readSize + totalDownloadedByte;
                    // DoEvents lets the window process messages during this blocking loop, so
                    // handlers that update controls can repaint while the download runs on the
                    // calling thread.
                    Application.DoEvents();
                    fileStream.Write(buffer, 0, readSize);
                    onDownloadFileEven(DownloadFileState.DOWNLOADING, totalDownloadedByte.ToString());
                    readSize = responseStream.Read(buffer, 0, buffer.Length);

                    Application.DoEvents();
                }

                // The streams are closed only on the success path; when an exception occurs, only
                // the ERROR event follows.
                fileStream.Close();
                responseStream.Close();
                onDownloadFileEven(DownloadFileState.END, "Success");
            }catch(Exception ex)
            {
                onDownloadFileEven(DownloadFileState.ERROR, ex.Message);
            }
        }
    }
    #endregion 
    #region 接口工厂
    /// <summary>
    /// 服务接口工厂
    /// </summary>
    public class ServerAPIFactory
    {
        /// <summary>
        /// 获取服务接口实例
        /// </summary>
        /// <returns></returns>
        public static ExecuteServerAPI CreateServerAPI()
        {
            // Each call returns a new instance, so no state is shared between requests.
            return new ExecuteServerAPI();
        }
    }
    #endregion
}
