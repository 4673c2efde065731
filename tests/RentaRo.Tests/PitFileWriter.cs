using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace RentaRo.Tests
{
    /// <summary>
    /// Writes .PIT recordings in the binary layout CPITData.initPITData reads: Int32 offsets of the
    /// parameter block and of the samples at byte 24; at the parameter block a 17-byte GBK project
    /// name, twenty 4-byte slots, a 17-byte GBK pile number and an 11-byte ASCII test time; at the
    /// sample offset every channel's float samples, one channel after another.
    /// Usage: new PitFileWriter { PileNo = "1-1" }.Add(wave).Add(wave).Write(path).
    /// </summary>
    public class PitFileWriter
    {
        public const int ParamOffset = 64, DataOffset = 256;

        public string ProjName = "测试工程", PileNo = "1-1", TestTime = "2023-05-01";
        public float PileLen = 10000f;         // mm
        public float SampleInterval = 25f;     // us
        public float SensorArg = 1f;
        public int Diameter1 = 800, Diameter2 = 600, PileShape = 0, PileType = 1, ExpandBottom = 0;
        public int Speed = 4000, HighPass = 0, LowPass = 20000, Integrate = 0, SensorType = 1;
        public int ExpNum = 1, ExpBegin = 0, ExpEnd = 0;
        public List<float[]> Channels = new List<float[]>();

        public PitFileWriter Add(float[] samples)
        {
            Channels.Add(samples);
            return this;
        }

        /// <summary>Writes the recording and returns its path.</summary>
        public string Write(string path)
        {
            int points = Channels.Count == 0 ? 0 : Channels[0].Length;
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(new byte[24]);
                w.Write(ParamOffset);
                w.Write(DataOffset);
                w.Write(new byte[ParamOffset - 32]);
                w.Write(Field(Gbk.GetBytes(ProjName), 17));
                w.Write(PileLen); w.Write(Diameter1); w.Write(Diameter2); w.Write(PileShape);
                w.Write(PileType); w.Write(ExpandBottom); w.Write(Speed); w.Write(HighPass);
                w.Write(LowPass); w.Write(Integrate); w.Write(SensorType); w.Write(ExpNum);
                w.Write(ExpBegin); w.Write(ExpEnd); w.Write(0); w.Write(0);
                w.Write(SampleInterval); w.Write(SensorArg); w.Write(Channels.Count); w.Write(points);
                w.Write(Field(Gbk.GetBytes(PileNo), 17));
                w.Write(Field(Encoding.ASCII.GetBytes(TestTime), 11));
                w.Write(new byte[DataOffset - ParamOffset - 17 - 80 - 17 - 11]);
                foreach (float[] ch in Channels)
                    foreach (float y in ch)
                        w.Write(y);
            }
            return path;
        }

        /// <summary>
        /// A wave of n samples: a triangular pulse of half-width 10 and height amp at top, and an
        /// echo of height amp*echo at toe (no echo when toe is negative).
        /// </summary>
        public static float[] Wave(int n, int top, int toe = -1, float amp = 1f, float echo = 0.3f)
        {
            var y = new float[n];
            for (int i = 0; i < n; i++)
            {
                y[i] = amp * Math.Max(0f, 1f - Math.Abs(i - top) / 10f);
                if (toe >= 0)
                    y[i] += amp * echo * Math.Max(0f, 1f - Math.Abs(i - toe) / 10f);
            }
            return y;
        }

        public static readonly Encoding Gbk = Encoding.GetEncoding(936);

        private static byte[] Field(byte[] text, int size)
        {
            var b = new byte[size];
            Array.Copy(text, b, Math.Min(text.Length, size));
            return b;
        }
    }
}
