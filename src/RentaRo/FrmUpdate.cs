/*
 * Shows the details of a new software version and downloads its package through ServiceAPI,
 * following progress through the static DownloadFileEven event. The form subscribes on load and
 * unsubscribes on close. START sets the progress bar maximum and DOWNLOADING moves the bar. ERROR
 * shows a message and resets the bar, and END starts the separate updater with the zip name and
 * main executable, then exits the application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RentaRo
{
    public class FrmUpdate : Form
    {
        private SoftVersion _version;
        /// <summary>
        /// The zip is saved under this name in the startup folder, and the same name is passed to
        /// the updater, so both refer to one file.
        /// </summary>
        private string zipFileName = "Pit_Analyse_UpdateFile.zip";//压缩包名字.zip
        private string zipPath = Application.StartupPath + @"\";
        /// <summary>
        /// Last computed progress, from 0 to 100.
        /// </summary>
        private float percent;
        private IContainer components;
        private Label label2;
        private ProgressBar progressBar;
        private Label label1;
        private RichTextBox tbxContent;
        private Button btnCancel;
        private Button btnUpdate;
        private Label lblProgressBar;

        public FrmUpdate(SoftVersion version)
        {
            InitializeComponent();
            _version = version;
        }

        private void FrmUpdate_Load(object sender, EventArgs e)
        {
            // The event is static, so the matching unsubscribe in FormClosed stops a closed form
            // from still receiving download events.
            ServiceAPI.DownloadFileEven += ServiceAPI_DownloadFileEven;
            var content = string.Format(Properties.Resources.String164, _version.Version + "\r\n", _version.UpdateTime + "\r\n", _version.UpdateDesc + "\r\n");
            this.tbxContent.Text = content;
        }

        private void FrmUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            ServiceAPI.DownloadFileEven -= ServiceAPI_DownloadFileEven;
        }

        /// <summary>
        /// For START and DOWNLOADING, info holds a number that int.Parse reads; a non-numeric value
        /// would throw there.
        /// </summary>
        private void ServiceAPI_DownloadFileEven(DownloadFileState state, string info)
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

        private void downFileStart(string info)
        {
            btnCancel.Enabled = false;
            btnUpdate.Enabled = false;
            // START's info becomes the bar maximum; both buttons stay disabled until END or ERROR
            // enables them again.
            progressBar.Maximum = int.Parse(info);
        }

        private void downFileLoading(string info)
        {
            progressBar.Value = int.Parse(info);
            // Value divided by Maximum, times 100: 2048 of 8192 gives 25, shown as "25%" because
            // the cast to int truncates any fraction.
            percent = (float)progressBar.Value / (float)progressBar.Maximum * 100;
            this.lblProgressBar.Text = ((int)percent).ToString() + "%";
        }

        private void downFileEnd(string info)
        {
            var localpath = Application.StartupPath + @"\RentaRoUpdate.exe";
            // The updater's arguments are "Pit_Analyse_UpdateFile.zip RentaRo.exe", and the
            // application exits right after starting it.
            string arguments = zipFileName + " RentaRo.exe";

            this.btnCancel.Enabled = true;
            this.btnUpdate.Enabled = true;
            this.progressBar.Value = progressBar.Maximum;
            System.Diagnostics.Process.Start(localpath, arguments);
            Application.Exit();

        }

        private void downFileError(string info)
        {
            MessageBox.Show(Properties.Resources.String165);
            this.btnCancel.Enabled = true;
            this.btnUpdate.Enabled = true;
            progressBar.Value = 0;
        }

        /// <summary>
        /// Starts the download of the version's file into the startup folder; any exception thrown
        /// here is caught and ignored.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                var zipFilePath = zipPath + zipFileName;//原压缩包的路径
                ServiceAPI.DownloadFile(_version.FilePath, zipFilePath);
              
            }
            catch (Exception)
            {

            }

        }

        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmUpdate));
            this.label2 = new Label();
            this.progressBar = new ProgressBar();
            this.label1 = new Label();
            this.tbxContent = new RichTextBox();
            this.btnCancel = new Button();
            this.btnUpdate = new Button();
            this.lblProgressBar = new Label();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbxContent
            // 
            resources.ApplyResources(this.tbxContent, "tbxContent");
            this.tbxContent.Name = "tbxContent";
            this.tbxContent.ReadOnly = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click_1);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            // 
            // lblProgressBar
            // 
            resources.ApplyResources(this.lblProgressBar, "lblProgressBar");
            this.lblProgressBar.Name = "lblProgressBar";
            // 
            // FrmUpdate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblProgressBar);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxContent);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpdate);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpdate";
            this.ShowIcon = false;
            this.FormClosed += new FormClosedEventHandler(this.FrmUpdate_FormClosed);
            this.Load += new EventHandler(this.FrmUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
