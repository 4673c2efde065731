/*
 * Plain data classes for pile test results. CPRTDefect records one defect at a waveform index,
 * with a type, a grade and optional plot coordinates. CTagInfo describes one test file. CProjInfo
 * holds six project text fields and loads them from, or saves them to, a text file with one field
 * per line.
 */
using System;
using System.IO;


namespace VeldaDex.PIT
{
    /// <summary>
    /// 缺陷结构
    /// </summary>
    [Serializable]
    public class CPRTDefect
    {
        public EDefectType Type;       //缺陷类型 
        public float PointX;           //x坐标
        public float PointY;           //y坐标
        public int Pos;                //缺陷对应波形数据数组位置
        public EDefectGrade Grade;     //缺陷等级
        public int Seq;                //在文档中的位置
        public string Desc;            //描述信息
        /// <summary>
        /// No constructor sets this field, so it stays 0 until it is assigned.
        /// </summary>
        public float Distance;        //距离桩顶的深度
        public CPRTDefect(EDefectType type, EDefectGrade grade, float x, float y, int pos, int seq)
        {
            this.Type = type;
            this.PointX = x;
            this.PointY = y;
            this.Pos = pos;
            this.Grade = grade;
            this.Seq = seq;
            this.Desc = "";
        }

        /// <summary>
        /// Used for defects known only by their waveform index; both plot coordinates are set to 0.
        /// </summary>
        public CPRTDefect(EDefectType type, EDefectGrade grade, int pos, int seq, string desc)
        {
            this.Type = type;
            this.PointX = 0;
            this.PointY = 0;
            this.Pos = pos;
            this.Grade = grade;
            this.Seq = seq;
            this.Desc = desc;
        }

        /// <summary>
        /// Defaults to type Defect and grade Common; Seq is not assigned here, so it stays 0.
        /// </summary>
        public CPRTDefect(int pos)
        {
            this.Type = EDefectType.Defect;
            this.PointX = 0;
            this.PointY = 0;
            this.Pos = pos;
            this.Grade = EDefectGrade.Common;
            this.Desc = "";
        }
    };

    /// <summary>
    /// 标记信息结构
    /// </summary>
    public class CTagInfo
    {
        public string PathName;
        public string FileName;
        public string PileNo;
        public DateTime BuildTime;
        public DateTime TestTime;
        public bool Interpretated;//是否计算过
        public int FocusID;

        public CTagInfo(string path)
        {
            this.PathName = path;
        }

        /// <summary>
        /// FileName drops the directory and the extension, so "piles/A-12.dat" gives "A-12". The
        /// other constructors leave FileName null.
        /// </summary>
        public CTagInfo(string path, bool interpretated)
        {
            this.PathName = path;
            this.FileName = System.IO.Path.GetFileNameWithoutExtension(path);
            this.Interpretated = interpretated;
        }

        /// <summary>
        /// Convert.ToDateTime parses using the current culture and throws FormatException for text
        /// it cannot read. A null string gives DateTime.MinValue.
        /// </summary>
        public CTagInfo(string path, string testTime, string buildTime, bool interpretated)
        {
            this.PathName = path;
            this.TestTime = Convert.ToDateTime(testTime);
            this.BuildTime = Convert.ToDateTime(buildTime);
            this.Interpretated = interpretated;
        }

        public CTagInfo(string path, System.DateTime testTime, bool interpretated)
        {
            this.PathName = path;
            this.TestTime = testTime;
            this.Interpretated = interpretated;
        }
    }

    /// <summary>
    /// 工程信息
    /// </summary>
    public class CProjInfo
    {
        public string ProjName = "";         //项目名称
        public string Builder = "";          //建设单位
        public string TestLtd = "";          //检测单位
        public string Tester = "";           //检测人
        public string Auditor = "";          //审核
        public string TestDevice = "";      //检测仪器

        public CProjInfo()
        {
        }

        //从配置文件中读取项目信息
        public CProjInfo(string fileName)
        {
            // When the file is missing, every field keeps its empty-string default.
            if (File.Exists(fileName) == true)
            {
                System.IO.StreamReader sr = new StreamReader(fileName);
                // Lines are read in the same order SaveProjInfo writes them. If the file has fewer
                // than six lines, ReadLine returns null for the rest, and those fields become
                // null.
                this.ProjName = sr.ReadLine();//工程项目名称
                this.Builder = sr.ReadLine();//建设单位
                this.TestLtd = sr.ReadLine();//检测单位
                this.Tester = sr.ReadLine();//检测人
                this.Auditor = sr.ReadLine();//审核
                this.TestDevice = sr.ReadLine();//检测仪器
                sr.Close();
            }
        }
        
        //保存工程信息
        public void SaveProjInfo(string fileName)
        {
            // A StreamWriter built from only a path creates the file, or overwrites it if it
            // already exists.
            System.IO.StreamWriter sw = new StreamWriter(fileName);
            sw.WriteLine(ProjName);
            sw.WriteLine(Builder);
            sw.WriteLine(TestLtd);
            sw.WriteLine(Tester);
            sw.WriteLine(Auditor);
            sw.WriteLine(TestDevice);
            sw.Close();
        }
    }
}
