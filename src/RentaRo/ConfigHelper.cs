/*
 * Reads one appSettings entry by key from the application configuration file through
 * ConfigurationManager.
 */
using System.Configuration;

namespace RentaRo
{
    /// <summary>
    /// 读取App.config中appSettings的配置项
    /// </summary>
    public static class ConfigHelper
    {
        /// <summary>
        /// 获取配置项的值,没有该项时返回null
        /// </summary>
        public static string GetAppConfig(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
