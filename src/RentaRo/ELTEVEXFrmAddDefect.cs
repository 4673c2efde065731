/*
 * Lets the user define a pile defect at the current channel's baseline. The constructor fills the
 * type and grade drop-downs from the global description arrays, preselects the quick-defect
 * defaults and shows the baseline depth. OK builds a CPRTDefect from the selected indexes,
 * baseline position, current defect count and trimmed description, stores it for the Defect
 * property and closes. After Cancel, Defect stays null.
 */
using System;
using System.Windows.Forms;
using VeldaDex.PIT;

namespace RentaRo
{
    /// <summary>
    /// 设置桩身缺陷：选择缺陷类型、缺陷程度并填写补充描述，缺陷位置为当前通道的基线位置
    /// </summary>
    public partial class ELTEVEXFrmAddDefect : Form
    {
        private CPITController _controller;
        private CPRTDefect _defect = null;

        /// <summary>
        /// 确定后得到的缺陷，由 CPITController.SetDefect 加入当前通道
        /// </summary>
        public CPRTDefect Defect
        {
            get { return _defect; }
        }

        public ELTEVEXFrmAddDefect(CPITController controller)
        {
            InitializeComponent();

            _controller = controller;
            initDefectInfo();
        }

        #region 函数
        /// <summary>
        /// 初始化缺陷类型、缺陷程度列表和缺陷深度
        /// </summary>
        private void initDefectInfo()
        {
            // 列表下标即枚举值，与 CPITGlobal.DefectTypeDesc[(int)Type] 的用法一致
            cmbDefectType.Items.AddRange(CPITGlobal.DefectTypeDesc);
            cmbDefectGrade.Items.AddRange(CPITGlobal.DefectGradeDesc);
            // 默认值与快速设置缺陷相同
            cmbDefectType.SelectedIndex = (int)EDefectType.Defect;
            cmbDefectGrade.SelectedIndex = (int)EDefectGrade.Common;

            CPITChanelData chanel = _controller.CurAnalyseLog.GetCurChanelData();
            // The unit type cast to int becomes the decimal count: a value of 2 builds "{0:F2}m",
            // shown for example as "5.00m".
            lblDefectDistance.Text = string.Format("{0:F" + (int)CPITUIArgs.Instance.UnitType + "}m", calDistance(chanel));
        }

        /// <summary>
        /// 基线处距桩顶的深度，算法与 CPITChanelData.SetDefect 相同
        /// </summary>
        private static float calDistance(CPITChanelData chanel)
        {
            // Linear interpolation between the top and bottom markers. With a real length of 10 m,
            // top at 100, bottom at 500 and baseline at 300, depth = 10 × 200 / 400 = 5 m.
            return chanel.RealPileLen * (chanel.BaseLinePos - chanel.PileTopPos) / (chanel.PileBottomPos - chanel.PileTopPos);
        }
        #endregion

        #region 事件
        private void btnOK_Click(object sender, EventArgs e)
        {
            CPITChanelData chanel = _controller.CurAnalyseLog.GetCurChanelData();
            // 位置取基线，序号为当前缺陷个数；描述是补充信息，SetDefect 会在前面加上程度和类型
            _defect = new CPRTDefect((EDefectType)cmbDefectType.SelectedIndex, (EDefectGrade)cmbDefectGrade.SelectedIndex,
                chanel.BaseLinePos, chanel.DefectList.Count, txtDesc.Text.Trim());
            _defect.Distance = calDistance(chanel);

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
