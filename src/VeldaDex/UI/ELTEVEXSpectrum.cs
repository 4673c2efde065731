/*
 * Draws an amplitude spectrum of the current channel's waveform and lets the user read frequencies
 * off it with the mouse. RedrawSpectrum gets the spectrum of CurDataY from
 * CPITAlogrithm.GetSpectrumData for a given sampling cycle and refine index, then repaints the
 * panels. The graph plots the first half of the spectrum across its full width, the right panel
 * prints readouts, the bottom panel draws a frequency axis, and the left panel draws only
 * background. Mouse moves map X to a spectrum index in _mousePointInfo. A left click fixes a
 * reference point, after which the readouts add a frequency gap and a length derived from it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using VeldaDex.PIT;

namespace VeldaDex.UI
{
    /// <summary>
    /// 幅值谱控件
    /// </summary>
    public partial class ELTEVEXSpectrum : UserControl
    {
        private CPITAlogrithm _alogrithm;
        private CPITAnalyseLog _analyseLog;
        private List<float> _specData;

        /// <summary>
        /// Pixels per spectrum sample and pixels per amplitude unit, recomputed on each graph
        /// paint. getCurMousePointInfo divides a mouse X by the horizontal value to get an index.
        /// </summary>
        private float _pointXDistance;
        private float _pointYDistance;
        /// <summary>
        /// Both reads and writes turn 0 into 1, so the frequency formulas, which divide by the
        /// refine index, never see 0. Other values, including negatives, pass through unchanged.
        /// </summary>
        public int RefineIndex { get {
                if (_refineIndex == 0) { return 1; }
                else { return _refineIndex; } } 
            set {
                if (value == 0) { _refineIndex = 1; }
                else { _refineIndex = value; }
            } 
        }

        private SPITWavePointInfo _mousePointInfo; //当前鼠标指向的 幅值谱上的点
        private SPITWavePointInfo _judgePointInfo; //第二点 测量的参考点

        private Color _backColor = Color.FromArgb(219, 234, 255);//划定区背景颜色
        private Color _titleColor = Color.FromArgb(22, 65, 139);

        private Point _curMouseLocation;
        private Point _lastMouseLocation;

        /// <summary>
        /// The sampling cycle and refine index that the bottom axis and the mouse readouts were
        /// last computed with.
        /// </summary>
        private float _cycle = 1;
        private int _refineIndex = 1;

        public ELTEVEXSpectrum()
        {
            InitializeComponent();
            _alogrithm = new CPITAlogrithm();
            _specData = new List<float>();
            _curMouseLocation = new Point(0, 0);
            _lastMouseLocation = new Point(0, 0);
        }

        public void RedrawSpectrum(CPITAnalyseLog analyse, float cycle, int refineIndex)
        {
            try
            {
                if (refineIndex == 0) { refineIndex = 1; }
                _analyseLog = analyse;
                _specData.Clear();
                CPITAlogrithm.GetSpectrumData(_analyseLog.GetCurChanelData().CurDataY, ref _specData, cycle, refineIndex);
                // The previous cycle and refine index are kept so the axis is repainted only when
                // one of them changes, since its ticks depend on nothing else except the panel
                // width.
                float orignCycle = _cycle;
                _cycle = cycle;
                int originIndex = _refineIndex;
                _refineIndex = refineIndex;
                pictureBoxGraph.Refresh();
                pictureBoxLeft.Refresh();
                pictureBoxRight.Refresh();
                if (originIndex != _refineIndex || orignCycle != _cycle)
                {
                    pictureBoxBottom.Refresh();
                }
            }
            catch (Exception ex)
            { }
        }

        public void SetRefineIndex(int refineIndex)
        {
            if (refineIndex == 0) { refineIndex = 1; }
            _refineIndex = refineIndex;
            pictureBoxLeft.Refresh();
            pictureBoxRight.Refresh();
            pictureBoxBottom.Refresh();
            pictureBoxGraph.Refresh();
        }

        private void pictureBoxLeft_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            //画背景图和坐标轴
            using (SolidBrush backBrush = new SolidBrush(_backColor))
            {
                g.FillRectangle(backBrush,e.ClipRectangle);
            }
        }

        private void pictureBoxGraph_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Nothing is drawn before a log is set, when the spectrum is empty, or when any
                // value is NaN, since NaN would break the scaling below.
                if (_analyseLog == null || _specData.Count == 0 || _specData.Contains(float.NaN)) return;
                //画实频曲线
                int w = pictureBoxGraph.Width;
                int h = pictureBoxGraph.Height;
                Graphics g = e.Graphics;
                float amp = _specData.Max();
                int n = _specData.Count;
                // Only the first n / 2 samples are plotted, and they span the full width. With w =
                // 435 and n = 1024, 512 points sit about 0.85 px apart. n / 2 uses integer
                // division.
                _pointXDistance = Convert.ToSingle(w) / (n / 2);
                // Scaled so the largest value lands 5 px below the top edge.
                _pointYDistance = (Convert.ToSingle(h) - 5) / amp;

                using (Pen myPen = new Pen(Color.Black, 1))
                {
                    // Moving the origin to the bottom row and flipping Y makes larger amplitudes
                    // draw higher.
                    g.TranslateTransform(0, pictureBoxGraph.Height - 1);
                    g.ScaleTransform(1, -1);
                    List<PointF> arrPoint = new List<PointF>();
                    for (int i = 0; i < n / 2; i++)
                    {
                        arrPoint.Add(new PointF(i * _pointXDistance, _specData[i] * _pointYDistance));
                    }
                    g.DrawLines(myPen, arrPoint.ToArray());
                    myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    myPen.Color = Color.FromArgb(200, Color.FromArgb(0, 0, 0));
                    // The dotted cursor follows the mouse; after MouseLeave it sits at x = 0.
                    float x = _curMouseLocation.X;
                    g.DrawLine(myPen, x, 1, x, h - 1);
                    x = _lastMouseLocation.X;
                    // The solid reference line appears only after a left click has fixed a point
                    // with x above 0.
                    if (x > 0)
                    {
                        myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        g.DrawLine(myPen, x, 1, x, h - 1);
                    }
                    // The right panel is repainted with every graph paint, so its readouts keep up
                    // with the cursor.
                    pictureBoxRight.Refresh();
                }
            }
            catch (Exception ex) { }
        }

        private void pictureBoxRight_Paint(object sender, PaintEventArgs e)
        {
            int w = pictureBoxRight.Width;
            int h = pictureBoxRight.Height;
            Graphics g = e.Graphics;
            //画背景图和坐标轴
            using (SolidBrush backBrush = new SolidBrush(_backColor))
            {
                using (StringFormat sF = new StringFormat())
                {
                    using (Font strFont = new Font("宋体", 9))
                    {
                        using (Font titleFont = new Font("宋体", 11, FontStyle.Bold))
                        {
                            g.FillRectangle(backBrush, e.ClipRectangle);//背景色
                            RectangleF layoutPosition = new RectangleF(2, 0, w - 2, 20);
                            sF.Alignment = StringAlignment.Near;
                            sF.LineAlignment = StringAlignment.Center;

                            // The background brush is recoloured and reused to draw the text.
                            backBrush.Color = this._titleColor;
                            string str = "";
                            // Five readouts are stacked 25 px apart starting at y = 5: refine
                            // index, cursor frequency, amplitude, frequency gap and length gap.
                            layoutPosition.Y = 5;
                            str = string.Format(RentaRo.Properties.Resources.String119 + ":x{0} ", this._refineIndex);
                            g.DrawString(str, strFont, backBrush, layoutPosition, sF);
                            layoutPosition.Y += 25;
                            str = string.Format(RentaRo.Properties.Resources.String120 + ":{0:F0}Hz ", this._mousePointInfo.SampleTime);
                            g.DrawString(str, strFont, backBrush, layoutPosition, sF);
                            layoutPosition.Y += 25;
                            str = string.Format(RentaRo.Properties.Resources.String121 + ":{0:E2} ", this._mousePointInfo.Amp);
                            g.DrawString(str, strFont, backBrush, layoutPosition, sF);
                            layoutPosition.Y += 25;
                            str = string.Format(RentaRo.Properties.Resources.String122 + ":{0:F0}Hz", this._mousePointInfo.FreqDiff);
                            g.DrawString(str, strFont, backBrush, layoutPosition, sF);
                            layoutPosition.Y += 25;
                            str = string.Format(RentaRo.Properties.Resources.String123 + ":{0:F2}m ", this._mousePointInfo.LenDiff);
                            g.DrawString(str, strFont, backBrush, layoutPosition, sF);

                        }
                    }
                }

            }
        }

        private void pictureBoxBottom_Paint(object sender, PaintEventArgs e)
        {
            int w = pictureBoxBottom.Width;
            int h = pictureBoxBottom.Height;
            Graphics g = e.Graphics;
            //画背景图和坐标轴
            float sampleRate = 1000000 / _cycle / (2 * _refineIndex);
            float mutiple = 1;
            string unit="";
            if (sampleRate >= 1000000)
            {
                mutiple = 1000000;
                unit = "MHz";
            }
            else if (sampleRate >= 1000)
            {
                mutiple = 1000;
                unit = "KHz";
            }
            else
            {
                mutiple = 1;
                unit = "Hz";
            }
            int[] tickSteps = {10,20,25,50,100,200,250,300,400,500,600,750,800,1000,2000,5000,10000,15000,20000,25000,30000,50000,75000,
            100000,125000,150000,175000,200000,250000,300000,350000,400000,500000,750000,1000000 };
            int maxIndex = tickSteps.Count() - 1;
            // Picks the largest step in tickSteps that still gives at least 5 major ticks, or else the
            // smallest. For 25000, step 10000 gives only 2.5, so 5000 is chosen.
            for (; maxIndex > 0 && sampleRate / tickSteps[maxIndex] < 5; maxIndex--) ;
            // Continuing the example, 50000 / 10000 = 5 gives count 5 and tickStep 10000.
            // Convert.ToInt32 rounds to the nearest whole number.
            int count = Convert.ToInt32(sampleRate / (tickSteps[maxIndex]));//刻写比例
            float tickStep = tickSteps[maxIndex];//计算每格大小
            int leftIndent = 20;//左侧缩进值
            int rightIndent = 100;//右侧缩进值
            // At the default width of 600, this leaves 480 px between the 20 px left margin and
            // the 100 px right margin.
            int scaleDistance = w - leftIndent - rightIndent;//网格的总距离
            using (StringFormat sF = new StringFormat())
            {
                using (Font strFont = new Font("宋体", 9))
                {
                    using (Pen myPen = new Pen(Color.Black, 1))
                    {
                        using (SolidBrush backBrush = new SolidBrush(this._backColor))
                        {
                            g.FillRectangle(backBrush, e.ClipRectangle);
                            //unit
                            RectangleF layoutPosition = new RectangleF(w - rightIndent + 10, 0, 40, 15);
                            sF.LineAlignment = StringAlignment.Center;
                            sF.Alignment = StringAlignment.Center;
                            backBrush.Color = Color.Black;
                            g.DrawString(unit, strFont, backBrush, layoutPosition);

                            //第一刻度
                            int majorX = 0;
                            int i = 0;
                            int j = 0;
                            for (i = 0; i < count; i++)
                            {
                                // In the example the major ticks fall at 480 * 10000 * i / 50000 +
                                // 20 = 96i + 20, that is at 20, 116, 212, 308 and 404.
                                majorX = Convert.ToInt32(scaleDistance * tickStep * i / sampleRate) + leftIndent;
                                g.DrawLine(myPen, majorX, 0, majorX, 8);
                                // Each major interval gets ten minor intervals, rounded to whole
                                // pixels: 480 * 10000 / 50000 / 10 = 9.6 becomes 10.
                                int minorStep = Convert.ToInt32(scaleDistance * tickStep / sampleRate / 10);
                                for (j = 1; j < 10; j++)
                                {
                                    int minorX = majorX + minorStep * j;
                                    // A minor tick past the right margin ends this inner loop
                                    // early, leaving j below 10.
                                    if (minorX > w - rightIndent)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        g.DrawLine(myPen, minorX, 0, minorX, 3);
                                    }
                                }
                                // Labels use whole numbers when the last major value is above 5
                                // units, as with 40 KHz in the example, and one decimal otherwise.
                                // For example, 2500 Hz gives ticks every 500 and labels from 0.0
                                // to 2.0 KHz.
                                if (tickStep * (count - 1) / mutiple > 5)
                                {
                                    unit = string.Format("{0:F0}", tickStep * i / mutiple);
                                }
                                else
                                {
                                    unit = string.Format("{0:F1}", tickStep * i / mutiple);
                                }
                                layoutPosition.X = Convert.ToSingle(majorX - 5);
                                layoutPosition.Y = 8;
                                g.DrawString(unit, strFont, backBrush, layoutPosition);
                            }
                            // j keeps its value from the last major interval, so the closing tick
                            // at i = count is drawn only if all nine of that interval's minor
                            // ticks fit. In the example it lands at 96 * 5 + 20 = 500, the right
                            // margin, with the label 50. With count 0 the loop never runs, j stays
                            // 0 and no closing tick is drawn.
                            if (j == 10)
                            {//兼容等分10格需要最后移动距离9*minorStep 
                                majorX = Convert.ToInt32(scaleDistance * tickStep * i / sampleRate) + leftIndent;
                                g.DrawLine(myPen, majorX, 0, majorX, 8);
                                if (tickStep * (count - 1) / mutiple > 5)
                                {
                                    unit = string.Format("{0:F0}", tickStep * i / mutiple);
                                }
                                else
                                {
                                    unit = string.Format("{0:F1}", tickStep * i / mutiple);
                                }
                                layoutPosition.X = Convert.ToSingle(majorX - 5);
                                layoutPosition.Y = 8;
                                g.DrawString(unit, strFont, backBrush, layoutPosition);
                            }
                        }
                    }
                }
            }
        }

        private void pictureBoxGraph_MouseMove(object sender, MouseEventArgs e)
        {
            // The readouts are updated before the repaint, so the right panel, which the graph's
            // paint refreshes, shows the new values.
            getCurMousePointInfo(e.Location.X);

            //绘制游标
            _curMouseLocation = e.Location;
            pictureBoxGraph.Refresh();
        }

        private void pictureBoxGraph_MouseDown(object sender, MouseEventArgs e)
        {
            if (!e.Button.Equals(MouseButtons.Left)) { return; }
            //绘制界定线
            _lastMouseLocation = e.Location;
            // Stores the cursor point as the reference point. Its gaps are set to 0 because later
            // gaps are measured from this point.
            _judgePointInfo.Amp = this._mousePointInfo.Amp;
            _judgePointInfo.PosIndex = this._mousePointInfo.PosIndex;
            _judgePointInfo.SampleTime = this._mousePointInfo.SampleTime;
            _judgePointInfo.FreqDiff = 0;//统一将差值清为0
            _judgePointInfo.LenDiff = 0;//统一将差值清为0        
        }

        private void pictureBoxGraph_MouseLeave(object sender, EventArgs e)
        {
            _curMouseLocation = new Point(0, 0);
            pictureBoxGraph.Refresh();
        }

        private void getCurMousePointInfo(float xVal)
        {
            // Before the first graph paint the scale is 0, so no index can be computed.
            if (this._pointXDistance == 0) { return; }
            // Convert.ToInt32 rounds, so the sample nearest to the mouse is chosen.
            int iPointIndex = Convert.ToInt32(xVal / _pointXDistance);
            // A mouse captured beyond the graph's edges points at no sample.
            if (iPointIndex < 0 || iPointIndex >= _specData.Count) { return; }

            _mousePointInfo.PosIndex = iPointIndex;
            _mousePointInfo.Amp = _specData[iPointIndex];
            float sampleRate = 1000000 / _cycle / (2 * _refineIndex);
            // Index n / 2, the right edge of the graph, maps to the axis's top frequency. With
            // 1024 samples and 50000 Hz, index 256 gives 256 * 50000 / 1024 * 2 = 25000 Hz.
            _mousePointInfo.SampleTime = iPointIndex * sampleRate / _specData.Count() * 2;

            // Gaps are computed only after a reference point is set. LenDiff keeps its previous
            // value when the frequency gap is 0.
            if (_lastMouseLocation.X > 0)//已定第二点
            {
                _mousePointInfo.FreqDiff = Math.Abs(_mousePointInfo.SampleTime - _judgePointInfo.SampleTime);
                if (_mousePointInfo.FreqDiff > 0)
                {
                    // The length is the speed divided by twice the frequency gap: a RealPileSpeed
                    // of 4000 with a 500 Hz gap gives 4000 / (2 * 500) = 4.00 m.
                    _mousePointInfo.LenDiff = _analyseLog.GetCurChanelData().RealPileSpeed / (2f * _mousePointInfo.FreqDiff);
                }
            }
        }

        private void btn_Click(object sender, EventArgs e)
        {
            // Both buttons start hidden. Any sender other than btnSubtraction raises the index.
            // Lowering it from 1 gives 0, which SetRefineIndex turns back into 1.
            if ((sender as Button).Name == "btnSubtraction") //阉减
            {
                SetRefineIndex(_refineIndex - 1);
            }
            else//添加
            {
                SetRefineIndex(_refineIndex + 1);
            }
        }

    }
}
