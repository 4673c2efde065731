using System;
using System.Windows.Forms;

namespace RentaRo
{
    /// <summary>
    /// 从平台下载检测数据时的等待窗口。由 Program 在单独的线程上 Show，
    /// 之后每 100ms 调用一次 Run，直到下载结束时该线程被中止
    /// </summary>
    public partial class FrmWaiting : Form
    {
        public FrmWaiting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 进度条前进一步，到头后从头开始；并处理本线程的窗口消息
        /// </summary>
        public void Run()
        {
            if (progressBar.Value >= progressBar.Maximum)
            {
                progressBar.Value = progressBar.Minimum;
            }
            else
            {
                progressBar.PerformStep();
            }

            // 等待窗口所在线程没有消息循环，绘制和拖动都靠这里处理
            Application.DoEvents();
        }
    }
}
