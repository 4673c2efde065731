/*
 * Starts the application in one of three ways, chosen by the first command-line argument, after
 * setting the UI culture and running the global setup calls. An existing file path opens that file
 * in the main form. Any other non-empty text is read as a "##"-separated request whose data is
 * downloaded while a waiting window runs on a second thread. No argument shows the start form and
 * then an empty main form. The waiting thread is aborted before any message box or main form
 * appears.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RentaRo.Properties;
using System.IO;
using VeldaDex.PIT;

namespace RentaRo
{
    static class Program
    {
        /// <summary>
        /// Static so that every branch and the catch in Main can abort the thread that
        /// ShowWaitingWindow runs on.
        /// </summary>
        static System.Threading.Thread WaitingThread;

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // 界面语言（0 中文，1 英文），在创建任何窗体之前设定
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CPITUIArgs.Instance.LanguageType == 1 ? "en" : "zh-CN");
            CPITGlobal.reflushData();
            RegistryControl.CreateMsp(Application.ExecutablePath);

            string filepath = "";
            if (args.Length > 0)
            { 
            filepath = args[0];
            // Leading commas are stripped, so ",,abc" becomes "abc". A value made only of commas
            // ends up empty and falls through to the start-form branch.
            while(filepath.Length > 0 && filepath[0] == ',')
                filepath = filepath.Remove(0, 1);
            }
            if (File.Exists(filepath))
            {
                Application.Run(new ELTEVEXMain(filepath, true));
            }
            else if (filepath != "")//根据dataid载入
            {
                PitData pitDataTemp = null;
                try
                {
                    WaitingThread = new System.Threading.Thread(new System.Threading.ThreadStart(ShowWaitingWindow));
                    WaitingThread.Start();

                    // For "a##b##7" this gives {"a","b","7"}. The first field is not used, the
                    // second is the id, and the third is parsed as an integer.
                    string[] argsarray = System.Text.RegularExpressions.Regex.Split(filepath, "##");

                    if (argsarray.Length < 3)
                    {
                        WaitingThread.Abort();
                        MessageBox.Show(Resources.String125+"："+filepath, Resources.String2,
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Run(new ELTEVEXMain());
                    }
                    else
                    {
                        pitDataTemp = ServiceAPI.DownloadPitData(argsarray[1], Convert.ToInt32(argsarray[2].Trim()));
                        if (pitDataTemp != null)
                        {
                            // Application.Run blocks until the main form closes, so the waiting
                            // window is stopped first.
                            WaitingThread.Abort();
                            Application.Run(new ELTEVEXMain(pitDataTemp));
                        }
                        else
                        {
                            WaitingThread.Abort();
                            MessageBox.Show(Resources.String46+"：" + VeldaDex.PIT.Platform.GetPlatformName() + ", 数据下载有误！", "提示",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Application.Run(new ELTEVEXMain()); 
                        }
                    }
                }
                catch (Exception exp)
                {
                    // Also reached when the id is not a number. A failure of the main form after the
                    // data has loaded is no loading error.
                    if (pitDataTemp != null)
                        throw;
                    WaitingThread.Abort();
                    MessageBox.Show(Resources.String46+"：" + VeldaDex.PIT.Platform.GetPlatformName() + ", 数据加载有误:"+exp.ToString(), "提示",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Run(new ELTEVEXMain());
                }
            }
            else
            {
                try
                {
                    // The start form's result is not checked; the main form opens after it closes
                    // in any case.
                    new FrmStartForm().ShowDialog();
                        Application.Run(new ELTEVEXMain());
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.ToString(), Resources.String2, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private static void ShowWaitingWindow()
        {
            
            FrmWaiting fm = new FrmWaiting();
            
            fm.Show();
            // Mono leaves the window of an aborted thread on screen, so it is closed on the abort.
            try
            {
                // The loop never ends by itself. The Abort calls in Main stop it, and the finally
                // block then closes the window.
                while (true)
                {
                    fm.Run();
                    System.Threading.Thread.Sleep(100);
                }
            }
            finally
            {
                fm.Close();
            }
        }
    }
}
