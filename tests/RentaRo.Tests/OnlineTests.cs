/*
 * Runs the program's online features end to end against a StandInServer on the loopback interface.
 * OnlineServer is built once per test class. It starts the server with its data under a temporary
 * folder, writes the server's addresses into the in-memory appSettings, and redirects the config
 * path and TMP. Dispose puts every one of those back. Each test seeds files into the server's data
 * folder through Put, then drives the forms by reflection: it sets private controls, invokes click
 * handlers and answers any message box or folder dialog from a WinForms timer.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using StandIn;
using VeldaDex.PIT;
using Xunit;

namespace RentaRo.Tests
{
    /// <summary>
    /// The stand-in server on a free loopback port with its data in a temp folder, and the
    /// program's server addresses (App.config appSettings) pointed at it.
    /// </summary>
    public class OnlineServer : IDisposable
    {
        /// <summary>
        /// One folder per fixture instance, because the GUID in "N" format is 32 hex digits with no
        /// separators; Data lives inside it, so the single recursive delete in Dispose removes the
        /// server data too.
        /// </summary>
        public readonly string Temp = Path.Combine(Path.GetTempPath(), "RentaRoOnline_" + Guid.NewGuid().ToString("N"));
        public readonly string Data;
        public readonly string Url;
        readonly StandInServer _server;
        readonly Dictionary<string, string> _saved = new Dictionary<string, string>();
        readonly string _savedConfigPath = CPITGlobal.ConfigPath, _savedTmp = Environment.GetEnvironmentVariable("TMP");

        public OnlineServer()
        {
            Data = Path.Combine(Temp, "data");
            // Binding to port 0 makes the OS pick a free port; the listener is stopped right away
            // so StandInServer can bind that same number.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = new StandInServer(port, Data);
            _server.Start();
            Url = _server.BaseUrl;
            // Every server address the program reads is rewritten to a path under the one base
            // URL, so the tests only need to know which folder under Data each feature reads.
            SetAppSetting("cloudServerUrl", Url + "file/");
            SetAppSetting("shareStoreUrl", Url + "share");
            SetAppSetting("platformUrl0", Url + "platform");
            SetAppSetting("versionFileUrl", Url + "update/ver_info.json");
            CPITGlobal.ConfigPath = Path.Combine(Temp, "UIConfig.cfg");
            // Anything that resolves the TMP variable now lands under Temp, and so it is deleted
            // with the rest.
            Environment.SetEnvironmentVariable("TMP", Temp);
        }

        /// <summary>
        /// Mono reads appSettings once and keeps it (RefreshSection does nothing there), so the
        /// value is set in the configuration it keeps.
        /// </summary>
        void SetAppSetting(string key, string value)
        {
            // Reaches the Configuration object that ConfigurationManager's private configSystem
            // keeps, and edits its AppSettings collection in place; nothing is written to the
            // config file.
            object sys = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Configuration cfg = (Configuration)sys.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sys);
            KeyValueConfigurationCollection settings = cfg.AppSettings.Settings;
            // Only the first value seen for a key is kept, so a key that is set twice is still
            // restored to its value from before the fixture.
            if (!_saved.ContainsKey(key))
                _saved[key] = settings[key].Value;
            settings[key].Value = value;
            // Proves the program's own ConfigHelper reads the edited object, not a copy loaded
            // earlier.
            Assert.Equal(value, ConfigHelper.GetAppConfig(key));
        }

        public void Dispose()
        {
            _server.Stop();
            // SetAppSetting here finds each key already saved, so it only writes the old value
            // back; the loop runs over a ToList snapshot of the dictionary.
            foreach (KeyValuePair<string, string> kv in _saved.ToList())
                SetAppSetting(kv.Key, kv.Value);
            CPITGlobal.ConfigPath = _savedConfigPath;
            Environment.SetEnvironmentVariable("TMP", _savedTmp);
            Directory.Delete(Temp, true);
        }
    }

    /// <summary>
    /// xUnit builds one OnlineServer for all tests in this class and disposes it after the last
    /// one. The tests therefore share one data folder, and each uses its own device or record
    /// folder (DEV1 to DEV4, record 42) to keep out of the others' way.
    /// </summary>
    public class OnlineTests : IClassFixture<OnlineServer>
    {
        readonly OnlineServer _srv;

        public OnlineTests(OnlineServer srv)
        {
            _srv = srv;
        }

        /// <summary>
        /// Looks up the program's localized texts from the assembly that holds ServiceAPI, so
        /// expected messages are compared by resource name rather than by their wording.
        /// </summary>
        static readonly System.Resources.ResourceManager Texts = new System.Resources.ResourceManager("RentaRo.Properties.Resources", typeof(ServiceAPI).Assembly);

        internal static string Str(string name)
        {
            return Texts.GetString(name);
        }

        /// <summary>
        /// Reads a public or non-public instance field by name; this is how the tests reach the
        /// forms' designer controls.
        /// </summary>
        static object Get(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Calls a private event handler directly with a null sender and EventArgs.Empty, and it
        /// runs synchronously on the test thread.
        /// </summary>
        static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Runs act, answers the first message box it shows with its first button and returns its text.</summary>
        static string MessageOf(Action act)
        {
            string text = null;
            // A WinForms Timer ticks through the message loop, so it still fires while act is
            // blocked in a message box's modal loop.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                // Once text is set, later ticks do nothing, so only the first message box is read
                // and answered.
                if (box == null || text != null)
                    return;
                text = (string)Get(box, "msgbox_text");
                ((Button[])Get(box, "buttons"))[0].PerformClick();
            };
            timer.Start();
            act();
            timer.Dispose();
            return text;
        }

        /// <summary>
        /// Files written under Data/&lt;rel&gt; are what the server serves at the matching URL; the
        /// full local path is returned so a test can move or check the file.
        /// </summary>
        string Put(string rel, byte[] content)
        {
            string path = Path.Combine(_srv.Data, rel);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, content);
            return path;
        }

        [Fact]
        public void Cloud_window_logs_in_lists_downloads_and_deletes()
        {
            byte[] pile1 = { 1, 2, 3, 4 }, pile2 = { 5, 6 };
            Put("cloud/DEV1/工程A/1号桩.PIT", pile1);
            string second = Put("cloud/DEV1/工程A/2号桩.PIT", pile2);
            Put("cloud/DEV1/工程B/3号桩.PIT", pile2);
            using (ELTEVEXFrmCloud frm = new ELTEVEXFrmCloud())
            {
                frm.Show();
                ((TextBox)Get(frm, "tbxDevNo")).Text = "DEV1";
                // After a successful login, the first project, 工程A, is selected. The list
                // therefore holds only its two files, and 3号桩 in 工程B is not shown.
                Assert.Null(MessageOf(() => Click(frm, "btnLogin_Click")));
                Assert.True(frm.Login);
                ComboBox prj = (ComboBox)Get(frm, "cbxProject");
                Assert.Equal(new object[] { "工程A", "工程B" }, prj.Items.Cast<object>());
                ListView list = (ListView)Get(frm, "lvFileList");
                Assert.Equal(new[] { "1号桩.PIT", "2号桩.PIT" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

                // 下载勾选的文件, 同btnLoadFile_Click(它的选择目录对话框与资源管理器在这里没有)
                string dest = Path.Combine(_srv.Temp, "1号桩.PIT");
                // The form's success label is "done/total", and total comes from this private
                // count that btnLoadFile_Click would set; with 1 here, one download gives "1/1".
                frm.GetType().GetField("_totalSelectFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, 1);
                frm.Loading = true;
                // Each list item's Tag carries the file's server URL in its url field. The form's
                // download handler clears Loading and updates the label, as the next asserts
                // check.
                ServiceAPI.DownloadFile((string)Get(list.Items[0].Tag, "url"), dest);
                Assert.Equal(pile1, File.ReadAllBytes(dest));
                Assert.Equal("1/1", ((Label)Get(frm, "lblSuccesCount")).Text);
                Assert.False(frm.Loading);

                list.Items[1].Checked = true;
                // Deleting the checked 2号桩 removes the file on the server and the item from the
                // list, and it reports the String177 text.
                Assert.Equal(Str("String177"), MessageOf(() => Click(frm, "btnDelete_Click")));
                Assert.False(File.Exists(second));
                Assert.Equal(new[] { "1号桩.PIT" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                frm.Close();
            }
        }

        [Fact]
        public void Cloud_window_refuses_empty_and_unknown_device_and_reports_a_failed_download()
        {
            Put("cloud/DEV2/工程/a.PIT", new byte[] { 1 });
            using (ELTEVEXFrmCloud frm = new ELTEVEXFrmCloud())
            {
                frm.Show();
                TextBox devNo = (TextBox)Get(frm, "tbxDevNo");
                devNo.Text = "";
                // An empty device number is refused with the String173 message; an unknown one
                // gets a message naming the device.
                Assert.Equal(Str("String173"), MessageOf(() => Click(frm, "btnLogin_Click")));
                devNo.Text = "NOPE";
                Assert.Equal("设备号不存在：NOPE", MessageOf(() => Click(frm, "btnLogin_Click")));
                Assert.False(frm.Login);

                List<DownloadFileState> states = new List<DownloadFileState>();
                ServiceAPI.DownloadFileEvenHandler seen = (st, info) => states.Add(st);
                ServiceAPI.DownloadFileEven += seen;
                frm.Loading = true;
                ServiceAPI.DownloadFile(_srv.Url + "cloud/DEV2/工程/gone.PIT", Path.Combine(_srv.Temp, "gone.PIT"));
                ServiceAPI.DownloadFileEven -= seen;
                // A missing file gives exactly one event, and that event is ERROR.
                Assert.Equal(DownloadFileState.ERROR, Assert.Single(states));
                Assert.False(frm.Loading);
                frm.Close();
            }
        }

        /// <summary>Clicks 下载 and picks dir in its folder dialog.</summary>
        static void DownloadInto(ELTEVEXFrmCloud frm, string dir)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (box == null)
                    return;
                // Stops at the first dialog found, so it is answered only once. Setting
                // DialogResult closes the modal dialog, and the handler goes on with the chosen
                // folder.
                timer.Stop();
                ((FolderBrowserDialog)Get(box, "owner")).SelectedPath = dir;
                box.DialogResult = DialogResult.OK;
            };
            timer.Start();
            // Reflection wraps the handler's exceptions in TargetInvocationException. Only a
            // wrapped Win32Exception is swallowed; anything else fails the test.
            try
            {
                Click(frm, "btnLoadFile_Click");
            }
            catch (TargetInvocationException e) when (e.InnerException is System.ComponentModel.Win32Exception)
            {
                // 下载完后打开资源管理器, 它在这里没有
            }
            timer.Dispose();
        }

        [Fact]
        public void Cloud_download_after_a_failed_file_counts_afresh()
        {
            // With cbxSelectAll checked, both files are downloaded each round, and each into the
            // project subfolder P under the chosen folder.
            Put("cloud/DEV4/P/a.PIT", new byte[] { 1 });
            string b = Put("cloud/DEV4/P/b.PIT", new byte[] { 2 });
            string dir = Path.Combine(_srv.Temp, "dl");
            Directory.CreateDirectory(dir);
            List<DownloadFileState> states = new List<DownloadFileState>();
            ServiceAPI.DownloadFileEvenHandler seen = (st, info) => states.Add(st);
            using (ELTEVEXFrmCloud frm = new ELTEVEXFrmCloud())
            {
                frm.Show();
                ((TextBox)Get(frm, "tbxDevNo")).Text = "DEV4";
                Click(frm, "btnLogin_Click");
                ((CheckBox)Get(frm, "cbxSelectAll")).Checked = true;
                // Hiding b on the server makes its download fail in the first round only; it is
                // put back before the second round.
                File.Move(b, b + "~");
                DownloadInto(frm, dir);
                File.Move(b + "~", b);
                ServiceAPI.DownloadFileEven += seen;
                DownloadInto(frm, dir);
                ServiceAPI.DownloadFileEven -= seen;
                string count = ((Label)Get(frm, "lblSuccesCount")).Text;
                frm.Close();
                Assert.DoesNotContain(DownloadFileState.ERROR, states);
                Assert.Equal(new byte[] { 2 }, File.ReadAllBytes(Path.Combine(dir, "P", "b.PIT")));
                Assert.Equal("2/2", count);
            }
        }

        [Fact]
        public void Curl_download_and_upload_give_the_file_and_the_answer_each_time()
        {
            // 500 ASCII '7' bytes, sent the same way twice by one ExecuteServerAPI instance to
            // show it can be reused.
            byte[] pile = System.Text.Encoding.ASCII.GetBytes(new string('7', 500));
            Put("cloud/DEV3/P/z.PIT", pile);
            string dest = Path.Combine(_srv.Temp, "z.PIT");
            ExecuteServerAPI api = new ExecuteServerAPI();
            for (int i = 0; i < 2; i++)
            {
                Assert.True(api.FileDownload(_srv.Url + "cloud/DEV3/P/z.PIT", dest));
                Assert.Equal(pile, File.ReadAllBytes(dest));
                Assert.Equal("ok", api.FileUpload(_srv.Url + "share/temp/z.PIT", "tok", dest));
            }
            // FileDownload reports a missing server file as false.
            Assert.False(api.FileDownload(_srv.Url + "cloud/DEV3/P/gone.PIT", dest));
        }

        [Fact]
        public void Share_goes_up_with_its_logx_and_comes_back_by_code()
        {
            string dir = Path.Combine(_srv.Temp, "share");
            Directory.CreateDirectory(dir);
            string pile = Path.Combine(dir, "桩7.PITX");
            File.WriteAllText(pile, "<PIT>7</PIT>");
            File.WriteAllText(pile + ".logx", "<LOGX>7</LOGX>");
            string code;
            using (YLFrmCloudShare up = new YLFrmCloudShare(pile))
            {
                Click(up, "btnOK_Click");
                Assert.Equal(Str("String33"), ((Label)Get(up, "lblTip")).Text);
                // Uploading writes the pile and its .logx to the share store, reports String33 in
                // lblTip, and leaves the extract code in the text box for a second form to use.
                code = ((TextBox)Get(up, "txtExtractCode")).Text;
            }
            using (YLFrmCloudShare down = new YLFrmCloudShare())
            {
                ((TextBox)Get(down, "txtExtractCode")).Text = code;
                Click(down, "btnOK_Click");
                Assert.Equal(DialogResult.OK, down.DialogResult);
                // The saved name is checked with a literal backslash before the file name.
                Assert.EndsWith("\\桩7.PITX", down.SaveFileName);
                Assert.Equal("<PIT>7</PIT>", File.ReadAllText(down.SaveFileName));
                Assert.Equal("<LOGX>7</LOGX>", File.ReadAllText(down.SaveFileName + ".logx"));
            }
        }

        [Fact]
        public void Share_fetch_with_an_unknown_or_short_code_fails()
        {
            using (YLFrmCloudShare down = new YLFrmCloudShare())
            {
                TextBox code = (TextBox)Get(down, "txtExtractCode");
                Label tip = (Label)Get(down, "lblTip");
                // A well-formed but unknown code gets String38 with the server's status, (404),
                // appended.
                code.Text = "120000_none";
                Click(down, "btnOK_Click");
                Assert.Equal(Str("String38") + "(404)！", tip.Text);
                // A short code gets String38 with no status suffix. In both cases DialogResult
                // stays None, so the dialog does not close.
                code.Text = "1200";
                Click(down, "btnOK_Click");
                Assert.Equal(Str("String38"), tip.Text);
                Assert.Equal(DialogResult.None, down.DialogResult);
            }
        }

        [Fact]
        public void Platform_record_downloads_and_takes_the_analysis_back()
        {
            byte[] wave = new byte[400 * 4];
            for (int k = 0; k < 400; k++)
                BitConverter.GetBytes((float)(Math.Sin(k / 8.0) * Math.Exp(-k / 120.0))).CopyTo(wave, k * 4);
            PitData record = new PitData
            {
                BasicInfoId = 42, MachineId = "M1", PileNo = "P-42", PileDiameter = 800, PileDiameter1 = 800,
                TestTime = new DateTime(2024, 5, 1, 10, 0, 0), SampleInterval = 20, SampleLength = 400, SensorArg = 1,
                Channels = Enumerable.Range(0, 2).Select(i => new ChannelItem
                {
                    Index = i, PileLength = 10000, PileVelocity = 3500, SampleTime = new DateTime(2024, 5, 1, 10, 0, 0),
                    PileTopIndex = 5, PileBottomIndex = 300, ExpNum = 1, LowPassFilter = 2000, ChannelData = Convert.ToBase64String(wave)
                }).ToList()
            };
            // The platform record with id 42 is served from platform/42.json as the serialized
            // PitData.
            Put("platform/42.json", System.Text.Encoding.UTF8.GetBytes(JsonHelp.SerializeObject(record)));

            // The returned record carries the token the caller passed in Token.
            PitData got = ServiceAPI.DownloadPitData("tok", 42);
            Assert.Equal("tok", got.Token);
            Assert.Equal("P-42", got.PileNo);
            int chn;
            // Transfer turns the record into an analysis log, and CurChnNum = 1 makes the second
            // channel the one being edited.
            CPITAnalyseLog log = new CPITAnalyseLog(got.Transfer(out chn)) { CurChnNum = 1 };
            log.BasicInfo.PileDiameter1 = "900";
            log.ChanelList[1].RealPileLen = 12.5f;
            log.ChanelList[1].PileTopPos = 9;
            // Update copies the edited log back into the record, and UpdatePitData returns 0 when
            // the server accepts it.
            got.Update(log);
            Assert.Equal(0, ServiceAPI.UpdatePitData(got));

            PitData again = ServiceAPI.DownloadPitData("tok", 42);
            Assert.Equal(900, again.PileDiameter);
            // The real pile length of 12.5 goes back as 12500; PileDiameter1 of "900" comes back
            // in PileDiameter as 900.
            Assert.Equal(12500, again.Channels[1].PileLength);
            Assert.Equal(9, again.Channels[1].PileTopIndex);
            // Only the edited channel, index 1, is marked interpreted. On the next Transfer, chn
            // comes out as 1.
            Assert.Equal(new[] { 0, 1 }, again.Channels.Select(c => c.Interpretated));
            Assert.Equal(Convert.ToBase64String(wave), again.Channels[1].ChannelData);
            Assert.Equal(400, again.Transfer(out chn).ChanelList[1].CurDataY.Count);
            Assert.Equal(1, chn);

            // An id with no file on the server gives null.
            Assert.Null(ServiceAPI.DownloadPitData("tok", 43));
        }

        [Fact]
        public void Update_check_reads_the_version_file()
        {
            // The version file does not exist yet, so the check gives null.
            Assert.Null(ServiceAPI.GetNewestVersion());
            Put("update/ver_info.json", System.Text.Encoding.UTF8.GetBytes("{\"version\":\"1.0.1.0\",\"create_dt\":\"2024-06-01\",\"update_dsc\":\"修正\",\"level\":1,\"file_path\":\"" + _srv.Url + "update/Pit_Analyse_UpdateFile.zip\"}"));
            SoftVersion v = ServiceAPI.GetNewestVersion();
            Assert.Equal("1.0.1.0", v.Version);
            Assert.Equal(_srv.Url + "update/Pit_Analyse_UpdateFile.zip", v.FilePath);
            string current = typeof(ServiceAPI).Assembly.GetName().Version.ToString();
            Assert.False(Global.VersionComparison(current, v.Version));
            Assert.True(Global.VersionComparison("1.0.1.0", v.Version));
            Assert.False(Global.VersionComparison("1.0.10.0", "1.1.0.0"));
        }
    }
}
