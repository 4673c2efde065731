/*
 * Uploads a local file by one HTTP PUT to the temp folder under the shareStoreUrl from app config,
 * and returns the reply's status code, the status code of an error reply, or -1 when no reply
 * arrived.
 */
using System;
using System.IO;
using System.Net;

namespace RentaRo
{
    /// <summary>
    /// 上传文件到云分享存储, 与DownloadHelp对应
    /// </summary>
    public static class UploadHelp
    {
        /// <summary>
        /// 把本地文件以remoteName存入分享存储的temp目录, 之后可按同一名称下载。
        /// 返回HTTP状态码(200为成功, 没有收到应答时为-1)
        /// </summary>
        public static int uploadData(string localFile, string remoteName)
        {
            string url = string.Format("{0}/temp/{1}", ConfigHelper.GetAppConfig("shareStoreUrl"), remoteName);
            try
            {
                // The whole file is read into memory to set ContentLength. A missing or unreadable
                // file throws an exception that is not a WebException, so it passes on to the
                // caller.
                byte[] data = File.ReadAllBytes(localFile);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Proxy = null;
                request.Method = "PUT";
                request.ContentType = "application/octet-stream";
                request.ContentLength = data.Length;
                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(data, 0, data.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return (int)response.StatusCode;
                }
            }
            catch (WebException ex)
            {
                // HttpWebRequest throws for 4xx and 5xx replies, so a 404 still returns 404 here.
                // Failures that carry no response, such as a failed connection, give -1.
                HttpWebResponse response = ex.Response as HttpWebResponse;
                return response != null ? (int)response.StatusCode : -1;
            }
        }
    }
}
