/*
 * Holds one channel's pile-integrity analysis: the pile's parameters, filter and display settings,
 * the original and judged waveform point lists, and the defects found. The record is written to
 * and read from a single file with BinaryFormatter. The file path must be set through the
 * constructor or LogFileName before either call. Reading goes through a binder that accepts only
 * types from the record's own assembly, or List`1 from mscorlib. Any failure in reading or saving
 * is reported as false instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace VeldaDex.PIT
{
    /// <summary>
    /// BinaryFormatter writes every field of this class, so the types of all fields, CPRTDefect and
    /// EAxisUnit included, must be serializable too, or saving fails and returns false.
    /// </summary>
    [Serializable()]
    public class CPRTAnalyseLog
    {
        public int ChnIndex;             // 测试通道
        public int PileTopPos;
        public int PileBottomPos;
        public List<CPRTDefect> Defects;

        public EAxisUnit XAxisUnit;      //X坐标类型

        // 桩参数
        public string PileNo;            //桩编号
        public int PileType;             //桩类型
        public int PileShape;            //桩形状
        public string PileExpandBottom;  //桩扩底方式
        public string BuildTime;         //施工时间
        public string TestTime;          //检测时间
        public string PileDiameter1;     //桩直径(固定值)
        public string PileDiameter2;     //桩直径(扩底)
        public int Intensity;            //混凝土强度
        public string TestNormal;        //检测规范 
        public string DesignTopHeight;   //设计桩顶标高(m)
        public string DesignBottomHeight; //设计底标高(m)
        public string TestTopHeight;     //测试起始标高(m)
        public float PileLen;            //成桩长度(m)
        public float PileSpeed;           //波速(m/s)
        public int LowPass;               //低通数
        public int HighPass;              //高通数
        public int ExpMultiple;           //滤波放大系数
        public int ExpStartPoint;         //滤波放大起始点
        public int CurExpMultiple = 1;     //当前放大系数
        public int WaveExpandMultiple = 1; //波宽扩大倍数

        //curve
        public int IntegrityType;              //桩身完整性类型
        public string IntegrityDetail;         //桩身完整性描述
        public List<float> OrigWaveDataX;      //原始波形水平方向数据
        public List<float> OrigWaveDataY;      //原始波形垂直方向数据
        public List<float> JudgeWaveDataX;     //判读波形水平方向数据
        public List<float> JudgeWaveDataY;     //判读波形垂直方向数据
        public int CurMoveLRCounter;           //指针横向移动
        public float CurMoveUDCounter;         //指针纵向移动
        public int CurCalculusStatus;          //当前计算状态
        public float TopPointX;                //桩身顶点X坐标
        public float BottomPointX;             //桩身底点X坐标

        /// <summary>
        /// BinaryFormatter does not run this constructor or the field initializers when reading, so
        /// a loaded log takes its lists and counters from the file alone.
        /// </summary>
        public CPRTAnalyseLog()
        {
            Defects = new List<CPRTDefect>();
            ChnIndex = -1;
            XAxisUnit = EAxisUnit.Time;
            OrigWaveDataX = new List<float>();
            OrigWaveDataY = new List<float>();
            JudgeWaveDataX = new List<float>();
            JudgeWaveDataY = new List<float>();
        }
    }

    /// <summary>
    /// 单次分析日志解析器
    /// </summary>
    public class CPRTAnalyseLogParser
    {
        private string logFileName;
        public string LogFileName
        {
            get { return logFileName; }
            set { logFileName = value; }
        }

        public CPRTAnalyseLogParser()
        {
        }

        public CPRTAnalyseLogParser(string fname)
        {
            logFileName = fname;
        }

        /// <summary>
        /// On success, log is replaced by the object read from the file. On failure, log is left as
        /// it was: a missing file, a type the binder rejects or an object of another type all
        /// return false.
        /// </summary>
        public bool ReadAnalyseLog(ref CPRTAnalyseLog log)
        {
            try
            {
                IFormatter formatter = new BinaryFormatter();
                // The binder must be set before Deserialize, because every type name in the stream
                // is resolved through it.
                formatter.Binder = new AnalyseLogBinder();
                using (Stream stream = new FileStream(logFileName, FileMode.Open, FileAccess.Read))
                    log = (CPRTAnalyseLog)formatter.Deserialize(stream);
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only the judged wave lists are checked here. A null log throws inside the try block and
        /// also gives false.
        /// </summary>
        public bool SaveAnalyseLog(CPRTAnalyseLog log)
        {
            try
            {
                if (log.JudgeWaveDataX == null || log.JudgeWaveDataY == null)
                    return false;

                BinaryFormatter bf = new BinaryFormatter();
                // FileMode.Create truncates any existing file before the log is written.
                using (Stream stream = new FileStream(logFileName, FileMode.Create, FileAccess.Write))
                    bf.Serialize(stream, log);
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }

        // 只允许反序列化本程序集的类型和List
        private sealed class AnalyseLogBinder : SerializationBinder
        {
            private const string ListPrefix = "System.Collections.Generic.List`1[[";

            /// <summary>
            /// An assemblyName such as "Name, Culture=neutral" is cut to "Name" before comparing. A
            /// null name becomes empty and falls through to the throw.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                string ownAssembly = typeof(CPRTAnalyseLog).Assembly.GetName().Name;
                string shortName = assemblyName == null ? string.Empty : assemblyName.Split(',')[0].Trim();

                if (shortName == ownAssembly)
                {
                    // GetType with false returns null for an unknown name, which then falls
                    // through to the throw.
                    Type ownType = typeof(CPRTAnalyseLog).Assembly.GetType(typeName, false);
                    if (ownType != null)
                        return ownType;
                }
                else if (shortName == "mscorlib" && typeName != null &&
                         typeName.StartsWith(ListPrefix, StringComparison.Ordinal) && typeName.EndsWith("]]", StringComparison.Ordinal))
                {
                    // The generic List type is resolved only when its name starts with List`1 from
                    // mscorlib. Its argument, written "Name, Assembly, ...", is a primitive type
                    // such as float or goes through this binder too, before anything is loaded.
                    string[] arg = typeName.Substring(ListPrefix.Length, typeName.Length - ListPrefix.Length - 2).Split(new[] { ',' }, 2);
                    // Example: "System.Collections.Generic.List`1[[System.Single, mscorlib]]"
                    // gives arg[0] "System.Single". That is primitive, so the result is
                    // List<float>. A non-primitive argument such as System.String recurses with
                    // arg[1], here " mscorlib", which Trim cleans. Because that name is not a
                    // List, the recursion throws.
                    Type argType = typeof(int).Assembly.GetType(arg[0], false);
                    if (argType == null || !argType.IsPrimitive)
                        argType = BindToType(arg.Length > 1 ? arg[1] : null, arg[0]);
                    // A throw from the recursive call reaches Deserialize, so ReadAnalyseLog
                    // returns false.
                    return typeof(List<>).MakeGenericType(argType);
                }

                throw new SerializationException("Type not allowed: " + typeName);
            }
        }
    }
}
