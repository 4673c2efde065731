namespace VeldaDex.PIT.Contract
{
    /// <summary>
    /// 分析方式,取值与CPITChanelData.AnalyseType一致
    /// </summary>
    public enum PITAnalyseType
    {
        eFixLength = 1,     //定桩长
        /// <summary>
        /// recalcPileArgs tests for 2 and then works from the wave speed.
        /// </summary>
        eFixSpeed = 2,      //定波速
        eCustom = 3         //自定义
    }
}
