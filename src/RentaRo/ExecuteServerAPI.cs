/*
 * Sends HTTP requests to a server and moves files over HTTP. The two ExecuteCommand overloads POST
 * a UTF-8 body with HttpWebRequest and return the response text, unzipping it when the response
 * says gzip. FileUpload and FileDownload use libcurl instead: each call sets up global curl state,
 * wires this object's virtual callbacks into an Easy handle, performs the transfer and tears the
 * state down. The callbacks share state through fields: ReturnJson collects the upload response
 * and _savePath tells the download writer where to append. Two transfers running at once on one
 * instance would therefore share these fields.
 */
using SeasideResearch.LibCurlNet;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace RentaRo
{
    public class ExecuteServerAPI
    {
        /// <summary>
        /// OnWriteDataUpload fills this chunk by chunk during FileUpload, and FileUpload reads it
        /// back after a successful transfer.
        /// </summary>
        public string ReturnJson;
        /// <summary>
        /// Target file for OnWriteDataDownload, set by FileDownload before the transfer starts.
        /// </summary>
        private string _savePath;

        /// <summary>
        /// Posts bodyJson as JSON with the token and a fixed devtype header, and returns the whole
        /// response body as a string. Errors raised by GetRequestStream or GetResponse are not
        /// caught here and reach the caller.
        /// </summary>
        public string ExecuteCommand(string uriAddr, string token, string bodyJson)
        {
            var uri = new Uri(uriAddr);
            GC.Collect();
            var request = WebRequest.Create(uri) as HttpWebRequest;
            // The ServicePoint is shared by requests to the same endpoint, so this connection cap
            // applies to all of them, not just this request.
            request.ServicePoint.ConnectionLimit = 65500;
            request.Proxy = null;
            // With KeepAlive off, the connection is closed after this single exchange rather than
            // reused.
            request.KeepAlive = false;
            request.Method = "POST";
            request.ContentType = "application/json";
            request.Accept = "application/json";
            request.Headers.Add("token", token);
            request.Headers.Add("devtype", "pc");

            byte[] data = Encoding.UTF8.GetBytes(bodyJson);
            // ContentLength must be the byte count, not the character count: "é" is one char but
            // two UTF-8 bytes.
            request.ContentLength = data.Length;
            using (Stream reqStream = request.GetRequestStream())
            {
                reqStream.Write(data, 0, data.Length);
            }

            using (var response = request.GetResponse() as HttpWebResponse)
            {
                var stream = response.GetResponseStream();
                // Only a Content-Encoding containing gzip gets the decompressing wrapper; any
                // other value is read as raw bytes.
                if (response.ContentEncoding.ToLower().Contains("gzip"))
                    stream = new GZipStream(stream, CompressionMode.Decompress);
                return new StreamReader(stream).ReadToEnd();
            }
        }

        /// <summary>
        /// Same POST as above, but the body is form-encoded and no token or Accept header is sent.
        /// Each header entry is appended to the Content-Type as a parameter, so entries a and b
        /// yield "application/x-www-form-urlencoded;a;b".
        /// </summary>
        public string ExecuteCommand(string uriAddr, List<string> headers, string bodyJson)
        {
            var uri = new Uri(uriAddr);
            GC.Collect();
            var request = WebRequest.Create(uri) as HttpWebRequest;
            request.ServicePoint.ConnectionLimit = 65500;
            request.Proxy = null;
            request.KeepAlive = false;
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // 调用方给的是内容类型的参数(如charset=UTF-8)
            foreach (string header in headers)
                request.ContentType += ";" + header;

            byte[] data = Encoding.UTF8.GetBytes(bodyJson);
            request.ContentLength = data.Length;
            using (Stream reqStream = request.GetRequestStream())
            {
                reqStream.Write(data, 0, data.Length);
            }

            using (var response = request.GetResponse() as HttpWebResponse)
            {
                var stream = response.GetResponseStream();
                if (response.ContentEncoding.ToLower().Contains("gzip"))
                    stream = new GZipStream(stream, CompressionMode.Decompress);
                return new StreamReader(stream).ReadToEnd();
            }
        }

        /// <summary>
        /// Uploads a file with libcurl and returns the text the server wrote back. It returns "" if
        /// Perform does not succeed and null if anything throws. The extension without its dot goes
        /// out as Content-Suffix, e.g. "report.pdf" sends "Content-Suffix: pdf".
        /// </summary>
        public virtual string FileUpload(string uriAddr, string token, string filename)
        {
            try
            {
                // Cleared so that text from an earlier upload on this instance is not prepended to
                // the new response.
                ReturnJson = null;
                string suffix = Path.GetExtension(filename).TrimStart('.');
                Curl.GlobalInit((int)CURLinitFlag.CURL_GLOBAL_ALL);

                FileStream fileToUpload = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
                Easy easy = new Easy();
                Easy.WriteFunction onWriteData = new Easy.WriteFunction(OnWriteDataUpload);
                easy.SetOpt(CURLoption.CURLOPT_WRITEFUNCTION, onWriteData);

                Easy.ReadFunction onReadData = new Easy.ReadFunction(OnReadData);
                easy.SetOpt(CURLoption.CURLOPT_READFUNCTION, onReadData);

                // The open FileStream reaches OnReadData as its extraData, which is how the read
                // callback finds the file.
                easy.SetOpt(CURLoption.CURLOPT_READDATA, fileToUpload);

                Easy.DebugFunction onDebug = new Easy.DebugFunction(OnDebug);
                easy.SetOpt(CURLoption.CURLOPT_DEBUGFUNCTION, onDebug);

                easy.SetOpt(CURLoption.CURLOPT_VERBOSE, true);

                Easy.ProgressFunction onProgress = new Easy.ProgressFunction(OnProgress);
                easy.SetOpt(CURLoption.CURLOPT_PROGRESSFUNCTION, onProgress);

                Slist slist = new Slist();
                slist.Append("Content-Type: text/xml;charset=utf8");
                slist.Append("Accept: text/html");
                slist.Append(string.Format("token:{0}", token));
                slist.Append("devtype:pc");
                slist.Append(string.Format("Content-Suffix: {0}", suffix));
                easy.SetOpt(CURLoption.CURLOPT_HTTPHEADER, slist);

                easy.SetOpt(CURLoption.CURLOPT_URL, uriAddr);

                easy.SetOpt(CURLoption.CURLOPT_POST, true);

                easy.SetOpt(CURLoption.CURLOPT_UPLOAD, true);

                // Giving the file length tells curl the size of the upload body in advance.
                easy.SetOpt(CURLoption.CURLOPT_INFILESIZE, fileToUpload.Length);
                string result = "";
                // Only CURLE_OK hands back the collected text; any other code leaves result as "".
                if (easy.Perform() == CURLcode.CURLE_OK)
                {
                    result = ReturnJson;
                }

                easy.Cleanup();
                fileToUpload.Close();
                Curl.GlobalCleanup();

                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Downloads uriAddr into savePath and returns true on CURLE_OK. FAILONERROR makes HTTP
        /// error statuses count as failures, so an error page is not saved as the file. Any
        /// exception, including one from deleting the old file, yields false.
        /// </summary>
        public virtual bool FileDownload(string uriAddr, string savePath)
        {
            try
            {
                _savePath = savePath;
                // The old file must go first because OnWriteDataDownload appends; without this,
                // new bytes would follow the previous content. File.Delete does not throw when the
                // file is absent.
                File.Delete(_savePath);
                Curl.GlobalInit((int)CURLinitFlag.CURL_GLOBAL_ALL);
                Easy easy = new Easy();
                Easy.WriteFunction onWriteData = new Easy.WriteFunction(OnWriteDataDownload);
                easy.SetOpt(CURLoption.CURLOPT_WRITEFUNCTION, onWriteData);

                Easy.DebugFunction onDebug = new Easy.DebugFunction(OnDebug);
                easy.SetOpt(CURLoption.CURLOPT_DEBUGFUNCTION, onDebug);

                easy.SetOpt(CURLoption.CURLOPT_VERBOSE, true);
                easy.SetOpt(CURLoption.CURLOPT_CONNECTTIMEOUT, 10);
                easy.SetOpt(CURLoption.CURLOPT_FILETIME, 10);

                // Curl requests gzip and decompresses the response itself, so the write callback
                // receives plain bytes.
                easy.SetOpt(CURLoption.CURLOPT_ENCODING, "gzip");
                easy.SetOpt(CURLoption.CURLOPT_FAILONERROR, true);

                Easy.ProgressFunction onProgress = new Easy.ProgressFunction(OnProgress);
                easy.SetOpt(CURLoption.CURLOPT_PROGRESSFUNCTION, onProgress);

                easy.SetOpt(CURLoption.CURLOPT_URL, uriAddr);
                bool result = false;
                if (easy.Perform() == CURLcode.CURLE_OK)
                {
                    result = true;
                }
                easy.Cleanup();
                Curl.GlobalCleanup();

                return result;
            }
            catch (Exception)
            {

                return false;
            }
        }

        /// <summary>
        /// Appends each chunk as UTF-8 text and returns size*nmemb to report every byte as handled;
        /// curl treats a smaller count as an error and stops.
        /// </summary>
        public virtual int OnWriteDataUpload(byte[] buf, int size, int nmemb, object extraData)
        {
            ReturnJson += Encoding.UTF8.GetString(buf);
            return size * nmemb;
        }

        public virtual int OnWriteDataDownload(byte[] buf, int size, int nmemb, object extraData)
        {
            // The file is opened in append mode for each chunk and closed again, so chunks land in
            // arrival order and the file only appears once data arrives.
            using (FileStream fs = new FileStream(_savePath, FileMode.Append))
            {
                fs.Write(buf, 0, buf.Length);
            }
            return size * nmemb;
        }


        /// <summary>
        /// Fills curl's buffer from the FileStream; returning 0 at end of file tells curl the
        /// upload body is complete.
        /// </summary>
        public virtual int OnReadData(byte[] buf, int size, int nmemb, object extraData)
        {
            FileStream fs = (FileStream)extraData;
            return fs.Read(buf, 0, size * nmemb);
        }

        public virtual void OnDebug(CURLINFOTYPE infoType, string msg, object extraData)
        {

        }

        /// <summary>
        /// Prints the four counters and returns 0 to let the transfer go on; a nonzero return makes
        /// curl abort it.
        /// </summary>
        public virtual int OnProgress(object extraData, double dlTotal, double dlNow, double ulTotal, double ulNow)
        {
            Console.WriteLine("Progress: {0} {1} {2} {3}", new object[] { dlTotal, dlNow, ulTotal, ulNow });
            return 0;
        }
    }
}
