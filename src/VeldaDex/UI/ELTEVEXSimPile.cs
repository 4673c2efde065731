/*
 * Draws a schematic of one pile, with its defects and an exponential amplification curve, for the
 * channel that an analysis log marks as current; the log is supplied through RedrawSimPile. The
 * designer lays out three picture boxes side by side. The outer two are painted as flat panels,
 * and the middle one gets all the drawing. The event-argument classes before the control are plain
 * carriers that pair a channel number with a point index, a defect, a click or request kind, or a
 * start and end range.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VeldaDex.PIT;


namespace VeldaDex.UI
{
    /// <summary>
    /// Carries the details of a click on a wave: channel, point index, defect type and grade, and
    /// click kind.
    /// </summary>
    public class WaveClickEventArgs : EventArgs
    {
        public Int32 Channel;
        public EDefectType DefectType;
        public EDefectGrade DefectGrade;
        public Int32 PointIndex;
        public EWaveClickType ClickType;

        /// <summary>
        /// Fills every field. The one-argument constructor below sets only Channel.
        /// </summary>
        public WaveClickEventArgs(Int32 chn, Int32 pointIndex, EDefectType defectType,EDefectGrade grade, EWaveClickType clickType)
        {
            Channel = chn;
            PointIndex = pointIndex;
            DefectType = defectType;
            DefectGrade = grade;
            ClickType = clickType;
        }
        /// <summary>
        /// PointIndex keeps its default of 0, and each enum field keeps its zero value, because
        /// only Channel is assigned here.
        /// </summary>
        public WaveClickEventArgs(Int32 chn)
        {
            Channel = chn;
        }
    }

    /// <summary>
    /// Carries only the channel of a double click.
    /// </summary>
    public class WaveDbClickEventArgs : EventArgs
    {
        public Int32 Channel;

        public WaveDbClickEventArgs(Int32 chn)
        {
            Channel = chn;
        }
    }

    /// <summary>
    /// Names the channel whose pile view should be refreshed.
    /// </summary>
    public class SimPileRefreshEventArgs:EventArgs
    {
        public Int32 Channel;
        public SimPileRefreshEventArgs(Int32 chn)
        {
            Channel = chn;
        }
    }

    /// <summary>
    /// Pairs a channel and point index with the kind of wave request being made.
    /// </summary>
    public class WaveRequestEventArgs : EventArgs
    {
        public Int32 Channel;
        public Int32 PointIndex;
        public EWaveRequestType type;

        public WaveRequestEventArgs(Int32 chn, Int32 pointIndex,EWaveRequestType Type)
        {
            Channel = chn;
            PointIndex = pointIndex;
            type = Type;
        }

       
    }

    /// <summary>
    /// Describes an operation on a range of points within one channel. SPointIndex is the start
    /// index and EPointIndex is the end index.
    /// </summary>
    public class WaveRangeMenuEventArgs : EventArgs
    {
        public Int32 Channel;
        public Int32 SPointIndex;
        public Int32 EPointIndex;
        public ERangeOperation type;

        public WaveRangeMenuEventArgs(Int32 chn, Int32 sPointIdx, Int32 ePointIdx, ERangeOperation Type)
        {
            Channel = chn;
            SPointIndex = sPointIdx;
            EPointIndex = ePointIdx;
            type = Type;
        }

      }

    public partial class ELTEVEXSimPile : UserControl
    {
        public ELTEVEXSimPile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fill colour for the left and right side panels. It is separate from the white BackColor
        /// that the designer gives the graph box.
        /// </summary>
        Color _ctrlBackColor = Color.FromArgb(219,234,255);
        /// <summary>
        /// Null until RedrawSimPile is called. While it stays null, the graph painter draws
        /// nothing, so the graph box shows only its white background.
        /// </summary>
        CPITAnalyseLog _analyseLog=null;

        /// <summary>
        /// Stores the log and then calls Refresh on each box, which repaints them at once rather
        /// than only marking them invalid. Every later paint reads this same log.
        /// </summary>
        public void RedrawSimPile(CPITAnalyseLog analyseLog)
        {
            _analyseLog = analyseLog;

            pictureBoxGraph.Refresh();
            pictureBoxLeft.Refresh();
            pictureBoxRight.Refresh();
        }
         
        /// <summary>
        /// Fills only the clip rectangle, which is the area that needs repainting, with the panel
        /// colour.
        /// </summary>
        private void pictureBoxLeft_Paint(object sender, PaintEventArgs e)
        {
            var graphics = e.Graphics;

            using (SolidBrush colorBrush = new SolidBrush(_ctrlBackColor))
            {
                graphics.FillRectangle(colorBrush, e.ClipRectangle);
            }
        }

        /// <summary>
        /// Builds the picture in three stages: the pile body with one glyph per defect, then an
        /// optional amplification curve below the body, then text lines to the right of the pile's
        /// bottom end. The method changes pen colour and dash style, margin and x1 as it goes, so
        /// the order of the stages matters. Any exception is swallowed, which can leave a partly
        /// drawn picture.
        /// </summary>
        private void pictureBoxGraph_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (_analyseLog == null)
                {
                    return;
                }

                // With the designer height of 120, pileExp below works out to 120 - 10 - 25 = 85
                // pixels, which is the space left under the body for the curve.
                int height = pictureBoxGraph.Height;

                // Horizontal pixel positions of the pile's top and bottom ends. The body is drawn
                // from x1 to x2, and x2 also anchors the expanded base and the text block.
                float x1 = _analyseLog.GetCurChanelData().TopPointX;
                float x2 = _analyseLog.GetCurChanelData().BottomPointX;

                int margin = 5;
                int pileMain = 25;
                int pileExp = height - 2 * margin - pileMain;

                Graphics graphics = e.Graphics;

                using (Pen myPen = new Pen(System.Drawing.Color.Black, 1))
                {
                    using (Font font = new Font("宋体", 10))
                    {
                        using (StringFormat sf = new StringFormat())
                        {
                            using (SolidBrush myBrush = new SolidBrush(Color.Red))
                            {
                                // Pile body: a rectangle from y=5 to y=30.
                                graphics.DrawRectangle(myPen, x1, margin, (x2 - x1), pileMain);

                                // Compares the expanded-base diameter with the pile diameter, each
                                // converted to an integer. Only a larger base draws the wider cap.
                                if (Convert.ToInt32(_analyseLog.BasicInfo.ExpandBottom) > Convert.ToInt32(_analyseLog.BasicInfo.PileDiameter1))
                                {
                                    int topHB = 3, baseWidth = 10;
                                    // Draws a 10-pixel-wide cap that reaches 3 pixels above and
                                    // below the body. It is filled white first so the body outline
                                    // does not show through it.
                                    graphics.FillRectangle(Brushes.White, (x2 - baseWidth), margin - topHB, baseWidth, pileMain + 2 * topHB);
                                    graphics.DrawRectangle(myPen, (x2 - baseWidth), margin - topHB, baseWidth, pileMain + 2 * topHB);

                                    // Paints a white strip 3 pixels wide from x2-11 to x2-8 over
                                    // the cap's left edge, within the shaft's height, so the cap
                                    // appears joined to the shaft.
                                    graphics.FillRectangle(Brushes.White, (x2 - baseWidth - 1), margin + 1, 3, pileMain - 1);
                                }

                                sf.LineAlignment = StringAlignment.Center;
                                sf.Alignment = StringAlignment.Center;
                                // A single label rectangle, 60×15, is reused for each defect, and
                                // only its position changes.
                                RectangleF rect = new RectangleF(0, 0, 60, 15);
                                // Each defect is drawn at its PointX. The top and bottom x values
                                // are equal, so the slanted-line code draws vertical strokes. The
                                // cases use the full body height, y 5 to 30, unless they say
                                // otherwise.
                                for (int i = 0; i < _analyseLog.GetCurChanelData().DefectList.Count; i++)
                                {

                                    float top_x = _analyseLog.GetCurChanelData().DefectList[i].PointX;
                                    float bottom_x = _analyseLog.GetCurChanelData().DefectList[i].PointX;
                                    float curY1 = margin;
                                    float curY2 = margin + pileMain;

                                    EDefectType defectType = _analyseLog.GetCurChanelData().DefectList[i].Type;

                                    switch (defectType)
                                    {
                                        case EDefectType.Broken:
                                            myPen.DashStyle = DashStyle.Solid;
                                            myPen.Color = Color.White;
                                            graphics.DrawRectangle(myPen, top_x - 2, curY1, 4, pileMain);
                                            myPen.Color = Color.Black;
                                            graphics.DrawLine(myPen, top_x - 2, curY1, bottom_x - 2, curY2);
                                            graphics.DrawLine(myPen, top_x + 2, curY1, bottom_x + 2, curY2);
                                            break;
                                        // Concave: after the same erase, draws small notches 2
                                        // pixels deep that point into the body at both its top and
                                        // bottom edges.
                                        case EDefectType.Concave:
                                            myPen.DashStyle = DashStyle.Solid;
                                            myPen.Color = Color.White;
                                            graphics.DrawRectangle(myPen, top_x - 2, curY1, 4, pileMain);
                                            myPen.Color = Color.Black;
                                            PointF[] pts = new PointF[4];
                                            pts[0] = new PointF(top_x - 2, curY1);
                                            pts[1] = new PointF(top_x - 2, curY1 + 2);
                                            pts[2] = new PointF(top_x + 2, curY1 + 2);
                                            pts[3] = new PointF(top_x + 2, curY1);
                                            graphics.DrawLines(myPen, pts);
                                            pts[0] = new PointF(bottom_x - 2, curY2);
                                            pts[1] = new PointF(bottom_x - 2, curY2 - 2);
                                            pts[2] = new PointF(bottom_x + 2, curY2 - 2);
                                            pts[3] = new PointF(bottom_x + 2, curY2);
                                            graphics.DrawLines(myPen, pts);
                                            break;
                                        // Convex: clears a white band 2 pixels past both edges,
                                        // then draws notches that bulge 2 pixels outward.
                                        case EDefectType.Convex:
                                            myPen.DashStyle = DashStyle.Solid;
                                            myPen.Color = Color.White;
                                            graphics.FillRectangle(Brushes.White, top_x - 2, curY1 - 2, 4, pileMain + 4);
                                            myPen.Color = Color.Black;
                                            PointF[] pts0 = new PointF[4];
                                            pts0[0] = new PointF(top_x - 2, curY1);
                                            pts0[1] = new PointF(top_x - 2, curY1 - 2);
                                            pts0[2] = new PointF(top_x + 2, curY1 - 2);
                                            pts0[3] = new PointF(top_x + 2, curY1);
                                            graphics.DrawLines(myPen, pts0);
                                            pts0[0] = new PointF(bottom_x - 2, curY2);
                                            pts0[1] = new PointF(bottom_x - 2, curY2 + 2);
                                            pts0[2] = new PointF(bottom_x + 2, curY2 + 2);
                                            pts0[3] = new PointF(bottom_x + 2, curY2);
                                            graphics.DrawLines(myPen, pts0);
                                            break;
                                        // Crack: a line from the top edge down to 45% of the body,
                                        // which is 5 + (int)(25 × 0.45) = 16.
                                        case EDefectType.Crack:
                                            myPen.DashStyle = DashStyle.Solid;
                                            myPen.Color = Color.Black;
                                            graphics.DrawLine(myPen, top_x, curY1, bottom_x, margin + (int)(pileMain * 0.45));
                                            break;
                                        // Mud: four short strokes at fixed fractions of the body
                                        // height. For example, 3/25 and 19/25 give y 8 to 24.
                                        case EDefectType.Mud:
                                            myPen.DashStyle = DashStyle.Solid;
                                            myPen.Color = Color.Black;
                                            curY1 = (float)(margin + pileMain * 3 / 25.0);
                                            curY2 = (float)(margin + pileMain * 19 / 25.0);
                                            graphics.DrawLine(myPen, top_x, curY1, bottom_x, curY2);
                                            curY1 = (float)(margin + pileMain * 5 / 25.0);
                                            curY2 = (float)(margin + pileMain * 18 / 25.0);
                                            graphics.DrawLine(myPen, top_x - 1, curY1, bottom_x - 1, curY2);
                                            graphics.DrawLine(myPen, top_x, curY1, bottom_x, curY2);
                                            curY1 = (float)(margin + pileMain * 8 / 25.0);
                                            curY2 = (float)(margin + pileMain * 15 / 25.0);
                                            graphics.DrawLine(myPen, top_x - 2, curY1, bottom_x - 2, curY2);
                                            curY1 = (float)(margin + pileMain * 5 / 25.0);
                                            curY2 = (float)(margin + pileMain * 16 / 25.0);
                                            graphics.DrawLine(myPen, top_x + 1, curY1, bottom_x + 1, curY2);
                                            break;
                                        // Sediment: a zigzag column of 3×3 dots. It starts 8
                                        // pixels left of the defect and 2 pixels below the top
                                        // edge.
                                        case EDefectType.Sediment:
                                            top_x -= 8;
                                            curY1 += 2;
                                            int row = 0;
                                            // jj runs from 2 to 23, and (jj-2) % 5 == 0 picks 2,
                                            // 7, 12, 17 and 22. That gives five rows at y = 7, 12,
                                            // 17, 22 and 27.
                                            for (int jj = 2; jj < pileMain - 1; jj += 1)
                                            {
                                                if ((jj - 2) % 5 == 0)
                                                {
                                                    graphics.FillRectangle(Brushes.Black, top_x, curY1, 3, 3);

                                                    // Rows 0, 2 and 4 get a second dot 5 pixels to the
                                                    // right and 1 pixel higher.
                                                    if (row % 2 == 0)
                                                    {
                                                        graphics.FillRectangle(Brushes.Black, top_x + 5, curY1 - 1, 3, 3);
                                                    }

                                                    curY1 += 5;
                                                    row++;
                                                    // After each row, x moves +2 and then -2 in turn,
                                                    // which makes the column zigzag.
                                                    if ((row % 2) == 1)
                                                    {
                                                        top_x += 2;
                                                    }
                                                    else
                                                    {
                                                        top_x -= 2;
                                                    }
                                                }
                                            }
                                            break;
                                        case EDefectType.Segregation:
                                            myPen.DashStyle = DashStyle.DashDotDot;
                                            myPen.Color = Color.Black;
                                            graphics.DrawLine(myPen, top_x, curY1, bottom_x, curY2);
                                            graphics.DrawLine(myPen, top_x - 2, curY1, bottom_x - 2, curY2);
                                            graphics.DrawLine(myPen, top_x + 2, curY1, bottom_x + 2, curY2);
                                            break;
                                        // Any other defect type gets a red dash-dot vertical line.
                                        default:
                                            myPen.DashStyle = DashStyle.DashDot;
                                            myPen.Color = Color.Red;
                                            graphics.DrawLine(myPen, top_x, curY1, bottom_x, curY2);
                                            break;
                                    }

                                    // Places the defect's red distance label 2 pixels right of the
                                    // defect and 10 pixels down.
                                    rect.X = _analyseLog.GetCurChanelData().DefectList[i].PointX + 2;
                                    rect.Y = margin+5;

                                    // The number of decimals is the integer value of the current
                                    // unit type, used as the F precision.
                                    graphics.DrawString(_analyseLog.GetCurChanelData().DefectList[i].Distance.ToString("F" + (Int32)CPITUIArgs.Instance.UnitType), font, myBrush, rect);
                                }


                                // Resets the pen, because the last defect may have left it red,
                                // white or dashed, and the curve below must be solid black.
                                myPen.DashStyle = DashStyle.Solid;
                                myPen.Color = Color.Black;

                                if (_analyseLog != null)
                                {

                                    // The curve is drawn only when amplification is above 1 and
                                    // the pile-top position is positive. The positive check also
                                    // keeps the division below from using a zero denominator.
                                    if (
                                        _analyseLog.GetCurChanelData().ExpMultiple > 1
                                        && _analyseLog.GetCurChanelData().PileTopPos > 0
                                          )
                                    {
                                        // Scales the start point by TopPointX / PileTopPos to turn
                                        // it into a pixel x. This overwrites x1, which the text
                                        // block does not read.
                                        x1 = _analyseLog.GetCurChanelData().ExpStartPoint * _analyseLog.GetCurChanelData().TopPointX / _analyseLog.GetCurChanelData().PileTopPos;

                                        // Moves the baseline to the bottom of the body (5 + 25 =
                                        // 30). It is set back to 5 before the text is drawn.
                                        margin += pileMain;

                                        int marginSegment=2;

                                        // A 2-pixel tick where the curve starts, with a
                                        // full-height vertical line at x2 where it ends.
                                        graphics.DrawLine(myPen, x1, margin, x1, margin + marginSegment);

                                        graphics.DrawLine(myPen, x2, margin, x2, margin + pileExp);


                                        float a = 5;

                                        // The curve is y ∝ exp(5·i/x2), normalised so that i = x1
                                        // maps to 0 and i = x2 maps to 1. Here c is the value at
                                        // x1 and b is the value at x2.
                                        double c = Math.Exp((double)x1 * a / x2);
                                        double b = Math.Exp(a);

                                        // Draws one 1-pixel segment per column from x1 to x2. If
                                        // x1 is at or past x2, nothing is drawn.
                                        for (Int32 i = (Int32)x1; i < (Int32)x2; i++)
                                        {
                                            // At i = x1 the result is y = 30 + 2 = 32. At i = x2
                                            // it is y = 30 + 2 + (85 - 2) = 115, the foot of the
                                            // x2 line.
                                            float y1 = (float)((Math.Exp((double)i * a / x2) - c) / (b - c) * (pileExp - marginSegment) + margin + marginSegment);

                                            float y2 = (float)((Math.Exp((double)(i + 1) * a / x2) - c) / (b - c) * (pileExp - marginSegment) + margin + marginSegment);

                                            graphics.DrawLine(myPen, i, y1, i + 1, y2);
                                        }

                                    }
                                }


                                // Text block: three 200×20 lines in black, starting 10 pixels
                                // right of x2, at y = 5, 25 and 45.
                                myBrush.Color = Color.Black;
                                rect.Width = 200;
                                rect.Height = 20;
                                margin = 5;
                                rect.X = x2 + 10;
                                rect.Y = margin;
                                string str;

                                // The three lines are drawn only when a real pile length above
                                // about zero has been set.
                                if(_analyseLog.GetCurChanelData().RealPileLen>=0.0001F)
                                {
                                    EUnitType unitType=CPITUIArgs.Instance.UnitType;

                                    // Length, shown with as many decimals as the unit-type value.
                                    str = string.Format(RentaRo.Properties.Resources.String117+":{0:F"+(int)unitType+"}m", _analyseLog.GetCurChanelData().RealPileLen);
                                    graphics.DrawString(str, font, myBrush, rect);

                                    rect.Y += rect.Height;

                                    Single speed = _analyseLog.GetCurChanelData().RealPileSpeed;

                                    // Speed unit follows the wave-speed setting. For km it divides
                                    // by 1000 and shows two decimals, so 3800 becomes "3.80km/s".
                                    // Otherwise it shows whole m/s, for example "3800m/s".
                                    bool isKm = CPITUIArgs.Instance.WSUnitType == EWSUnitType.KM ? true : false;
                                    string unit = isKm ? "km/s" : "m/s";
                                    string format = isKm ? "{0:F2}" : "{0:F0}";
                                    speed = isKm ? speed / 1000 : speed;
                                    str = string.Format(RentaRo.Properties.Resources.String118+":" + format + unit, speed);
                                    graphics.DrawString(str, font, myBrush, rect);

                                    rect.Y += rect.Height;

                                    // Amplification multiple, shown as "x" followed by the value.
                                    str = string.Format(RentaRo.Properties.Resources.String119+":x{0}", _analyseLog.GetCurChanelData().ExpMultiple);

                                    graphics.DrawString(str, font, myBrush, rect);
                                }
                            }
                        }
                    }
                }



            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same panel fill as the left box.
        /// </summary>
        private void pictureBoxRight_Paint(object sender, PaintEventArgs e)
        {
            var graphics = e.Graphics;

            using (SolidBrush colorBrush = new SolidBrush(_ctrlBackColor))
            {
                graphics.FillRectangle(colorBrush, e.ClipRectangle);
            }
        }

    }
}
