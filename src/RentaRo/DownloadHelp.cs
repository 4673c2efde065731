/*
 * Saves remote files locally through the Qiniu DownloadManager: one method builds a URL from the
 * configured share store and an extract code, and the other signs a fixed URL with the access and
 * secret keys.
 */
using System;
using Qiniu.IO;
using Qiniu.Util;

namespace RentaRo
{
    public class DownloadHelp
    {
        public static int downloadFile(string savefilename,string extractCode)
        {
            // For example, a store base B and the code "abc" give "B/temp/abc".
            string url = string.Format("{0}/temp/{1}", ConfigHelper.GetAppConfig("shareStoreUrl"), extractCode);
            DownloadResult dr= DownloadManager.Download(url, savefilename);
            return dr.Code;
        }

        public static void downloadPrivateFile()
        {
            Mac mac = new Mac(Settings.AccessKey, Settings.SecretKey);
            string url = "http://your-bucket.cloud-storage.com/1.jpg";
            string savePath = "D:\\QFL\\saved-2.jpg";
            //下载文件到 savePath
            Console.WriteLine(DownloadManager.Download(DownloadManager.CreateSignedUrl(
              mac, url, 3600), savePath));
        }
    }
}
