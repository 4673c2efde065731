// Part of the Qiniu stand-in: the static key holder DownloadHelp signs private links with
// (RentaRo.Settings, not Properties.Settings), its keys read from App.config.
namespace RentaRo
{
    /// <summary>
    /// 云存储密钥(App.config的AccessKey/SecretKey)
    /// </summary>
    public static class Settings
    {
        public static string AccessKey
        {
            get { return ConfigHelper.GetAppConfig("AccessKey"); }
        }

        public static string SecretKey
        {
            get { return ConfigHelper.GetAppConfig("SecretKey"); }
        }
    }
}
