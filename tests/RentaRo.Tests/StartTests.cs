/*
 * Tests for the start window and start-up language settings, driven through private members by
 * reflection. Field reads a private instance field by name, and InFolder runs an action with a
 * different working folder and then restores the old one. One test shows the window modally and
 * clicks its close panel from a timer. Another rewrites the shipped config.dat and checks that a
 * key launches its entry. The third saves a language and reloads the settings singleton. The Start
 * collection keeps these tests from running alongside each other, because they change the
 * process-wide working folder, the config file, culture and static state.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using VeldaDex.PIT;
using Xunit;

namespace RentaRo.Tests
{
    // FrmStartForm reads Carousel\dist\img\config.dat beside the program, whatever the working
    // folder, so these tests change them and run alone.
    [CollectionDefinition("Start", DisableParallelization = true)]
    public class StartCollection { }

    [Collection("Start")]
    public class StartTests
    {
        /// <summary>
        /// Throws NullReferenceException if no private instance field has that name.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void InFolder(string dir, Action act)
        {
            // The working folder belongs to the whole process, so it is put back in finally even
            // when the action throws.
            var old = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try { act(); } finally { Environment.CurrentDirectory = old; }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void Start_window_and_About_show_and_close_on_the_close_button(int type)
        {
            // the Carousel folder the program ships, copied beside the tests
            InFolder(AppDomain.CurrentDomain.BaseDirectory, () =>
            {
                // Type 1 is expected to be the About view: the version label and close panel show
                // at once. Type 0 shows them only later, or not at all.
                var form = new FrmStartForm(type);
                var close = Field<Panel>(form, "panel1");
                var version = Field<Label>(form, "lblVersion");
                bool versionShown = false, closeAtOnce = false;
                // A Forms timer ticks on the UI thread, so its handler can read and click the
                // form's controls while ShowDialog runs.
                var poll = new System.Windows.Forms.Timer { Interval = 100 };
                // After 10 seconds without a visible close panel, the form is closed instead.
                // ShowDialog then does not return OK, and the assertion below fails.
                var deadline = DateTime.Now.AddSeconds(10);
                form.Shown += (s, e) =>
                {
                    versionShown = version.Visible && version.Text.EndsWith(typeof(FrmStartForm).Assembly.GetName().Version.ToString());
                    closeAtOnce = close.Visible;
                    poll.Start();
                };
                // the close button shows at once (About) or after the start window's timer
                poll.Tick += (s, e) =>
                {
                    // OnClick is protected, so it is invoked by reflection to act as a user click
                    // on the panel.
                    if (close.Visible)
                        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(close, new object[] { EventArgs.Empty });
                    else if (DateTime.Now > deadline)
                        form.Close();
                };
                Assert.Equal(DialogResult.OK, form.ShowDialog());
                // The timer is disposed only after the modal loop has ended, so no tick can reach
                // a disposed form.
                poll.Dispose();
                form.Dispose();
                Assert.Equal(type == 1, versionShown);
                Assert.Equal(type == 1, closeAtOnce);
            });
        }

        [Fact]
        public void CsharpFunction_opens_the_url_of_the_clicked_key_from_config_dat()
        {
            // A unique temp folder keeps repeated runs apart.
            var dir = Path.Combine(Path.GetTempPath(), "StartTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Carousel", "dist", "img", "config.dat");
            // The shipped contents are kept so that the finally block can restore them for the
            // other tests.
            var shipped = File.ReadAllText(config);
            try
            {
                var script = Path.Combine(dir, "open.sh");
                var mark = Path.Combine(dir, "opened");
                File.WriteAllText(script, "#!/bin/sh\ntouch '" + mark + "'\n");
                Process.Start("chmod", "+x '" + script + "'").WaitForExit();
                // Each line is "key,target". The key " 2 " has padding and the script path has a
                // trailing space, so the test passes only if both are tolerated.
                File.WriteAllText(config, "1,http://127.0.0.1/\r\n2," + script + " \r\n");
                // started from another folder, as through a shortcut
                InFolder(dir, () =>
                {
                    using (var form = new FrmStartForm(1))
                        form.CsharpFunction(" 2 ");
                });
                // The process starts asynchronously, so the test waits up to 50 × 100 ms = 5
                // seconds for the marker file.
                for (int i = 0; i < 50 && !File.Exists(mark); i++)
                    Thread.Sleep(100);
                Assert.True(File.Exists(mark));
            }
            finally { File.WriteAllText(config, shipped); Directory.Delete(dir, true); }
        }

        [Fact]
        public void Saved_language_selects_the_UI_culture_at_start()
        {
            var dir = Path.Combine(Path.GetTempPath(), "StartTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var oldPath = CPITGlobal.ConfigPath;
            var oldCulture = Thread.CurrentThread.CurrentUICulture;
            // This private static field caches the settings singleton. Setting it to null makes
            // the next Instance read the file again.
            var instance = typeof(CPITUIArgs).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                CPITGlobal.ConfigPath = Path.Combine(dir, "UIConfig.cfg");
                // tsmiEnglish_Click: store the language and save the settings
                CPITUIArgs.Instance.LanguageType = 1;
                Assert.True(new CPITUIConfig(CPITGlobal.ConfigPath).SaveSysArgs(CPITUIArgs.Instance));
                // The in-memory value is set back to 0, so a 1 after reloading can only have come
                // from the saved file.
                CPITUIArgs.Instance.LanguageType = 0;
                // the restarted program reads the settings afresh and sets the culture as Program.Main does
                instance.SetValue(null, null);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(CPITUIArgs.Instance.LanguageType == 1 ? "en" : "zh-CN");
                // This rebuilds culture-dependent globals such as IntegrityDesc under the culture
                // just set.
                CPITGlobal.reflushData();
                Assert.Equal("en", Thread.CurrentThread.CurrentUICulture.Name);
                var rm = new ResourceManager("RentaRo.Properties.Resources", typeof(FrmStartForm).Assembly);
                Assert.Equal(rm.GetString("String127", new CultureInfo("en")), CPITGlobal.IntegrityDesc[0]);
                // the windows take their texts from the English satellites of their resources
                using (var main = new ELTEVEXMain())
                    Assert.Equal("&File", Field<ToolStripMenuItem>(main, "tsmiFile").Text);
                using (var dlg = new ELTEVEXFrmSpectrumArg(2))
                    Assert.Equal("OK", Field<Button>(dlg, "btnOK").Text);
            }
            finally
            {
                CPITGlobal.ConfigPath = oldPath;
                // The cache is cleared again so that later code reloads from the original path
                // rather than from the temp file.
                instance.SetValue(null, null);
                Thread.CurrentThread.CurrentUICulture = oldCulture;
                CPITGlobal.reflushData();
                Directory.Delete(dir, true);
            }
        }
    }
}
