/*
 * Shows progress for long loops run on the UI thread. The constructor sets the range and a step of
 * one. Each Run advances one step, rewrites the count label and repaints at once, since no
 * messages are pumped between steps.
 */
using System;
using System.Windows.Forms;

namespace RentaRo
{
    /// <summary>
    /// 进度条窗口：报告导出、批量处理时逐步显示进度
    /// </summary>
    public partial class ELTEVEXFrmProgress : Form
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="min">起始值</param>
        /// <param name="max">结束值</param>
        public ELTEVEXFrmProgress(int min, int max)
        {
            InitializeComponent();
            pbProgress.Minimum = min;
            pbProgress.Maximum = max;
            pbProgress.Value = min;
            pbProgress.Step = 1;
            showCount();
        }

        /// <summary>
        /// 前进一步，并立即重绘(调用方在界面线程上连续工作，不处理消息)
        /// </summary>
        public void Run()
        {
            pbProgress.PerformStep();
            showCount();
            Refresh();
            lblInfo.Refresh();
            lblCount.Refresh();
        }

        private void showCount()
        {
            // Counts relative to the minimum: a range of 5–15 after three steps shows "3/10".
            lblCount.Text = string.Format("{0}/{1}", pbProgress.Value - pbProgress.Minimum, pbProgress.Maximum - pbProgress.Minimum);
        }
    }
}
