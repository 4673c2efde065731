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
            // A missing or non-numeric "platform" setting gives an empty address; numbers other
            // than 0 and 1 fall back to the same address as 0.
            if (int.TryParse(platform, out platformNo))
            {
                switch (platformNo)
                {
                    case 0:
                        return "http://platform.example/tms_api_jc/public/v1/monitor/pit";
                    case 1:
                        return "http://partner.example:2000/tms_api_jc/public/v1/monitor/pit";
                    default:
                        return "http://platform.example/tms_api_jc/public/v1/monitor/pit";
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
            // Follows the same rules as GetPlatformURL: empty string when not numeric, and the 0
            // name for unknown numbers.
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
