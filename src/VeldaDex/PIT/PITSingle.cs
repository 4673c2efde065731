/*
 * Declares the shared data shapes for a wave-display and report module: a struct describing how a
 * waveform is exported as an image, a struct holding the values read off one point of a waveform
 * or amplitude spectrum, and enums naming report kinds, defect kinds and grades, wave edit
 * commands, click modes, file types and units. A second namespace declares event handler
 * delegates, each taking a sender and a typed event argument object. Nothing here holds behaviour
 * or shared state, and no call order is involved.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace VeldaDex.PIT
{
    //波形输出图片信息
    public struct SPITOutImgInfo
    {
        /// <summary>
        /// Because this is a struct, it is copied on assignment, so changing a field on a copy
        /// leaves the original unchanged. A default instance has a null Name and zero for the
        /// sizes, ExpMultiple and Zoom.
        /// </summary>
        public String Name;                                     //文件名，不带后缀名
        public int ImgWidth, ImgHeight;                         //图片宽高
        public int WaveWidth;                                   //波形图宽度，图片其它部分将自适应
        public EAxisUnit AxisUnit;                              //轴坐标单位，时间|长度
        public int ExpMultiple;                                 //扩展倍数
        public bool ShowBorder, ShowInfo;                       //显示波形边框，显示文本信息
        public int Zoom;                                        //缩放系数
        /// <summary>
        /// SPITOutImgLayout is an empty struct, so this field carries no settings yet and only
        /// reserves a place for them.
        /// </summary>
        public SPITOutImgLayout Layout;                         //波形图输出布局
        
    }

    //波形图输出布局,目前没有可调的布局项
    public struct SPITOutImgLayout
    {
    }

    //波形(或幅值谱)上一个点的信息
    public struct SPITWavePointInfo
    {
        /// <summary>
        /// One instance describes a single sampled point. PosIndex locates the sample, and the
        /// remaining fields are values derived for that same point.
        /// </summary>
        public int PosIndex;                                    //点的序号
        public float Amp;                                       //幅值
        public float SampleTime;                                //时间(us),幅值谱上为频率(Hz)
        public float Length;                                    //对应的长度(m)
        public float Speed;                                     //对应的波速
        public float FreqDiff;                                  //与参考点的频差
        public float LenDiff;                                   //频差对应的长度
    }

    //报告生成类型
    public enum EReportType
    {
        SinglePile,                                             //独立桩
        Project,                                                //项目
        Summary                                                 //摘要
    };

    //缺陷类型
    public enum EDefectType
    {
        None,                                                   //无缺陷
        Convex,                                                 //凸起
        Concave,                                                //缩颈
        Broken,                                                 //断裂
        Segregation,                                            //离析
        Crack,                                                  //裂缝
        Defect,                                                 //缺陷
        Mud,                                                    //泥桩
        Sediment                                               //沉渣
    };

    //缺陷程度
    public enum EDefectGrade
    {
        None,                                                   //无
        Minor,                                                  //轻度
        Common,                                                 //中度
        Serious                                                 //重度
    }

    //文本对齐方式
    public enum ETextAlign
    {
        Left,
        Center,
        Right
    }

    //单位
    public enum EUnitType
    {
        /// <summary>
        /// M is pinned to 0 and later members rise by one, so DM is 1 and CM is 2.
        /// </summary>
        M=0,
        DM,
        CM
    }

    //A4打印纸张尺寸
    public enum EA4Paper
    {
        /// <summary>
        /// These values are the A4 sheet size in millimetres, 210 by 297, so casting a member to
        /// int yields the dimension directly.
        /// </summary>
        Width = 210,
        Height = 297
    }

    //波形指令类型
    public enum EWaveRequestType
    { 
        /// <summary>
        /// Numbering starts at 0 and rises by one per member, so Paste ends up as 33. If these
        /// integers are stored or passed along, inserting a member mid-list would shift every later
        /// value.
        /// </summary>
        SetPileTop = 0,                                         //设置桩顶
        SetPileBottom,                                          //设置桩底
        SetDefect,                                              //设置缺陷
        SetExpStart,                                            //设置扩展起点
        Expand,                                                 //展宽
        Compress,                                               //压缩
        MoveLeft,                                               //左移
        MoveRight,                                              //右移
        MoveUp,                                                 //上移
        MoveDown,                                               //下移
        Reverse,                                                //极性反转
        RotateUp,                                               //顺时针90度旋转
        RotateDown,                                             //逆时针90度旋转
        ResetCurWave,                                           //当前波形归位
        ResetAllWave,                                           //所有波形归位
        ResetOrg,                                               //恢复原始值
        ClearFront,                                             //清除前段
        ClearBehind,                                            //清除后段
        LineZero,                                               //一元线性归零
        NonLineZero,                                            //非线性归零
        ClearDCAfter,                                           //去除静电(后)
        ExpAmplify,                                             //扩展放大
        PartAmplify,                                            //局部放大
        HighPass,                                               //高通滤波
        LowPass,                                                //低通滤波
        Integrate,                                              //积分转换为速度
        Differentiate,                                          //微分转换为加速度
        CancelLastDefect,                                       //取消最后一个缺陷
        CancelAllDefect,                                        //取消所有缺陷
        RemoveCrest,                                            //去除波峰
        SetBottomWave,                                          //底反射波
        SetBottomWaveRev,                                       //底反射波(倒相)
        Copy,                                                   //复制设置 
        Paste                                                   //粘贴设置    
    };

    //波形图轴类型
    public enum EAxisUnit
    {
        Time,
        Length
    };

    //波形点击类型
    //0 - 普通
    //1 - 设置桩顶
    //2 - 设置桩底
    //3 - 设置缺陷
    public enum EWaveClickType
    {
        /// <summary>
        /// The integers run from 0 to 3 in the same order as the list in the comment above.
        /// </summary>
        Normal = 0,
        SetPileTop,
        SetPileBottom,
        SetPileDefect
    };
 
    //单桩报告软件文件类型枚举
    public enum EFileType
    {
        /// <summary>
        /// No explicit values are given, so PIT is 0, PITX is 1, LOG is 2 and LOGX is 3.
        /// </summary>
        PIT,
        PITX,
        LOG,
        LOGX
    }

    //主波序列操作类型
    public enum ERangeOperation
    {
        /// <summary>
        /// There is a single member, Reverse, equal to 0, which is also the default value of any
        /// field of this type.
        /// </summary>
        Reverse,
    }

    //处理软件通讯单位类型
    public enum EWSUnitType 
    {
        /// <summary>
        /// KM is 0 and M is 1, so a default EWSUnitType value is KM.
        /// </summary>
        KM,
        M
    }
}

namespace VeldaDex.UI
{
    /// <summary>
    /// This handler and WaveBottomClickEventHandler both take WaveClickEventArgs, so a bottom click
    /// carries the same argument type as an ordinary wave click, and one method can be attached to
    /// either delegate.
    /// </summary>
    public delegate void WaveClickEventHandler(object sender, WaveClickEventArgs e);
    public delegate void WaveDbClickEventHandler(object sender, WaveDbClickEventArgs e);
    public delegate void WaveRequestEventHandler(object sender, WaveRequestEventArgs e);
    public delegate void SimPileRefreshEventHandler(object sender, SimPileRefreshEventArgs e);
    public delegate void WaveBottomClickEventHandler(object sender, WaveClickEventArgs e);
    public delegate void WaveRangeMenuClickEventHandler(object sender, WaveRangeMenuEventArgs e);

}
