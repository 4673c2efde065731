/*
 * Shows a borderless window whose web page, loaded from the Carousel folder beside the executable,
 * can call back into the form to open targets listed in a config file. With type 0 the window
 * fades in and shows the close panel after the first timer tick. Any other type shows the version
 * and the close panel at once. Clicking the panel sets DialogResult to OK, which closes the form
 * when it is shown modally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RentaRo
{
   [ComVisible(true)]
    public class FrmStartForm : Form
    {
        /// <summary>
        /// Maps keys to targets read from config.dat; CsharpFunction looks them up.
        /// </summary>
        private Dictionary<string, string> _config;
        private IContainer components;
        private WebBrowser webBrowser1;
        private Timer timer1;
        private Panel panel1;
        private Label lblVersion;

        public FrmStartForm(int type = 0)
        {
            InitializeComponent();
            _config = readConfig();
            
            var indexPage = string.Format("{0}\\Carousel\\index.html", System.IO.Path.GetDirectoryName(Application.ExecutablePath));
            webBrowser1.Navigate(indexPage);
            // ObjectForScripting exposes this ComVisible form's public members to page script as
            // window.external, which is how the page reaches CsharpFunction.
            webBrowser1.ObjectForScripting = this;
            webBrowser1.ScriptErrorsSuppressed = true;
            if (type == 0)
            {
                timer1.Enabled = true;
                this.lblVersion.Visible = false;
                // AW_BLEND | AW_VER_NEGATIVE
                Win32.AnimateWindow(this.Handle, 500, 0x80008);
            }
            else
            {
                var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                this.lblVersion.Text = Properties.Resources.String27 + version;
                this.timer1.Enabled = false;
                this.panel1.Visible = true;
            }
        }

        /// <summary>
        /// Fires once, 1500 ms after the timer starts: it shows the close panel and stops the timer
        /// so there is no second tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.panel1.Visible = true;
            this.timer1.Enabled = false;
        }

        private void panel1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// Opens the target stored under the trimmed key through the shell; an unknown key or a
        /// failed start falls back to a fixed address.
        /// </summary>
        public void CsharpFunction(string num)
        {
            try
            {
                System.Diagnostics.Process.Start(_config[num.Trim()]);
            }
            catch (Exception)
            {
                System.Diagnostics.Process.Start("http://www.vendor.example");
            }
            
        }


        /// <summary>
        /// Each line is "key,target" split on commas, and only the first two parts are kept, so a
        /// target containing a comma is cut short. A duplicate key or a line without a comma
        /// throws, and the exception leaves the constructor.
        /// </summary>
        private Dictionary<string, string> readConfig()
        {
            var dict = new Dictionary<string, string>();
            using (var sr = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Carousel\dist\img\config.dat")))
            {
                string text;
                while ((text = sr.ReadLine()) != null)
                {
                    var parts = text.Trim().Split(',');
                    dict.Add(parts[0],parts[1]);
                }
            }

            return dict;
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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmStartForm));
            this.webBrowser1 = new WebBrowser();
            this.timer1 = new Timer(this.components);
            this.panel1 = new Panel();
            this.lblVersion = new Label();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.Margin = new Padding(3, 4, 3, 4);
            this.webBrowser1.MinimumSize = new Size(23, 28);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(1167, 850);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.Url = new Uri("", UriKind.Relative);
            // 
            // timer1
            // 
            this.timer1.Interval = 1500;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Black;
            this.panel1.BackgroundImage = Properties.Resources.close3;
            this.panel1.ForeColor = Color.Transparent;
            this.panel1.Location = new Point(1113, 17);
            this.panel1.Margin = new Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(37, 45);
            this.panel1.TabIndex = 2;
            this.panel1.Visible = false;
            this.panel1.Click += new EventHandler(this.panel1_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblVersion.Location = new Point(1018, 806);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(42, 21);
            this.lblVersion.TabIndex = 3;
            this.lblVersion.Text = "版本";
            // 
            // FrmStartForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1167, 850);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.webBrowser1);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "FrmStartForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Vendor Tech";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }


}
