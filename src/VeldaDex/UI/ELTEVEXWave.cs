/*
 * A WinForms control that plots sampled waveforms, one channel or all of them, in a central graph,
 * with an amplitude ruler on the left, an axis strip at the bottom and a readout panel on the
 * right. ResetWave takes the controller, the channel index and the per-channel X/Y lists, then
 * repaints the four picture boxes. The graph's Paint handler recomputes the shared data ranges
 * _fXBegin.._fYEnd, and the ruler painters and the point mapping read those ranges afterwards.
 * Mouse handlers turn a pixel column into a sample index, store it in _mousePointInfo and raise
 * events. A Ctrl+left drag selects a range, and a right release opens the command menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VeldaDex.PIT;
using RentaRo;
using Convert = System.Convert;
using Pen = System.Drawing.Pen;
using SolidBrush = System.Drawing.SolidBrush;
using StringFormat = System.Drawing.StringFormat;

namespace VeldaDex.UI
{
	public class ELTEVEXWave : UserControl
	{
		#region 事件和代理
		/// <summary>
		/// Raised on every left or right press in the graph, carrying the current channel and the
		/// sample index under the pointer.
		/// </summary>
		public event WaveClickEventHandler WaveClickEvent;
		protected virtual void OnWaveClickEvent(WaveClickEventArgs e)
		{
			WaveClickEvent(this, e);
		}

		/// <summary>
		/// Raised on a double click in the graph, carrying only the current channel number.
		/// </summary>
		public event WaveDbClickEventHandler WaveDbClickEvent;
		protected virtual void OnWaveDbClickEvent(WaveDbClickEventArgs e)
		{
			WaveDbClickEvent(this, e);
		}

		/// <summary>
		/// Raised from inside the graph's Paint handler, so its handlers run during painting on
		/// every repaint while ShowMaxed is set and no zoom area is being picked.
		/// </summary>
		public event SimPileRefreshEventHandler SimPileRefreshEvent;
		protected virtual void OnSimPileRefreshEvent(SimPileRefreshEventArgs e)
		{
			SimPileRefreshEvent(this, e);
		}

		/// <summary>
		/// Menu items send their parsed Tag as the request type. A left release in remove-crest
		/// mode sends RemoveCrest with index -1.
		/// </summary>
		public event WaveRequestEventHandler WaveRequestEvent;
		protected virtual void OnWaveRequestEvent(WaveRequestEventArgs e)
		{
			WaveRequestEvent(this, e);
		}

		/// <summary>
		/// Raised from the range menu with the start and end sample indices of a Ctrl+drag, which
		/// may come in either order.
		/// </summary>
		public event WaveRangeMenuClickEventHandler WaveRangeMenuClickEvent;
		protected virtual void OnWaveRangeClickEvent(WaveRangeMenuEventArgs e)
		{
			WaveRangeMenuClickEvent(this, e);
		}

		/// <summary>
		/// Raised on a left click in the bottom axis strip.
		/// </summary>
		public event WaveBottomClickEventHandler WaveBottomClickEvent;
		protected virtual void OnWaveBottomClickEvent(WaveClickEventArgs e)
		{
			WaveBottomClickEvent(this, e);
		}
		#endregion

		private CPITController _controller = null;
		/// <summary>
		/// The channel whose markers and mouse readouts are drawn. The paint and mouse code read it
		/// without a null check once _controller is set.
		/// </summary>
		private CPITChanelData _curChanelData = null;

		/// <summary>
		/// One list per wave, where entry 0 is the average and entries 1..count are channels.
		/// ResetWave fills them from each channel's CurDataX/CurDataY.
		/// </summary>
		private List<List<float>> _listX = new List<List<float>>();
		private List<List<float>> _listY = new List<List<float>>();
		/// <summary>
		/// Reused buffer of pixel points. It is cleared before each wave is converted.
		/// </summary>
		private List<PointF> _listDrawPoints = new List<PointF>();

		// 底部操作标志
		private bool _actionTop = false;
		private bool _actionButtom = false;
		private bool _actionDefectLine = false;

		/// <summary>
		/// Used as the height of the right panel's title box and as the horizontal screen offset
		/// for popup menus.
		/// </summary>
		private const int LeftBoxWidth = 20;
		/// <summary>
		/// Sets where the bottom strip's unit label starts, measured from its right edge.
		/// </summary>
		private const int RightBoxWidth = 100;
		private const int BottomBoxHeight = 30;

		private Color _titleColor = Color.FromArgb(22, 65, 139);
		/// <summary>
		/// Gradient ends for the bottom strip. The start colour also fills the side panels and both
		/// menus, and ChangeXBackColorEnd switches the end colour.
		/// </summary>
		private Color _backColorStart = Color.FromArgb(219, 234, 255);
		private Color _backColorEnd = Color.FromArgb(179, 213, 255);
		private Color _coordinateLineColor = Color.FromArgb(0, 0, 0);
		private Color _coordinateStringColor = Color.FromArgb(0, 0, 0);
		private Color _coordinateStringTitleColor = Color.FromArgb(0, 0, 0);
		private Color _waveLineColor = Color.Blue;
		private Color _pilePosLineColor = Color.Olive;
		private Color _pileDefectLineColor = Color.Black;
		private Color _pileBaseLineColor = Color.Green;

		/// <summary>
		/// When set, waves are drawn with a red pen instead of _waveLineColor.
		/// </summary>
		private bool _judgesave = false;

		/// <summary>
		/// Also the index into _listX/_listY. It stays -1 until ResetWave sets it.
		/// </summary>
		private int _curChanelNum = -1;	/*当前波形通道索引 [0,count]  0:avg*/
		private int _chanelCount = 0;

		/// <summary>
		/// changeToDrawPoints refuses to map any axis span smaller than this.
		/// </summary>
		private float _fAccuracy = 0.000001f;

		/// <summary>
		/// Readout of the last hovered or clicked sample. PosIndex also places the dash-dot marker
		/// line.
		/// </summary>
		private SPITWavePointInfo _mousePointInfo = new SPITWavePointInfo();

		/// <summary>
		/// The visible data range, rewritten on each graph paint. The bottom and left painters and
		/// changeToDrawPoints read these values.
		/// </summary>
		private float _fXBegin = 0;
		private float _fXEnd = 0;
		private float _fYBegin = 0;
		private float _fYEnd = 0;

		private bool _showMaxed = false;
		private bool _showAllWave = false;
		private bool _showGrid = false;

		/// <summary>
		/// The setters below keep the two modes mutually exclusive. An index of -1 means that end
		/// has not been picked.
		/// </summary>
		private bool _startZoomArea = false;
		private bool _removeCrest = false;
		private int _startIndex = -1;
		private int _endIndex = -1;

		/// <summary>
		/// Tick spacing in pixels. The bottom strip sets it and the grid drawing overwrites it, so
		/// its value depends on which box painted last.
		/// </summary>
		private float _minXInterval;
		private float _intervalCount;

		private string _unitStr = "";

		/// <summary>
		/// _isDragStart is set by a Ctrl+left press. _isDragging only turns true once the pointer
		/// has moved more than 10 px horizontally.
		/// </summary>
		private bool _isDragging = false;
		private bool _isDragStart = false;
		private Point _startDragPos;
		private Point _endDragPos;

		private IContainer components = null;

		[DllImport("User32", EntryPoint = "SetCursorPos")]
		public static extern void SetCursorPos(int x, int y);

		/// <summary>
		/// Wave colours for ShowAllWave, read through Color.FromArgb(int) with alpha forced to 255.
		/// Wave index i picks entry i, so the table covers indices 0 to 15.
		/// </summary>
		private int[] _waveLineColors = {
											6755004,
											16732240,
											16759881,
											1565343,
											16744703,
											8421631,
											16512,
											4194304,
											1607917,
											14408448,
											213,
											14521410,
											9502720,
											8081838,
											2556669,
											16734619
										};


		public bool JudgeSave { set { _judgesave = value; } }
		public int CurChanelNum { get { return _curChanelNum; } set { _curChanelNum = value; } }
		/// <summary>
		/// While set, each graph repaint outside zoom-area mode raises SimPileRefreshEvent.
		/// </summary>
		public bool ShowMaxed { get { return _showMaxed; } set { _showMaxed = value; } }
		public bool ShowAllWave { get { return _showAllWave; } set { _showAllWave = value; } }
		public bool ShowGrid { get { return _showGrid; } set { _showGrid = value; } }

		public bool StartZoomArea
		{
			get { return _startZoomArea; }
			// Turning this mode on clears remove-crest mode. Turning both modes off clears the
			// picked indices and restores the arrow cursor, and either mode on shows a crosshair.
			set
			{
				_startZoomArea = value;
				if (_startZoomArea)
					_removeCrest = false;
				if (!_removeCrest && !_startZoomArea)
				{
					_startIndex = -1;
					_endIndex = -1;

					this.pictureBoxGraph.Cursor = Cursors.Default;
				}
				if (_startZoomArea || _removeCrest)
					this.pictureBoxGraph.Cursor = Cursors.Cross;
			}
		}

		public bool RemoveCrest
		{
			get { return _removeCrest; }
			set
			{
				// Mirrors StartZoomArea: turning this on clears zoom-area mode, with the same
				// cursor and index rules.
				_removeCrest = value;
				if (_removeCrest)
					_startZoomArea = false;
				if (!_removeCrest && !_startZoomArea)
				{
					_startIndex = -1;
					_endIndex = -1;

					this.pictureBoxGraph.Cursor = Cursors.Default;
				}

				if (_startZoomArea || _removeCrest)
					this.pictureBoxGraph.Cursor = Cursors.Cross;
			}
		}

		public int StartIndex { get { return _startIndex; } set { _startIndex = value; } }
		public int EndIndex { get { return _endIndex; } set { _endIndex = value; } }

		#region 函数
		public ELTEVEXWave()
		{
			InitializeComponent();
			// Runs after the designer code has set both menus to white, so they take the panel's
			// light back colour instead.
			MenuRightClick.BackColor = _backColorStart;
			MenuRangeClick.BackColor = _backColorStart;
		}

		// 重置波形控件内容，释放list内存,设置坐标，通道波形数据
		public void ResetWave(CPITController ctrl, int curChanelNum, int chanelCount)
		{
			// Going through the setters resets _startIndex/_endIndex to -1 and the cursor to
			// default.
			this.RemoveCrest = false;
			this.StartZoomArea = false;
			this._controller = ctrl;
			this._curChanelNum = curChanelNum;
			// ctrl must be non-null here, because it is dereferenced before the test below.
			this._curChanelData = _controller.CurAnalyseLog.GetChanelData(_curChanelNum);
			this._chanelCount = chanelCount;
			this._listX.Clear();
			this._listY.Clear();

			if (_controller != null)
			{
				// The loop bound is inclusive, so the lists hold chanelCount + 1 waves: the
				// average plus each channel.
				for (int i = 0; i <= chanelCount; i++)
				{
					this._listX.Add(ctrl.CurAnalyseLog.GetChanelData(i).CurDataX);
					this._listY.Add(ctrl.CurAnalyseLog.GetChanelData(i).CurDataY);
				}
			}

			// A fresh readout, so stale indices from the previous data are not drawn.
			this._mousePointInfo = new SPITWavePointInfo();
			this.Refresh(0);
		}

		public void Refresh(int type)
		{
			// Only type 0 repaints. The graph goes first so its newly computed ranges are in place
			// when the rulers paint.
			if (type == 0)
			{
				this.pictureBoxGraph.Refresh();
				this.pictureBoxLeft.Refresh();
				this.pictureBoxRight.Refresh();
				this.pictureBoxBottom.Refresh();
			}
		}

		#region 绘制相关
		private void pictureBoxBottom_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				int width = pictureBoxBottom.Width;
				int height = pictureBoxBottom.Height;
				Graphics graphics = e.Graphics;
				using (LinearGradientBrush backBrush = new LinearGradientBrush(new Rectangle(0, 0, width, height), _backColorStart, _backColorEnd, 90f))
				using (Pen coordinateLinePen = new Pen(_coordinateLineColor, 1))
				using (SolidBrush coordinateStringBrush = new SolidBrush(_coordinateStringColor))
				using (StringFormat format = new StringFormat())
				using (Font coordinateStringFont = new Font("宋体", 9f))
				{
					// The background is filled before the data checks, so the strip is blank when
					// nothing is loaded.
					graphics.FillRectangle(backBrush, e.ClipRectangle);

					if (null == _curChanelData)
						return;
					if (null == _controller.UIArgs)
						return;

					// 得到横坐标刻度上的时间范围
					float fRealTimeZero = (0.0f - this._fXBegin) * (pictureBoxGraph.Width - 1) / (this._fXEnd - this._fXBegin) + pictureBoxLeft.Width;
					// fRealTimeZero is the pixel x of data value 0, offset by the left box.
					// Example: range -2..18, graph width 501 and left width 20 give 2*500/20+20 =
					// 70. With bottom width 621 and right width 100, 451 px remain for 18 units,
					// so _minXInterval is about 25.06 px per unit.
					float tmp_rightpos = pictureBoxBottom.Width - fRealTimeZero - pictureBoxRight.Width;
					_minXInterval = tmp_rightpos / _fXEnd;
					// The spacing is halved or doubled until it lies in 15..30 px, and sizefactor
					// tracks units per tick. For example, 100 px per unit becomes 50 and then 25,
					// giving sizefactor 0.25.
					float sizefactor = 1;
					while (_minXInterval > 30)
					{
						_minXInterval = _minXInterval / 2;
						sizefactor /= 2;
					}
					while (_minXInterval < 15)
					{
						_minXInterval = _minXInterval * 2;
						sizefactor *= 2;
					}

					// A label falls on every _intervalCount-th tick. With sizefactor 0.25, (int)4
					// gives a label each 1.0 unit. Sizefactor 1 gives 1 and sizefactor 2 gives 0,
					// and both become 4.
					_intervalCount = (int)(1 / sizefactor);
					if (_intervalCount <= 2)
						_intervalCount = 4;

					int startOffset = 5;
					float currentDrawPos = fRealTimeZero;
					// Ticks left of zero are drawn unlabelled and stop at the left box edge.
					while (currentDrawPos > pictureBoxLeft.Width)
					{
						graphics.DrawLine(Pens.Black, currentDrawPos, 0, currentDrawPos, startOffset);

						currentDrawPos -= _minXInterval;
					}
					currentDrawPos = fRealTimeZero;
					int i = 0;
					format.Alignment = StringAlignment.Center;
					// Ticks from zero rightward are labelled sizefactor*i with one decimal and
					// stop where the right panel begins.
					while (currentDrawPos < pictureBoxBottom.Width - pictureBoxRight.Width)
					{
						graphics.DrawLine(Pens.Black, currentDrawPos, 0, currentDrawPos, startOffset);

						if (i % _intervalCount == 0)
						{
							graphics.DrawLine(Pens.Black, currentDrawPos, 0, currentDrawPos, startOffset + 2);
							graphics.DrawString((sizefactor * i).ToString("F1"), coordinateStringFont, coordinateStringBrush, currentDrawPos,
								startOffset + 2, format);
						}
						i++;
						currentDrawPos += _minXInterval;
					}

					coordinateStringBrush.Color = _coordinateStringTitleColor;
					string xUnit = "ms";
					// The unit is "ms" for a time axis and "m" for any other axis unit.
					if (_controller.UIArgs.XAxisUnit == EAxisUnit.Time)
						xUnit = "ms";
					else
						xUnit = "m";

					format.Alignment = StringAlignment.Near;
					graphics.DrawString(xUnit, coordinateStringFont, coordinateStringBrush, width - RightBoxWidth, 12,
										format);
				}
			}
			catch (Exception ex) { }
		}

		private void pictureBoxLeft_Paint(object sender, PaintEventArgs e)
		{
			int width = pictureBoxLeft.Width;
			int height = pictureBoxLeft.Height;
			Graphics graphics = e.Graphics;
			using (SolidBrush brush = new SolidBrush(_backColorStart))
			using (SolidBrush coordinateStringBrush = new SolidBrush(_coordinateStringColor))
			using (StringFormat format = new StringFormat())
			using (Font coordinateStringFont = new Font("宋体", 9f))
			{
				graphics.FillRectangle(brush, e.ClipRectangle);

				// No ruler is drawn until ResetWave has loaded waves.
				if (_listY.Count == 0)
					return;

				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Near;

				// The ruler is centred at half height, which matches the graph's zero line.
				float fRestHeight = height / 2f;


				#region 幅值标尺相关
				// 找出振幅的最大值
				List<float> listYWaveData = _listY[0];
				// The value starts as the first raw sample, then grows to the largest absolute
				// value of wave 0. A NaN sample fails the comparison and is skipped.
				float fMaxYVal = listYWaveData[0];
				//先找出最大的值
				foreach (float val in listYWaveData)
				{
					if (fMaxYVal < Math.Abs(val))
						fMaxYVal = Math.Abs(val);
				}

				// This is the largest absolute non-NaN value of the current channel. All zeros or
				// all NaN leave it 0, and the ruler is skipped rather than dividing by it.
				float fMaxBaseVal = 0;

				// maxbaseval是波形最大值
				foreach (float val in this._curChanelData.CurDataY)
					if (!float.IsNaN(val) && Math.Abs(fMaxBaseVal) < Math.Abs(val))
						fMaxBaseVal = Math.Abs(val);

				if(fMaxBaseVal == 0)
					return;

				// Example: both maxima 2 with MaxYValue 2 give the range ±2.4. At height 201,
				// height/2 is 100 (integer division), so 4.4*99/4.8/2 = 45.375 px per unit.
				float fScale = (fMaxYVal - this._fYBegin) * (height / 2 - 1) / (this._fYEnd - this._fYBegin) / fMaxBaseVal;
				// Before the graph has set the Y range, or at a height of a few pixels, the spacing
				// is infinite or not positive and the loops below would never end; no ruler then.
				if (!(fScale > 0) || float.IsInfinity(fScale))
					return;

				float fPartScale = 1.0f;
				bool bShowFloat = false;
				CPITChanelData curChanelData = _controller.CurAnalyseLog.GetCurChanelData();
				string unitStr = "";
				// IntegralOrNot 0 labels the axis cm/s and multiplies values by 100, and 1 labels
				// it m/s2. Any other value leaves the label empty and the values unscaled.
				if (curChanelData.IntegralOrNot == 0)
					unitStr = "cm/s";
				else if (curChanelData.IntegralOrNot == 1)
					unitStr = "m/s2";

				/* 波形显示最大不超过10 */
				while (fScale > 10)
				{
					fScale /= 10;
					fPartScale /= 10;
				}
				/* 波形显示最小不小于5 */
				while (fScale < 5)
				{
					fScale *= 5;
					fPartScale *= 5;
				}

				// int类型小数点的长度
				int iCounter = 0;
				// The part scale is brought to 1 or more, counting the decimal shifts. In the
				// example, 0.5 becomes 5 with iCounter 1.
				while (fPartScale < 1)
				{
					fPartScale *= 10;
					bShowFloat = true;
					iCounter++;
				}

				// (int)(1/5) is 0, which becomes 4. Every fourth tick is then labelled iDis*5/10,
				// giving 0, 2.000 and 4.000.
				float intervals = (int)(1 / fPartScale);
				if (intervals <= 2)
					intervals = 4.0f;

				float currentDrawPos = fRestHeight;
				int iDis = 0;

				string str;
				const int iRightOffset = 5;

				format.Alignment = StringAlignment.Center;
				// 画下方辅助线
				while (currentDrawPos < height)
				{
					graphics.DrawLine(Pens.Black, width, currentDrawPos, width - iRightOffset, currentDrawPos);
					if (iDis % intervals == 0)
					{
						double fCurVal = -(iDis * fPartScale);
						if (bShowFloat)
						{
							for (int i = 0; i < iCounter; i++)
								fCurVal /= 10;
						}
						if (unitStr == "cm/s")
							fCurVal *= 100;
						
						str = fCurVal.ToString("F3");

						graphics.DrawLine(Pens.Black, width, currentDrawPos, width -  iRightOffset - 5, currentDrawPos);

						// Zero prints as "0" rather than "0.000".
						if (fCurVal == 0)
							str = fCurVal.ToString("F0");
						graphics.DrawString(str, coordinateStringFont, coordinateStringBrush, width - iRightOffset - 25, currentDrawPos - 5, format);
					}
					currentDrawPos += fScale;
					iDis++;
				}

				// 画上方辅助线
				currentDrawPos = fRestHeight;
				iDis = 0;

				// The upward walk stops 20 px from the top, which leaves room for the unit label
				// drawn at y = 5.
				while (currentDrawPos - 20 > 0)
				{
					graphics.DrawLine(Pens.Black, width, currentDrawPos, width - iRightOffset, currentDrawPos);
					if (iDis % intervals == 0)
					{
						double fCurVal = iDis * fPartScale;
						if (bShowFloat)
						{
							for (int i = 0; i < iCounter; i++)
								fCurVal /= 10;
						}
						if (unitStr == "cm/s")
							fCurVal *= 100;

						graphics.DrawLine(Pens.Black, width, currentDrawPos, width - iRightOffset - 5, currentDrawPos);

						str = fCurVal.ToString("F3");
						if (fCurVal == 0)
							str = fCurVal.ToString("F0");
						graphics.DrawString(str, coordinateStringFont, coordinateStringBrush, width - iRightOffset - 25, currentDrawPos - 5, format);
					}
					currentDrawPos -= fScale;
					iDis++;
				}

				graphics.DrawString(unitStr, coordinateStringFont, coordinateStringBrush, width - 15, 5, format);
				#endregion
			}
		}

		private void pictureBoxRight_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				int width = pictureBoxRight.Width;
				int height = pictureBoxRight.Height;
				Graphics graphics = e.Graphics;

				// This is the controller's current channel, which can differ from _curChanelData.
				// It is used only to choose the amplitude scaling.
				CPITChanelData curChanelData = _controller?.CurAnalyseLog.GetCurChanelData();
				using (SolidBrush backBrush = new SolidBrush(_backColorStart))
				using (StringFormat format = new StringFormat())
				using (Font titleFont = new Font("宋体", 9f))
				using (Font contentFont = new Font("宋体", 11f, FontStyle.Bold))
				{
					graphics.FillRectangle(backBrush, e.ClipRectangle);

					if (null == this._curChanelData)
						return;

					/*Avg,curChi/Total*/
					RectangleF drawRect = new RectangleF(2, 0, width - 2, LeftBoxWidth);
					format.LineAlignment = StringAlignment.Center;
					format.Alignment = StringAlignment.Near;
					string str = "AVG";
					// Wave 0 is shown as "AVG", and any other wave as "index/total".
					if (_curChanelNum > 0)
						str = string.Format("{0}/{1}", _curChanelNum, _chanelCount);
					backBrush.Color = _titleColor;
					drawRect.Y = 5;
					graphics.DrawString(str, contentFont, backBrush, drawRect, format);

					/*当前通道、幅值倍数*/
					drawRect.Y = (height / 2 - 45) / 2 + 15;
					// The factor is shown as a power of two, so an ExpandMultiple of 3 prints x8.
					str = string.Format(RentaRo.Properties.Resources.String124 + ":x{0} ", (1 << this._curChanelData.ExpandMultiple));
					graphics.DrawString(str, titleFont, backBrush, drawRect, format);

					drawRect.Y += 15;
					str = string.Format(RentaRo.Properties.Resources.String119 + "x{0} ", this._curChanelData.ExpMultiple);
					graphics.DrawString(str, titleFont, backBrush, drawRect, format);

					// The sample-interval line is shown only when the panel is taller than 150 px.
					if (height > 150)
					{
						drawRect.Y += 15;
						str = string.Format(RentaRo.Properties.Resources.String126 + ":{0:F0}us ", _controller.CurAnalyseLog.BasicInfo.SampleInterval);
						graphics.DrawString(str, titleFont, backBrush, drawRect, format);
					}

					/*测试数据*/
					drawRect.Y += 15;
					// The readout block is placed in the lower half, at (height/2-60)/2 +
					// height/2.
					drawRect.Y = (height / 2 - 60) / 2 + height / 2;
					float fAmp = _mousePointInfo.Amp;

					// Multiplied by 100 under the same IntegralOrNot rule as the left ruler's cm/s
					// labels.
					if (curChanelData.IntegralOrNot == 0)
						fAmp *= 100;
					str = string.Format(RentaRo.Properties.Resources.String121 + ":{0:F4}", Math.Round(fAmp, 4));
					graphics.DrawString(str, titleFont, backBrush, drawRect, format);

					drawRect.Y += 15;
					str = string.Format(RentaRo.Properties.Resources.String128 + ":{0}us", _mousePointInfo.SampleTime);
					graphics.DrawString(str, titleFont, backBrush, drawRect, format);

					drawRect.Y += 15;
					var uType = CPITUIArgs.Instance.UnitType;
					// The decimal count comes from the enum's integer value. A value of 2 builds
					// "{0:F2}m".
					str = string.Format(RentaRo.Properties.Resources.String129 + ":{0:F" + (int)uType + "}m", _mousePointInfo.Length);
					graphics.DrawString(str, titleFont, backBrush, drawRect, format);

					drawRect.Y += 15;
					// In km mode a speed of 3500 prints "3.50km/s", and in m mode it prints
					// "3500m/s".
					var isKm = CPITUIArgs.Instance.WSUnitType == EWSUnitType.KM;
					const string kmSpeedFormat = "{0:F2}", mSpeedFormat = "{0:F0}";
					var speedUnit = isKm ? "km/s" : "m/s";
					var speed = isKm ? _mousePointInfo.Speed / 1000 : _mousePointInfo.Speed;
					var speedFormat = isKm ? kmSpeedFormat : mSpeedFormat;

					str = string.Format(RentaRo.Properties.Resources.String80 + ":" + speedFormat + speedUnit, speed);
					graphics.DrawString(str, titleFont, backBrush, drawRect, format);
				}
			}
			catch (Exception ex) { }
		}

		private void pictureBoxGraph_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				if (_controller == null)
					return;

				int width = pictureBoxGraph.Width;
				int height = pictureBoxGraph.Height;
				Graphics graphics = e.Graphics;
				using (Pen pen = new Pen(Color.Black, 1))
				using (SolidBrush coordinateStringBrush = new SolidBrush(Color.Black))
				using (StringFormat format = new StringFormat())
				using (Font titleFont = new Font("宋体", 9f))
				{
					// Flips y so that the origin is at the bottom-left. changeToDrawPoints maps
					// larger data values to larger pixel heights.
					graphics.TranslateTransform(0, height - 1);
					graphics.ScaleTransform(1, -1);

					// The ranges are recomputed only when data is loaded. The last index is taken
					// from wave 0's length, so the waves are expected to share one sample count. X
					// is divided by 2^ExpandMultiple.
					if (this._listX.Count > 0 && this._listX[0].Count > 0)
					{
						this._fXBegin = this._listX[this._curChanelNum][0] / (1 << this._curChanelData.ExpandMultiple);
						this._fXEnd = this._listX[this._curChanelNum][this._listX[0].Count - 1] / (1 << this._curChanelData.ExpandMultiple);

						//避免拉动界面后放大倍数被修改
						this._fYBegin = -this._controller.CurAnalyseLog.MaxYValue *1.2f;
						this._fYEnd = this._controller.CurAnalyseLog.MaxYValue *1.2f;
					}

					#region 网格绘制
					if (this._showGrid)
					{
						// Uses the same 15..30 px fitting as the bottom axis, but in graph pixels
						// without the left offset. The spacing is reused for the horizontal lines,
						// so grid cells are square.
						float zeroTime = (0.0f - this._fXBegin) * (width - 1) / (this._fXEnd - this._fXBegin);
						float tmp_rightpos = width - 1 - zeroTime;
						this._minXInterval = tmp_rightpos / this._fXEnd;
						while (this._minXInterval > 30)
						{
							this._minXInterval = this._minXInterval / 2;
						}
						while (this._minXInterval < 15)
						{
							this._minXInterval = this._minXInterval * 2;
						}


						Pen gridPen = new Pen(Color.LightGray);
						gridPen.Color = Color.FromArgb(80, Color.LightGray);
						float currentDrawPos = zeroTime;
						while (currentDrawPos > this.pictureBoxLeft.Width)
						{
							graphics.DrawLine(gridPen, currentDrawPos, 0, currentDrawPos, height); //垂直网格
							currentDrawPos -= this._minXInterval;
						}
						currentDrawPos = zeroTime;
						while (currentDrawPos < this.pictureBoxBottom.Width - this.pictureBoxRight.Width)
						{
							graphics.DrawLine(gridPen, currentDrawPos, 0, currentDrawPos, height); //垂直网格
							currentDrawPos += this._minXInterval;
						}

						//水平方向网格
						float zeroPos = (float)height / 2;

						currentDrawPos = zeroPos;
						while (currentDrawPos > 0)
						{
							graphics.DrawLine(gridPen, 0, currentDrawPos, width, currentDrawPos);
							currentDrawPos -= this._minXInterval;
						}

						currentDrawPos = zeroPos;
						while (currentDrawPos < height)
						{
							graphics.DrawLine(gridPen, 0, currentDrawPos, width, currentDrawPos);
							currentDrawPos += this._minXInterval;
						}
						gridPen.Dispose();
					}
					#endregion

					#region 波形绘制
					// 波形零线
					graphics.DrawLine(pen, 0, (height - 1) / 2f, width, (height - 1) / 2f);

					graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

					if (null != _curChanelData)
					{
						// 桩顶线
						float fX = 0;
						pen.Color = this._pilePosLineColor;
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
						pen.Width = 2;
						fX = (0.0f - this._fXBegin) * (width - 1) / (this._fXEnd - this._fXBegin);
						graphics.DrawLine(pen, fX, 2, fX, height - 1);
						this._curChanelData.TopPointX = fX;

						// 桩底线
						fX = (this._listX[this._curChanelNum][this._curChanelData.PileBottomPos] - this._fXBegin) * (width - 1) / (this._fXEnd - this._fXBegin);
						graphics.DrawLine(pen, fX, 2, fX, height - 1);
						this._curChanelData.BottomPointX = fX;

						// 缺陷线
						pen.Color = this._pileDefectLineColor;
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
						pen.Width = 1;

						int defectPos = 0;
						for (int i = 0; i < this._curChanelData.DefectList.Count; i++)
						{
							defectPos = this._curChanelData.DefectList[i].Pos;
							fX = (this._listX[this._curChanelNum][defectPos] - this._fXBegin) * (width - 1) / (this._fXEnd - this._fXBegin);
							graphics.DrawLine(pen, fX, 2, fX, height - 1);
							this._curChanelData.DefectList[i].PointX = fX;
						}

						// 鼠标位置线		
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
						fX = (this._listX[this._curChanelNum][this._mousePointInfo.PosIndex] - this._fXBegin) * (width - 1) / (this._fXEnd - this._fXBegin);
						graphics.DrawLine(pen, fX, 2, fX, height - 1);

						// The base line and excitation point are hidden while a zoom area is being
						// picked.
						if (this._startZoomArea == false)
						{
							//基线
							pen.Color = this._pileBaseLineColor;
							fX = (this._listX[this._curChanelNum][this._curChanelData.BaseLinePos] - this._fXBegin) * (width - 1) / (this._fXEnd - this._fXBegin);
							graphics.DrawLine(pen, fX, 2, fX, height - 1);

							//激振点
							fX = (this._listX[this._curChanelNum][this._curChanelData.ExpStartPoint] - this._fXBegin) * (width - 1) / (this._fXEnd - this._fXBegin);
							graphics.DrawLine(Pens.LightGray, fX, 2, fX, height - 1);

							if (_showMaxed)
								OnSimPileRefreshEvent(new SimPileRefreshEventArgs(this._curChanelNum));
						}
					}

					// 波形
					if (this._judgesave)
					{
						Pen savePen = new Pen(Color.Red, 1);
						int minIndex = 0;
						int maxIndex = this._listX.Count - 1;
						if (this.ShowAllWave == false)
							minIndex = maxIndex = _curChanelNum;

						for (int i = minIndex; i <= maxIndex; i++)
						{
							this._listDrawPoints.Clear();

							if (this.ShowAllWave)
								savePen.Color = Color.FromArgb(255, Color.FromArgb(_waveLineColors[i]));

							if (true == changeToDrawPoints(i, ref this._listDrawPoints, width, height))
							{
								try
								{
									if (this._listDrawPoints.Count == 1)
										continue;
									graphics.DrawLines(savePen, this._listDrawPoints.ToArray());
								}
								catch (Exception ex) { }
							}
						}
						savePen.Dispose();
					}
					else
					{
						pen.Color = this._waveLineColor;
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

						int minIndex = 0;
						int maxIndex = this._listX.Count - 1;
						if (this.ShowAllWave == false)
							minIndex = maxIndex = _curChanelNum;

						for (int i = minIndex; i <= maxIndex; i++)
						{
							this._listDrawPoints.Clear();

							if (this.ShowAllWave)
								pen.Color = Color.FromArgb(255, Color.FromArgb(_waveLineColors[i]));

							// 将长波形数据转换成绘制点列表
							if (true == changeToDrawPoints(i, ref this._listDrawPoints, width, height))
							{
								try
								{
									if (this._listDrawPoints.Count == 1)
										continue;
									graphics.DrawLines(pen, this._listDrawPoints.ToArray());
								}
								catch (Exception ex) { }
							}
						}
					}
					#endregion

					// 截削与补桩
					if (_startZoomArea || _removeCrest)
					{
						pen.Color = Color.Red;
						if (_startIndex != -1)
						{
							float fX = (this._listX[this._curChanelNum][_startIndex] - this._fXBegin) * (width - 1) / (this._fXEnd - this._fXBegin);
							graphics.DrawLine(pen, fX, 1, fX, height - 1);
						}
						if (_endIndex != -1)
						{
							float fX = (this._listX[this._curChanelNum][_endIndex] - this._fXBegin) * (width - 1) / (this._fXEnd - this._fXBegin);
							graphics.DrawLine(pen, fX, 1, fX, height - 1);
						}
					}

					// 上方标签绘制
					graphics.TranslateTransform(0, height - 1);
					graphics.ScaleTransform(1, -1);

					// Legend entries alternate between two columns: odd i at width-260 and even i
					// at width-130. index rises only on odd i, so entries 1 and 2 share the row at
					// y = 25. Entry 1 is the average.
					if (this.ShowAllWave)
					{
						int x = width - 160;
						int y = 0;
						int linewidth = 60;
						int lineheight = 25;
						int index = 0;
						graphics.DrawString(RentaRo.Properties.Resources.String162, titleFont, coordinateStringBrush, x, 1);
						for (int i = 1; i <= this._listX.Count; i++)
						{
							string str = string.Format(RentaRo.Properties.Resources.String163, i - 1);

							if (i == 1)
								str = "Avg";

							pen.Color = Color.FromArgb(255, Color.FromArgb(_waveLineColors[i - 1]));
							index += (i % 2);
							y = index * lineheight;
							x = width - (i % 2 + 1) * 130;

							coordinateStringBrush.Color = Color.FromArgb(255, Color.FromArgb(0xf0, 0xf0, 0xf0));
							graphics.FillRectangle(coordinateStringBrush, new Rectangle(x - 2, (y + 5) - lineheight / 2, linewidth + 40, lineheight - 4));
							graphics.DrawLine(pen, x, y + 5, x + linewidth, y + 5);
							coordinateStringBrush.Color = Color.Black;
							graphics.DrawString(str, titleFont, coordinateStringBrush, x + linewidth + 2, y);
						}
					}

					// The drag band spans the drag's horizontal extent at full height, with a
					// translucent fill.
					if (this._isDragging)
					{
						Point leftPos = this._startDragPos.X < this._endDragPos.X ? this._startDragPos : this._endDragPos;

						coordinateStringBrush.Color = Color.FromArgb(153, Color.FromArgb(0xe3, 0xf2, 0xf2));
						graphics.FillRectangle(coordinateStringBrush, leftPos.X, 0, Math.Abs(this._endDragPos.X - this._startDragPos.X), this.pictureBoxGraph.Height);
					}
				}
			}
			catch (Exception ex) { }
		}
		#endregion

		#region 点击处理
		private void pictureBoxGraph_MouseDown(object sender, MouseEventArgs e)
		{
			if (_controller == null)
				return;

			// Both buttons move the readout to the pressed sample.
			if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
			{
				this._isDragging = false;
				if (ctrlPressed() && e.Button == MouseButtons.Left)
				{
					this._startDragPos = e.Location;
					this._endDragPos = e.Location;
					this._isDragStart = true;
				}

				// A press maps through CalClickedPointIndex, while hovering uses
				// CalMovingPointIndex.
				getClickedMousePointInfo(e.Location.X);
	
				// Presses in the lower half keep 0.3. In the upper half the value is (1 -
				// y/(h/2))*1.2: at h 200, y 50 gives 0.6 and y 0 gives 1.2.
				Global.YFactor = 0.3f;
				if (e.Location.Y < this.pictureBoxGraph.Height / 2)
				{
					Global.YFactor = (1 - e.Location.Y * 1.0f / (this.pictureBoxGraph.Height / 2f)) * 1.2f;
				}

				OnWaveClickEvent(new WaveClickEventArgs(_curChanelNum, _mousePointInfo.PosIndex, EDefectType.None,
					EDefectGrade.None, EWaveClickType.Normal));

				// In either mode a press sets the start index.
				if (_startZoomArea || _removeCrest)
					_startIndex = _mousePointInfo.PosIndex;

				this.pictureBoxGraph.Refresh();
			}
		}

		private void pictureBoxGraph_MouseMove(object sender, MouseEventArgs e)
		{
			if (_controller == null)
				return;

			// During a possible drag only the end position is tracked, and the readout does not
			// move.
			if (_isDragStart)
			{
				this._endDragPos = e.Location;
				if (Math.Abs(this._endDragPos.X - this._startDragPos.X) > 10)
				{
					_isDragging = true;
				}
			}
			else
			{
				getMovingMousePointInfo(e.Location.X);

				// A left-held move sets the end index only in zoom mode. Remove-crest mode sets it
				// on release.
				if (e.Button == MouseButtons.Left && _startZoomArea)
					_endIndex = _mousePointInfo.PosIndex;
			}

			this.pictureBoxRight.Refresh();
			this.pictureBoxGraph.Refresh();
		}

		private void pictureBoxGraph_MouseUp(object sender, MouseEventArgs e)
		{
			if (_controller == null)
				return;

			// A finished drag opens the range menu. The band stays drawn until the menu's Closed
			// handler clears _isDragging.
			if (this._isDragging)
			{
				if (e.Button == MouseButtons.Left && _startZoomArea == false)
				{
					Point pos = this.PointToScreen(e.Location);
					pos.X += LeftBoxWidth;
					MenuRangeClick.Show(pos);
				}

			}
			else if (e.Button == MouseButtons.Right)
			{
				// In analyse mode 1 both pile items are enabled. Otherwise only the bottom item is
				// disabled and the top item keeps its state.
				if (_startZoomArea == false)
				{
					Point pos = this.PointToScreen(e.Location);
					pos.X += LeftBoxWidth;

					if (_curChanelData.AnalyseMode == 1)
					{
						MenuRISetPileTop.Enabled = true;
						MenuRISetPileBottom.Enabled = true;
					}
					else
					{
						MenuRISetPileBottom.Enabled = false;
					}

					MenuRightClick.Show(pos);
				}
				// Leaving zoom mode through the setter also clears the picked indices.
				this.StartZoomArea = false;
			}
			// 左键释放
			else if (e.Button == MouseButtons.Left)
			{
				if (this.RemoveCrest)
				{
					// The end index is set before the request, and the RemoveCrest setter then
					// resets both indices to -1. Handlers must therefore read StartIndex/EndIndex
					// during the event.
					getMovingMousePointInfo(e.Location.X);
					_endIndex = _mousePointInfo.PosIndex;
					OnWaveRequestEvent(new WaveRequestEventArgs(_curChanelNum, -1, EWaveRequestType.RemoveCrest));
				}
				this.RemoveCrest = false;
			}

			_isDragStart = false;
		}

		private void pictureBoxGraph_MouseEnter(object sender, EventArgs e)
		{
			this.Focus();
		}

		private void pictureBoxGraph_MouseLeave(object sender, EventArgs e)
		{
			if (_controller == null)
				return;

			// When the pointer leaves, the readout falls back to the base-line sample.
			getMousePointInfo(_curChanelData.BaseLinePos);
			this.pictureBoxRight.Refresh();
			this.pictureBoxGraph.Refresh();
		}

		#region 双击
		/* 双击显示大波形 */
		private void pictureBoxGraph_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			OnWaveDbClickEvent(new WaveDbClickEventArgs(this._curChanelNum));
		}
		#endregion

		private void pictureBoxBottom_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				OnWaveBottomClickEvent(new WaveClickEventArgs(_curChanelNum));
			}
		}
		#endregion

		#region 右键菜单事件
		// 右键，并保存波形位置
		private void RightMouseMenu_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
			// The item's Tag string is parsed and cast to the request type, for example "32" on
			// the copy item. The index is the last readout position.
			OnWaveRequestEvent(new WaveRequestEventArgs(_curChanelNum, _mousePointInfo.PosIndex, (EWaveRequestType)Convert.ToInt32(menuItem.Tag.ToString())));
		}

		private void RangeMouseMenu_Click(object sender, EventArgs e)
		{
			if (_curChanelData == null)
				return;

			ToolStripMenuItem menuItem = sender as ToolStripMenuItem;

			// The drag's pixel x becomes a fraction of the graph width. At width 501, x 250 gives
			// 0.5, which the channel maps to a sample index.
			float fStartScale = _startDragPos.X * 1.0f / (this.pictureBoxGraph.Width - 1);
			float fEndScale = _endDragPos.X * 1.0f / (this.pictureBoxGraph.Width - 1);

			int nStartIndex = _curChanelData.CalMovingPointIndex(fStartScale);
			int nEndIndex = _curChanelData.CalMovingPointIndex(fEndScale);

			OnWaveRangeClickEvent(new WaveRangeMenuEventArgs(_curChanelNum, nStartIndex, nEndIndex,
				(ERangeOperation)Convert.ToInt32(menuItem.Tag.ToString())));
		}

		private void MenuRangeClick_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			// Clears the drag band whether or not an item was chosen.
			this._isDragging = false;
			this.pictureBoxGraph.Refresh();
		}
		#endregion
		#endregion

		#region 状态信息操作
		// 将长波形数据转换成绘制点列表
		private bool changeToDrawPoints(int index, ref List<PointF> listDrawPoints, int width, int height)
		{
			// Points are appended to the caller's list, so the caller clears it first.
			if (index >= _listX.Count)			
				return false;
			
			int count = _listX[index].Count;
			PointF pointF = new PointF(0f, 0f);

			if (count == 0)
				return false;

			// Near-zero spans are refused before dividing by them.
			if (_fXEnd - _fXBegin < _fAccuracy || _fYEnd - _fYBegin < _fAccuracy)
				return false;

			for (int i = 0; i < count; i++)
			{
				// NaN samples are skipped, so the line joins their neighbours directly. Y = 0 in
				// the range ±2.4 at height 201 maps to 2.4*200/4.8 = 100, the centre.
				if (!float.IsNaN(_listX[index][i]) && float.IsNaN(_listY[index][i]) == false)
				{
					pointF.X = (_listX[index][i] - _fXBegin) * (width - 1) / (_fXEnd - _fXBegin);
					pointF.Y = (_listY[index][i] - _fYBegin) * (height - 1) / (_fYEnd - _fYBegin);

					listDrawPoints.Add(pointF);
				}
			}

			// Returns true with one or more points. The caller still drops single-point lists.
			if (listDrawPoints.Count == 0)
				return false;

			return true;
		}

		private void getMovingMousePointInfo(float xVal)
		{
			if (_controller == null)
				return;

			// Pixels are divided by width-1, so the right edge gives 1.0.
			int nPointIndex = _curChanelData.CalMovingPointIndex(xVal / (pictureBoxGraph.Width - 1));
			getMousePointInfo(nPointIndex);
		}
		
		private void getClickedMousePointInfo(float xVal)
		{
			if (_controller == null)
				return;

			int nPointIndex = _curChanelData.CalClickedPointIndex(xVal / (pictureBoxGraph.Width - 1));
			getMousePointInfo(nPointIndex);
		}

		private void getMousePointInfo(int pointIndex)
		{
			if (this._curChanelData == null || this._curChanelData.CurDataY.Count == 0)
				return;

			_mousePointInfo.PosIndex = pointIndex;
			// pointIndex must lie within CurDataY, because it is used as an index directly.
			_mousePointInfo.Amp = this._curChanelData.CurDataY[pointIndex];
			// Example: index 300, PileTopPos 100 and Interval 20 give 4000. At 4000 m/s this is
			// 0.004 s * 4000 / 2 = 8 m.
			_mousePointInfo.SampleTime = (pointIndex - this._curChanelData.PileTopPos) * this._curChanelData.Interval;
			_mousePointInfo.Length = _mousePointInfo.SampleTime / 1000f / 1000f * this._curChanelData.RealPileSpeed / 2;
			// At PileTopPos the time is 0, so Speed keeps its previous value. Otherwise, with
			// RealPileLen 10 and 0.004 s, it is 20/0.004 = 5000.
			if (pointIndex - this._curChanelData.PileTopPos != 0)
			{
				_mousePointInfo.Speed = 2 * this._curChanelData.RealPileLen / ((pointIndex - this._curChanelData.PileTopPos) * this._curChanelData.Interval / 1000f / 1000f);
			}
		}
		#endregion

		private bool ctrlPressed()
		{
			// Reads the keyboard state at the moment of the call, not from an event.
			return ((ModifierKeys & Keys.Control) == Keys.Control);
		}

		public void ChangeXBackColorEnd(bool selected)
		{
			if (selected)
				this._backColorEnd = Color.FromArgb(251, 150, 65);
			else
				this._backColorEnd = Color.FromArgb(179, 213, 255);

			// Only the bottom strip uses _backColorEnd, so only it is repainted.
			this.pictureBoxBottom.Refresh();
		}

		protected override void Dispose(bool disposing)
		{
			// components owns both context menus, so they are disposed here.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Each menu item's Tag holds the integer code that the click handlers
		/// parse into a request or range operation, and texts and positions come from the resource
		/// file.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof (ELTEVEXWave));
			this.pictureBoxBottom = new PictureBox();
			this.pictureBoxLeft = new PictureBox();
			this.pictureBoxGraph = new PictureBox();
			this.MenuRightClick = new ContextMenuStrip(this.components);
			this.MenuRISetPileTop = new ToolStripMenuItem();
			this.MenuRISetPileBottom = new ToolStripMenuItem();
			this.MenuRISetDefect = new ToolStripMenuItem();
			this.MenuRISetExpStart = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.MenuRICancelSingleDefect = new ToolStripMenuItem();
			this.MenuRICancelAllDefect = new ToolStripMenuItem();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.MenuRIExpand = new ToolStripMenuItem();
			this.MenuRICompress = new ToolStripMenuItem();
			this.波形反向ToolStripMenuItem = new ToolStripMenuItem();
			this.MenuRIReload = new ToolStripMenuItem();
			this.toolStripSeparator4 = new ToolStripSeparator();
			this.MenuRIRotateUp = new ToolStripMenuItem();
			this.MenuRIRotateDown = new ToolStripMenuItem();
			this.toolStripSeparator6 = new ToolStripSeparator();
			this.MenuRIClearFront = new ToolStripMenuItem();
			this.MenuRIClearBehind = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.MenuRIPileBottomCorrect = new ToolStripMenuItem();
			this.MenuRIPileBottomCorrectRev = new ToolStripMenuItem();
			this.toolStripSeparator5 = new ToolStripSeparator();
			this.MenuRICopy = new ToolStripMenuItem();
			this.MenuRIPaste = new ToolStripMenuItem();
			this.pictureBoxRight = new PictureBox();
			this.cbSelect = new CheckBox();
			this.MenuRangeClick = new ContextMenuStrip(this.components);
			this.MenuRaCompressReverse = new ToolStripMenuItem();
			((ISupportInitialize)(this.pictureBoxBottom)).BeginInit();
			((ISupportInitialize)(this.pictureBoxLeft)).BeginInit();
			((ISupportInitialize)(this.pictureBoxGraph)).BeginInit();
			this.MenuRightClick.SuspendLayout();
			((ISupportInitialize)(this.pictureBoxRight)).BeginInit();
			this.MenuRangeClick.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBoxBottom
			// 
			resources.ApplyResources(this.pictureBoxBottom, "pictureBoxBottom");
			this.pictureBoxBottom.BackColor = Color.White;
			this.pictureBoxBottom.Name = "pictureBoxBottom";
			this.pictureBoxBottom.TabStop = false;
			this.pictureBoxBottom.Paint += new PaintEventHandler(this.pictureBoxBottom_Paint);
			this.pictureBoxBottom.MouseClick += new MouseEventHandler(this.pictureBoxBottom_MouseClick);
			// 
			// pictureBoxLeft
			// 
			resources.ApplyResources(this.pictureBoxLeft, "pictureBoxLeft");
			this.pictureBoxLeft.BackColor = Color.White;
			this.pictureBoxLeft.Name = "pictureBoxLeft";
			this.pictureBoxLeft.TabStop = false;
			this.pictureBoxLeft.Paint += new PaintEventHandler(this.pictureBoxLeft_Paint);
			// 
			// pictureBoxGraph
			// 
			resources.ApplyResources(this.pictureBoxGraph, "pictureBoxGraph");
			this.pictureBoxGraph.BackColor = Color.White;
			this.pictureBoxGraph.Name = "pictureBoxGraph";
			this.pictureBoxGraph.TabStop = false;
			this.pictureBoxGraph.Paint += new PaintEventHandler(this.pictureBoxGraph_Paint);
			this.pictureBoxGraph.MouseDoubleClick += new MouseEventHandler(this.pictureBoxGraph_MouseDoubleClick);
			this.pictureBoxGraph.MouseDown += new MouseEventHandler(this.pictureBoxGraph_MouseDown);
			this.pictureBoxGraph.MouseEnter += new EventHandler(this.pictureBoxGraph_MouseEnter);
			this.pictureBoxGraph.MouseLeave += new EventHandler(this.pictureBoxGraph_MouseLeave);
			this.pictureBoxGraph.MouseMove += new MouseEventHandler(this.pictureBoxGraph_MouseMove);
			this.pictureBoxGraph.MouseUp += new MouseEventHandler(this.pictureBoxGraph_MouseUp);
			// 
			// MenuRightClick
			// 
			this.MenuRightClick.BackColor = Color.White;
			this.MenuRightClick.Items.AddRange(new ToolStripItem[] {
            this.MenuRISetPileTop,
            this.MenuRISetPileBottom,
            this.MenuRISetDefect,
            this.MenuRISetExpStart,
            this.toolStripSeparator2,
            this.MenuRICancelSingleDefect,
            this.MenuRICancelAllDefect,
            this.toolStripSeparator3,
            this.MenuRIExpand,
            this.MenuRICompress,
            this.波形反向ToolStripMenuItem,
            this.MenuRIReload,
            this.toolStripSeparator4,
            this.MenuRIRotateUp,
            this.MenuRIRotateDown,
            this.toolStripSeparator6,
            this.MenuRIClearFront,
            this.MenuRIClearBehind,
            this.toolStripSeparator1,
            this.MenuRIPileBottomCorrect,
            this.MenuRIPileBottomCorrectRev,
			this.toolStripSeparator5,
            this.MenuRICopy,
            this.MenuRIPaste});
			this.MenuRightClick.Name = "MenuRightClick";
			resources.ApplyResources(this.MenuRightClick, "MenuRightClick");
			// 
			// MenuRISetPileTop
			// 
			this.MenuRISetPileTop.Name = "MenuRISetPileTop";
			resources.ApplyResources(this.MenuRISetPileTop, "MenuRISetPileTop");
			this.MenuRISetPileTop.Tag = "0";
			this.MenuRISetPileTop.Click += new EventHandler(this.RightMouseMenu_Click);
			// 
			// MenuRISetPileBottom
			// 
			this.MenuRISetPileBottom.Name = "MenuRISetPileBottom";
			resources.ApplyResources(this.MenuRISetPileBottom, "MenuRISetPileBottom");
			this.MenuRISetPileBottom.Tag = "1";
			this.MenuRISetPileBottom.Click += new EventHandler(this.RightMouseMenu_Click);
			// 
			// MenuRISetDefect
			// 
			this.MenuRISetDefect.Name = "MenuRISetDefect";
			resources.ApplyResources(this.MenuRISetDefect, "MenuRISetDefect");
			this.MenuRISetDefect.Tag = "2";
			this.MenuRISetDefect.Click += new EventHandler(this.RightMouseMenu_Click);
			// 
			// MenuRISetExpStart
			// 
			this.MenuRISetExpStart.Name = "MenuRISetExpStart";
			resources.ApplyResources(this.MenuRISetExpStart, "MenuRISetExpStart");
			this.MenuRISetExpStart.Tag = "3";
			this.MenuRISetExpStart.Click += new EventHandler(this.RightMouseMenu_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// MenuRICancelSingleDefect
			// 
			this.MenuRICancelSingleDefect.Name = "MenuRICancelSingleDefect";
			resources.ApplyResources(this.MenuRICancelSingleDefect, "MenuRICancelSingleDefect");
			this.MenuRICancelSingleDefect.Tag = "27";
			this.MenuRICancelSingleDefect.Click += new EventHandler(this.RightMouseMenu_Click);
			// 
			// MenuRICancelAllDefect
			// 
			this.MenuRICancelAllDefect.Name = "MenuRICancelAllDefect";
			resources.ApplyResources(this.MenuRICancelAllDefect, "MenuRICancelAllDefect");
			this.MenuRICancelAllDefect.Tag = "28";
			this.MenuRICancelAllDefect.Click += new EventHandler(this.RightMouseMenu_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// MenuRIExpand
			// 
			this.MenuRIExpand.Name = "MenuRIExpand";
			resources.ApplyResources(this.MenuRIExpand, "MenuRIExpand");
			this.MenuRIExpand.Tag = "4";
			this.MenuRIExpand.Click += new EventHandler(this.RightMouseMenu_Click);
			// 
			// MenuRICompress
			// 
			this.MenuRICompress.Name = "MenuRICompress";
			resources.ApplyResources(this.MenuRICompress, "MenuRICompress");
			this.MenuRICompress.Tag = "5";
			this.MenuRICompress.Click += new EventHandler(this.RightMouseMenu_Click);
			// 
			// 波形反向ToolStripMenuItem
			// 
			this.波形反向ToolStripMenuItem.Name = "波形反向ToolStripMenuItem";
			resources.ApplyResources(this.波形反向ToolStripMenuItem, "波形反向ToolStripMenuItem");
			this.波形反向ToolStripMenuItem.Tag = "10";
			this.波形反向ToolStripMenuItem.Click += new EventHandler(this.RightMouseMenu_Click);
			// 
			// MenuRIReload
			// 
			this.MenuRIReload.Name = "MenuRIReload";
			resources.ApplyResources(this.MenuRIReload, "MenuRIReload");
			this.MenuRIReload.Tag = "13";
			this.MenuRIReload.Click += new EventHandler(this.RightMouseMenu_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// MenuRIRotateUp
			// 
			this.MenuRIRotateUp.Name = "MenuRIRotateUp";
			resources.ApplyResources(this.MenuRIRotateUp, "MenuRIRotateUp");
			this.MenuRIRotateUp.Tag = "11";
			this.MenuRIRotateUp.Click += new EventHandler(this.RightMouseMenu_Click);
			// 
			// MenuRIRotateDown
			// 
			this.MenuRIRotateDown.Name = "MenuRIRotateDown";
			resources.ApplyResources(this.MenuRIRotateDown, "MenuRIRotateDown");
			this.MenuRIRotateDown.Tag = "12";
			this.MenuRIRotateDown.Click += new EventHandler(this.RightMouseMenu_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// MenuRIClearFront
			// 
			this.MenuRIClearFront.Name = "MenuRIClearFront";
			resources.ApplyResources(this.MenuRIClearFront, "MenuRIClearFront");
			this.MenuRIClearFront.Tag = "16";
			this.MenuRIClearFront.Click += new EventHandler(this.RightMouseMenu_Click);
			// 
			// MenuRIClearBehind
			// 
			this.MenuRIClearBehind.Name = "MenuRIClearBehind";
			resources.ApplyResources(this.MenuRIClearBehind, "MenuRIClearBehind");
			this.MenuRIClearBehind.Tag = "17";
			this.MenuRIClearBehind.Click += new EventHandler(this.RightMouseMenu_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// MenuRIPileBottomCorrect
			// 
			this.MenuRIPileBottomCorrect.Name = "MenuRIPileBottomCorrect";
			resources.ApplyResources(this.MenuRIPileBottomCorrect, "MenuRIPileBottomCorrect");
			this.MenuRIPileBottomCorrect.Tag = "30";
			this.MenuRIPileBottomCorrect.Click += new EventHandler(this.RightMouseMenu_Click);
			// 
			// MenuRIPileBottomCorrectRev
			// 
			this.MenuRIPileBottomCorrectRev.Name = "MenuRIPileBottomCorrectRev";
			resources.ApplyResources(this.MenuRIPileBottomCorrectRev, "MenuRIPileBottomCorrectRev");
			this.MenuRIPileBottomCorrectRev.Tag = "31";
			this.MenuRIPileBottomCorrectRev.Click += new EventHandler(this.RightMouseMenu_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// MenuRICopy
			// 
			this.MenuRICopy.Name = "MenuRICopy";
			resources.ApplyResources(this.MenuRICopy, "MenuRICopy");
			this.MenuRICopy.Tag = "32";
			this.MenuRICopy.Click += new EventHandler(this.RightMouseMenu_Click);
			// 
			// MenuRIPaste
			// 
			this.MenuRIPaste.Name = "MenuRIPaste";
			resources.ApplyResources(this.MenuRIPaste, "MenuRIPaste");
			this.MenuRIPaste.Tag = "33";
			this.MenuRIPaste.Click += new EventHandler(this.RightMouseMenu_Click);
			// 
			// pictureBoxRight
			// 
			resources.ApplyResources(this.pictureBoxRight, "pictureBoxRight");
			this.pictureBoxRight.BackColor = Color.White;
			this.pictureBoxRight.Name = "pictureBoxRight";
			this.pictureBoxRight.TabStop = false;
			this.pictureBoxRight.Paint += new PaintEventHandler(this.pictureBoxRight_Paint);
			// 
			// cbSelect
			// 
			resources.ApplyResources(this.cbSelect, "cbSelect");
			this.cbSelect.Checked = true;
			this.cbSelect.CheckState = CheckState.Checked;
			this.cbSelect.Name = "cbSelect";
			this.cbSelect.UseVisualStyleBackColor = true;
			// 
			// MenuRangeClick
			// 
			this.MenuRangeClick.Items.AddRange(new ToolStripItem[] {
            this.MenuRaCompressReverse});
			this.MenuRangeClick.Name = "MenuRangeClick";
			resources.ApplyResources(this.MenuRangeClick, "MenuRangeClick");
			this.MenuRangeClick.Closed += new ToolStripDropDownClosedEventHandler(this.MenuRangeClick_Closed);
			// 
			// MenuRaCompressReverse
			// 
			this.MenuRaCompressReverse.Name = "MenuRaCompressReverse";
			resources.ApplyResources(this.MenuRaCompressReverse, "MenuRaCompressReverse");
			this.MenuRaCompressReverse.Tag = "0";
			this.MenuRaCompressReverse.Click += new EventHandler(this.RangeMouseMenu_Click);
			// 
			// ELTEVEXWave
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Controls.Add(this.pictureBoxLeft);
			this.Controls.Add(this.cbSelect);
			this.Controls.Add(this.pictureBoxGraph);
			this.Controls.Add(this.pictureBoxRight);
			this.Controls.Add(this.pictureBoxBottom);
			this.MinimumSize = new Size(600, 10);
			this.Name = "ELTEVEXWave";
			((ISupportInitialize)(this.pictureBoxBottom)).EndInit();
			((ISupportInitialize)(this.pictureBoxLeft)).EndInit();
			((ISupportInitialize)(this.pictureBoxGraph)).EndInit();
			this.MenuRightClick.ResumeLayout(false);
			((ISupportInitialize)(this.pictureBoxRight)).EndInit();
			this.MenuRangeClick.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private PictureBox pictureBoxBottom;
		private PictureBox pictureBoxLeft;
		private PictureBox pictureBoxGraph;
		/// <summary>
		/// The right-release command menu. In it, the pile top and pile bottom items are enabled or
		/// disabled by analyse mode.
		/// </summary>
		private ContextMenuStrip MenuRightClick;
		private PictureBox pictureBoxRight;
		private ToolStripMenuItem MenuRICancelSingleDefect;
		private ToolStripMenuItem MenuRICancelAllDefect;
		private ToolStripMenuItem MenuRISetPileTop;
		private ToolStripMenuItem MenuRISetPileBottom;
		private ToolStripMenuItem MenuRISetDefect;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem MenuRIExpand;
		private ToolStripMenuItem MenuRICompress;
		private ToolStripMenuItem MenuRIReload;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem MenuRIRotateUp;
		private ToolStripMenuItem MenuRIRotateDown;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem MenuRIClearFront;
		private ToolStripMenuItem MenuRIClearBehind;
		private CheckBox cbSelect;
		private ToolStripMenuItem 波形反向ToolStripMenuItem;
		private ToolStripMenuItem MenuRISetExpStart;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem MenuRIPileBottomCorrect;
		private ToolStripMenuItem MenuRICopy;
		private ToolStripMenuItem MenuRIPaste;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem MenuRIPileBottomCorrectRev;
		/// <summary>
		/// Shown after a Ctrl+drag. Its single item's Tag is parsed as an ERangeOperation.
		/// </summary>
		private ContextMenuStrip MenuRangeClick;
		private ToolStripMenuItem MenuRaCompressReverse;
	}
}
