/*
 * Uploads a log file, plus its .logx settings file if one exists, under a share code, or downloads
 * both by that code into a new temporary folder. Which of the two happens is fixed by the
 * constructor used. The parameterless constructor sets download mode. The one taking a file name
 * sets upload mode and proposes a code. On a successful download, SaveFileName holds the local
 * path and DialogResult is OK.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace RentaRo
{
    public partial class YLFrmCloudShare : Form
    {
        public YLFrmCloudShare()
        {
            InitializeComponent();
            // Download mode: the user types the share code.
            _type = 1;
            label1.Text = Properties.Resources.String30;
        }

        public YLFrmCloudShare(string filename)
        {
            InitializeComponent();
            // Upload mode: the proposed code is a six-digit HHmmss time, an underscore, then the
            // file name without extension, for example 093015_run1. Tag keeps the full path that
            // gets uploaded.
            _type = 0;
            label1.Text = Properties.Resources.String31;
            txtExtractCode.Text = string.Format("{0}_{1}", DateTime.Now.ToString("HHmmss"), Path.GetFileNameWithoutExtension(filename));
            txtExtractCode.Tag = filename;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            //要上传或者下载的日志文件后缀 .PITX
            string PITX = ".PITX";
            //要上传或者下载的波形配置文件后缀 .logx
            string Logx = ".logx";

            if (_type == 0)
            {
                //上传
                lblTip.ForeColor = Color.Blue;
                lblTip.Text = Properties.Resources.String32;
                Thread.Sleep(20);
                string filePath = (string)txtExtractCode.Tag;
                // The server name is the code plus .PITX.
                int responseCode = UploadHelp.uploadData(filePath, txtExtractCode.Text.Trim() + PITX);
                if (responseCode == 200)
                {
                    //PIT日志文件上传成功，上传pit文件对应的配置文件
                    //pit文件对应的配置文件后缀+.logx
                    var logxFile = filePath + Logx;
                    //判断pit文件对应的配置文件是否存在，不存在则直接返回
                    if (File.Exists(logxFile))
                    {
                        responseCode = UploadHelp.uploadData(logxFile, txtExtractCode.Text.Trim() + PITX + Logx);
                        if (responseCode == 200)
                        {
                            lblTip.Text = Properties.Resources.String33;
                        }
                        else
                        {
                            lblTip.ForeColor = Color.Red;
                            lblTip.Text = Properties.Resources.String34 + string.Format("({0})！", responseCode);
                        }
                    }
                    else
                    {
                        // Without a settings file, a successful log upload alone counts as
                        // success.
                        lblTip.Text = Properties.Resources.String33;
                    }
                }
                else
                {
                    lblTip.ForeColor = Color.Red;
                    lblTip.Text = Properties.Resources.String35 + string.Format("({0})！", responseCode);
                }
            }
            else
            {
                //下载文件
                lblTip.ForeColor = Color.Blue;
                lblTip.Text = Properties.Resources.String36;
                // A new folder named by month, day and time under the TMP directory keeps each
                // download apart.
                string fold = string.Format("{0}\\{1}", Environment.GetEnvironmentVariable("TMP"), DateTime.Now.ToString("MMddHHmmss"));
                if (!Directory.Exists(fold)) { Directory.CreateDirectory(fold); }
                // Checked again so a folder that could not be created stops the download here.
                if (!Directory.Exists(fold))
                {
                    lblTip.ForeColor = Color.Red;
                    lblTip.Text = Properties.Resources.String37;
                    return;
                }

                string filename = txtExtractCode.Text.Trim();
                if (filename.Length > 7)
                {
                    // Drops the first seven characters, the time and underscore of the upload
                    // code, so 093015_run1 is saved as run1.PITX.
                    SaveFileName = string.Format("{0}\\{1}", fold, filename.Substring(7));
                    int downloadcnt = 0;
                    int responseCode = DownloadHelp.downloadFile(SaveFileName + PITX, txtExtractCode.Text.Trim() + PITX);
                    // Up to two more tries while the file is not on disk; the code from the last
                    // try decides the outcome.
                    while (downloadcnt < 2 && !File.Exists(SaveFileName + PITX))
                    {
                        ++downloadcnt;
                        responseCode = DownloadHelp.downloadFile(SaveFileName + PITX, txtExtractCode.Text.Trim() + PITX);
                    }
                    if (responseCode == 200)
                    {
                        // The settings file download result is not checked.
                        DownloadHelp.downloadFile(SaveFileName + PITX + Logx, txtExtractCode.Text.Trim() + PITX + Logx);
                        SaveFileName = SaveFileName + PITX;
                        // SaveFileName now holds the full .PITX path for the caller.
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        lblTip.ForeColor = Color.Red;
                        lblTip.Text = Properties.Resources.String38 + string.Format("({0})！", responseCode);
                    }
                }
                else
                {
                    // Codes of seven characters or fewer cannot hold the time prefix and a name.
                    lblTip.ForeColor = Color.Red;
                    lblTip.Text = Properties.Resources.String38;
                }
            }
        }
    }
}
