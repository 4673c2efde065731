// Stand-in for libcurl.NET (SeasideResearch.LibCurlNet), which is not served by any registry here.
// It holds only the members ExecuteServerAPI calls and does the transfer for real over HTTP with
// HttpWebRequest, calling the write, read, debug and progress callbacks as libcurl does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace SeasideResearch.LibCurlNet
{
    public enum CURLinitFlag
    {
        CURL_GLOBAL_NOTHING = 0,
        CURL_GLOBAL_SSL = 1,
        CURL_GLOBAL_WIN32 = 2,
        CURL_GLOBAL_ALL = 3
    }

    public enum CURLcode
    {
        CURLE_OK = 0,
        CURLE_UNSUPPORTED_PROTOCOL = 1,
        CURLE_URL_MALFORMAT = 3,
        CURLE_COULDNT_CONNECT = 7,
        CURLE_HTTP_RETURNED_ERROR = 22,
        CURLE_WRITE_ERROR = 23,
        CURLE_READ_ERROR = 26,
        CURLE_OPERATION_TIMEOUTED = 28,
        CURLE_ABORTED_BY_CALLBACK = 42,
        CURLE_BAD_FUNCTION_ARGUMENT = 43,
        CURLE_RECV_ERROR = 56
    }

    public enum CURLINFOTYPE
    {
        CURLINFO_TEXT = 0,
        CURLINFO_HEADER_IN = 1,
        CURLINFO_HEADER_OUT = 2,
        CURLINFO_DATA_IN = 3,
        CURLINFO_DATA_OUT = 4
    }

    public enum CURLoption
    {
        CURLOPT_WRITEFUNCTION,
        CURLOPT_READFUNCTION,
        CURLOPT_READDATA,
        CURLOPT_DEBUGFUNCTION,
        CURLOPT_VERBOSE,
        CURLOPT_PROGRESSFUNCTION,
        CURLOPT_HTTPHEADER,
        CURLOPT_URL,
        CURLOPT_POST,
        CURLOPT_UPLOAD,
        CURLOPT_INFILESIZE,
        CURLOPT_CONNECTTIMEOUT,
        CURLOPT_FILETIME,
        CURLOPT_ENCODING,
        CURLOPT_FAILONERROR
    }

    public static class Curl
    {
        /// <summary>
        /// Does nothing here and always returns CURLE_OK, whereas libcurl's global init sets up its
        /// shared SSL and socket state.
        /// </summary>
        public static CURLcode GlobalInit(int flags)
        {
            return CURLcode.CURLE_OK;
        }

        public static void GlobalCleanup()
        {
        }
    }

    /// <summary>
    /// Header lines sent with a request, "Name: value" each.
    /// </summary>
    public class Slist
    {
        internal readonly List<string> Lines = new List<string>();

        public void Append(string line)
        {
            Lines.Add(line);
        }
    }

    public class Easy
    {
        public delegate int WriteFunction(byte[] buf, int size, int nmemb, object extraData);
        public delegate int ReadFunction(byte[] buf, int size, int nmemb, object extraData);
        public delegate void DebugFunction(CURLINFOTYPE infoType, string msg, object extraData);
        public delegate int ProgressFunction(object extraData, double dlTotal, double dlNow, double ulTotal, double ulNow);

        private const int BufferSize = 16384;
        private readonly Dictionary<CURLoption, object> _options = new Dictionary<CURLoption, object>();
        private string _method = "GET";

        public CURLcode SetOpt(CURLoption option, object value)
        {
            _options[option] = value;
            // As in libcurl, the last of POST and UPLOAD decides the method (an upload is a PUT).
            if (option == CURLoption.CURLOPT_POST && Convert.ToBoolean(value))
                _method = "POST";
            else if (option == CURLoption.CURLOPT_UPLOAD && Convert.ToBoolean(value))
                _method = "PUT";
            return CURLcode.CURLE_OK;
        }

        private T Get<T>(CURLoption option) where T : class
        {
            object value;
            return _options.TryGetValue(option, out value) ? value as T : null;
        }

        private void Debug(string msg)
        {
            object verbose;
            DebugFunction debug = Get<DebugFunction>(CURLoption.CURLOPT_DEBUGFUNCTION);
            if (debug != null && _options.TryGetValue(CURLoption.CURLOPT_VERBOSE, out verbose) && Convert.ToBoolean(verbose))
                debug(CURLINFOTYPE.CURLINFO_TEXT, msg, null);
        }

        private bool Progress(double dlTotal, double dlNow, double ulTotal, double ulNow)
        {
            // The progress callback is called after each chunk whenever one is set, while libcurl
            // calls it only once CURLOPT_NOPROGRESS is turned off, an option this stub does not
            // have.
            ProgressFunction progress = Get<ProgressFunction>(CURLoption.CURLOPT_PROGRESSFUNCTION);
            return progress == null || progress(null, dlTotal, dlNow, ulTotal, ulNow) == 0;
        }

        public CURLcode Perform()
        {
            string url = Get<string>(CURLoption.CURLOPT_URL);
            Uri uri;
            if (url == null || !Uri.TryCreate(url, UriKind.Absolute, out uri))
                return CURLcode.CURLE_URL_MALFORMAT;
            if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
                return CURLcode.CURLE_UNSUPPORTED_PROTOCOL;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.Method = _method;
            // Proxies are never used here, whereas libcurl follows proxy environment variables
            // such as http_proxy; likewise, any ENCODING value below turns on gzip and deflate,
            // not just the encodings it names.
            request.Proxy = null;
            object timeout;
            // In libcurl CONNECTTIMEOUT limits only the connection phase; here it becomes
            // HttpWebRequest.Timeout, which also bounds the wait for the response.
            if (_options.TryGetValue(CURLoption.CURLOPT_CONNECTTIMEOUT, out timeout))
                request.Timeout = Convert.ToInt32(timeout) * 1000;
            // As libcurl, ENCODING asks for compressed answers and decodes them.
            if (Get<string>(CURLoption.CURLOPT_ENCODING) != null)
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            Slist headers = Get<Slist>(CURLoption.CURLOPT_HTTPHEADER);
            if (headers != null)
                foreach (string line in headers.Lines)
                    AddHeader(request, line);
            Debug(request.Method + " " + uri);

            try
            {
                if (_method != "GET")
                {
                    CURLcode sent = SendBody(request);
                    if (sent != CURLcode.CURLE_OK)
                        return sent;
                }
                HttpWebResponse response;
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException ex) when (ex.Response != null)
                {
                    // libcurl hands on the body of an error status too, unless FAILONERROR is set.
                    response = (HttpWebResponse)ex.Response;
                    object fail;
                    if (_options.TryGetValue(CURLoption.CURLOPT_FAILONERROR, out fail) && Convert.ToBoolean(fail))
                    {
                        response.Close();
                        return CURLcode.CURLE_HTTP_RETURNED_ERROR;
                    }
                }
                using (response)
                    return Receive(response);
            }
            catch (WebException ex)
            {
                Debug(ex.Message);
                // Every failure other than a timeout maps to CURLE_COULDNT_CONNECT, so a failed
                // host name lookup does not give libcurl's CURLE_COULDNT_RESOLVE_HOST.
                return ex.Status == WebExceptionStatus.Timeout ? CURLcode.CURLE_OPERATION_TIMEOUTED : CURLcode.CURLE_COULDNT_CONNECT;
            }
        }

        private static void AddHeader(HttpWebRequest request, string line)
        {
            int colon = line.IndexOf(':');
            if (colon <= 0)
                return;
            string name = line.Substring(0, colon).Trim();
            string value = line.Substring(colon + 1).Trim();
            if (string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase))
                request.ContentType = value;
            else if (string.Equals(name, "Accept", StringComparison.OrdinalIgnoreCase))
                request.Accept = value;
            else
                request.Headers[name] = value;
        }

        private CURLcode SendBody(HttpWebRequest request)
        {
            ReadFunction read = Get<ReadFunction>(CURLoption.CURLOPT_READFUNCTION);
            object readData = Get<object>(CURLoption.CURLOPT_READDATA);
            object size;
            long total = _options.TryGetValue(CURLoption.CURLOPT_INFILESIZE, out size) ? Convert.ToInt64(size) : -1;
            if (total >= 0)
                request.ContentLength = total;
            else
                request.SendChunked = true;

            using (Stream body = request.GetRequestStream())
            {
                byte[] buf = new byte[BufferSize];
                long sent = 0;
                while (read != null)
                {
                    int n = read(buf, 1, buf.Length, readData);
                    if (n < 0 || n > buf.Length)
                        return CURLcode.CURLE_READ_ERROR;
                    if (n == 0)
                        break;
                    body.Write(buf, 0, n);
                    sent += n;
                    if (!Progress(0, 0, total, sent))
                        return CURLcode.CURLE_ABORTED_BY_CALLBACK;
                }
            }
            return CURLcode.CURLE_OK;
        }

        private CURLcode Receive(HttpWebResponse response)
        {
            Debug("HTTP " + (int)response.StatusCode);
            WriteFunction write = Get<WriteFunction>(CURLoption.CURLOPT_WRITEFUNCTION);
            double total = response.ContentLength;
            double received = 0;
            try
            {
                using (Stream stream = response.GetResponseStream())
                {
                    byte[] buf = new byte[BufferSize];
                    int n;
                    while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                    {
                        byte[] chunk = new byte[n];
                        Array.Copy(buf, chunk, n);
                        if (write != null && write(chunk, 1, n, null) != n)
                            return CURLcode.CURLE_WRITE_ERROR;
                        received += n;
                        if (!Progress(total, received, 0, 0))
                            return CURLcode.CURLE_ABORTED_BY_CALLBACK;
                    }
                }
            }
            catch (IOException)
            {
                return CURLcode.CURLE_RECV_ERROR;
            }
            return CURLcode.CURLE_OK;
        }

        public void Cleanup()
        {
            _options.Clear();
        }
    }
}
