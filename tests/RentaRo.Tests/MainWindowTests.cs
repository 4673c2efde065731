/*
 * Drives the main window end to end on synthetic .PIT recordings that PitFileWriter writes into a
 * temp folder for each test. Keys go straight to ProcessCmdKey, menu and wave handlers are invoked
 * by reflection, and private fields such as _controller, _isChanged and _waveList are read the
 * same way. AnswerBoxes replies to any modal box a step raises and collects the captions.
 * Assertions check the current channel's data, labels, text boxes and the ".logx" files written
 * beside the recordings. The constructor points the static configuration at the temp folder before
 * any window opens, and Dispose disposes every opened window before deleting the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using VeldaDex.PIT;
using VeldaDex.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RentaRo.Tests
{
    /// <summary>
    /// The main window as a user drives it: the recording given at start, the keys of
    /// ProcessCmdKey, the menus' handlers and the wave views' events, on .PIT recordings in a
    /// temp project folder.
    /// </summary>
    [Collection("UI")]
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own project folder.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "rentaro-main-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Every window Open creates is kept here so Dispose can dispose it, including windows a
        /// test closed itself.
        /// </summary>
        private readonly List<Form> _forms = new List<Form>();

        public MainWindowTests()
        {
            Directory.CreateDirectory(_dir);
            // These are process-wide statics. They are set before each test, and later tests see
            // whatever a test leaves in them.
            CPITGlobal.ConfigPath = Path.Combine(_dir, "UIConfig.cfg");
            CPITUIArgs.Instance.AutoSaveEnable = false;
            CPITUIArgs.Instance.ChanelToTopPos = false;
        }

        public void Dispose()
        {
            // The windows are disposed first, and then the whole folder is removed recursively.
            foreach (Form f in _forms)
                f.Dispose();
            Directory.Delete(_dir, true);
        }

        /// <summary>A pile of three channels: top at 50, toe echo at 250, 512 samples of 25 us.</summary>
        private string Pile(string name)
        {
            PitFileWriter w = new PitFileWriter { PileNo = name };
            // Three identical channels. Write returns the path of the file it wrote.
            for (int c = 0; c < 3; c++)
                w.Add(PitFileWriter.Wave(512, 50, 250));
            return w.Write(Path.Combine(_dir, name + ".PIT"));
        }

        private ELTEVEXMain Open(string file)
        {
            ELTEVEXMain form = new ELTEVEXMain(file, false);
            _forms.Add(form);
            // Show followed by DoEvents lets the window's load and show handlers run before the
            // test reads controls.
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static object Call(Form form, string method, params object[] args)
        {
            // Finds a private instance method by name. A missing name gives null and so a
            // NullReferenceException, and an exception inside the method arrives wrapped in
            // TargetInvocationException.
            return typeof(ELTEVEXMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        private static T Field<T>(Form form, string name)
        {
            return (T)typeof(ELTEVEXMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Key(Form form, Keys key)
        {
            Message msg = new Message();
            // The key goes in as keyData with an empty Message, so no focus or real key event is
            // needed. The return value is ignored.
            Call(form, "ProcessCmdKey", msg, key);
        }

        private static CPITChanelData Chanel(Form form)
        {
            // This reads through the controller on each call, so it follows any change of the
            // current channel.
            return Field<CPITController>(form, "_controller").CurAnalyseLog.GetCurChanelData();
        }

        /// <summary>
        /// Runs act while a timer answers the message boxes it raises; returns their captions.
        /// </summary>
        private static List<string> AnswerBoxes(Form main, DialogResult answer, Action act)
        {
            List<string> captions = new List<string>();
            // Timer here is the Windows Forms timer. It ticks only while a message loop runs,
            // which is the loop of a modal box act opens.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form o in new System.Collections.ArrayList(Application.OpenForms))
                    {
                        // A null main matches no form, so every modal form is answered. Setting
                        // DialogResult closes a modal form and lets act continue.
                        if (o != main && o.Modal)
                        {
                            captions.Add(o.Text);
                            o.DialogResult = answer;
                        }
                    }
                };
                timer.Start();
                act();
            }
            return captions;
        }

        [Fact]
        public void A_pile_analysed_with_the_keys_and_saved_comes_back_on_reopening()
        {
            string file = Pile("1-1");
            // The second pile makes the project count two recordings, hence "0/2".
            Pile("1-2");
            ELTEVEXMain form = Open(file);
            Assert.Equal("1-1", DialogTests.Find<TextBox>(form, "txtPileNo").Text);
            Assert.Equal("0/2", DialogTests.Find<Label>(form, "lbAnaCnt").Text);
            // The recording is a velocity wave: W (integrate) does nothing until it is differentiated.
            float sample = Chanel(form).CurDataY[100];
            Key(form, Keys.W);
            Assert.Equal(sample, Chanel(form).CurDataY[100]);

            // Click on the second view (channel 1) makes it current; the keys mark top and toe.
            Call(form, "eltevexWave_WaveClickEvent", null, new WaveClickEventArgs(1));
            Assert.Equal(1, Field<CPITController>(form, "_controller").CurAnalyseLog.CurChnNum);
            // T and Y mark at the current BaseLinePos, so setting it first chooses where each mark
            // lands: 60 and 260.
            Chanel(form).BaseLinePos = 60;
            Key(form, Keys.T);
            Chanel(form).BaseLinePos = 260;
            Key(form, Keys.Y);
            Assert.Equal(60, Chanel(form).PileTopPos);
            Assert.Equal(260, Chanel(form).PileBottomPos);
            // Fixed length 10 m over 200 samples of 25 us: 2 * 10 / 0.005 s = 4000 m/s.
            Assert.Equal("4.00", DialogTests.Find<TextBox>(form, "txtPileSpeed").Text);

            // 160 lies between top 60 and toe 260, so F2 is accepted. Compare the refused defect
            // in the next test.
            Chanel(form).BaseLinePos = 160;
            Key(form, Keys.F2);
            Assert.Single(Chanel(form).DefectList);
            // The resource text is looked up rather than written out, so the check holds for any
            // language.
            Assert.Contains(OnlineTests.Str("String24"), DialogTests.Find<TextBox>(form, "txtIntegrityDetail").Text);

            // The digital filter takes the boxes; integrate, then undo it.
            DialogTests.Find<TextBox>(form, "txtLowPass").Text = "5000";
            Key(form, Keys.B);
            Assert.Equal(5000, Chanel(form).LowPass);
            // The value before the step is kept so Undo can be checked against it, not against a
            // fixed number.
            int integral = Chanel(form).IntegralOrNot;
            Call(form, "tsmiDifferentiate_Click", null, EventArgs.Empty);
            Assert.Equal(1, Chanel(form).IntegralOrNot);
            Call(form, "tsmiUndo_Click", null, EventArgs.Empty);
            Assert.Equal(integral, Chanel(form).IntegralOrNot);

            // These boxes are filled before F3 so the save writes them into the ".logx" file, and
            // the reopened window must show them again.
            DialogTests.Find<TextBox>(form, "txtDesignTopHeight").Text = "12.5";
            DialogTests.Find<DateTimePicker>(form, "dtTestTime").Value = new DateTime(2024, 6, 7, 8, 9, 10);
            Key(form, Keys.F3);
            Assert.True(File.Exists(file + ".logx"));
            // One of two recordings now has an analysis.
            Assert.Equal("1/2", DialogTests.Find<Label>(form, "lbAnaCnt").Text);
            form.Close();

            // Reopening the same recording loads its ".logx": current channel, marks, filter,
            // defect and boxes.
            form = Open(file);
            Assert.Equal(1, Field<CPITController>(form, "_controller").CurAnalyseLog.CurChnNum);
            Assert.Equal(60, Chanel(form).PileTopPos);
            Assert.Equal(260, Chanel(form).PileBottomPos);
            Assert.Equal(5000, Chanel(form).LowPass);
            Assert.Single(Chanel(form).DefectList);
            Assert.Equal("12.5", DialogTests.Find<TextBox>(form, "txtDesignTopHeight").Text);
            Assert.Equal(new DateTime(2024, 6, 7, 8, 9, 10), DialogTests.Find<DateTimePicker>(form, "dtTestTime").Value);
        }

        [Fact]
        public void A_defect_outside_top_and_toe_is_refused_and_leaves_the_pile_unchanged()
        {
            ELTEVEXMain form = Open(Pile("2-1"));
            // Puts the baseline 10 samples past the toe, outside the top–toe range.
            Chanel(form).BaseLinePos = Chanel(form).PileBottomPos + 10;
            List<string> boxes = AnswerBoxes(form, DialogResult.OK, () => Key(form, Keys.F2));
            // Exactly one box is raised, with the resource caption checked here.
            Assert.Equal(new[] { OnlineTests.Str("String22") }, boxes);
            Assert.Empty(Chanel(form).DefectList);
            // The refusal must not mark the pile as changed either.
            Assert.False(Field<bool>(form, "_isChanged"));
        }

        [Fact]
        public void Switching_piles_asks_to_save_and_cancel_keeps_the_pile()
        {
            string first = Pile("3-1");
            string second = Pile("3-2");
            ELTEVEXMain form = Open(first);
            ListView list = DialogTests.Find<ListView>(form, "lvPileList");
            Key(form, Keys.R);
            // R leaves the pile changed, so leaving it triggers the save prompt.
            Assert.True(Field<bool>(form, "_isChanged"));

            // The list order is not assumed, so the item is picked by its text.
            ListViewItem other = list.Items[0].Text == "3-2.PIT" ? list.Items[0] : list.Items[1];
            AnswerBoxes(form, DialogResult.Cancel, () => other.Selected = true);
            Assert.Equal("3-1", DialogTests.Find<TextBox>(form, "txtPileNo").Text);

            // Answering No switches piles without writing the first pile's analysis.
            AnswerBoxes(form, DialogResult.No, () => other.Selected = true);
            Assert.Equal("3-2", DialogTests.Find<TextBox>(form, "txtPileNo").Text);
            Assert.False(File.Exists(first + ".logx"));

            Key(form, Keys.R);
            // The second pile is changed again. Answering Yes saves its ".logx" before the first
            // pile comes back.
            AnswerBoxes(form, DialogResult.Yes, () => list.Items[other.Index == 0 ? 1 : 0].Selected = true);
            Assert.Equal("3-1", DialogTests.Find<TextBox>(form, "txtPileNo").Text);
            Assert.True(File.Exists(second + ".logx"));
        }

        [Fact]
        public void Deleting_the_current_pile_removes_it_with_its_analysis()
        {
            string first = Pile("4-1");
            Pile("4-2");
            ELTEVEXMain form = Open(first);
            // Saving first gives the pile a ".logx", so the delete must remove both files.
            Key(form, Keys.F3);
            AnswerBoxes(form, DialogResult.Yes, () => Key(form, Keys.Delete));
            Assert.False(File.Exists(first));
            Assert.False(File.Exists(first + ".logx"));
            ListView list = DialogTests.Find<ListView>(form, "lvPileList");
            Assert.Single(list.Items);
            Assert.Equal("4-2", DialogTests.Find<TextBox>(form, "txtPileNo").Text);
            // The remaining pile 4-2 was never analysed, hence "0/1".
            Assert.Equal("0/1", DialogTests.Find<Label>(form, "lbAnaCnt").Text);
        }

        [Fact]
        public void Keys_leave_an_empty_project_and_the_test_standard_box_alone()
        {
            // A start file without extension, in a folder without recordings: F4 and F5 do nothing.
            string empty = Path.Combine(_dir, "empty");
            Directory.CreateDirectory(empty);
            // "notes" does not exist. The test passes as long as neither key throws.
            ELTEVEXMain form = Open(Path.Combine(empty, "notes"));
            Key(form, Keys.F4);
            Key(form, Keys.F5);

            // Delete typed in the editable test-standard box stays in the box.
            string file = Pile("4-3");
            form = Open(file);
            DialogTests.Find<ComboBox>(form, "cmbTestNormal").Focus();
            // DoEvents lets the focus change take effect before the key is sent.
            Application.DoEvents();
            // Yes would confirm a deletion if the window acted on Delete, so the file still
            // existing shows the key stayed in the box.
            AnswerBoxes(form, DialogResult.Yes, () => Key(form, Keys.Delete));
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void Paging_through_channels_keeps_the_current_one_in_view()
        {
            PitFileWriter w = new PitFileWriter { PileNo = "5-1" };
            for (int c = 0; c < 5; c++)
                w.Add(PitFileWriter.Wave(512, 50 + c, 250));
            ELTEVEXMain form = Open(w.Write(Path.Combine(_dir, "5-1.PIT")));
            CPITController ctrl = Field<CPITController>(form, "_controller");
            List<ELTEVEXWave> waves = Field<List<ELTEVEXWave>>(form, "_waveList");

            for (int i = 0; i < 4; i++)
                Key(form, Keys.Down);
            Assert.Equal(4, ctrl.CurAnalyseLog.CurChnNum);
            Assert.Equal(new[] { 2, 3, 4 }, waves.ConvertAll(v => v.CurChanelNum));
            Assert.Equal(2, ctrl.GetCurWaveIndex());

            for (int i = 0; i < 10; i++)
                Key(form, Keys.Down);
            Assert.Equal(5, ctrl.CurAnalyseLog.CurChnNum);
            for (int i = 0; i < 10; i++)
                Key(form, Keys.Up);
            Assert.Equal(0, ctrl.CurAnalyseLog.CurChnNum);
            Assert.Same(waves[0], ctrl.GetCurWave());
        }

        [Fact]
        public void The_average_of_chosen_channels_leaves_out_the_others_and_undo_restores_it()
        {
            PitFileWriter w = new PitFileWriter { PileNo = "6-1" };
            w.Add(PitFileWriter.Wave(512, 50, 250, 1f)).Add(PitFileWriter.Wave(512, 50, 250, 1f)).Add(PitFileWriter.Wave(512, 50, 250, 1f, 0f));
            ELTEVEXMain form = Open(w.Write(Path.Combine(_dir, "6-1.PIT")));
            CPITController ctrl = Field<CPITController>(form, "_controller");
            // Sample 250 of the average's backup is where the echo lies.
            float echoBefore = ctrl.CurAnalyseLog.ChanelList[0].BackupDataY[250];

            // One flag for each of channels 1 to 3: channel 3 is left out of the average.
            ctrl.CalAvgWave(new List<int> { 1, 1, 0 });
            float echoAfter = ctrl.CurAnalyseLog.ChanelList[0].BackupDataY[250];
            Assert.Equal(0, ctrl.CurAnalyseLog.ChanelList[3].CalAvgOrNot);
            // Only the rise is asserted, not its size.
            Assert.True(echoAfter > echoBefore);

            ctrl.Undo();
            Assert.Equal(echoBefore, ctrl.CurAnalyseLog.ChanelList[0].BackupDataY[250]);
            // Undo restores both the averaged data and channel 3's flag.
            Assert.Equal(1, ctrl.CurAnalyseLog.ChanelList[3].CalAvgOrNot);
        }

        [Fact]
        public void Batch_analysis_saves_top_toe_and_speed_of_every_pile()
        {
            string first = Pile("7-1");
            string second = Pile("7-2");
            ELTEVEXMain form = Open(first);
            // C analyses every pile in the project and saves each one, hence "2/2".
            Key(form, Keys.C);
            Assert.Equal("2/2", DialogTests.Find<Label>(form, "lbAnaCnt").Text);
            CPITAnalyseLog log = new CPITAnalyseLog(second);
            // Loading the second recording picks up the ".logx" the batch wrote.
            Assert.Equal(EFileType.LOGX, log.FileType);
            // Peak at 50, echo at 250 found at the preset 10 m: 2 * 10 m / (200 * 25 us) = 4000 m/s.
            Assert.Equal(50, log.ChanelList[1].PileTopPos);
            // The precision of 0 compares the speed rounded to whole numbers.
            Assert.Equal(4000f, log.ChanelList[1].RealPileSpeed, 0);
        }

        [Fact]
        public void A_recording_the_reader_refuses_is_reported_and_the_other_piles_open_and_analyse()
        {
            string first = Pile("7-3");
            string bad = Pile("7-4");
            // SamplePointCount, the last Int32 of the parameter block, runs the samples past the end.
            using (BinaryWriter w = new BinaryWriter(File.OpenWrite(bad)))
            {
                // 17 bytes plus 19 Int32s is 93 bytes past ParamOffset. OpenWrite does not
                // truncate, so the rest of the file keeps its bytes.
                w.Seek(PitFileWriter.ParamOffset + 17 + 19 * 4, SeekOrigin.Begin);
                w.Write(100000);
            }
            ELTEVEXMain form = null;
            // Opened with the bad pile as the start argument; the project lists both piles.
            List<string> boxes = AnswerBoxes(null, DialogResult.OK, () => form = Open(bad));
            Assert.NotEmpty(boxes);
            Assert.All(boxes, b => Assert.Equal(OnlineTests.Str("String94"), b));
            // The window falls back to the readable pile.
            Assert.Equal("7-3", DialogTests.Find<TextBox>(form, "txtPileNo").Text);

            boxes = AnswerBoxes(form, DialogResult.OK, () => Key(form, Keys.C));
            // The batch reports the bad pile once and still saves the good one, leaving "1/2".
            Assert.Equal(new[] { OnlineTests.Str("String94") }, boxes);
            Assert.True(File.Exists(first + ".logx"));
            Assert.False(File.Exists(bad + ".logx"));
            Assert.Equal("1/2", DialogTests.Find<Label>(form, "lbAnaCnt").Text);
        }

        [Fact]
        public void The_project_report_is_filled_from_the_analysed_piles_of_the_project()
        {
            string first = Pile("8-1");
            Pile("8-2");
            Pile("8-3");
            ELTEVEXMain form = Open(first);
            // the default layouts the program ships (other tests point this elsewhere)
            CPITGlobal.ProjectLayoutPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layouts", "Project") + "/";
            // The report later lists 8-1 and 8-2, so the F4 between the two saves brings the
            // second pile up. 8-3 stays unanalysed.
            Key(form, Keys.F3);
            Key(form, Keys.F4);
            Key(form, Keys.F3);

            CPITProjectLayout layout;
            Assert.True(CLayoutSerialize.ReadProjectLayout(out layout, OnlineTests.Str("String65") + ".pjr"));
            CTable model = layout.Tables[0];
            // A row is appended to the model table: one cell bound to PileNo and one Custom cell
            // with a fixed value.
            model.Rows.Add(new CRow());
            model.Rows[model.Rows.Count - 1].Cells.Add(new CCell("pile", "PileNo"));
            model.Rows[model.Rows.Count - 1].Cells.Add(new CCell("note", "Custom", "remark"));
            // prepareReport fills the layout in place and reports success.
            Assert.True((bool)Call(form, "prepareReport", layout));

            // Only the two analysed piles are taken.
            Assert.Equal(2, layout.LogList.Count);
            // There is one table per analysed pile, each ending with the appended row. Sorting
            // removes any dependence on order.
            List<string> piles = layout.Tables.ConvertAll(t => t.Rows[t.Rows.Count - 1].Cells[0].FieldValue);
            piles.Sort();
            Assert.Equal(new[] { "8-1", "8-2" }, piles);
            // A Custom cell keeps the value it was given.
            Assert.Equal("remark", layout.Tables[0].Rows[model.Rows.Count - 1].Cells[1].FieldValue);
        }

        [Fact]
        public void The_project_layout_chosen_in_the_editor_is_the_one_the_report_uses()
        {
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layouts", "Project");
            // The layouts are copied into the temp folder so saving "mine.pjr" leaves the shipped
            // folder untouched. The path is concatenated with file names, hence the trailing "/".
            CPITGlobal.ProjectLayoutPath = Path.Combine(_dir, "Project") + "/";
            Directory.CreateDirectory(CPITGlobal.ProjectLayoutPath);
            foreach (string f in Directory.GetFiles(shipped))
                File.Copy(f, CPITGlobal.ProjectLayoutPath + Path.GetFileName(f));
            CPITProjectLayout mine;
            CLayoutSerialize.ReadProjectLayout(out mine, OnlineTests.Str("String65") + ".pjr");
            mine.Titile.Text = "mine";
            CLayoutSerialize.SaveProjectLayout(mine, "mine.pjr");

            string file = Pile("9-1");
            ELTEVEXMain form = Open(file);
            Key(form, Keys.F3);
            // The timer runs while the click handler holds the editor open. It stops once it finds
            // the editor, so it acts only once.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form o in new System.Collections.ArrayList(Application.OpenForms))
                    {
                        FENLATORFrmSetProjectLayout editor = o as FENLATORFrmSetProjectLayout;
                        if (editor == null)
                            continue;
                        timer.Stop();
                        ListView list = DialogTests.Find<ListView>(editor, "lvLayoutList");
                        // as a click leaves it: only the chosen layout selected
                        list.SelectedItems.Clear();
                        list.Items[list.Items[0].Text == "mine.pjr" ? 0 : 1].Selected = true;
                        // The editor's exit handler is invoked directly with the selection in
                        // place.
                        typeof(FENLATORFrmSetProjectLayout).GetMethod("btnExit_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { null, EventArgs.Empty });
                    }
                };
                timer.Start();
                Call(form, "tsmiProjectLayout_Click", null, EventArgs.Empty);
            }
            Assert.Equal("mine.pjr", CPITUIArgs.Instance.DefProjLayout);
            // Building the report now reads the layout set as the default.
            CPITProjectLayout report = (CPITProjectLayout)Call(form, "projectReport");
            Assert.Equal("mine", report.Titile.Text);
            // The default is a process-wide setting, so it is cleared for later tests.
            CPITUIArgs.Instance.DefProjLayout = "";
        }

        [Fact]
        public void The_spectrum_readout_ignores_a_mouse_dragged_past_the_graph()
        {
            ELTEVEXMain form = Open(Pile("11-1"));
            // Any box the spectrum view raises is answered OK.
            AnswerBoxes(form, DialogResult.OK, () => Call(form, "tsmiSpectrum_Click", null, EventArgs.Empty));
            ELTEVEXSpectrum spectrum = Field<ELTEVEXSpectrum>(form, "eltevexSpectrum");
            MethodInfo move = typeof(ELTEVEXSpectrum).GetMethod("pictureBoxGraph_MouseMove", BindingFlags.Instance | BindingFlags.NonPublic);
            // One point lies left of the graph and one far to its right. The test passes if
            // neither move throws.
            foreach (int x in new[] { -30, 3 * spectrum.Width })
                move.Invoke(spectrum, new object[] { null, new MouseEventArgs(MouseButtons.Left, 0, x, 10, 0) });
        }

        [Fact]
        public void Remove_crest_smooths_only_the_marked_range_of_the_current_channel()
        {
            ELTEVEXMain form = Open(Pile("10-1"));
            CPITController ctrl = Field<CPITController>(form, "_controller");
            // Channel 1 is made current first, so the crest tools work on it.
            Call(form, "eltevexWave_WaveClickEvent", null, new WaveClickEventArgs(1));
            Call(form, "tsmiRemoveCrest_Click", null, EventArgs.Empty);
            ELTEVEXWave wave = ctrl.GetCurWave();
            Assert.True(wave.RemoveCrest);
            List<float> before = new List<float>(Chanel(form).CurDataY);
            wave.StartIndex = 240;
            wave.EndIndex = 260;
            // The range is marked on the current wave before the request, so only samples 240 to
            // 260 are smoothed. Samples 100 and 300, outside that range, must keep their exact
            // values.
            Call(form, "eltevexWave_WaveRequestEvent", wave, new WaveRequestEventArgs(1, -1, EWaveRequestType.RemoveCrest));
            List<float> after = Chanel(form).CurDataY;
            Assert.True(after[250] < before[250]);
            Assert.Equal(before[100], after[100]);
            Assert.Equal(before[300], after[300]);
        }
    }
}
