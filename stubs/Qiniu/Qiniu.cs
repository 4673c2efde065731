// Stand-in for the Qiniu cloud-storage C# SDK, which is not served by any registry here.
// It holds only what DownloadHelp calls (Qiniu.Util.Mac, Qiniu.IO.DownloadManager.Download and
// CreateSignedUrl, DownloadResult.Code) and does the download for real over HTTP.
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Qiniu.Util;

namespace Qiniu.Util
{
    /// <summary>
    /// 访问密钥对, 用于给链接签名
    /// </summary>
    public class Mac
    {
        public string AccessKey { get; private set; }
        public string SecretKey { get; private set; }

        public Mac(string accessKey, string secretKey)
        {
            AccessKey = accessKey;
            SecretKey = secretKey;
        }

        /// <summary>
        /// 签名: AccessKey:URL安全的Base64(HMAC-SHA1(SecretKey, data))
        /// </summary>
        public string Sign(string data)
        {
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(SecretKey ?? "")))
            {
                byte[] digest = hmac.ComputeHash(Encoding.UTF8.GetBytes(data));
                string b64 = Convert.ToBase64String(digest).Replace('+', '-').Replace('/', '_');
                return AccessKey + ":" + b64;
            }
        }
    }
}

namespace Qiniu.IO
{
    /// <summary>
    /// 下载结果, Code为HTTP状态码(没有收到应答时为-1)
    /// </summary>
    public class DownloadResult
    {
        public int Code { get; set; }

        public override string ToString()
        {
            return string.Format("code:{0}", Code);
        }
    }

    /// <summary>
    /// 文件下载
    /// </summary>
    public static class DownloadManager
    {
        /// <summary>
        /// 下载url指向的文件保存到saveFile, 只有成功(200)时才写文件
        /// </summary>
        public static DownloadResult Download(string url, string saveFile)
        {
            DownloadResult result = new DownloadResult();
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Proxy = null;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    result.Code = (int)response.StatusCode;
                    using (Stream st = response.GetResponseStream())
                    using (FileStream fs = new FileStream(saveFile, FileMode.Create))
                    {
                        st.CopyTo(fs);
                    }
                }
            }
            catch (WebException ex)
            {
                HttpWebResponse response = ex.Response as HttpWebResponse;
                result.Code = response != null ? (int)response.StatusCode : -1;
            }
            return result;
        }

        /// <summary>
        /// 生成带过期时间(e, Unix秒)和签名(token)的私有下载链接
        /// </summary>
        public static string CreateSignedUrl(Mac mac, string url, int expireSeconds)
        {
            long deadline = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + expireSeconds;
            string withExpire = url + (url.Contains("?") ? "&" : "?") + "e=" + deadline;
            return withExpire + "&token=" + mac.Sign(withExpire);
        }
    }
}
