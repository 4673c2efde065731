/*
 * Shows each dialog modally the way the main window does, fills its controls from inside the Shown
 * event, confirms it and then checks the dialog's result properties, the list view it was given or
 * the files on disk. Run owns the modal loop and a guard timer. Find looks up controls by their
 * designer name. MakeLog builds an analysis in memory with no recording file. MainWindowTests also
 * uses Find and Run's pattern.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using VeldaDex.PIT;
using Xunit;

namespace RentaRo.Tests
{
    /// <summary>
    /// The dialogs as the main window uses them: shown modally, filled in, confirmed.
    /// Windows and drawing under Mono must not run on two test threads at once (libgdiplus/pango
    /// crash), so every test class that shows a window belongs to the "UI" collection.
    /// </summary>
    [Collection("UI")]
    public class DialogTests
    {
        /// <summary>
        /// Searches nested containers too and takes the first match. An unknown name throws
        /// IndexOutOfRangeException on the empty result, and a control of another type throws
        /// InvalidCastException.
        /// </summary>
        internal static T Find<T>(Control f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Shows the dialog, lets act fill it in once shown, and closes it if act left it open.
        /// A message box the dialog raises is closed after 5 s, so a broken job fails, not hangs.
        /// </summary>
        internal static DialogResult Run(Form f, Action act)
        {
            // A Windows Forms timer ticks only through a message loop, so it fires inside the loop
            // that ShowDialog runs. The using block disposes it once the dialog has returned.
            using (System.Windows.Forms.Timer guard = new System.Windows.Forms.Timer { Interval = 5000 })
            {
                guard.Tick += (s, e) =>
                {
                    // The timer is stopped first so it fires only once.
                    guard.Stop();
                    // OpenForms is copied because closing a form removes it from that collection
                    // during the loop. Only forms of this thread other than the dialog are closed,
                    // which lets a blocked act continue.
                    foreach (Form o in new System.Collections.ArrayList(Application.OpenForms))
                        if (o != f && !o.InvokeRequired) o.Close();
                };
                // Shown is raised once the dialog is visible and inside its modal loop, so the
                // controls exist when act sets them and clicks buttons.
                f.Shown += (s, e) =>
                {
                    // The guard starts before act so that a modal box raised by act is covered.
                    guard.Start();
                    // If act sets no result, or leaves early, the finally closes the still-open
                    // dialog, so ShowDialog returns Cancel instead of waiting.
                    try { act(); }
                    finally { if (f.Visible && f.DialogResult == DialogResult.None) f.Close(); }
                };
                return f.ShowDialog();
            }
        }

        /// <summary>An analysis of chans channels plus the average (channel 0), 1024 samples each.</summary>
        internal static CPITAnalyseLog MakeLog(int chans)
        {
            CPITData data = new CPITData();
            data.MaxYValue = 1f;
            // `<=` makes chans + 1 entries, and the index equals ChanelNum: for 3 that is channels
            // 0..3.
            for (int c = 0; c <= chans; c++)
            {
                CPITChanelData ch = new CPITChanelData();
                ch.ChanelNum = c;
                // Top 50 and toe 600 enclose the baseline at 300.
                ch.PileTopPos = 50;
                ch.PileBottomPos = 600;
                ch.BaseLinePos = 300;
                ch.RealPileLen = 12f;
                for (int i = 0; i < 1024; i++)
                {
                    // X steps by 0.02, so the 1024 samples run from 0 to 20.46.
                    ch.CurDataX.Add(i * 0.02f);
                    // A damped sine that falls to 1/e every 200 samples and has a period of 16π,
                    // about 50 samples.
                    ch.CurDataY.Add((float)(Math.Exp(-i / 200.0) * Math.Sin(i / 8.0)));
                }
                data.ChanelList.Add(ch);
            }
            CPITAnalyseLog log = new CPITAnalyseLog(data);
            // The first real channel is made current rather than the average.
            log.CurChnNum = 1;
            return log;
        }

        [Fact]
        public void SelectFile_search_selects_the_pile_by_name()
        {
            ListView lv = new ListView();
            // Item 0, "11-1.PIT", contains "1-1". Item 1 is the exact match.
            foreach (string name in new[] { "11-1.PIT", "1-1.PIT", "2-1.PITX" })
                lv.Items.Add(name);
            // -1 leaves the name box for the test to fill. The 0 in the rename test fills it from
            // item 0.
            ELTEVEXFrmSelectFile dlg = new ELTEVEXFrmSelectFile(lv, -1);

            // An exact name wins over one that only contains it.
            Assert.Equal(DialogResult.OK, Run(dlg, () =>
            {
                Find<TextBox>(dlg, "txtPileNo").Text = "1-1";
                Find<Button>(dlg, "btnOK").PerformClick();
            }));
            Assert.True(lv.Items[1].Selected);
            Assert.False(lv.Items[0].Selected);
        }

        [Fact]
        public void SelectFile_rename_moves_the_pile_with_its_analysis()
        {
            // A fresh GUID folder keeps each run apart from leftovers and from other runs.
            string dir = Path.Combine(Path.GetTempPath(), "dlg" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string oldPath = Path.Combine(dir, "A1.PIT");
                File.WriteAllText(oldPath, "pit");
                // The analysis sits beside the recording under the same path plus ".logx", and the
                // rename must carry it along.
                File.WriteAllText(oldPath + ".logx", "logx");
                ListView lv = new ListView();
                lv.Items.Add(new ListViewItem("A1.PIT") { Tag = new CTagInfo(oldPath, true) });
                ELTEVEXFrmSelectFile dlg = new ELTEVEXFrmSelectFile(lv, 0);

                Assert.Equal(DialogResult.OK, Run(dlg, () =>
                {
                    // The box opens with the pile name without its extension.
                    Assert.Equal("A1", Find<TextBox>(dlg, "txtPileNo").Text);
                    Find<TextBox>(dlg, "txtPileNo").Text = "B2";
                    Find<Button>(dlg, "btnOK").PerformClick();
                }));
                string newPath = Path.Combine(dir, "B2.PIT");
                Assert.Equal("B2", dlg.GetNewPileNO());
                Assert.Equal("B2.PIT", lv.Items[0].Text);
                Assert.Equal(newPath, ((CTagInfo)lv.Items[0].Tag).PathName);
                Assert.True(File.Exists(newPath) && File.Exists(newPath + ".logx"));
                Assert.False(File.Exists(oldPath) || File.Exists(oldPath + ".logx"));
            }
            finally
            {
                // The recursive delete runs in finally, so a failing assertion still removes the
                // folder.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Waiting_window_advances_on_a_worker_thread()
        {
            // As Program does: made, shown and pumped on its own thread.
            int first = -1, last = -1;
            // Exceptions on the worker thread are not seen by the test runner, so they are kept
            // here and asserted after Join.
            Exception error = null;
            Thread t = new Thread(() =>
            {
                try
                {
                    FrmWaiting fm = new FrmWaiting();
                    fm.Show();
                    ProgressBar bar = Find<ProgressBar>(fm, "progressBar");
                    // Each Run advances the bar. The first call sets the baseline, and five more
                    // must raise it.
                    fm.Run();
                    first = bar.Value;
                    for (int i = 0; i < 5; i++)
                        fm.Run();
                    last = bar.Value;
                    fm.Close();
                }
                catch (Exception ex) { error = ex; }
            });
            t.Start();
            t.Join();
            Assert.Null(error);
            Assert.True(last > first);
        }

        [Theory]
        [InlineData("4", 4)]
        [InlineData("", 1)]
        public void SpectrumArg_returns_the_refine_index(string typed, int expected)
        {
            ELTEVEXFrmSpectrumArg dlg = new ELTEVEXFrmSpectrumArg(2);
            Assert.Equal(DialogResult.OK, Run(dlg, () =>
            {
                Find<TextBox>(dlg, "txtValue").Text = typed;
                Find<Button>(dlg, "btnOK").PerformClick();
            }));
            Assert.Equal(expected, dlg.FreqRefineIndex);
        }

        [Fact]
        public void CalAvgWave_returns_the_chosen_channels()
        {
            CPITAnalyseLog log = MakeLog(3);
            // ChanelList is indexed by channel number, so this unchooses channel 2.
            log.ChanelList[2].CalAvgOrNot = 0;
            ELTEVEXFrmCalAvgWave dlg = new ELTEVEXFrmCalAvgWave(log);

            // Channel 1 starts chosen and is unticked; channel 2 starts unchosen.
            Assert.Equal(DialogResult.OK, Run(dlg, () =>
            {
                CheckBox first = Find<CheckBox>(dlg, "checkBox24");
                // "1/3" marks channel 1 of the three real channels.
                Assert.Equal("1/3", first.Text);
                first.Checked = false;
                Find<Button>(dlg, "btnOK").PerformClick();
            }));
            // The entries are for channels 1 to 3: 1 was unticked, 2 started unchosen, and 3 kept
            // its default of chosen.
            Assert.Equal(new[] { 0, 0, 1 }, dlg.WaveCalAvgList);
        }
    }
}
