/*
 * Holds application-wide state as static members: display-text arrays filled from resources,
 * layout and config paths under the program's base directory, and factors for converting between
 * inches, millimetres, points and screen pixels. InitFactor recomputes the factors that depend on
 * pixels for a given dpi. ScaleX and ScaleY ask GDI for the ratio of physical screen resolution to
 * the resolution this process sees. reflushData rewrites the resource-based arrays in place, so
 * code holding those arrays sees the new text without reading the fields again.
 */
using System;

using System.Runtime.InteropServices;

namespace VeldaDex.PIT
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public class CPITGlobal
    {
        /// <summary>
        /// 桩身完整性类别
        /// </summary>
        public static string[] IntegrityDesc = { RentaRo.Properties.Resources.String127, RentaRo.Properties.Resources.String130, RentaRo.Properties.Resources.String131, RentaRo.Properties.Resources.String132 };
        /// <summary>
        /// 所有缺陷类型
        /// </summary>
        public static string[] DefectTypeDesc = { RentaRo.Properties.Resources.String133, RentaRo.Properties.Resources.String134, RentaRo.Properties.Resources.String135,
            RentaRo.Properties.Resources.String136, RentaRo.Properties.Resources.String137,RentaRo.Properties.Resources.String138, RentaRo.Properties.Resources.String139, RentaRo.Properties.Resources.String140,RentaRo.Properties.Resources.String141 };
        /// <summary>
        /// 桩身质量等级
        /// </summary>
        public static string[] DefectGradeDesc = { RentaRo.Properties.Resources.String133, RentaRo.Properties.Resources.String142, RentaRo.Properties.Resources.String143, RentaRo.Properties.Resources.String144 };
        /// <summary>
        /// 桩类型
        /// </summary>
        public static string[] PileTypeDesc = { RentaRo.Properties.Resources.String145, RentaRo.Properties.Resources.String146 };
        /// <summary>
        /// 桩的形状
        /// </summary>
        public static string[] PileShapeDesc = { RentaRo.Properties.Resources.String147, RentaRo.Properties.Resources.String148 };
        /// <summary>
        /// 混泥土强度
        /// </summary>
        public static string[] IntensityDesc = { "C15", "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80", "C90", "C100", "C105" };
        /// <summary>
        /// 桩模板路径
        /// </summary>
        public static string PileLayoutPath = AppDomain.CurrentDomain.BaseDirectory + @"Layouts\SinglePile\";
        /// <summary>
        /// 工程模板路径
        /// </summary>
        public static string ProjectLayoutPath = AppDomain.CurrentDomain.BaseDirectory + @"Layouts\Project\";
        /// <summary>
        /// 统计模板路径
        /// </summary>
        public static string SummaryLayoutPath = AppDomain.CurrentDomain.BaseDirectory + @"Layouts\Summary\";
        /// <summary>
        /// 配置文件全路径
        /// </summary>
        public static string ConfigPath = AppDomain.CurrentDomain.BaseDirectory + @"UIConfig.cfg";

        //缩放比率
        public static float Factor1 = 25.4f;          //1英寸=25.4毫米
        public static float Factor2 = 72f;            //1英寸=72磅
        public static float Factor3 = 0.352778f;      //1磅 = 0.352778毫米
        public static float Factor4 = 2.83465f;       //1毫米 = 72/25.4磅
        /// <summary>
        /// Starts at 96 and is replaced by InitFactor; until then Factor6, Factor7 and Factor8
        /// below hold the matching 96 dpi values.
        /// </summary>
        public static float Factor5 = 96;             //DPI基本值,每英寸的点,运行时设定
        public static float Factor6 = 0.2645f;        //1象素=0.2645毫米
        public static float Factor7 = 1.33333f;       //Factor5/72   1.33333
        public static float Factor8 = 0.75f;          //72/Factor5   0.75            
        //DPI
        public static float DpiX = 96;

        /// <summary>
        /// These are GetDeviceCaps indexes; HORZRES and VERTRES return the screen width and height
        /// in pixels as this process sees them.
        /// </summary>
        private const int HORZRES = 8;
        private const int VERTRES = 10;
        private const int LOGPIXELSX = 88;
        private const int LOGPIXELSY = 90;
        /// <summary>
        /// DESKTOPVERTRES and DESKTOPHORZRES return the physical screen height and width in pixels.
        /// These differ from the values above when Windows scales a process that is not dpi-aware.
        /// </summary>
        private const int DESKTOPVERTRES = 117;
        private const int DESKTOPHORZRES = 118;

        #region SystemDPI

        /// <summary>
        /// Passing a null window handle makes GetDC return the device context of the whole screen.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(IntPtr ptr);

        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        /// <summary>
        /// Takes the same window handle that was given to GetDC, which here is IntPtr.Zero.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);

        /// <summary>
        /// 计算缩放比例DESKTOPHORZRES/HORZRES
        /// </summary>
        public static float ScaleX
        {
            get
            {
                // A new screen context is taken on every read, so the value follows the current
                // display settings instead of being cached.
                IntPtr hdc = GetDC(IntPtr.Zero);
                // At 150% scaling in a process that is not dpi-aware, a 1920-pixel screen reports
                // 1280 here, giving 1920 / 1280 = 1.5. When both calls report the same width, the
                // result is 1.
                float x = (float)GetDeviceCaps(hdc, DESKTOPHORZRES) / (float)GetDeviceCaps(hdc, HORZRES);
                // The context is released before returning, so repeated reads do not keep screen
                // contexts open.
                ReleaseDC(IntPtr.Zero, hdc);
                return x;
            }
        }

        /// <summary>
        /// 计算缩放比例DESKTOPVERTRES/VERTRES
        /// </summary>
        public static float ScaleY
        {
            get
            {
                IntPtr hdc = GetDC(IntPtr.Zero);
                // Same ratio for height, for example 1080 / 720 = 1.5 at 150% scaling.
                float y = (float)GetDeviceCaps(hdc, DESKTOPVERTRES) / (float)GetDeviceCaps(hdc, VERTRES);
                ReleaseDC(IntPtr.Zero, hdc);
                return y;
            }
        }

        #endregion SystemDPI

        /// <summary>
        /// 初始化比率函数dpi=Factor5;
        /// </summary>
        /// <param name="dpi"></param>
        public static void InitFactor(float dpi)
        {
            // For dpi 120: Factor6 = 25.4 / 120 ≈ 0.2117 mm per pixel, Factor7 = 120 / 72 ≈ 1.667
            // pixels per point, and Factor8 = 72 / 120 = 0.6 points per pixel. Factor3 and Factor4
            // only relate millimetres to points, so they do not depend on dpi and are left alone.
            Factor5 = dpi;
            Factor6 = Factor1 / dpi;
            Factor7 = dpi / Factor2;
            Factor8 = Factor2 / dpi;
            DpiX = dpi;
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        public static void reflushData() {
            // Each slot is overwritten rather than the array being replaced, so the same array
            // instances remain in use. The loop bound comes from the existing array, so it must be
            // the same length as the freshly built one or the index throws. IntensityDesc and the
            // paths do not come from resources and are not touched.
            for (int i = 0; i < IntegrityDesc.Length; i++) {
                string[] IntegrityDesc1 = { RentaRo.Properties.Resources.String127, RentaRo.Properties.Resources.String130, RentaRo.Properties.Resources.String131, RentaRo.Properties.Resources.String132 };
                IntegrityDesc[i] = IntegrityDesc1[i];
            }
            for (int i = 0; i < DefectTypeDesc.Length; i++)
            {
                string[] DefectTypeDesc1 = { RentaRo.Properties.Resources.String133, RentaRo.Properties.Resources.String134, RentaRo.Properties.Resources.String135, RentaRo.Properties.Resources.String136, RentaRo.Properties.Resources.String137,RentaRo.Properties.Resources.String138, RentaRo.Properties.Resources.String139, RentaRo.Properties.Resources.String140,RentaRo.Properties.Resources.String141 };
                DefectTypeDesc[i] = DefectTypeDesc1[i];
            }
            for (int i = 0; i < DefectGradeDesc.Length; i++)
            {
                string[] DefectGradeDesc1 = { RentaRo.Properties.Resources.String133, RentaRo.Properties.Resources.String142, RentaRo.Properties.Resources.String143, RentaRo.Properties.Resources.String144 };
                DefectGradeDesc[i] = DefectGradeDesc1[i];
            }
            for (int i = 0; i < PileTypeDesc.Length; i++)
            {
                string[] PileTypeDesc1 = { RentaRo.Properties.Resources.String145, RentaRo.Properties.Resources.String146 };
                PileTypeDesc[i] = PileTypeDesc1[i];
            }
            for (int i = 0; i < PileShapeDesc.Length; i++)
            {
                string[] PileShapeDesc1 = { RentaRo.Properties.Resources.String147, RentaRo.Properties.Resources.String148 };
                PileShapeDesc[i] = PileShapeDesc1[i];
            }
        }
    }
}
