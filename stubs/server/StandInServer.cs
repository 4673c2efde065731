// Stand-in for the servers the program talks to, on HttpListener, loopback only. Everything it
// answers comes from the files in its data folder:
//   POST /file/checkMacId|projectList|fileList|delete  cloud file service, data/cloud/<device>/<project>/<file>
//   GET  /cloud/<device>/<project>/<file>               a cloud file's url
//   PUT  /share/temp/<name>, GET /share/temp/<name>     share store, data/share/temp/<name>
//   POST /platform/DownloadPitData|UpdatePitData        platform records, data/platform/<BasicInfoId>.json
//   GET  /update/<file>                                 version file and packages, data/update/
//   any  /stop                                          stops the server
using System;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public class StandInServer
    {
        readonly HttpListener _listener = new HttpListener();
        readonly ManualResetEvent _stopped = new ManualResetEvent(false);
        Thread _thread;

        public string DataDir { get; private set; }
        public string BaseUrl { get; private set; }

        public StandInServer(int port, string dataDir)
        {
            DataDir = Path.GetFullPath(dataDir);
            BaseUrl = string.Format("http://127.0.0.1:{0}/", port);
            _listener.Prefixes.Add(BaseUrl);
        }

        public void Start()
        {
            Directory.CreateDirectory(DataDir);
            _listener.Start();
            _thread = new Thread(Loop) { IsBackground = true, Name = "StandInServer" };
            _thread.Start();
        }

        public void Stop()
        {
            if (_stopped.WaitOne(0))
                return;
            _listener.Close();
            _stopped.Set();
        }

        public void WaitForStop()
        {
            _stopped.WaitOne();
        }

        void Loop()
        {
            while (!_stopped.WaitOne(0))
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = _listener.GetContext();
                }
                catch (Exception)
                {
                    break;
                }
                try
                {
                    Handle(ctx);
                }
                catch (Exception ex)
                {
                    try { Reply(ctx, 500, "text/plain", ex.Message); } catch (Exception) { }
                }
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            string path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath);
            string method = ctx.Request.HttpMethod;
            if (path == "/stop")
            {
                Reply(ctx, 200, "text/plain", "stopping");
                ThreadPool.QueueUserWorkItem(_ => Stop());
            }
            else if (method == "POST" && path.StartsWith("/file/"))
                Cloud(ctx, path.Substring("/file/".Length));
            else if (method == "POST" && path.StartsWith("/platform/"))
                Platform(ctx, path.Substring("/platform/".Length));
            else if (method == "PUT" && path.StartsWith("/share/temp/"))
                Store(ctx, path);
            else if (method == "GET")
                Serve(ctx, path);
            else
                Reply(ctx, 404, "text/plain", "not found");
        }

        #region 文件

        /// <summary>URL路径对应的数据目录下的路径, 出了数据目录时为null</summary>
        string Local(string urlPath)
        {
            string full = Path.GetFullPath(Path.Combine(DataDir, urlPath.TrimStart('/')));
            return full.StartsWith(DataDir + Path.DirectorySeparatorChar) ? full : null;
        }

        void Serve(HttpListenerContext ctx, string path)
        {
            string file = Local(path);
            if (file == null || !File.Exists(file))
            {
                Reply(ctx, 404, "text/plain", "not found");
                return;
            }
            byte[] data = File.ReadAllBytes(file);
            // 同真服务器, 请求gzip时压缩
            if ((ctx.Request.Headers["Accept-Encoding"] ?? "").Contains("gzip"))
            {
                MemoryStream packed = new MemoryStream();
                using (GZipStream gz = new GZipStream(packed, CompressionMode.Compress))
                    gz.Write(data, 0, data.Length);
                data = packed.ToArray();
                ctx.Response.AddHeader("Content-Encoding", "gzip");
            }
            Reply(ctx, 200, "application/octet-stream", data);
        }

        void Store(HttpListenerContext ctx, string path)
        {
            string file = Local(path);
            if (file == null || path.EndsWith("/"))
            {
                Reply(ctx, 400, "text/plain", "bad name");
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                ctx.Request.InputStream.CopyTo(fs);
            }
            Reply(ctx, 200, "text/plain", "ok");
        }

        #endregion

        #region 云服务

        void Cloud(HttpListenerContext ctx, string cmd)
        {
            NameValueCollection form = ParseForm(ReadBody(ctx));
            string cloud = Path.Combine(DataDir, "cloud");
            string mac = form["macId"];
            string devDir = IsName(mac) ? Path.Combine(cloud, mac) : null;
            if (cmd == "delete")
            {
                int id;
                string file = int.TryParse(form["id"], out id) && Directory.Exists(cloud)
                    ? Directory.GetFiles(cloud, "*", SearchOption.AllDirectories).FirstOrDefault(f => FileId(f) == id)
                    : null;
                if (file == null)
                {
                    ReplyCode(ctx, 1, "文件不存在", null);
                    return;
                }
                File.Delete(file);
                ReplyCode(ctx, 0, "删除成功", null);
                return;
            }
            if (string.IsNullOrEmpty(mac))
            {
                ReplyCode(ctx, -1, "缺少设备号", null);
                return;
            }
            if (devDir == null || !Directory.Exists(devDir))
            {
                ReplyCode(ctx, 1, "设备号不存在：" + mac, null);
                return;
            }
            switch (cmd)
            {
                case "checkMacId":
                    ReplyCode(ctx, 0, "成功", null);
                    break;
                case "projectList":
                    JArray prjs = new JArray(Directory.GetDirectories(devDir).Select(Path.GetFileName)
                        .OrderBy(n => n, StringComparer.Ordinal).Select(n => new JObject(new JProperty("project", n))));
                    ReplyCode(ctx, 0, "成功", prjs);
                    break;
                case "fileList":
                    string prj = form["project"];
                    string prjDir = IsName(prj) ? Path.Combine(devDir, prj) : null;
                    if (prjDir == null || !Directory.Exists(prjDir))
                    {
                        ReplyCode(ctx, 1, "工程不存在：" + prj, null);
                        return;
                    }
                    int index, size;
                    if (!int.TryParse(form["pageIndex"], out index) || index < 1) index = 1;
                    if (!int.TryParse(form["pageSize"], out size) || size < 1) size = 20;
                    string[] files = Directory.GetFiles(prjDir).OrderBy(f => f, StringComparer.Ordinal).ToArray();
                    string host = "http://" + ctx.Request.Url.Authority + "/cloud/";
                    JArray list = new JArray(files.Skip((index - 1) * size).Take(size).Select(f => new JObject(
                        new JProperty("id", FileId(f)),
                        new JProperty("macId", mac),
                        new JProperty("name", Path.GetFileName(f)),
                        new JProperty("project", prj),
                        new JProperty("url", host + Uri.EscapeDataString(mac) + "/" + Uri.EscapeDataString(prj) + "/" + Uri.EscapeDataString(Path.GetFileName(f))),
                        new JProperty("createTime", File.GetCreationTime(f).ToString("yyyy-MM-dd HH:mm:ss")),
                        new JProperty("updateTime", File.GetLastWriteTime(f).ToString("yyyy-MM-dd HH:mm:ss")))));
                    ReplyCode(ctx, 0, "成功", new JObject(new JProperty("total", files.Length), new JProperty("list", list)));
                    break;
                default:
                    Reply(ctx, 404, "text/plain", "not found");
                    break;
            }
        }

        /// <summary>
        /// 表单(a=1&amp;b=2)的各项; 不用System.Web, 它在Mono下会换掉同一进程的appSettings
        /// </summary>
        static NameValueCollection ParseForm(string body)
        {
            NameValueCollection form = new NameValueCollection();
            foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? "" : pair.Substring(eq + 1);
                form[Uri.UnescapeDataString(key.Replace('+', ' '))] = Uri.UnescapeDataString(value.Replace('+', ' '));
            }
            return form;
        }

        static bool IsName(string name)
        {
            return !string.IsNullOrEmpty(name) && name != "." && name != ".."
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>文件编号: 相对cloud目录的路径的MD5前4字节</summary>
        int FileId(string file)
        {
            string rel = file.Substring(Path.Combine(DataDir, "cloud").Length + 1).Replace('\\', '/');
            using (MD5 md5 = MD5.Create())
            {
                byte[] h = md5.ComputeHash(Encoding.UTF8.GetBytes(rel));
                return BitConverter.ToInt32(h, 0) & 0x7fffffff;
            }
        }

        void ReplyCode(HttpListenerContext ctx, int code, string msg, JToken data)
        {
            JObject jo = new JObject(new JProperty("code", code), new JProperty("msg", msg), new JProperty("data", data));
            Reply(ctx, 200, "application/json", jo.ToString(Formatting.None));
        }

        #endregion

        #region 平台

        void Platform(HttpListenerContext ctx, string cmd)
        {
            JObject sent = Parse(ReadBody(ctx));
            string file = Path.Combine(DataDir, "platform", (int)sent["BasicInfoId"] + ".json");
            JObject ret = new JObject();
            if (!File.Exists(file))
            {
                ret["result"] = 1;
                ret["info"] = "记录不存在";
            }
            else if (cmd == "DownloadPitData")
            {
                ret["result"] = 0;
                ret["info"] = Parse(File.ReadAllText(file, Encoding.UTF8));
            }
            else if (cmd == "UpdatePitData")
            {
                JObject stored = Parse(File.ReadAllText(file, Encoding.UTF8));
                foreach (JProperty p in sent.Properties())
                {
                    JArray oldChnls = stored["Channels"] as JArray;
                    JArray newChnls = p.Value as JArray;
                    if (p.Name != "Channels" || oldChnls == null || newChnls == null)
                    {
                        stored[p.Name] = p.Value;
                        continue;
                    }
                    // 提交时不带通道数据(ChannelData为空), 保留已存的波形
                    for (int i = 0; i < newChnls.Count && i < oldChnls.Count; i++)
                    {
                        foreach (JProperty cp in ((JObject)newChnls[i]).Properties())
                        {
                            if (cp.Name == "ChannelData" && string.IsNullOrEmpty((string)cp.Value))
                                continue;
                            oldChnls[i][cp.Name] = cp.Value;
                        }
                    }
                }
                File.WriteAllText(file, stored.ToString(), Encoding.UTF8);
                ret["result"] = 0;
            }
            else
            {
                Reply(ctx, 404, "text/plain", "not found");
                return;
            }
            Reply(ctx, 200, "application/json", ret.ToString(Formatting.None));
        }

        /// <summary>日期保持原样的字符串</summary>
        static JObject Parse(string json)
        {
            using (JsonTextReader reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None })
            {
                return JObject.Load(reader);
            }
        }

        #endregion

        static string ReadBody(HttpListenerContext ctx)
        {
            using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
            {
                return sr.ReadToEnd();
            }
        }

        static void Reply(HttpListenerContext ctx, int status, string type, string text)
        {
            Reply(ctx, status, type + "; charset=utf-8", Encoding.UTF8.GetBytes(text));
        }

        static void Reply(HttpListenerContext ctx, int status, string type, byte[] data)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.Close();
        }
    }
}
