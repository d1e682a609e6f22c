/*
 * Plots one or more data series as lines, flat bars or pseudo-3D bars on a docked picture box,
 * with a separate legend picture box that sits over the plot and can be dragged. SetSeries scans
 * the data for its range and longest length, rounds the range outward to nice numbers, rebuilds
 * the legend bitmap, and then maps every value to pixel coordinates. The shared layout state is
 * min, max, maxCount, dpiX, dpiY, MID and the top/right/bottom margins. The property setters and
 * the resize handler recompute it before repainting. Painting and tooltips go through four
 * delegates that ChartStyle swaps to the active style's methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Charting
{
	public class Chart : UserControl
	{
		#region Delegate Types

		/// <summary>
		/// Each chart style supplies one method for each of these delegate types. The constructor
		/// and the ChartStyle setter assign them, so painting and hover handling dispatch to the
		/// active style without a switch.
		/// </summary>
		private delegate void DrawSampleDelegate(Graphics gr);
		private delegate void DrawRulerDelegate(Graphics gr);
		private delegate void DrawDataDelegate(Graphics gr);
		private delegate void DrawToolTipDelegate(MouseEventArgs e);

		#endregion

		#region Constants and Fields

		/// <summary>
		/// LEFT is a fixed left margin that holds the Y labels. TOP, RIGHT and BOTTOM are the base
		/// values of the mutable top, right and bottom margins. CalcPoints also subtracts BOTTOM
		/// once more as extra padding.
		/// </summary>
		private const float LEFT = 40f, TOP = 5f, BOTTOM = 20f, RIGHT = 10f;
		/// <summary>
		/// Radius of the dot caps drawn at segment ends. It also scales the arrow cap on the axes.
		/// </summary>
		private const float RADIUS = 1.25f;
		const string category = "Chart Style";

		#region Fields

		private System.ComponentModel.IContainer components;
        private PictureBox pb;
		private ToolTip ttInfo;
        private PictureBox pbLegend;

		/// <summary>
		/// Mantissas used to round max up and min down. SetSeries scales them by powers of ten.
		/// </summary>
		private static readonly int[] NiceNumbers = new int[] { 1, 2, 5, 10, 15, 20, 25, 30, 40, 50, 60, 70, 75, 80, 90 };

		/// <summary>
		/// These pens are static, so every Chart instance shares them. LineDrawData reassigns
		/// LinePen's Color for each series as it draws.
		/// </summary>
		private static readonly Pen LinePen = new Pen(Color.Black);
		private static readonly Pen AxisPen = new Pen(Color.Black);
		private static readonly Pen DashPen = new Pen(Color.FromArgb(160, Color.Black));

		/// <summary>
		/// The infinities make the first data value replace both bounds. SetSeries later rounds
		/// them to nice numbers.
		/// </summary>
		private double min = double.PositiveInfinity, max = double.NegativeInfinity;
		/// <summary>
		/// Current margins: the base constants plus the measured axis-name sizes, or the legend
		/// height when the legend is fixed to the bottom.
		/// </summary>
		private float top = TOP, right = RIGHT, bottom = BOTTOM;
		/// <summary>
		/// Pixel Y of the value zero, which is where the X axis is drawn.
		/// </summary>
		private float MID;
		/// <summary>
		/// Length of the longest series, plus one in the bar styles, where each value fills a slot
		/// instead of sitting on a point.
		/// </summary>
		private int maxCount = int.MinValue;
		/// <summary>
		/// Pixels per X step and pixels per data unit, both set by CalcPoints.
		/// </summary>
		private float dpiX, dpiY;
		private SizeF XOffset = new SizeF();
		private SizeF YOffset = new SizeF();
		private Font AxisFont = new Font("Arial", 8f);
		private Font LegendFont = new Font("Arial", 8f);

		private Series[] series;
		/// <summary>
		/// One array per series, parallel to its data. An entry is null where the value is NaN.
		/// </summary>
		private PointExt[][] points;
		/// <summary>
		/// maxYMarks is how many Y marks fit at YMarksDistance spacing. YStep is the value gap
		/// between Y labels, chosen by CalcYStep.
		/// </summary>
		private float maxYMarks;
		private int YStep;

		/// <summary>
		/// DragPoint is the pointer position, in plot coordinates, during a legend drag;
		/// Point.Empty means no drag is in progress. Offset is where the legend was grabbed, so the
		/// outline's top-left corner is DragPoint minus Offset.
		/// </summary>
		private Point DragPoint = Point.Empty;
		private Point Offset;

		// Properties variables
		private string _XAxisName;
		private string _YAxisName;
		private int _XAxisStart;
		private bool _LegendFixedToBottom;
		private LegendStyles _LegendStyle;
		private float _YMarksDistance = 20f;
		private byte _DecimalPlaces = 2;
		private ChartStyles _ChartStyle;

		#endregion

		#region Delegates

		private DrawSampleDelegate DrawSample;
		private DrawRulerDelegate DrawRuler;
		private DrawDataDelegate DrawData;
		private DrawToolTipDelegate DrawToolTip;

		#endregion

		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Because LinePen gets a dot cap at both ends, every drawn segment marks its end points
		/// with circles. AxisPen ends each axis in an arrow.
		/// </summary>
		static Chart()
		{
			#region Assign Pen Properties

			GraphicsPath dot = new GraphicsPath();
			dot.AddEllipse(-RADIUS, -RADIUS, 2 * RADIUS, 2 * RADIUS);
			LinePen.CustomStartCap = LinePen.CustomEndCap = new CustomLineCap(dot, null);
			AxisPen.CustomEndCap = new AdjustableArrowCap(RADIUS * 2, RADIUS * 3.6f);
			DashPen.DashPattern = new float[] { 5, 3 };

			#endregion
		}

		public Chart()
		{
			InitializeComponent();

			DrawSample = LineDrawSample;
			DrawRuler = LineDrawRuler;
			DrawData = LineDrawData;
			DrawToolTip = LineDrawToolTip;

			// Runs the resize logic once so CalcYStep has run and MID is placed mid-plot before
			// any series exists and the sample axes are painted.
			pb_Resize(pb, EventArgs.Empty);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Measures the name, then widens the right margin so the name fits past the X axis end.
		/// Points are recomputed only once series exist.
		/// </summary>
		[Category(category), Description("Name of the X axis.")]
		public string XAxisName
		{
			get { return _XAxisName; }
			set
			{
				_XAxisName = value;

				using (Graphics gr = pb.CreateGraphics())
					XOffset = gr.MeasureString(value, AxisFont);

				right = RIGHT + XOffset.Width;

				if (series != null)
					CalcPoints();

				pb.Refresh();
			}
		}

		/// <summary>
		/// The Y name is drawn at the top of the Y axis, so its height is what matters here.
		/// </summary>
		[Category(category), Description("Name of the Y axis.")]
		public string YAxisName
		{
			get { return _YAxisName; }
			set
			{
				_YAxisName = value;

				using (Graphics gr = pb.CreateGraphics())
					YOffset = gr.MeasureString(value, AxisFont);

				// The top margin grows by the name's height so the name fits above the Y axis, and
				// the marks are spaced again over the shorter axis.
				top = TOP + YOffset.Height;
				CalcYStep();

				if (series != null)
					CalcPoints();

				pb.Refresh();
			}
		}

		/// <summary>
		/// Values below RIGHT (10 pixels) are raised to RIGHT. Only the Y label step is recomputed;
		/// point positions stay the same.
		/// </summary>
		[Category(category), Description("Distance in pixels between 2 marks on the Y axis."), DefaultValue(20)]
		public float YMarksDistance
		{
			get { return _YMarksDistance; }
			set
			{
				if (value < RIGHT)
					value = RIGHT;

				_YMarksDistance = value;
				CalcYStep();
				pb.Refresh();
			}
		}

		/// <summary>
		/// Offset added to every X label. Positions do not depend on it, so a repaint is enough.
		/// </summary>
		[Category(category), Description("Determines the start of the X axis."), DefaultValue(0)]
		public int XAxisStart
		{
			get { return _XAxisStart; }
			set
			{
				_XAxisStart = value;
				pb.Refresh();
			}
		}

		/// <summary>
		/// Turning the flag on also forces the horizontal legend layout. When series exist,
		/// DrawLegend recomputes the legend size, its position and the bottom margin, and
		/// CalcPoints then refits the plot above it. The Dispose call depends on the legend bitmap
		/// that SetSeries created. Without series, only the flag and style are stored.
		/// </summary>
		[Category(category), Description("Determines whether the legend is fixed to the bottom of the chart control."), DefaultValue(false)]
		public bool LegendFixedToBottom
		{
			get { return _LegendFixedToBottom; }
			set
			{
				if (_LegendFixedToBottom != value)
				{
					_LegendFixedToBottom = value;
					if (value)
						_LegendStyle = LegendStyles.Horizontal;

					if (series != null)
					{
						pbLegend.Image.Dispose();
						pbLegend.Image = null;
						GC.Collect();
						using (Graphics gr = pbLegend.CreateGraphics())
							DrawLegend(gr);
						CalcPoints();
						pb.Refresh();
					}
				}
			}
		}

		/// <summary>
		/// Read only when a tooltip is built, as the digits passed to Math.Round, so no repaint is
		/// needed.
		/// </summary>
		[Category(category), Description("Determines the number of decimal places for the tool tip text of the chart control."), DefaultValue(2)]
		public byte DecimalPlaces
		{
			get { return _DecimalPlaces; }
			set { _DecimalPlaces = value; }
		}

		#region Hidden Properties

		/// <summary>
		/// Renders a snapshot into a new bitmap the size of the plot. It runs pb_Paint on the
		/// bitmap's Graphics, then draws the legend box (background, border and bitmap) at its
		/// current location, because the legend is a separate control that pb_Paint does not draw.
		/// The caller owns the returned bitmap.
		/// </summary>
		[Category("Appearance"), Description("Returns an image representing the data drawn in the chart control."), Browsable(false)]
		public Image Image
		{
			get
			{
				Image img = new Bitmap(pb.Width, pb.Height);
				Graphics gr = Graphics.FromImage(img);
				gr.Clear(BackColor);

				pb_Paint(null, new PaintEventArgs(gr, new Rectangle((int)gr.VisibleClipBounds.Left, (int)gr.VisibleClipBounds.Top, (int)gr.VisibleClipBounds.Width, (int)gr.VisibleClipBounds.Height)));

				using (SolidBrush brush = new SolidBrush(pbLegend.BackColor))
					gr.FillRectangle(brush, pbLegend.Left - 1, pbLegend.Top - 1, pbLegend.Width + 1, pbLegend.Height + 1);
				gr.DrawRectangle(Pens.Black, pbLegend.Left - 1, pbLegend.Top - 1, pbLegend.Width + 1, pbLegend.Height + 1);
				if (pbLegend.Image != null)
					gr.DrawImage(pbLegend.Image, pbLegend.Location);

				if (BorderStyle != BorderStyle.None)
					gr.DrawRectangle(Pens.Black, 0, 0, pb.Width - 1, pb.Height - 1);

				gr.Dispose();
				return img;
			}
		}

		#endregion

		/// <summary>
		/// When series exist, rebuilds the legend bitmap in the new layout. Otherwise the value is
		/// only stored.
		/// </summary>
		[Category(category), Description("Determines the style in which the legend will be drawn."), DefaultValue(LegendStyles.Vertical)]
		public LegendStyles LegendStyle
		{
			get { return _LegendStyle; }
			set
			{
				if (_LegendStyle != value)
				{
					_LegendStyle = value;
					if (series != null)
					{
						pbLegend.Image.Dispose();
						pbLegend.Image = null;
						GC.Collect();
						using (Graphics gr = pbLegend.CreateGraphics())
							DrawLegend(gr);
					}
				}
			}
		}

		/// <summary>
		/// Bar styles need one more X slot than lines. With 5 values, lines use maxCount 5 (four
		/// gaps between points), while bars use 6, giving five slots between gridlines. So maxCount
		/// rises by one when leaving Lines and falls by one when returning. Switching between Bars
		/// and Bars3D leaves it unchanged.
		/// </summary>
		[Category(category), Description("Determines the style in which the chart will be drawn.")]
		[DefaultValue(ChartStyles.Lines)]
		public ChartStyles ChartStyle
		{
			get { return _ChartStyle; }
			set 
			{
				if (_ChartStyle != value)
				{
					ChartStyles oldStyle = _ChartStyle;
					_ChartStyle = value;
					
					switch (value)
					{
						case ChartStyles.Bars:
							if (oldStyle == ChartStyles.Lines)
							{
								maxCount++;
								if (series != null)
									CalcPoints();
							}
							DrawSample = BarDrawSample;
							// Bar styles draw their ruler from inside their data methods, after
							// the bars, so the gridlines and labels end up on top of the bars.
							DrawRuler = DrawNothing;
							DrawData = BarDrawData;
							DrawToolTip = BarDrawToolTip;
							break;
						case ChartStyles.Lines:
							if (oldStyle == ChartStyles.Bars || oldStyle == ChartStyles.Bars3D)
							{
								maxCount--;
								if (series != null)
									CalcPoints();
							}
							DrawSample = LineDrawSample;
							DrawRuler = LineDrawRuler;
							DrawData = LineDrawData;
							DrawToolTip = LineDrawToolTip;
							break;
						case ChartStyles.Bars3D:
							if (oldStyle == ChartStyles.Lines)
							{
								maxCount++;
								if (series != null)
									CalcPoints();
							}
							DrawSample = Bar3DDrawSample;
							DrawRuler = DrawNothing;
							DrawData = Bar3DDrawData;
							DrawToolTip = Bar3DDrawToolTip;
							break;
					}
					
					pb.Refresh();
				}
			}
		}

		#endregion

		#region Methods

		private void DrawNothing(Graphics gr) { }

		/// <summary>
		/// Works in two passes. First it measures the widest name to size the legend: vertical
		/// stacks one row per series, horizontal uses one row of equal-width cells. It resizes the
		/// legend control while keeping its bottom-right corner in place. Then it draws into a new
		/// bitmap that becomes the legend image. The incoming Graphics is used only for measuring
		/// before it is replaced.
		/// </summary>
		private void DrawLegend(Graphics gr)
		{
			float x = 5f, y = 3;
			float pad = 5f;
			float w = 0, h, space;

			// Row height is the height of "W" plus padding. The color swatch fills a square of
			// side h minus pad.
			SizeF numSize = gr.MeasureString("W", LegendFont);
			h = numSize.Height + pad;

			space = 0;
			foreach (Series obj in series)
			{
				// Cell width is the text width plus the left inset x plus h, which is the room for
				// the swatch and a gap.
				space = gr.MeasureString(obj.Name, LegendFont).Width + x + h;
				if (_LegendStyle == LegendStyles.Vertical)
				{
					if (space > w)
						w = space;
					y += h;
				}
				else
				{
					if (space > w)
						w = space;
					// The horizontal layout adds one row height, and only for the first series.
					if (y == 3f)
						y += h;
				}
			}

			// y plus 1 becomes the new height, and Top moves by the change so the bottom edge
			// stays put. For example, with height 59 and a new y of 37, Top grows by 22.
			pbLegend.Top -= (int)((y += 1f) - pbLegend.Height);
			pbLegend.Height = (int)y;
			w += pad * 2;
			if (_LegendStyle == LegendStyles.Horizontal)
			{
				// space keeps the single-cell width, which the drawing loop uses as its horizontal
				// step.
				space = w;
				w *= series.Length;
			}
			pbLegend.Left -= (int)(w - pbLegend.Width);
			pbLegend.Width = (int)w;

			#region Draw

			if (pbLegend.Image != null)
				pbLegend.Image.Dispose();
			pbLegend.Image = new Bitmap(pbLegend.Width, pbLegend.Height);
			gr = Graphics.FromImage(pbLegend.Image);

			y = 3; x = 5;
			gr.SmoothingMode = SmoothingMode.HighQuality;
			foreach (Series obj in series)
			{
				using (Pen pen = new Pen(obj.color, 2))
					gr.DrawLine(pen, x + 2f, y + 2f, x + h - pad - 2f, y + h - pad - 2f);
				gr.DrawString(obj.Name, LegendFont, Brushes.Black, x + h, y);

				if (_LegendStyle == LegendStyles.Vertical)
					y += h;
				else
					x += space;
			}
			gr.Dispose();

			// When fixed, the legend is centered 5 pixels above the bottom. The bottom margin
			// grows by the distance from the legend's top to the plot's bottom, so data stays
			// above the legend.
			if (_LegendFixedToBottom)
			{
				pbLegend.Top = pb.Height - pbLegend.Height - (int)pad;
				pbLegend.Left = (pb.Width - pbLegend.Width) / 2;
				bottom = BOTTOM + (pb.Height - pbLegend.Top);
			}
			else
				bottom = BOTTOM;

			#endregion
		}

		/// <summary>
		/// Replaces all data-dependent state: the range, maxCount, the point arrays, the legend and
		/// the Y step. It then repaints.
		/// </summary>
		public void SetSeries(params Series[] series)
		{
			this.series = series;

			int index = 0;
			points = new PointExt[series.Length][];

			min = double.PositiveInfinity;
			max = double.NegativeInfinity;
			maxCount = int.MinValue;

			foreach (Series obj in series)
			{
				if (obj.Count > maxCount)
					maxCount = obj.Count;

				// Point arrays are sized by Count, but CalcPoints fills them by walking data, so
				// both must agree.
				points[index++] = new PointExt[obj.Count];

				foreach (double val in obj.data)
				{
					// Comparisons with NaN are false, so NaN gaps never affect min or max.
					if (val < min)
						min = val;
					if (val > max)
						max = val;
				}
			}

			#region Set Max and Min

			int mul;

			if (_ChartStyle == ChartStyles.Bars || _ChartStyle == ChartStyles.Bars3D)
				maxCount++;

			// Forcing the range to include zero keeps the X axis, drawn at MID, inside the value
			// range.
			if (max < 0)
				max = 0;

			if (min > 0)
				min = 0;

			// After the clamps above, the bounds can be equal only when both are zero, which
			// covers all-zero or empty data. The range then becomes 0 to 1.
			if (min == max)
			{
				max = max + 1;
				this.min = max - 1;
			}

			//Set max to a nice number
			mul = 1;
			while (max != 0)
			{
				for (index = 0; index < NiceNumbers.Length; index++)
				{
					if (max <= NiceNumbers[index] * mul)
					{
						max = NiceNumbers[index] * mul;
						break;
					}
				}
				if (index < NiceNumbers.Length)
					break;
				mul *= 10;
			}

			//Set min to a nice number
			mul = 1;
			while (min != 0)
			{
				for (index = 0; index < NiceNumbers.Length; index++)
				{
					if (min >= -NiceNumbers[index] * mul)
					{
						min = -NiceNumbers[index] * mul;
						break;
					}
				}
				if (index < NiceNumbers.Length)
					break;
				mul *= 10;
			}

			#endregion

			// The legend is built first because DrawLegend sets the bottom margin that CalcPoints
			// and CalcYStep both read.
			using (Graphics gr = pbLegend.CreateGraphics())
				DrawLegend(gr);

			CalcPoints();
			CalcYStep();

			pb.Refresh();
		}

		/// <summary>
		/// Maps each value to a pixel. For example, with a 366×207 plot, right 10, top 5, bottom 20
		/// and maxCount 5, dpiX = (366-40-10-20)/4 = 74. With min -10 and max 10, dpiY =
		/// (207-5-20-20)/20 = 8.1 and MID = 5+20+81 = 106.
		/// </summary>
		private void CalcPoints()
		{
			int index = -1;

			dpiX = (pb.Width - LEFT - right - BOTTOM) / (maxCount - 1);
			dpiY = (float)((pb.Height - top - bottom - BOTTOM) / (max - min));

			MID = (float)(top + BOTTOM + dpiY * max);

			int subIndex;

			foreach (Series obj in series)
			{
				subIndex = 0;
				index++;

				foreach (double val in obj.data)
				{
					// subIndex advances for NaN too, so the values after a gap keep their X
					// positions.
					if (double.IsNaN(val))
						points[index][subIndex++] = null;
					else
						points[index][subIndex] = new PointExt(LEFT + dpiX * subIndex++, (float)(MID - val * dpiY), val); 
				}
			}
		}
	
		/// <summary>
		/// Grows YStep through the sequence 1, 2, 5, 10, 20, 50, 100, … until the range divided by
		/// the step fits in maxYMarks. The switch reads the leading digit of YStep relative to
		/// base1: 0 doubles the step and moves to the next decade, 2 multiplies by 2.5, and 5
		/// doubles it. For example, a range of 20 on a 207-pixel plot (top 5, bottom 20) with
		/// 20-pixel spacing allows 9.1 marks; the step goes 1, 2, 5 and stops at 5 because 4 ≤ 9.1.
		/// </summary>
		private void CalcYStep()
		{
			float HowMany = (float)(max - min);
			int base1 = 1;

			YStep = 1;
			maxYMarks = (pb.Height - top - bottom) / _YMarksDistance;
			if (maxYMarks <= 2)
				maxYMarks=2;

			while (HowMany > maxYMarks)
			{
				switch ((int)((YStep % base1) / (base1 > 1 ? base1 / 10 : 1)))
				{
					case 0:
						YStep *= 2;
						base1 *= 10;
						break;
					case 2:
						YStep = (int)(YStep* 2.5);
						break;
					case 5:
						YStep *= 2;
						break;
					case 1:
						break;
				}

				HowMany = (float)(max - min) / YStep;
			}
		}

		/// <summary>
		/// With no series, only the placeholder axes are drawn. Otherwise the ruler is drawn, then
		/// the data. The legend drag outline is drawn last so it lies over everything.
		/// </summary>
		private void pb_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			
			if (series == null)
				DrawSample(e.Graphics);
			else
			{
				DrawRuler(e.Graphics);
				DrawData(e.Graphics);
			}

			if (DragPoint != Point.Empty)
			{
				Rectangle rect=new Rectangle(DragPoint.X - Offset.X, DragPoint.Y - Offset.Y, pbLegend.Width - 1, pbLegend.Height - 1);
				e.Graphics.DrawRectangle(Pens.Black, rect);
			}
		}

		/// <summary>
		/// Resizing changes the space available for marks and points, so both are recomputed. A
		/// legend fixed to the bottom is re-centered using the same 5-pixel gap as DrawLegend.
		/// Before any data exists, MID is centered between the margins for the sample axes.
		/// </summary>
		private void pb_Resize(object sender, EventArgs e)
		{
			CalcYStep();
			
			if (_LegendFixedToBottom)
			{
				pbLegend.Top = pb.Height - pbLegend.Height - 5;
				pbLegend.Left = (pb.Width - pbLegend.Width) / 2;
				bottom = BOTTOM + (pb.Height - pbLegend.Top);
			}

			if (points != null)
				CalcPoints();
			else
				MID = (pb.Height + top - bottom) / 2f;

			pb.Refresh();
		}

		/// <summary>
		/// True when p is within radius of center, using Euclidean distance with an inclusive edge.
		/// </summary>
		private bool InCircle(PointF p, PointF center, float radius)
		{ 
			return Math.Sqrt((p.X - center.X) * (p.X - center.X) + (p.Y - center.Y) * (p.Y - center.Y)) <= radius; 
		}

		#region MouseEvents

		private void pb_MouseMove(object sender, MouseEventArgs e)
		{
			if (points != null)
				DrawToolTip(e);
		}

		/// <summary>
		/// Starts a drag only with the left button on a legend that is not fixed. It records the
		/// pointer in plot coordinates and the grab point inside the legend.
		/// </summary>
		private void pbLegend_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && !_LegendFixedToBottom)
			{
				DragPoint = new Point(pbLegend.Left + e.Location.X, pbLegend.Top + e.Location.Y);
				Offset = e.Location;
				pb.Refresh();
			}
			else
				DragPoint = Point.Empty;
		}

		/// <summary>
		/// The outline follows the pointer only while it stays strictly inside the plot. Otherwise
		/// DragPoint keeps its last valid position, which is where the legend lands on release.
		/// </summary>
		private void pbLegend_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && !_LegendFixedToBottom)
			{
				Point drag = new Point(pbLegend.Left + e.Location.X, pbLegend.Top + e.Location.Y);
				int offX = drag.X - Offset.X;
				int offY = drag.Y - Offset.Y;

				if (drag != DragPoint && offX > 0 && offX + pbLegend.Width < pb.Width && offY > 0 && offY + pbLegend.Height < pb.Height)
				{
					DragPoint = drag;
					pb.Refresh();
				}
			}
		}

		/// <summary>
		/// Moves the legend to the outline's position, then clears the drag state.
		/// </summary>
		private void pbLegend_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && !_LegendFixedToBottom)
			{
				pbLegend.Location = new Point(DragPoint.X - Offset.X, DragPoint.Y - Offset.Y);
				DragPoint = Point.Empty;
				pb.Refresh();
			}
		}

		#endregion

		#region Line Draw Methods

		/// <summary>
		/// Placeholder axes shown before any data. It draws four X ticks at fifths of the width,
		/// labeled 1 to 4 plus XAxisStart, and Y ticks at eighths of the height, labeled -4 to 3
		/// around MID.
		/// </summary>
		private void LineDrawSample(Graphics gr)
		{
			float width = pb.Width, height = pb.Height;

			gr.DrawLine(AxisPen, LEFT, MID, width - right, MID);
			gr.DrawLine(AxisPen, LEFT, height - bottom, LEFT, top);

			// The X name sits just past the arrow tip, vertically centered on the axis. The Y name
			// is centered over the Y axis in the space the top margin reserved for it.
			gr.DrawString(_XAxisName, AxisFont, Brushes.Black, width - right + 2, MID - XOffset.Height / 2);
			gr.DrawString(_YAxisName, AxisFont, Brushes.Black, LEFT - YOffset.Width / 2, TOP);

			int subIndex;
			float step;
			SizeF size;
			string val;
			Pen pen = new Pen(AxisPen.Color);

			#region X Axis

			step = (width - LEFT - right) / 5;
			for (subIndex = 1; subIndex < 5; subIndex++)
			{
				val = (subIndex + _XAxisStart).ToString();
				size = gr.MeasureString(val, AxisFont);

				gr.DrawLine(pen, LEFT + subIndex * step, MID - 2f, LEFT + subIndex * step, MID + 2f);
				gr.DrawString(val, AxisFont, Brushes.Black, LEFT + subIndex * step - size.Width / 2, MID + 3);
			}
			#endregion

			#region Y Axis

			step = (height - top - bottom) / 8f;
			for (subIndex = -4; subIndex <= 3; subIndex++)
			{
				val = subIndex.ToString();
				size = gr.MeasureString(val, AxisFont);

				// The tick runs from 38 to 42, straddling the Y axis at LEFT = 40.
				gr.DrawLine(pen, 38f, MID - subIndex * step, 42f, MID - subIndex * step);
				gr.DrawString(val, AxisFont, Brushes.Black, LEFT - size.Width - 2, MID - subIndex * step - size.Height / 2);
			}
			#endregion

			pen.Dispose();
		}

		/// <summary>
		/// The X axis and its labels are drawn only when MID is not above TOP. Labels go at point
		/// positions 1 through maxCount-1; position 0 lies on the Y axis and gets no label. Y
		/// labels run from min upward in steps of YStep, so -10 with step 5 gives -10, -5, 0, 5 and
		/// 10. They stop early if a label would cross the top margin.
		/// </summary>
		private void LineDrawRuler(Graphics gr)
		{
			float width = pb.Width, height = pb.Height;
			SizeF size;
			string val;
			Pen pen = new Pen(AxisPen.Color);

			int index;

			if (MID >= TOP)
			{
				gr.DrawLine(AxisPen, LEFT, MID, width - right, MID);

				for (index = 1; index < maxCount; index++)
				{
					val = (index + _XAxisStart).ToString();
					size = gr.MeasureString(val, AxisFont);

					gr.DrawLine(pen, LEFT + index * dpiX, MID - 2f, LEFT + index * dpiX, MID + 2f);
					gr.DrawString(val, AxisFont, Brushes.Black, LEFT + index * dpiX - size.Width / 2, MID + 3);
				}
			}

			gr.DrawLine(AxisPen, LEFT, height - bottom, LEFT, top);

			gr.DrawString(_XAxisName, AxisFont, Brushes.Black, width - right + 2, MID - XOffset.Height / 2);
			gr.DrawString(_YAxisName, AxisFont, Brushes.Black, LEFT - YOffset.Width / 2, TOP);

			float sub = (float)min;
			float loc;
			while (sub <= max)
			{
				val = sub.ToString();
				loc = MID - sub * dpiY;

				size = gr.MeasureString(val, AxisFont);
				if (loc - size.Height / 2 < top)
					break;
				gr.DrawLine(pen, 38f, loc, 42f, loc);
				gr.DrawString(val, AxisFont, Brushes.Black, LEFT - size.Width - 2, loc - size.Height / 2);

				sub += YStep;
			}

			pen.Dispose();
		}

		/// <summary>
		/// A segment is drawn only when both neighbours exist, so a NaN breaks the line. A value
		/// with gaps on both sides, or a series with a single value, produces no segment and so no
		/// dot.
		/// </summary>
		private void LineDrawData(Graphics gr)
		{
			int index, j;
			int len = points.Length;

			for (index = 0; index < len; index++)
			{
				LinePen.Color = series[index].color;

				for (j = 1; j < points[index].Length; j++)
				{
					if (points[index][j - 1] != null && points[index][j] != null)
						gr.DrawLine(LinePen, points[index][j - 1].X, points[index][j - 1].Y, points[index][j].X, points[index][j].Y);
				}
			}
		}

		/// <summary>
		/// For each series, finds the first point within 2.25 pixels of the pointer and adds one
		/// "name : value" line, with names padded to the longest so the colons align. The title
		/// takes the X index of the last hit. With no hit, the cursor is reset and the tooltips are
		/// removed.
		/// </summary>
		private void LineDrawToolTip(MouseEventArgs e)
		{
			int index, sub = -1;
			int pLen;
			string str=string.Empty;
			List<string> strings = new List<string>();
			List<string> subs = new List<string>();

			foreach (PointExt[] pd in points)
			{
				pLen = pd.Length;
				sub++;

				for (index = 0; index < pLen; index++)
				{
					if (pd[index] != null && InCircle(e.Location, pd[index].point, 2.25f))
					{
						pb.Cursor = Cursors.Hand;
						ttInfo.ToolTipTitle = XAxisName + " " + (index + _XAxisStart).ToString();
						strings.Add(series[sub].Name);
						subs.Add(Math.Round(pd[index].value, _DecimalPlaces).ToString() + " " + YAxisName);
						break;
					}
				}
			}

			if (strings.Count > 0)
			{
				#region Align

				pLen = 0;
				foreach (string s in strings)
				{
					if (s.Length > pLen)
						pLen = s.Length;
				}

				for (index = 0; index < strings.Count; index++)
				{
					if (str != string.Empty)
						str += "\n";

					str += strings[index].PadRight(pLen, ' ') + " : " + subs[index];
				}

				#endregion

				ttInfo.SetToolTip(pb, str);
			}
			else
			{
				pb.Cursor = Cursors.Default;
				ttInfo.RemoveAll();
			}
		}
		#endregion

		#region Bar Draw Methods
		
		/// <summary>
		/// Placeholder for the bar styles. It draws gridlines at five equal slots with labels
		/// centered in each slot, starting at XAxisStart. Smoothing is turned off for crisp
		/// vertical lines and then restored, and a frame is drawn around the plot.
		/// </summary>
		private void BarDrawSample(Graphics gr)
		{
			float width = pb.Width, height = pb.Height;

			gr.DrawLine(AxisPen, LEFT, MID, width - right, MID);
			gr.DrawLine(AxisPen, LEFT, height - bottom, LEFT, top);

			gr.DrawString(_XAxisName, AxisFont, Brushes.Black, width - right + 2, MID - XOffset.Height / 2);
			gr.DrawString(_YAxisName, AxisFont, Brushes.Black, LEFT - YOffset.Width / 2, TOP);

			SmoothingMode oldSmoth = gr.SmoothingMode;

			int subIndex;
			float step = (width - LEFT - right) / 5;
			SizeF size;
			string val;
			Pen pen = new Pen(AxisPen.Color);

			#region X Axis

			for (subIndex = 1; subIndex < 6; subIndex++)
			{
				val = (subIndex + _XAxisStart - 1).ToString();
				size = gr.MeasureString(val, AxisFont);

				gr.SmoothingMode = SmoothingMode.None;
				gr.DrawLine(pen, LEFT + subIndex * step, top, LEFT + subIndex * step, height - bottom);
				gr.SmoothingMode = oldSmoth;
				gr.DrawString(val, AxisFont, Brushes.Black, LEFT + (subIndex - .5f) * step - size.Width / 2, MID + 3);
			}
			#endregion

			gr.DrawRectangle(AxisPen, LEFT, top, width - right - LEFT, height - bottom - top);

			#region Y Axis

			step = (height - top - bottom) / 8;
			for (subIndex = -4; subIndex <= 3; subIndex++)
			{
				val = subIndex.ToString();
				size = gr.MeasureString(val, AxisFont);

				gr.DrawLine(pen, 38f, MID - subIndex * step, 42f, MID - subIndex * step);
				gr.DrawString(val, AxisFont, Brushes.Black, LEFT - size.Width - 2, MID - subIndex * step - size.Height / 2);
			}
			#endregion

			pen.Dispose();
		}

		/// <summary>
		/// Called after the bars so its lines and labels lie on top of them. Slot i-1 lies between
		/// gridlines i-1 and i, which explains both the label value and the half-step centering.
		/// For example, 5 values give maxCount 6 and labels 0 to 4. Each label sits on an ellipse
		/// in the background color so it stays readable over bars.
		/// </summary>
		private void BarDrawRuler(Graphics gr)
		{
			float width = pb.Width, height = pb.Height;
			float x;
			SizeF size;
			string val;
			Pen pen = new Pen(AxisPen.Color);
			SolidBrush brush = new SolidBrush(pb.BackColor);

			SmoothingMode oldSmoth = gr.SmoothingMode;

			int index;

			if (MID >= TOP)
			{
				gr.DrawLine(AxisPen, LEFT, MID, width - right, MID);

				for (index = 1; index < maxCount; index++)
				{
					val = (index + _XAxisStart - 1).ToString();
					size = gr.MeasureString(val, AxisFont);

					gr.SmoothingMode = SmoothingMode.None;
					gr.DrawLine(pen, LEFT + index * dpiX, top, LEFT + index * dpiX, height - bottom);
					gr.SmoothingMode = oldSmoth;
					x = LEFT + (index - .5f) * dpiX - size.Width / 2 + 1;

					gr.FillEllipse(brush, x - 1.5f, MID + 2.5f, size.Width, size.Height);
					gr.DrawString(val, AxisFont, Brushes.Black, x, MID + 3);
				}
			}

			gr.DrawRectangle(AxisPen, LEFT, top, width - right - LEFT, height - bottom - top);

			gr.DrawString(_XAxisName, AxisFont, Brushes.Black, width - right + 2, MID - XOffset.Height / 2);
			gr.DrawString(_YAxisName, AxisFont, Brushes.Black, LEFT - YOffset.Width / 2, TOP);

			float sub = (float)min;
			float loc;
			while (sub <= max)
			{
				val = sub.ToString();
				loc = MID - sub * dpiY;

				size = gr.MeasureString(val, AxisFont);
				if (loc - size.Height / 2 < top)
					break;
				gr.DrawLine(pen, 38f, loc, 42f, loc);
				gr.DrawString(val, AxisFont, Brushes.Black, LEFT - size.Width - 2, loc - size.Height / 2);

				sub += YStep;
			}

			pen.Dispose();
			brush.Dispose();
		}

		/// <summary>
		/// Each X slot of width dpiX is split evenly among the series, and series k's bar starts k
		/// bar-widths into the slot. Bars run from MID to the point, so negative values hang below
		/// the axis.
		/// </summary>
		private void BarDrawData(Graphics gr)
		{
			int index;
			int len = points.Length;
			float lineH = dpiX / series.Length;
			SolidBrush brush = new SolidBrush(Color.Black);
			SmoothingMode oldSmoth = gr.SmoothingMode;

			gr.SmoothingMode = SmoothingMode.None;

			for (index = 0; index < len; index++)
			{
				brush.Color = series[index].color;

				foreach (PointExt p in points[index])
				{
					if (p != null)
					{
						gr.FillRectangle(brush, p.X + index * lineH, p.Y <= MID ? p.Y : MID, lineH, Math.Abs(MID - p.Y));
						gr.DrawRectangle(AxisPen, p.X + index * lineH, p.Y <= MID ? p.Y : MID, lineH, Math.Abs(MID - p.Y));
					}
				}
			}

			gr.SmoothingMode = oldSmoth;
			brush.Dispose();

			BarDrawRuler(gr);
		}

		/// <summary>
		/// Finds the slot from the pointer's X, then the series from the offset within that slot.
		/// For example, with dpiX 60 and 3 series, bars are 20 wide, so X = LEFT+130 gives slot 2
		/// and series 0. It then requires Y to lie strictly between the bar's ends. A pointer
		/// outside the plot horizontally leaves the current tooltip unchanged.
		/// </summary>
		private void BarDrawToolTip(MouseEventArgs e)
		{
			int index, sub;
			PointExt p;
			float first, last;

			if (e.Location.X > LEFT && e.Location.X < pb.Width - right)
			{
				index = (int)((e.Location.X - LEFT) / (dpiX));
				sub = (int)((e.Location.X - LEFT - index * dpiX) / (dpiX / series.Length));

				p = points[sub].Length > index ? points[sub][index] : null;

				first = last = 0;
				if (p != null)
				{
					first = Math.Min(p.Y, MID);
					last = Math.Max(p.Y, MID);
				}

				if (p != null && e.Location.Y > first)		//Upper one
				{
					if (e.Location.Y < last)	//Lower one
					{
						pb.Cursor = Cursors.Hand;
						ttInfo.ToolTipTitle = series[sub].Name;
						ttInfo.SetToolTip(pb, Math.Round(points[sub][index].value, _DecimalPlaces).ToString() + ' ' + _YAxisName);
						return;
					}
				}

				pb.Cursor = Cursors.Default;
				ttInfo.RemoveAll();
			}
		}

		#endregion

		#region 3D Bar Draw Methods
		
		/// <summary>
		/// Same placeholder layout as the flat bar sample.
		/// </summary>
		private void Bar3DDrawSample(Graphics gr)
		{
			float width = pb.Width, height = pb.Height;

			gr.DrawLine(AxisPen, LEFT, MID, width - right, MID);
			gr.DrawLine(AxisPen, LEFT, height - bottom, LEFT, top);

			gr.DrawString(_XAxisName, AxisFont, Brushes.Black, width - right + 2, MID - XOffset.Height / 2);
			gr.DrawString(_YAxisName, AxisFont, Brushes.Black, LEFT - YOffset.Width / 2, TOP);

			SmoothingMode oldSmoth = gr.SmoothingMode;

			int subIndex;
			float step = (width - LEFT - right) / 5;
			SizeF size;
			string val;
			Pen pen = new Pen(AxisPen.Color);

			#region X Axis

			for (subIndex = 1; subIndex < 6; subIndex++)
			{
				val = (subIndex + _XAxisStart - 1).ToString();
				size = gr.MeasureString(val, AxisFont);

				gr.SmoothingMode = SmoothingMode.None;
				gr.DrawLine(pen, LEFT + subIndex * step, top, LEFT + subIndex * step, height - bottom);
				gr.SmoothingMode = oldSmoth;
				gr.DrawString(val, AxisFont, Brushes.Black, LEFT + (subIndex - .5f) * step - size.Width / 2, MID + 3);
			}
			#endregion

			gr.DrawRectangle(AxisPen, LEFT, top, width - right - LEFT, height - bottom - top);

			#region Y Axis

			step = (height - top - bottom) / 8;
			for (subIndex = -4; subIndex <= 3; subIndex++)
			{
				val = subIndex.ToString();
				size = gr.MeasureString(val, AxisFont);

				gr.DrawLine(pen, 38f, MID - subIndex * step, 42f, MID - subIndex * step);
				gr.DrawString(val, AxisFont, Brushes.Black, LEFT - size.Width - 2, MID - subIndex * step - size.Height / 2);
			}
			#endregion

			pen.Dispose();
		}

		/// <summary>
		/// Same layout as BarDrawRuler, but the label backing ellipse is semi-transparent.
		/// </summary>
		private void Bar3DDrawRuler(Graphics gr)
		{
			float width = pb.Width, height = pb.Height;
			float x;
			SizeF size;
			string val;
			Pen pen = new Pen(AxisPen.Color);
			SolidBrush semiBrush = new SolidBrush(Color.FromArgb(200, pb.BackColor));

			SmoothingMode oldSmoth = gr.SmoothingMode;

			int index;

			if (MID >= TOP)
			{
				gr.DrawLine(AxisPen, LEFT, MID, width - right, MID);

				for (index = 1; index < maxCount; index++)
				{
					val = (index + _XAxisStart - 1).ToString();
					size = gr.MeasureString(val, AxisFont);

					gr.SmoothingMode = SmoothingMode.None;
					gr.DrawLine(pen, LEFT + index * dpiX, top, LEFT + index * dpiX, height - bottom);
					gr.SmoothingMode = oldSmoth;
					x = LEFT + (index - .5f) * dpiX - size.Width / 2 + 1;

					gr.FillEllipse(semiBrush, x - 1.5f, MID + 2.5f, size.Width, size.Height);
					gr.DrawString(val, AxisFont, Brushes.Black, x, MID + 3);
				}
			}

			gr.DrawRectangle(AxisPen, LEFT, top, width - right - LEFT, height - bottom - top);

			gr.DrawString(_XAxisName, AxisFont, Brushes.Black, width - right + 2, MID - XOffset.Height / 2);
			gr.DrawString(_YAxisName, AxisFont, Brushes.Black, LEFT - YOffset.Width / 2, TOP);

			float sub = (float)min;
			float loc;
			while (sub <= max)
			{
				val = sub.ToString();
				loc = MID - sub * dpiY;

				size = gr.MeasureString(val, AxisFont);
				if (loc - size.Height / 2 < top)
					break;
				gr.DrawLine(pen, 38f, loc, 42f, loc);
				gr.DrawString(val, AxisFont, Brushes.Black, LEFT - size.Width - 2, loc - size.Height / 2);

				sub += YStep;
			}

			pen.Dispose();
			semiBrush.Dispose();
		}

		/// <summary>
		/// Draws the dashed back wall: a vertical line offset right by the depth. For each Y label
		/// value, it draws a horizontal line raised by the depth and a diagonal back to that
		/// value's height on the Y axis. The height comes from the clip bounds, so it also fits the
		/// bitmap used by Image.
		/// </summary>
		private void Bar3DDrawLines(Graphics gr, float HalfWidth)
		{
			float startX = LEFT + HalfWidth;
			float endX = LEFT + dpiX * (maxCount - 1);
			float startY = top;
			float endY = gr.VisibleClipBounds.Height - bottom - HalfWidth;
			float loc;

			gr.DrawLine(DashPen, startX, startY, startX, endY);

			float sub = (float)min;
			while (sub <= max)
			{
				loc = MID - sub * dpiY;
				if (loc - HalfWidth < top)
					break;
				gr.DrawLine(DashPen, startX, loc - HalfWidth, endX, loc - HalfWidth);
				gr.DrawLine(DashPen, startX, loc - HalfWidth, LEFT, loc);

				sub += YStep;
			}
		}

		/// <summary>
		/// Splits each slot into series.Length+1 parts, leaving one spare part for the depth offset
		/// of HalfWidth. Each bar is a front rectangle, a top parallelogram and a right side face.
		/// The background fills come first so that earlier bars and the dashed wall do not show
		/// through. The faint outlines follow, then the top (alpha 200), the side (opaque) and the
		/// front (alpha 160). Series are drawn in order, so later series overlap the depth of
		/// earlier ones.
		/// </summary>
		private void Bar3DDrawData(Graphics gr)
		{
			int index;
			int len = points.Length;
			float lineH = dpiX / (series.Length + 1);
			float LastY, FirstY, LastX;
			float HalfWidth = lineH / 2;
			SolidBrush tBrush = new SolidBrush(Color.Black);
			SolidBrush sBrush = new SolidBrush(Color.Black);
			SolidBrush eBrush = new SolidBrush(pb.BackColor);
			SolidBrush uBrush = new SolidBrush(Color.Black);
			Pen gPen = new Pen(Color.FromArgb(160, AxisPen.Color));

			SmoothingMode oldSmoth = gr.SmoothingMode;
			Matrix translation = new Matrix();

			gr.SmoothingMode = SmoothingMode.None;

			Bar3DDrawLines(gr, HalfWidth);

			#region Building shapes

			// A parallelogram with a front edge from (0,0) to (lineH,0), raised by HalfWidth and
			// shifted right by HalfWidth. Translating it gives both the top face and the bottom
			// face.
			GraphicsPath sTemplate = new GraphicsPath();
			sTemplate.StartFigure();
			sTemplate.AddLine(0, 0, HalfWidth, -HalfWidth);
			sTemplate.AddLine(HalfWidth, -HalfWidth, lineH * 1.5f, -HalfWidth);
			sTemplate.AddLine(HalfWidth * 3, -HalfWidth, lineH, 0);
			sTemplate.CloseFigure();

			#endregion

			for (index = 0; index < len; index++)
			{
				tBrush.Color = series[index].color;
				sBrush.Color = Color.FromArgb(160, tBrush.Color);
				uBrush.Color = Color.FromArgb(200, tBrush.Color);

				foreach (PointExt p in points[index])
				{
					if (p != null)
					{
						FirstY = Math.Min(p.Y, MID);
						LastY = Math.Max(p.Y, MID);
						
						translation.Reset();
						translation.Translate(p.X + index * lineH, FirstY);
						GraphicsPath sFirst = (GraphicsPath)sTemplate.Clone();
						sFirst.Transform(translation);

						// Right edge of the front face plus the depth, which is where the side
						// face's outer edge lies.
						LastX = p.X + (index + 1.5f) * lineH;

						#region Building second shape

						GraphicsPath sSecond = new GraphicsPath();
						sSecond.StartFigure();
						sSecond.AddLine(LastX - HalfWidth, LastY, LastX, LastY - HalfWidth);
						sSecond.AddLine(LastX, LastY - HalfWidth, LastX, FirstY - HalfWidth);
						sSecond.AddLine(LastX, FirstY - HalfWidth, LastX - HalfWidth, FirstY);
						sSecond.CloseFigure();

						translation.Reset();
						// Moving the side face left by one bar width gives the far-left edge.
						// Together with the bottom parallelogram it is filled with the background
						// color and outlined faintly before the visible faces.
						translation.Translate(-lineH, 0);
						GraphicsPath sThird = (GraphicsPath)sSecond.Clone();
						sThird.Transform(translation);

						translation.Reset();
						translation.Translate(p.X + index * lineH, LastY);
						GraphicsPath sFourth = (GraphicsPath)sTemplate.Clone();
						sFourth.Transform(translation);

						sThird.AddPath(sFourth, false);

						#endregion

						gr.FillPath(eBrush, sThird);
						gr.FillPath(eBrush, sFirst);
						gr.FillRectangle(eBrush, p.X + index * lineH, FirstY, lineH, LastY - FirstY);
						gr.DrawPath(gPen, sThird);
						gr.FillPath(uBrush, sFirst);
						gr.DrawPath(gPen, sFirst);
						gr.FillPath(tBrush, sSecond);
						gr.DrawPath(gPen, sSecond);
						gr.FillRectangle(sBrush, p.X + index * lineH, FirstY, lineH, LastY - FirstY);
						gr.DrawRectangle(gPen, p.X + index * lineH, FirstY, lineH, LastY - FirstY);

						sFirst.Dispose();
						sSecond.Dispose();
						sThird.Dispose();
						sFourth.Dispose();
					}
				}
			}

			gr.SmoothingMode = oldSmoth;
			sTemplate.Dispose();
			translation.Dispose();
			tBrush.Dispose();
			sBrush.Dispose();
			eBrush.Dispose();
			uBrush.Dispose();
			gPen.Dispose();

			Bar3DDrawRuler(gr);
		}

		/// <summary>
		/// Works like BarDrawToolTip but divides the slot into series.Length+1 parts. A pointer in
		/// the spare part returns without changing the tooltip. The top bound is raised by
		/// HalfWidth, dpiX/(2n+2), so hovering over the top face also counts.
		/// </summary>
		private void Bar3DDrawToolTip(MouseEventArgs e)
		{
			int index, sub;
			PointExt p;
			float first, last;

			if (e.Location.X > LEFT && e.Location.X < pb.Width - right)
			{
				index = (int)((e.Location.X - LEFT) / (dpiX));
				sub = (int)((e.Location.X - LEFT - index * dpiX) / (dpiX / (series.Length + 1)));

				if (sub >= series.Length)
					return;

				p = points[sub].Length > index ? points[sub][index] : null;

				first = last = 0;
				if (p != null)
				{
					first = Math.Min(p.Y, MID);
					last = Math.Max(p.Y, MID);

					if (first <= MID)
						first -= dpiX / (2 * series.Length + 2);
				}

				if (p != null && e.Location.Y > first)		//Upper one
				{
					if (e.Location.Y < last)	//Lower one
					{
						pb.Cursor = Cursors.Hand;
						ttInfo.ToolTipTitle = series[sub].Name;
						ttInfo.SetToolTip(pb, Math.Round(points[sub][index].value, _DecimalPlaces).ToString() + ' ' + _YAxisName);
						return;
					}
				}

				pb.Cursor = Cursors.Default;
				ttInfo.RemoveAll();
			}
		}

		#endregion

		#region InitializeComponent

		/// <summary>
		/// pb fills the control and the legend is anchored bottom-right above it. The legend is
		/// added to Controls first, which puts it above pb in z-order. ttInfo is created with
		/// components so it is disposed with them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.pb = new System.Windows.Forms.PictureBox();
            this.ttInfo = new System.Windows.Forms.ToolTip(this.components);
            this.pbLegend = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLegend)).BeginInit();
            this.SuspendLayout();
            // 
            // pb
            // 
            this.pb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb.Location = new System.Drawing.Point(0, 0);
            this.pb.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(366, 207);
            this.pb.TabIndex = 1;
            this.pb.TabStop = false;
            this.pb.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pb_MouseMove);
            this.pb.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_Paint);
            this.pb.Resize += new System.EventHandler(this.pb_Resize);
            // 
            // ttInfo
            // 
            this.ttInfo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // pbLegend
            // 
            this.pbLegend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbLegend.Location = new System.Drawing.Point(263, 145);
            this.pbLegend.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbLegend.Name = "pbLegend";
            this.pbLegend.Size = new System.Drawing.Size(100, 59);
            this.pbLegend.TabIndex = 2;
            this.pbLegend.TabStop = false;
            this.pbLegend.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbLegend_MouseDown);
            this.pbLegend.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbLegend_MouseMove);
            this.pbLegend.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbLegend_MouseUp);
            // 
            // Chart
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pbLegend);
            this.Controls.Add(this.pb);
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Chart";
            this.Size = new System.Drawing.Size(366, 207);
            ((System.ComponentModel.ISupportInitialize)(this.pb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLegend)).EndInit();
            this.ResumeLayout(false);
        }

		/// <summary>
		/// Disposing components releases the tooltip created in InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#endregion
	}
}
