/*
 * Exercises the pile-integrity analysis core through real files. Each test writes recordings with
 * the PitFileWriter alias W into a temp folder, loads them through CPITData, CPITAnalyseLog,
 * CPRTAnalyseLogParser or CPITController, and checks fields, waves and edits after a round trip.
 * xUnit builds a new instance for each test and calls Dispose after it, so every test gets its own
 * empty folder, and that folder is deleted with all its contents. Pit and Channel are the shared
 * helpers: Pit writes one channel per wave, and Channel returns the first recorded channel of a
 * three-channel file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using VeldaDex.PIT;
using VeldaDex.UI;
using Xunit;
using W = RentaRo.Tests.PitFileWriter;

namespace RentaRo.Tests
{
    /// <summary>The analysis core in src/VeldaDex/PIT: reading recordings, saving analyses, wave rules.</summary>
    public class AnalysisCoreTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance keeps one test's files out of another's folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "rentaro-core-" + Guid.NewGuid().ToString("N"));

        public AnalysisCoreTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// Waves become channels 1, 2, 3… in argument order. The returned path is what Write gives
        /// back, and the readers take it as is.
        /// </summary>
        private string Pit(string name, params float[][] waves)
        {
            var w = new W();
            foreach (float[] y in waves) w.Add(y);
            return w.Write(Path.Combine(dir, name));
        }

        // Three like channels, top at 50 and toe echo at 250 (10 m at 4000 m/s and 25 us).
        private CPITChanelData Channel()
        {
            // Trace of the figures above: the toe echo is 250 − 50 = 200 samples after the top,
            // and 200 × 25 µs = 5 ms of round trip, so the length is 4000 m/s × 5 ms / 2 = 10 m.
            float[] y = W.Wave(512, 50, 250);
            // Index 1, not 0, because ChanelList holds the average channel at 0 and the recorded
            // ones after it, as the tests below assert.
            return new CPITData(Pit("c.PIT", y, y, y)).ChanelList[1];
        }

        #region Jobs

        [Fact]
        public void Pit_recording_is_read_field_by_field_and_channel_by_channel()
        {
            var w = new W { ProjName = "工程A", PileNo = "桩1-2", PileLen = 12500f, Diameter1 = 800, Diameter2 = 600,
                PileShape = 1, PileType = 1, ExpandBottom = 900, Speed = 3600, HighPass = 10, LowPass = 3000,
                Integrate = 1, SensorType = 2, SampleInterval = 25, SensorArg = 1.5f };
            // Tops land at 40, 50 and 60 with no toe echo (-1), and the last argument gives peaks
            // 1, 2 and 3.
            for (int i = 0; i < 3; i++) w.Add(W.Wave(512, 40 + 10 * i, -1, i + 1));
            var d = new CPITData(w.Write(Path.Combine(dir, "a.pit")));

            Assert.True(d.ReadXmlSuccess);
            Assert.Equal(EFileType.PIT, d.FileType);
            var b = d.BasicInfo;
            // The writer's numeric diameters and expand-bottom come back as strings, SampleCount
            // is 3 because three waves were added, and 512 is the point count per channel.
            Assert.Equal(new object[] { "工程A", "桩1-2", 12500f, "800", "600", 1, 1, "900", 3600, 10, 3000, 1, 2, 25f, 1.5f, 3, 512 },
                new object[] { b.ProjName, b.PileNo, b.PrePileLen, b.PileDiameter1, b.PileDiameter2, b.PileShape, b.PileType,
                    b.ExpandBottom, b.PreSpeed, b.HighPass, b.LowPass, b.Integrate, b.SensorType, b.SampleInterval,
                    b.SensorArg, b.SampleCount, b.SamplePointCount });
            // No dates are set on w above, so these two expectations follow what W writes when
            // none are given.
            Assert.Equal("2023-05-01", b.TestTime);
            Assert.StartsWith("2023-03-31", b.BuildTime);
            // Four entries: the average channel plus the three recorded ones.
            Assert.Equal(4, d.ChanelList.Count);
            for (int k = 1; k <= 3; k++)
            {
                var c = d.ChanelList[k];
                int top = 40 + 10 * (k - 1);
                Assert.Equal(k, c.ChanelNum);
                Assert.Equal(top, c.PileTopPos);
                Assert.Equal(512, c.CurDataY.Count);
                // The time axis restarts at each channel's own top: the top sample is 0, and the
                // next is one 25 µs interval later, 0.025 ms.
                Assert.Equal(0f, c.CurDataX[top]);
                Assert.Equal(0.025, c.CurDataX[top + 1], 5);
                Assert.Equal(3600f, c.RealPileSpeed);
                // PileLen was given in mm, 12500, and reads back in metres as 12.5.
                Assert.Equal(12.5f, c.RealPileLen);
            }
        }

        [Fact]
        public void Average_channel_leads_and_every_channel_is_scaled_to_the_largest_peak()
        {
            // Two pulses ten samples apart, of peak 1 and 2, and an all-zero channel.
            var d = new CPITData(Pit("avg.PIT", W.Wave(512, 50, -1, 1), W.Wave(512, 60, -1, 2), new float[512]));

            // The largest peak, 2, becomes the reference, so channel 1's peak of 1 is scaled up by
            // 2 / 1 and both pulses read 2 at their tops.
            Assert.Equal(2f, d.MaxYValue);
            Assert.Equal(2f, d.ChanelList[1].CurDataY[50]);
            Assert.Equal(2f, d.ChanelList[2].CurDataY[60]);
            // The all-zero channel is flagged out of the average.
            Assert.Equal(0, d.ChanelList[3].CalAvgOrNot);
            var avg = d.ChanelList[0];
            Assert.Equal(0, avg.ChanelNum);
            // The mean of the two normalised pulses, scaled so its peak is the largest peak.
            Assert.Equal(1f, avg.CurDataY[45], 5);
            Assert.Equal(2f, avg.CurDataY[55], 5);
            Assert.Equal(1f, avg.CurDataY[65], 5);

            // NonNormalization undoes the scaling. Channel 1 drops back to its recorded peak 1,
            // while channel 2, already the largest, stays at 2.
            Assert.True(d.NonNormalization());
            Assert.Equal(1f, d.ChanelList[1].CurDataY[50], 5);
            Assert.Equal(2f, d.ChanelList[2].CurDataY[60], 5);
        }

        [Fact]
        public void Pitx_written_by_the_analyser_reads_back_unchanged()
        {
            float[] y = W.Wave(512, 50, 250);
            string src = Pit("src.PIT", y, W.Wave(512, 50, 250, 2), y);
            var d = new CPITData(src);
            var c = d.ChanelList[2];
            // The defect below takes its position from the baseline, since it is built with -1 for
            // its position.
            c.BaseLinePos = 150;
            Assert.True(c.SetDefect(new CPRTDefect(EDefectType.Crack, EDefectGrade.Minor, -1, -1, "")));
            string pitx = Path.Combine(dir, "P7.PITX");
            // The output file name, P7, becomes the pile number read back, as the assertion below
            // shows, rather than the source's pile number.
            d.WritePitxFile(pitx);

            var r = new CPITData(pitx);
            Assert.True(r.ReadXmlSuccess);
            Assert.Equal(EFileType.PITX, r.FileType);
            Assert.Equal("P7", r.BasicInfo.PileNo);
            Assert.Equal(d.BasicInfo.ProjName, r.BasicInfo.ProjName);
            Assert.Equal(d.BasicInfo.SamplePointCount, r.BasicInfo.SamplePointCount);
            Assert.Equal(4, r.ChanelList.Count);
            for (int k = 0; k < 4; k++)
            {
                CPITChanelData a = d.ChanelList[k], b = r.ChanelList[k];
                // All four channels are compared, the average at 0 included, so the average must
                // be stored and not only recomputed.
                Assert.Equal(a.CurDataY, b.CurDataY);
                Assert.Equal(new object[] { a.PileTopPos, a.PileBottomPos, a.RealPileSpeed, a.RealPileLen, a.AnalyseType, a.DefectList.Count },
                    new object[] { b.PileTopPos, b.PileBottomPos, b.RealPileSpeed, b.RealPileLen, b.AnalyseType, b.DefectList.Count });
            }
            var defect = r.ChanelList[2].DefectList[0];
            // Distance trace: the defect at 150 lies (150 − 50) / (250 − 50) of the way from top
            // to toe, and half of the 10 m pile is 5 m.
            Assert.Equal(new object[] { 150, EDefectType.Crack, EDefectGrade.Minor, c.DefectList[0].Desc, 5f },
                new object[] { defect.Pos, defect.Type, defect.Grade, defect.Desc, defect.Distance });

            // Saved as the menu does while the length axis is shown: the toe and its depth come back.
            var ctrl = new CPITController(src, new List<ELTEVEXWave>());
            ctrl.SetXAxisUnit(EAxisUnit.Length);
            // The finally puts the axis back to time even when the save throws, so the unit this
            // test set does not outlive it.
            try { ctrl.SaveAsPitx(Path.Combine(dir, "P8.PITX")); }
            finally { ctrl.SetXAxisUnit(EAxisUnit.Time); }
            var m = new CPITData(Path.Combine(dir, "P8.PITX")).ChanelList[2];
            Assert.Equal(new object[] { 250, EAxisUnit.Length }, new object[] { m.PileBottomPos, m.XAxisUnit });
            // On the length axis the toe's x value is the pile length, 10 m, checked to three
            // decimals.
            Assert.Equal(10f, m.CurDataX[m.PileBottomPos], 3);
        }

        [Fact]
        public void Device_pitx_is_padded_normalised_and_averaged()
        {
            // Samples are packed as raw 4-byte floats in the machine's byte order, then
            // base64-encoded, which is the form the data element carries.
            Func<float[], string> b64 = y => Convert.ToBase64String(y.SelectMany(BitConverter.GetBytes).ToArray());
            Func<float[], string, string> wave = (y, extra) => "<waveData><pileTopPos>0</pileTopPos><defectPos>" + extra +
                "</defectPos><speed>4000</speed><analyType>1</analyType><expNum>1</expNum><interval>25</interval><data>" +
                b64(y) + "</data><realPileLen>10000</realPileLen></waveData>";
            string pitx = Path.Combine(dir, "dev.pitx");
            File.WriteAllText(pitx, "<pit><fileInfo><fileType>PIT</fileType><fileVer>1A</fileVer><softName>DEVICE</softName>" +
                "</fileInfo><prjCfg><prjName>工程</prjName><pileNo>x</pileNo><sampleInterval>25</sampleInterval>" +
                "<sampleLength>512</sampleLength><preSampleCnt>2</preSampleCnt><testTime>2023-05-01 10:00:00</testTime></prjCfg><waves>" +
                wave(W.Wave(512, 50, 250, 0.5f), Convert.ToBase64String(BitConverter.GetBytes(120))) +
                wave(W.Wave(512, 50, 250, 1f), "") + "</waves></pit>");

            var d = new CPITData(pitx);
            Assert.True(d.ReadXmlSuccess);
            // The fileVer 1A is read as hexadecimal: 0x1A is 26.
            Assert.Equal("26", d.FileInf.FileVer);
            // Two waves are stored, but the count is padded up to three channels.
            Assert.Equal(3, d.BasicInfo.SampleCount);
            Assert.Equal(4, d.ChanelList.Count);
            var c = d.ChanelList[1];
            // realPileLen 10000 is in mm and reads back as 10 m. The defect comes back at the
            // position 120 decoded from defectPos.
            Assert.Equal(new object[] { 50, 250, 2, 10f, 120 },
                new object[] { c.PileTopPos, c.PileBottomPos, c.AnalyseType, c.RealPileLen, c.DefectList[0].Pos });
            // The 0.5 peak is scaled to 1, the larger of the two peaks.
            Assert.Equal(1f, c.CurDataY[50]);
            Assert.Equal(0, d.ChanelList[3].CalAvgOrNot);
            // The padded silent channel is left out, so the average of two pulses both normalised
            // to 1 peaks at 1.
            Assert.Equal(1f, d.ChanelList[0].CurDataY[50], 5);
        }

        [Fact]
        public void Logx_saved_beside_the_recording_restores_the_analysis()
        {
            float[] y = W.Wave(512, 50, 250);
            string pit = Pit("L1.PIT", y, y, y);
            var log = new CPITAnalyseLog(pit);
            Assert.Equal(EFileType.PIT, log.FileType);
            // The channel number is set on the log before GetCurChanelData, so the edits below go
            // to channel 2, and CurChnNum 2 is expected back after the reload.
            log.CurChnNum = 2;
            var c = log.GetCurChanelData();
            c.BaseLinePos = 270;
            // The toe moves to the baseline at 270; the defect that follows is placed at the later
            // baseline, 150.
            c.SetPileTopOrBottom(false);
            c.BaseLinePos = 150;
            c.SetDefect(new CPRTDefect(EDefectType.Broken, EDefectGrade.Serious, -1, -1, ""));
            c.IntegrityType = 3;
            log.WriteLogxFile(pit + ".logx");

            // With a .logx beside the recording, the constructor loads it rather than the bare
            // PIT, as FileType LOGX shows.
            var r = new CPITAnalyseLog(pit);
            Assert.Equal(EFileType.LOGX, r.FileType);
            Assert.Equal(2, r.CurChnNum);
            Assert.Equal(4, r.ChanelList.Count);
            var b = r.GetCurChanelData();
            // Moving the toe keeps the length and recomputes the speed (see
            // Top_and_toe_move_to_the_baseline_and_recompute_the_speed), so the length still reads
            // 10 m. The speed is compared with the edited one to two decimals.
            Assert.Equal(new object[] { 50, 270, 10f, 3, c.IntegrityDetail, log.BasicInfo.PileNo },
                new object[] { b.PileTopPos, b.PileBottomPos, b.RealPileLen, b.IntegrityType, b.IntegrityDetail, r.BasicInfo.PileNo });
            Assert.Equal(c.RealPileSpeed, b.RealPileSpeed, 2);
            Assert.Equal(c.CurDataY, b.CurDataY);
            var defect = b.DefectList.Single();
            Assert.Equal(new object[] { 150, EDefectType.Broken, EDefectGrade.Serious, c.DefectList[0].Desc },
                new object[] { defect.Pos, defect.Type, defect.Grade, defect.Desc });
        }

        [Fact]
        public void Log_saved_beside_the_recording_replaces_its_channel_and_gives_way_to_a_logx()
        {
            float[] y = W.Wave(512, 50, 250);
            string pit = Pit("L2.PIT", y, y, y);
            List<float> x = Enumerable.Range(0, 512).Select(i => i * 0.025f).ToList(), half = y.Select(v => v / 2).ToList();
            var rec = new CPRTAnalyseLog { ChnIndex = 1, PileTopPos = 50, PileBottomPos = 260, PileNo = "L2-log", PileLen = 10.5f,
                PileSpeed = 4000, LowPass = 20000, ExpMultiple = 1, ExpStartPoint = 50, IntegrityType = 1, IntegrityDetail = "II",
                TestTime = "2023-05-02", BuildTime = "2023-04-01", OrigWaveDataX = x, OrigWaveDataY = half,
                JudgeWaveDataX = x, JudgeWaveDataY = half, PileDiameter1 = "800", PileDiameter2 = "", PileExpandBottom = "0",
                TestNormal = "", DesignTopHeight = "", DesignBottomHeight = "", TestTopHeight = "" };
            rec.Defects.Add(new CPRTDefect(EDefectType.Crack, EDefectGrade.Minor, 150, 0, "d"));
            // The .log is written beside the recording before any CPITAnalyseLog is built, so the
            // constructor below finds it.
            Assert.True(new CPRTAnalyseLogParser(pit + ".log").SaveAnalyseLog(rec));

            var log = new CPITAnalyseLog(pit);
            Assert.Equal(EFileType.LOG, log.FileType);
            // ChnIndex 1 in the log lands as channel number 2.
            Assert.Equal(2, log.CurChnNum);
            Assert.Equal("L2-log", log.BasicInfo.PileNo);
            var c = log.GetCurChanelData();
            Assert.Equal(new object[] { 2, 50, 260, 10.5f, 1, "II", 150 },
                new object[] { c.ChanelNum, c.PileTopPos, c.PileBottomPos, c.RealPileLen, c.IntegrityType, c.IntegrityDetail, c.DefectList[0].Pos });
            // The stored wave was halved, yet its top reads MaxYValue, so the .log wave is
            // normalised on loading like a recorded one.
            Assert.Equal(log.MaxYValue, c.CurDataY[50]);

            log.WriteLogxFile(pit + ".logx");
            // Once a .logx exists beside the same recording, it is loaded instead of the .log.
            Assert.Equal(EFileType.LOGX, new CPITAnalyseLog(pit).FileType);
        }

        [Fact]
        public void Undo_brings_back_the_pushed_analysis_and_redo_the_edit()
        {
            float[] y = W.Wave(512, 50, 250);
            var log = new CPITAnalyseLog(Pit("u.PIT", y, y, y));
            var pages = new List<int> { 0 };
            var ur = new CPITUndoRedo();
            // The snapshot is pushed before the edit, so undo returns the toe at 250 with pages
            // {0}. Redo must then bring back the state current at the undo: toe 300 and pages {1}.
            ur.UndoStack.Push(log, pages);
            log.GetCurChanelData().PileBottomPos = 300;
            pages = new List<int> { 1 };

            ur.Undo(ref log, ref pages);
            Assert.Equal(250, log.GetCurChanelData().PileBottomPos);
            Assert.Equal(new[] { 0 }, pages);
            ur.Redo(ref log, ref pages);
            Assert.Equal(300, log.GetCurChanelData().PileBottomPos);
            Assert.Equal(new[] { 1 }, pages);
        }

        [Fact]
        public void Platform_comes_from_the_app_config()
        {
            // The name comes from the test assembly's app config, so changing that config changes
            // this expectation.
            Assert.Equal("示例科技", Platform.GetPlatformName());
        }

        #endregion

        #region Reading rules

        [Fact]
        public void Recording_with_fewer_than_three_channels_is_padded_with_silent_ones()
        {
            var d = new CPITData(Pit("one.PIT", W.Wave(512, 50, 250)));
            Assert.Equal(3, d.BasicInfo.SampleCount);
            Assert.Equal(4, d.ChanelList.Count);
            // The average and the one recorded channel are flagged 1, the two padded channels 0,
            // so the average equals channel 1.
            Assert.Equal(new[] { 1, 1, 0, 0 }, d.ChanelList.Select(c => c.CalAvgOrNot));
            Assert.Equal(d.ChanelList[1].CurDataY, d.ChanelList[0].CurDataY);
            // The silent ones stay zero and take the recording's pile length (mm) in m, as the real one.
            Assert.Equal(new float[512], d.ChanelList[3].CurDataY);
            Assert.Equal(new[] { 10f, 10f }, new[] { d.ChanelList[1].RealPileLen, d.ChanelList[3].RealPileLen });
        }

        [Fact]
        public void Recording_whose_samples_run_past_its_end_is_refused()
        {
            string pit = Pit("cut.PIT", W.Wave(512, 50), W.Wave(512, 50));
            // Cutting 4 bytes, one float sample, leaves the last channel short of its stated
            // length.
            using (var f = File.OpenWrite(pit)) f.SetLength(f.Length - 4);
            var d = new CPITData(pit);
            Assert.False(d.ReadXmlSuccess);
            // A refused file leaves no channels at all, not even the average or the padded ones.
            Assert.Empty(d.ChanelList);
        }

        [Fact]
        public void Log_reader_refuses_types_other_than_its_own()
        {
            string path = Path.Combine(dir, "foreign.log");
            // A Hashtable serialised with BinaryFormatter stands as a .log of some other type.
            using (var f = File.Create(path)) new BinaryFormatter().Serialize(f, new Hashtable { { "k", 1 } });
            var log = new CPRTAnalyseLog();
            var kept = log;
            Assert.False(new CPRTAnalyseLogParser(path).ReadAnalyseLog(ref log));
            // On failure the ref argument keeps the caller's object.
            Assert.Same(kept, log);
            // Saving fails too when the judged wave is null.
            Assert.False(new CPRTAnalyseLogParser(path).SaveAnalyseLog(new CPRTAnalyseLog { JudgeWaveDataY = null }));
        }

        [Fact]
        public void Undo_keeps_the_fifteen_newest_and_ignores_an_empty_stack()
        {
            var ur = new CPITUndoRedo();
            var log = new CPITAnalyseLog((CPITData)null);
            var pages = new List<int>();
            var before = log;
            // Undo with nothing pushed leaves the ref argument as it was.
            ur.Undo(ref log, ref pages);
            Assert.Same(before, log);
            for (int i = 0; i < 20; i++)
            {
                log.CurChnNum = i;
                ur.UndoStack.Push(log, pages);
            }
            // Twenty pushes leave fifteen entries.
            Assert.Equal(15, ur.UndoStack.Count());
            ur.Undo(ref log, ref pages);
            // The last push carried channel number 19, and the first undo returns it.
            Assert.Equal(19, log.CurChnNum);
        }

        #endregion

        #region Channel rules

        [Fact]
        public void Top_and_toe_move_to_the_baseline_and_recompute_the_speed()
        {
            var c = Channel();
            Assert.Equal(new[] { 50, 250 }, new[] { c.PileTopPos, c.PileBottomPos });
            c.BaseLinePos = 270;
            c.SetPileTopOrBottom(false);
            Assert.Equal(270, c.PileBottomPos);
            // Speed trace: with the toe at 270 the echo is 220 samples, 5.5 ms, after the top, so
            // 2 × 10 m / 5.5 ms ≈ 3636 m/s. With the top then at 60 it is 210 samples, about 3810
            // m/s. The length stays 10 m throughout.
            Assert.Equal(10 * 2 / (220 * 25e-6), c.RealPileSpeed, 0);
            c.BaseLinePos = 60;
            c.SetPileTopOrBottom(true);
            Assert.Equal(60, c.PileTopPos);
            Assert.Equal(10 * 2 / (210 * 25e-6), c.RealPileSpeed, 0);
            // The x axis restarts at the new top.
            Assert.Equal(0f, c.CurDataX[60]);

            // The top must stay above the toe and the toe below the top.
            c.BaseLinePos = 300;
            c.SetPileTopOrBottom(true);
            c.BaseLinePos = 40;
            c.SetPileTopOrBottom(false);
            // Neither may pass a defect.
            c.BaseLinePos = 150;
            c.SetDefect(new CPRTDefect(EDefectType.Defect, EDefectGrade.Common, -1, -1, ""));
            c.BaseLinePos = 160;
            c.SetPileTopOrBottom(true);
            c.BaseLinePos = 140;
            c.SetPileTopOrBottom(false);
            // All four moves above were refused: the top at 300 would pass the toe, the toe at 40
            // would pass the top, and the defect at 150 blocks both the top at 160 and the toe at
            // 140.
            Assert.Equal(new[] { 60, 270 }, new[] { c.PileTopPos, c.PileBottomPos });
        }

        [Fact]
        public void Defects_are_kept_in_distance_order_between_top_and_toe()
        {
            var c = Channel();
            foreach (int pos in new[] { 200, 100, 150, 50, 250 })
            {
                c.BaseLinePos = pos;
                // Positions at the top (50) or the toe (250) are refused; only positions strictly
                // between them are accepted.
                Assert.Equal(pos > 50 && pos < 250, c.SetDefect(new CPRTDefect(EDefectType.Defect, EDefectGrade.Common, -1, -1, "")));
            }
            Assert.Equal(new[] { 100, 150, 200 }, c.DefectList.Select(d => d.Pos));
            Assert.Equal(new[] { 1, 2, 0 }, c.DefectList.Select(d => d.Seq));
            // The middle defect, at 150, is 5 m down: (150 − 50) / 200 of the 10 m pile.
            Assert.Equal(5f, c.DefectList[1].Distance);
            c.DeleteDefect(false);
            // DeleteDefect(false) removed the defect at 200 and kept the other two.
            Assert.Equal(new[] { 100, 150 }, c.DefectList.Select(d => d.Pos));
        }

        [Fact]
        public void Filters_take_only_cutoffs_in_range()
        {
            var c = Channel();
            var before = c.CurDataY.ToList();
            c.LowPassFilter(0);
            c.LowPassFilter(50000);
            c.HighPassFilter(-1);
            c.HighPassFilter(50000);
            // All four cutoffs above were refused, so the defaults 20000 and 0 stay and the wave
            // is unchanged.
            Assert.Equal(new[] { 20000, 0 }, new[] { c.LowPass, c.HighPass });
            Assert.Equal(before, c.CurDataY);
            c.LowPassFilter(49999);
            c.HighPassFilter(10);
            Assert.Equal(new[] { 49999, 10 }, new[] { c.LowPass, c.HighPass });
            // 49999 is still accepted for the low pass, so the refused range starts at 50000. Once
            // a filter is applied the wave changes.
            Assert.NotEqual(before, c.CurDataY);
        }

        [Fact]
        public void Moves_that_would_leave_the_data_are_refused_and_expand_is_clamped()
        {
            var c = Channel();
            c.BaseLinePos = 100;
            c.SetDefect(new CPRTDefect(100));
            c.MoveLeftOrRight(51);
            c.MoveLeftOrRight(-262);
            // A shift of 51 would put the top at -1, and -262 would put the toe at 512, past the
            // last index 511. Both moves are refused, and nothing moves.
            Assert.Equal(new[] { 0, 50, 250 }, new[] { c.MoveLRCounter, c.PileTopPos, c.PileBottomPos });

            c.MoveLeftOrRight(20);
            // A shift of 20 moves the top, the toe and the defect 20 samples earlier.
            Assert.Equal(new[] { 20, 30, 230, 80 }, new[] { c.MoveLRCounter, c.PileTopPos, c.PileBottomPos, c.DefectList[0].Pos });
            Assert.Equal(512, c.CurDataY.Count);
            Assert.Equal(c.BackupDataY[50], c.CurDataY[30]);
            // The wave keeps 512 points. Sample 30 now holds the backup's sample 50, and the end
            // is filled with the backup's last sample.
            Assert.Equal(c.BackupDataY[511], c.CurDataY[511]);
            Assert.Equal(0f, c.CurDataX[30]);

            c.BaseLinePos = 0;
            c.MoveBaseLine(-1);
            // The baseline does not go below 0.
            Assert.Equal(0, c.BaseLinePos);
            c.Expand(5);
            Assert.Equal(3, c.ExpandMultiple);
            c.Expand(-10);
            // The expand multiple is clamped into 0…3 rather than refused.
            Assert.Equal(0, c.ExpandMultiple);
        }

        [Fact]
        public void Replace_writes_the_new_samples_into_the_wave_and_its_backup()
        {
            var c = Channel();
            c.Replace(Enumerable.Repeat(0.5f, 512).ToList(), 100, 110);
            // The end index is exclusive: 109 is replaced in both the wave and its backup, while
            // 110 keeps its 0.
            Assert.Equal(new[] { 0.5f, 0.5f, 0f }, new[] { c.CurDataY[109], c.BackupDataY[109], c.BackupDataY[110] });
        }

        [Fact]
        public void Speed_follows_from_length_and_length_from_speed()
        {
            var c = Channel();
            c.CalPileArgsByAnalyseInfo(12);
            // With the default analysis type, the argument is a length: 12 m over 200 samples, 5
            // ms, gives 2 × 12 / 0.005 = 4800 m/s.
            Assert.Equal(12 * 2 / (200 * 25e-6), c.RealPileSpeed, 0);
            c.AnalyseType = 2;
            c.CalPileArgsByAnalyseInfo(3000);
            // With type 2 the argument is a speed: 3000 m/s × 5 ms / 2 = 7.5 m.
            Assert.Equal(7.5f, c.RealPileLen);
            // Internal mode places the toe from length and speed instead.
            c.AnalyseMode = 2;
            c.CalPileArgsByAnalyseInfo(1900);
            // Trace: 2 × 7.5 m / 1900 m/s ≈ 7.89 ms, about 315.8 samples of 25 µs. The toe lands
            // at 315 samples after the top, so the fraction is dropped.
            Assert.Equal(50 + 315, c.PileBottomPos);
        }

        #endregion

        #region Algorithm rules

        [Fact]
        public void Top_is_the_peak_or_an_earlier_half_peak_and_the_jump_is_where_it_rises()
        {
            float[] y = W.Wave(512, 100);
            Assert.Equal(100, CPITAlogrithm.GetMaxPointIndex(y.ToList()));
            // The jump index is where the pulse starts to rise, 10 samples before its peak for
            // this wave shape.
            Assert.Equal(90, CPITAlogrithm.GetJumpPointIndex(y.ToList()));
            // An earlier pulse of 0.6, at least half the later peak, becomes the top. At 0.4,
            // below half, the top stays at the peak at 100.
            Assert.Equal(40, CPITAlogrithm.GetMaxPointIndex(W.Wave(512, 100).Zip(W.Wave(512, 40, -1, 0.6f), (a, b) => a + b).ToList()));
            Assert.Equal(100, CPITAlogrithm.GetMaxPointIndex(W.Wave(512, 100).Zip(W.Wave(512, 40, -1, 0.4f), (a, b) => a + b).ToList()));
        }

        [Fact]
        public void Toe_is_at_the_pile_length_or_the_largest_echo_near_it()
        {
            List<float> ms = Enumerable.Range(0, 512).Select(i => (i - 50) * 0.025f).ToList();
            List<float> m = Enumerable.Range(0, 512).Select(i => (i - 50) * 0.05f).ToList();
            // On the time axis, 0.025 ms per sample from 0 at index 50, 10 m at 4000 m/s is a 5 ms
            // echo, 200 samples, index 250. Flag 1 reads the axis as metres, and 10 m again falls
            // on index 250.
            Assert.Equal(250, CPITAlogrithm.GetBottomPointIndex(ms, 0, 4000, 10));
            Assert.Equal(250, CPITAlogrithm.GetBottomPointIndex(m, 1, 4000, 10));
            // A length past the axis clips to the last index.
            Assert.Equal(511, CPITAlogrithm.GetBottomPointIndex(m, 1, 4000, 100));
            // Given the wave, the echo at 265 is chosen over index 250, where the length alone
            // puts the toe.
            Assert.Equal(265, CPITAlogrithm.GetBottomPointIndex(ms, W.Wave(512, 50, 265).ToList(), 50, 0, 4000, 10, 50));
        }

        [Fact]
        public void Low_pass_smooths_in_place_and_high_pass_removes_the_offset()
        {
            List<float> y = W.Wave(512, 100).Select((v, i) => v + (i % 2 == 0 ? 0.05f : -0.05f)).ToList();
            Func<List<float>, float> roughness = l => l.Skip(300).Zip(l.Skip(301), (a, b) => Math.Abs(a - b)).Sum();
            float before = roughness(y);
            CPITAlogrithm.LHFilter(true, y, 25, 2000);
            // The low pass changes the list passed in. Beyond sample 300, where only the ±0.05
            // ripple is left, the summed step size must fall below a twentieth of its value before
            // filtering.
            Assert.True(roughness(y) < before / 20);
            Assert.Equal(100, CPITAlogrithm.GetMaxPointIndex(y));

            y = W.Wave(512, 100).Select(v => v + 1f).ToList();
            CPITAlogrithm.LHFilter(false, y, 25, 200);
            // The high pass removes the constant offset of 1: the last 100 samples average below
            // 0.05 in size.
            Assert.True(y.Skip(412).Average(Math.Abs) < 0.05);

            // An odd number of samples is filtered the same way.
            y = W.Wave(511, 100).ToList();
            CPITAlogrithm.LHFilter(true, y, 25, 2000);
            Assert.Equal(100, CPITAlogrithm.GetMaxPointIndex(y));
        }

        #endregion
    }
}
