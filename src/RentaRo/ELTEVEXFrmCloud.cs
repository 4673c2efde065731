/*
 * Lets a user check a device number against a cloud server, browse that device's projects and
 * files, then download checked files into a local folder or delete them on the server. The
 * constructor loads saved settings into _pitArgs and fills the device box. btnLogin_Click calls
 * checkMacId and then loadPrjList, and it fills the project combo; selecting the first project
 * raises cbxProject_SelectedIndexChanged, which calls loadFileList and tags each list row with its
 * PITFileInfo. Downloads report back through the ServiceAPI.DownloadFileEven event, whose handlers
 * share the counters zeroed by resetLoadInfo. The Loading and Login setters switch controls on and
 * off, and they overlap.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using RentaRo.Properties;
using VeldaDex.PIT;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RentaRo
{
    public partial class ELTEVEXFrmCloud : Form
    {
        /// <summary>
        /// Base address from the "cloudServerUrl" app setting; each request appends one of the
        /// endpoint names below directly to it, with no separator added.
        /// </summary>
        readonly string c_server_url = ConfigHelper.GetAppConfig("cloudServerUrl");
        const string c_server_prj = @"projectList";
        const string c_server_file = @"fileList";
        const string c_check_id = @"checkMacId";
        const string c_server_delete = @"delete";
        /// <summary>
        /// Sent as the fileType value in both the project list and the file list requests.
        /// </summary>
        const string c_server_file_tag = "1";

        /// <summary>
        /// One server client shared by all four request helpers.
        /// </summary>
        ExecuteServerAPI serverAPI = ServerAPIFactory.CreateServerAPI();
        /// <summary>
        /// Download progress state written by btnLoadFile_Click and read by the download event
        /// handlers; resetLoadInfo sets all five back to empty or zero.
        /// </summary>
        string _curLoadFileName = "";
        int _curFileSize = 0;
        float percent = 0;
        int _totalSelectFile = 0;
        int _totalloadSuccecs = 0;
        /// <summary>
        /// Filled from the settings file in the constructor; CloudDevNo is written back to disk
        /// only at the end of a successful login.
        /// </summary>
        CPITUIArgs _pitArgs;
        /// <summary>
        /// Used by refresh and file listing; tbxDevNo_TextChanged copies every edit here, so it can
        /// differ from the last number that passed checkMacId.
        /// </summary>
        string _devNo = "";
        /// <summary>
        /// While true, shows the progress label, file name, count and bar, and disables download,
        /// delete, project choice and the list; setting false enables those four even when Login is
        /// false.
        /// </summary>
        public bool Loading
        {
            get
            {
                return _loading;
            }

            set
            {
                _loading = value;
                label3.Visible = _loading;
                lblCurFileName.Visible = _loading;
                lblSuccesCount.Visible = _loading;
                progressBar.Visible = _loading;

                btnLoadFile.Enabled = !_loading;
                lvFileList.Enabled = !_loading;
                cbxProject.Enabled = !_loading;
                btnDelete.Enabled = !_loading;
            }
        }
        /// <summary>
        /// Enables or disables the refresh, project, list, download and delete controls; four of
        /// these are also set by Loading, so whichever setter ran last decides their state.
        /// </summary>
        public bool Login
        {
            get
            {
                return _login;
            }

            set
            {
                _login = value;
                btnRefresh.Enabled = _login;
                cbxProject.Enabled = _login;
                lvFileList.Enabled = _login;
                btnLoadFile.Enabled = _login;
                btnDelete.Enabled = _login;
            }
        }

        bool _loading;
        bool _login;
        /// <summary>
        /// Loading and then Login are set to false, so every action control stays disabled until a
        /// login succeeds; ReadSysArgs fills _pitArgs by reference before the saved device number
        /// is shown.
        /// </summary>
        public ELTEVEXFrmCloud()
        {
            InitializeComponent();
            this.Loading = false;
            this.Login = false;
            CPITUIConfig cfg = new CPITUIConfig(CPITGlobal.ConfigPath);
            lvFileList.ListViewItemSorter = new ListViewColumnSorter();
            cfg.ReadSysArgs(ref _pitArgs);
            _devNo = _pitArgs.CloudDevNo;
            tbxDevNo.Text = _devNo;
        }

        /// <summary>
        /// ServiceAPI.DownloadFileEven is a static event; FormClosed removes this handler, and
        /// removing it through a new delegate works because delegates with the same target and
        /// method compare equal.
        /// </summary>
        private void ELTEVEXFrmCloud_Load(object sender, EventArgs e)
        {
            ServiceAPI.DownloadFileEven += new ServiceAPI.DownloadFileEvenHandler(ServiceAPI_DownloadFileEven);
        }
        private void ELTEVEXFrmCloud_FormClosed(object sender, FormClosedEventArgs e)
        {
            ServiceAPI.DownloadFileEven -= new ServiceAPI.DownloadFileEvenHandler(ServiceAPI_DownloadFileEven);
        }

        /// <summary>
        /// Called before each download batch and after the last file of a batch finishes.
        /// </summary>
        void resetLoadInfo()
        {
            _curLoadFileName = "";
            percent = 0;
            _totalSelectFile = 0;
            _totalloadSuccecs = 0;
            _curFileSize = 0;
        }
        /// <summary>
        /// Dispatches on the reported state; states other than these four are ignored.
        /// </summary>
        void ServiceAPI_DownloadFileEven(DownloadFileState state, string info)
        {
            switch (state)
            {
                case DownloadFileState.ERROR:
                    downFileError(info);
                    break;
                case DownloadFileState.START:
                    downFileStart(info);
                    break;
                case DownloadFileState.DOWNLOADING:
                    downFileLoading(info);
                    break;
                case DownloadFileState.END:
                    downFileEnd(info);
                    break;
            }
        }

        /// <summary>
        /// info carries the file size and must parse as an int; the bar's maximum is the number of
        /// selected files, so the bar counts files, not bytes.
        /// </summary>
        void downFileStart(string info)
        {
            _curFileSize = int.Parse(info);
            progressBar.Maximum = _totalSelectFile;
        }

        /// <summary>
        /// Percent is bytes so far over the file size: with info "512" and _curFileSize 2048 the
        /// label shows the file name followed by "25%".
        /// </summary>
        void downFileLoading(string info)
        {
            progressBar.Value = _totalloadSuccecs;
            percent = (float.Parse(info) / _curFileSize) * 100;
            lblCurFileName.Text = _curLoadFileName + "   " + ((int)percent).ToString() + "%";
        }

        /// <summary>
        /// Each finished file adds one; with 3 selected the label goes 1/3, 2/3, 3/3, and at 3/3
        /// the counters are reset and the controls are enabled again.
        /// </summary>
        void downFileEnd(string info)
        {
            _totalloadSuccecs++;
            progressBar.Value = _totalloadSuccecs;
            lblSuccesCount.Text = string.Format("{0}/{1}", _totalloadSuccecs, _totalSelectFile);
            if (_totalloadSuccecs == _totalSelectFile)
            {
                resetLoadInfo();
                Loading = false;
            }

        }

        /// <summary>
        /// The counters are left as they are; the next download batch clears them through
        /// resetLoadInfo.
        /// </summary>
        void downFileError(string info)
        {
            Loading = false;
            progressBar.Value = 0;
        }

        /// <summary>
        /// Returns true only when the reply's "code" is "0"; "-1" maps to a fixed resource message,
        /// any other code uses the reply's "msg", and a reply that is not a JSON object, or any
        /// exception, also gives false with errorStr set.
        /// </summary>
        bool checkMacId(string macId, out string errorStr)
        {
            bool ret = false;
            string paras = string.Format("macId={0}", macId);
            List<string> headers = new List<string>();
            headers.Add("charset=UTF-8");
            errorStr = "";
            try
            {
                string s = serverAPI.ExecuteCommand(c_server_url + c_check_id, headers, paras);
                JObject jo = JsonConvert.DeserializeObject(s) as JObject;
                if (jo == null)
                {
                    errorStr = Resources.String174;
                    return false;
                }
                if (jo["code"].ToString() == "0")
                {
                    ret = true;
                }
                else if (jo["code"].ToString() == "-1")
                {
                    errorStr = Resources.String175;
                }
                else
                {
                    errorStr = jo["msg"].ToString();
                }

            }
            catch (Exception e)
            {
                errorStr = e.Message;
                return false;
            }

            return ret;
        }

        /// <summary>
        /// Never returns null: on any failure it returns an empty list with errorStr set, and a
        /// success reply without "data" gives an empty list with an empty errorStr; each entry of
        /// "data" supplies its "project" value.
        /// </summary>
        List<string> loadPrjList(string devNo, out string errorStr)
        {
            string paras = string.Format("macId={0}&fileType={1}", devNo, c_server_file_tag);
            List<string> headers = new List<string>();
            List<string> projectList = new List<string>();
            headers.Add("charset=UTF-8");
            errorStr = "";
            try
            {
                string s = serverAPI.ExecuteCommand(c_server_url + c_server_prj, headers, paras);
                JObject jo = JsonConvert.DeserializeObject(s) as JObject;
                if (jo == null)
                {
                    errorStr = Resources.String174;
                    return projectList;
                }
                if (jo["code"].ToString() == "0")
                {
                    if (jo["data"] != null)
                    {
                        JToken[] jd = jo["data"].ToArray();

                        for (int i = 0; i < jd.Length; i++)
                        {
                            string prjName = jd[i]["project"].ToString();
                            projectList.Add(prjName);
                        }
                    }
                }
                else
                {
                    errorStr = jo["msg"].ToString();
                }

                return projectList;
            }
            catch (Exception e)
            {
                errorStr = e.Message;
                return projectList;
            }
        }

        List<PITFileInfo> loadFileList(string devNo, string prjName, out string errorStr)
        {
            // pageIndex 1 with pageSize 9999 asks for one page holding up to 9999 files; the
            // project name is escaped so characters such as '&', '=' or spaces cannot split the
            // parameter string.
            string paras = string.Format("macId={0}&project={1}&pageIndex={2}&pageSize={3}&fileType={4}", devNo, Uri.EscapeDataString(prjName), 1, 9999, c_server_file_tag);
            List<string> headers = new List<string>();
            List<PITFileInfo> fileList = new List<PITFileInfo>();
            headers.Add("charset=UTF-8");
            errorStr = "";
            try
            {
                string s = serverAPI.ExecuteCommand(c_server_url + c_server_file, headers, paras);
                JObject jo = JsonConvert.DeserializeObject(s) as JObject;
                if (jo == null)
                {
                    errorStr = Resources.String174;
                    return fileList;
                }
                if (jo["code"].ToString() == "0")
                {
                    if (jo["data"] != null)
                    {
                        // Each entry under data.list is written back to JSON text and read into a
                        // PITFileInfo, whose id, name, url and updateTime the list, delete and
                        // download code use.
                        JToken[] fileData = jo["data"]["list"].ToArray();
                        for (int i = 0; i < fileData.Length; i++)
                        {
                            string json = fileData[i].ToString();
                            PITFileInfo fileInfo = JsonHelp.DeserializeObject<PITFileInfo>(json);

                            fileList.Add(fileInfo);
                        }
                    }
                }
                else
                {
                    errorStr = jo["msg"].ToString();
                }

                return fileList;
            }
            catch (Exception e)
            {
                errorStr = e.Message;
                return fileList;
            }
        }

        /// <summary>
        /// Success is reported only through an empty errorStr; the caller must check it after each
        /// call.
        /// </summary>
        void deleteFile(int id, out string errorStr)
        {
            List<string> headers = new List<string>();
            headers.Add("charset=UTF-8");
            errorStr = "";
            string paras = string.Format("id={0}", id);

            try
            {
                string s = serverAPI.ExecuteCommand(c_server_url + c_server_delete, headers, paras);
                JObject jo = JsonConvert.DeserializeObject(s) as JObject;
                if (jo == null)
                {
                    errorStr = Resources.String174;
                    return;
                }
                if (jo["code"].ToString() != "0")
                {
                    errorStr = jo["msg"].ToString();
                    return;
                }
            }
            catch (Exception e)
            {
                errorStr = e.Message;
            }
        }

        /// <summary>
        /// The device number is checked first, then projects are loaded; the settings are saved
        /// only after at least one project is found and selected.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            string errorStr = "";
            string devNo = tbxDevNo.Text;
            if (string.IsNullOrEmpty(devNo))
            {
                MessageBox.Show(Resources.String173);
                return;
            }
            if (!checkMacId(devNo, out errorStr))
            {
                Login = false;
                MessageBox.Show(errorStr);
                return;
            }

            _devNo = devNo;
            // Updated in memory here, but written to disk only by SaveSysArgs at the end of this
            // method.
            _pitArgs.CloudDevNo = _devNo;
            List<string> projectList = loadPrjList(devNo, out errorStr);
            if (!string.IsNullOrEmpty(errorStr))
            {
                MessageBox.Show(errorStr);
                return;
            }
            Login = true;
            cbxProject.Items.Clear();
            for (int i = 0; i < projectList.Count; i++)
            {
                cbxProject.Items.Add(projectList[i]);
            }
            // A device with no projects is sent back to the logged-out state.
            if (cbxProject.Items.Count == 0)
            {
                Login = false;
                MessageBox.Show(Resources.String176);
                return;
            }
            // After Items.Clear the index is -1, so setting 0 raises
            // cbxProject_SelectedIndexChanged, which fetches and shows that project's files.
            cbxProject.SelectedIndex = 0;
            CPITUIConfig cfg = new CPITUIConfig(CPITGlobal.ConfigPath);
            cfg.SaveSysArgs(_pitArgs);
        }

        /// <summary>
        /// Runs on every project change; after a failed fetch the error is shown and the list is
        /// still cleared, and it stays empty because loadFileList returns an empty list.
        /// </summary>
        private void cbxProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            string errorStr = "";
            string prjName = cbxProject.SelectedItem.ToString();
            List<PITFileInfo> fileList = loadFileList(_devNo, prjName, out errorStr);
            if (!string.IsNullOrEmpty(errorStr))
            {
                MessageBox.Show(errorStr);
            }
            lvFileList.BeginUpdate();
            lvFileList.Items.Clear();
            for (int i = 0; i < fileList.Count; i++)
            {
                ListViewItem item = new ListViewItem();
                item.Text = fileList[i].name;
                // The Tag carries the PITFileInfo that delete and download read back from checked
                // rows.
                item.Tag = fileList[i];
                lvFileList.Items.Add(item);
                item.SubItems.Add(fileList[i].updateTime);
            }
            lvFileList.EndUpdate();

        }

        private void lvFileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Reloads the project list for _devNo and shows the first project's files; a failed
        /// project fetch logs the form out.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            btnRefresh.Enabled = false;
            string errorStr = "";
            List<string> projectList = loadPrjList(_devNo, out errorStr);
            if (!string.IsNullOrEmpty(errorStr))
            {
                MessageBox.Show(errorStr);
                Login = false;
                return;
            }
            Login = true;
            cbxProject.Items.Clear();
            for (int i = 0; i < projectList.Count; i++)
            {
                cbxProject.Items.Add(projectList[i]);
            }
            if (cbxProject.Items.Count == 0)
            {
                MessageBox.Show(Resources.String176);
                return;
            }
            // Setting index 0 after the clear also raises cbxProject_SelectedIndexChanged, which
            // fills the list before the lines below fill it again.
            cbxProject.SelectedIndex = 0;
            string prjName = cbxProject.SelectedItem.ToString();
            List<PITFileInfo> fileList = loadFileList(_devNo, prjName, out errorStr);
            lvFileList.BeginUpdate();
            lvFileList.Items.Clear();
            for (int i = 0; i < fileList.Count; i++)
            {
                ListViewItem item = new ListViewItem();
                item.Text = fileList[i].name;
                item.Tag = fileList[i];
                lvFileList.Items.Add(item);
                item.SubItems.Add(fileList[i].updateTime);
            }
            lvFileList.EndUpdate();

            btnRefresh.Enabled = true;
        }

        private void tbxDevNo_TextChanged(object sender, EventArgs e)
        {
            _devNo = tbxDevNo.Text;
        }

        /// <summary>
        /// Checks or unchecks every row to match the box.
        /// </summary>
        private void cbxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxSelectAll.Checked)
            {
                for (int i = 0; i < lvFileList.Items.Count; i++)
                {
                    lvFileList.Items[i].Checked = true;
                }
            }
            else
            {
                for (int i = 0; i < lvFileList.Items.Count; i++)
                {
                    lvFileList.Items[i].Checked = false;
                }
            }
        }

        /// <summary>
        /// Flips each row's check mark each time the box changes, whether it is being checked or
        /// unchecked.
        /// </summary>
        private void cbxReverse_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < lvFileList.Items.Count; i++)
            {
                lvFileList.Items[i].Checked = !lvFileList.Items[i].Checked;
            }
        }

        /// <summary>
        /// Asks for confirmation first, then deletes each checked file on the server one at a time
        /// and removes its row; the first error stops the loop, and rows already deleted stay
        /// removed.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.String177,Resources.String2,MessageBoxButtons.OKCancel,MessageBoxIcon.Question)== DialogResult.Cancel)
            {
                return;
            }
            if (lvFileList.CheckedItems.Count == 0)
            {
                return;
            }
            string errorStr = "";
            int count = lvFileList.CheckedItems.Count;
            progressBar.Maximum = count;
            progressBar.Value = 0;
            Loading = true;
            // Goes from the last checked row to the first because removing a row also removes it
            // from CheckedItems, so lower indices stay valid; with 3 checked, i runs 2, 1, 0 and
            // the label reads 1/3, 2/3, 3/3.
            for (int i = count - 1; i >= 0; i--)
            {
                ListViewItem item = lvFileList.CheckedItems[i];
                PITFileInfo pitFileInfo = item.Tag as PITFileInfo;
                if (pitFileInfo != null)
                {
                    lblCurFileName.Text = pitFileInfo.name;

                    int id = pitFileInfo.id;
                    deleteFile(id, out errorStr);
                    if (!string.IsNullOrEmpty(errorStr))
                    {
                        MessageBox.Show(errorStr);
                        this.Loading = false;
                        lvFileList.EndUpdate();
                        return;
                    }
                    lblSuccesCount.Text = string.Format("{0}/{1}", (count - i).ToString(), count);                 
                    progressBar.Value += 1;
                    lvFileList.Items.Remove(item);
                    // Lets the label and bar repaint between requests, since the loop runs on the
                    // UI thread.
                    Application.DoEvents();
                }
            }
            progressBar.Value = progressBar.Maximum;
            this.Loading = false;
            if (lvFileList.Items.Count == 0)
            {
                // When no rows remain, login is run again with the text box value, which rechecks
                // the device and reloads the projects.
                btnLogin_Click(null, null);
            }
        }

        /// <summary>
        /// Downloads every checked file into a subfolder, named after the selected project, of a
        /// folder the user picks, then opens that subfolder in Explorer.
        /// </summary>
        private void btnLoadFile_Click(object sender, EventArgs e)
        {
            if (lvFileList.CheckedItems.Count == 0)
            {
                return;
            }
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            fbd.Description = Resources.String178;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                string dest = fbd.SelectedPath;
                // A path that has the Directory attribute is used as is; otherwise its parent
                // folder becomes the destination.
                FileInfo fi = new FileInfo(dest);
                if ((fi.Attributes & FileAttributes.Directory) != 0)               
                {
                    if (!Directory.Exists(dest))
                    {
                        Directory.CreateDirectory(dest);
                    }
                }
                else
                {
                    if (!Directory.Exists(fi.Directory.FullName))
                    {
                        Directory.CreateDirectory(fi.Directory.FullName);
                    }
                    dest = fi.Directory.FullName;
                }

                // 服务器给的工程名与文件名只取名字部分(末尾的点Windows也不要), 下载留在所选目录下
                string prjName = Path.GetFileName(cbxProject.SelectedItem.ToString()).TrimEnd('.');
                // 路径分隔符随系统:Mono把启动参数末尾的反斜杠当作未完的转义,起不来资源管理器
                dest = dest + Path.DirectorySeparatorChar
                            + prjName + Path.DirectorySeparatorChar;
                if (!Directory.Exists(dest))
                {
                    Directory.CreateDirectory(dest);
                }
                // The counters are cleared before the total is set, so the label starts at 0/N.
                resetLoadInfo();
                _totalSelectFile = lvFileList.CheckedItems.Count;
                lblSuccesCount.Text = string.Format("{0}/{1}", _totalloadSuccecs, _totalSelectFile);
                this.Loading = true;
                // Each checked row starts one ServiceAPI.DownloadFile call, with a 100 ms pause
                // before the next; progress and completion arrive through
                // ServiceAPI_DownloadFileEven.
                foreach (ListViewItem item in lvFileList.CheckedItems)
                {
                    PITFileInfo pitFileInfo = item.Tag as PITFileInfo;
                    if (pitFileInfo != null)
                    {
                        this._curLoadFileName = pitFileInfo.name;
                        // Only the name part of the server file name is kept, so every file lands
                        // directly in the project folder.
                        string fileName = dest + Path.GetFileName(pitFileInfo.name);
                        ServiceAPI.DownloadFile(pitFileInfo.url, fileName);
                        Thread.Sleep(100);
                    }
                }
                // The "/select," argument makes Explorer open with the project folder selected.
                System.Diagnostics.Process.Start("Explorer", "/select," + dest);
            }
        }  
    }
}
