/*
 * Chooses the platform URL and display name from the "platform" app setting. Values 0 and 1 select
 * their own URL settings and names, and any other integer falls back to the entries for 0. A value
 * that does not parse as an integer gives an empty string.
 */
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Windows.Forms;
using Newtonsoft.Json;
using RentaRo;
using RentaRo.Properties;

namespace VeldaDex.PIT
{
    public class Platform
    {
        /// <summary>
        /// 获取平台URL
        /// </summary>
        public static string GetPlatformURL()
        {
            string platform = ConfigHelper.GetAppConfig("platform");
            int platformNo = -1;
            if (int.TryParse(platform, out platformNo))
            {
                switch (platformNo)
                {
                    case 0:
                        return ConfigHelper.GetAppConfig("platformUrl0");
                    case 1:
                        return ConfigHelper.GetAppConfig("platformUrl1");
                    // Unknown numbers reuse platform 0's URL key, matching the default name in
                    // GetPlatformName.
                    default:
                        return ConfigHelper.GetAppConfig("platformUrl0");
                }
            }
            return "";
        }

        /// <summary>
        /// 获取平台名称
        /// </summary>
        /// <returns></returns>
        public static string GetPlatformName()
        {
            string platform = ConfigHelper.GetAppConfig("platform");
            int platformNo = -1;
            // Parses the same setting as GetPlatformURL, so the name matches the URL chosen for
            // it.
            if (int.TryParse(platform, out platformNo))
            {
                switch (platformNo)
                {
                    case 0:
                        return "示例科技";
                    case 1:
                        return "示例合作方";
                    default:
                        return "示例科技";
                }
            }
            return "";
        }
    }
}
