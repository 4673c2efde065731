using System;
using System.Runtime.InteropServices;

namespace RentaRo
{
    /// <summary>
    /// Windows API 调用
    /// </summary>
    public static class Win32
    {
        #region user32

        /// <summary>
        /// 以动画方式显示或隐藏窗体
        /// </summary>
        /// <param name="hwnd">窗体句柄</param>
        /// <param name="dwTime">动画时长（毫秒）</param>
        /// <param name="dwFlags">动画类型（AW_BLEND、AW_VER_NEGATIVE等）</param>
        /// <returns>成功返回true</returns>
        [DllImport("user32.dll")]
        public static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);

        #endregion user32
    }
}
