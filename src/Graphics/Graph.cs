using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ELREVIK.Graphics
{
	public enum AxisMode { eLinear, eDBLog, eDBAmp, dBMirror0DB }

	/// <summary>A plot area with axes, grid and an off-screen bitmap.</summary>
	internal class Graph : IDisposable
	{
		public Control plotArea;
		public Bitmap bitmap;
		public System.Drawing.Graphics bitmapGraphics;

		protected int pixxMin, pixxMax, pixyMin, pixyMax;
		protected int borderXLeft, borderXRight, borderYTop, borderYBot;
		protected AxisMode xAxisMode;
		protected AxisMode yAxisMode;
		protected double yAxisModedBMirror0DB;
		protected bool fXAxisUseDPrefix;
		protected bool fParasite;
		protected Graph parasite;

		// A parasite draws into its host's bitmap; with fSecondAxis its y axis is shown on the right.
		private Graph host;
		private bool fSecondAxis;
		// Only the bitmap and Graphics made here are disposed here; a parasite's are borrowed.
		private Bitmap ownBitmap;
		private System.Drawing.Graphics ownGraphics;

		private double xmin, xmax, ymin, ymax;
		// The ranges zoomed in from, the outermost at the bottom.
		private Stack<double[]> zoomLevels = new Stack<double[]>();
		private int nXTics, nYTics;
		private Pen pen;
		private List<PointF> curve = new List<PointF>();
		private int curveColumn, curveColumnStart;

		public Graph(Control plotAreaIn, double xminin, double xmaxin, double yminin, double ymaxin)
		{
			plotArea = plotAreaIn;
			xmin = xminin;
			xmax = xmaxin;
			ymin = yminin;
			ymax = ymaxin;
			xAxisMode = AxisMode.eLinear;
			yAxisMode = AxisMode.eLinear;
			yAxisModedBMirror0DB = -70.0;
			fXAxisUseDPrefix = true;
			nXTics = 10;
			nYTics = 10;
			// Left: y label and tick labels; top: title and x label; bottom: tick labels and the
			// row of buttons and readout the graph controls keep at their bottom edge.
			borderXLeft = 50;
			borderXRight = 10;
			borderYTop = 20;
			borderYBot = 36;
			pen = new Pen(plotArea.ForeColor, 1);
			pen.LineJoin = LineJoin.Round;
			ResizePlotArea();
		}

		// ****************************************
		// Bitmap and plot rectangle
		// ****************************************
		public void ResizePlotArea()
		{
			FreeBitmap();
			if (host != null)
			{
				bitmap = host.bitmap;
				bitmapGraphics = host.bitmapGraphics;
			}
			else
			{
				ownBitmap = new Bitmap(Math.Max(1, plotArea.ClientSize.Width), Math.Max(1, plotArea.ClientSize.Height));
				ownGraphics = System.Drawing.Graphics.FromImage(ownBitmap);
				bitmap = ownBitmap;
				bitmapGraphics = ownGraphics;
			}
			SetPixBounds();
		}

		public void SetBorders(int left, int right, int top, int bot)
		{
			borderXLeft = left;
			borderXRight = right;
			borderYTop = top;
			borderYBot = bot;
			SetPixBounds();
		}

		private void SetPixBounds()
		{
			pixxMin = borderXLeft;
			pixxMax = Math.Max(pixxMin + 1, bitmap.Width - 1 - borderXRight);
			pixyMin = borderYTop;
			pixyMax = Math.Max(pixyMin + 1, bitmap.Height - 1 - borderYBot);
		}

		private void FreeBitmap()
		{
			if (ownGraphics != null)
				ownGraphics.Dispose();
			if (ownBitmap != null)
				ownBitmap.Dispose();
			ownGraphics = null;
			ownBitmap = null;
		}

		// The parasite takes this graph's bitmap and x range and keeps its own y range.
		protected void HostParasite(Graph g, bool fSecondAxis)
		{
			parasite = g;
			fParasite = true;
			g.host = this;
			g.fSecondAxis = fSecondAxis;
			g.ResizePlotArea();
			g.xmin = xmin;
			g.xmax = xmax;
		}

		public void ClearBitmap()
		{
			bitmapGraphics.Clear(plotArea.BackColor);
		}

		public void DisplayBitmap()
		{
			using (System.Drawing.Graphics g = plotArea.CreateGraphics())
				g.DrawImageUnscaled(bitmap, 0, 0);
		}

		public void CopyToClipBoard()
		{
			Clipboard.SetImage(bitmap);
		}

		// ****************************************
		// Axes: data value <-> pixel. A log x axis and a dB y axis are linear in the log of
		// the value; the mirror axis is linear in the dB above the 0 dB reference, sign kept.
		// ****************************************
		public void SetXAxisMode(AxisMode mode) { xAxisMode = mode; }
		public void SetYAxisMode(AxisMode mode) { yAxisMode = mode; }
		public void SetYAxisModedBMirror0DB(double dB) { yAxisModedBMirror0DB = dB; }
		public double GetYAxisModedBMirror0DB() { return yAxisModedBMirror0DB; }

		private double XScale(double x)
		{
			return xAxisMode == AxisMode.eDBLog ? Math.Log10(x) : x;
		}

		private double XUnscale(double s)
		{
			return xAxisMode == AxisMode.eDBLog ? Math.Pow(10.0, s) : s;
		}

		private double YScale(double y)
		{
			switch (yAxisMode)
			{
				case AxisMode.eDBLog:
				case AxisMode.eDBAmp:
					return Module1.LogToDecibel(Module1.AmplitudeToLog(y));
				case AxisMode.dBMirror0DB:
					double d = Module1.LogToDecibel(Module1.AmplitudeToLog(y)) - yAxisModedBMirror0DB;
					if (!(d > 0))
						return 0;
					return y < 0 ? -d : d;
				default:
					return y;
			}
		}

		private double YUnscale(double s)
		{
			switch (yAxisMode)
			{
				case AxisMode.eDBLog:
				case AxisMode.eDBAmp:
					return Module1.DecibelToAmplitude(s);
				case AxisMode.dBMirror0DB:
					if (s == 0)
						return 0;
					return Math.Sign(s) * Module1.DecibelToAmplitude(Math.Abs(s) + yAxisModedBMirror0DB);
				default:
					return s;
			}
		}

		public double XToPix(double x)
		{
			return pixxMin + (XScale(x) - XScale(xmin)) / (XScale(xmax) - XScale(xmin)) * (pixxMax - pixxMin);
		}

		public double YToPix(double y)
		{
			return pixyMax - (YScale(y) - YScale(ymin)) / (YScale(ymax) - YScale(ymin)) * (pixyMax - pixyMin);
		}

		public double PixXToX(int pix)
		{
			return XUnscale(XScale(xmin) + (double)(pix - pixxMin) / (pixxMax - pixxMin) * (XScale(xmax) - XScale(xmin)));
		}

		public double PixYToY(int pix)
		{
			return YUnscale(YScale(ymin) + (double)(pixyMax - pix) / (pixyMax - pixyMin) * (YScale(ymax) - YScale(ymin)));
		}

		// ****************************************
		// Ranges and zoom history
		// ****************************************
		private void SetRange(double x0, double x1, double y0, double y1)
		{
			xmin = x0;
			xmax = x1;
			ymin = y0;
			ymax = y1;
			if (fParasite)
			{
				parasite.xmin = x0;
				parasite.xmax = x1;
			}
		}

		protected void ZoomIn(double xmin, double xmax, double ymin, double ymax)
		{
			zoomLevels.Push(new double[] { this.xmin, this.xmax, this.ymin, this.ymax });
			SetRange(xmin, xmax, ymin, ymax);
		}

		// Back one level; false at the outermost range.
		protected bool ZoomOut()
		{
			if (zoomLevels.Count == 0)
				return false;
			double[] r = zoomLevels.Pop();
			SetRange(r[0], r[1], r[2], r[3]);
			return true;
		}

		public void ZoomOutToNewRange(double xmin, double xmax, double ymin, double ymax)
		{
			zoomLevels.Clear();
			SetRange(xmin, xmax, ymin, ymax);
		}

		// The current range; the zoom history stays.
		public void SetPlotRange(double xmin, double xmax, double ymin, double ymax)
		{
			SetRange(xmin, xmax, ymin, ymax);
		}

		// The y range of the current and of every remembered level.
		protected void SetYRangeOfAllLevels(double ymin, double ymax)
		{
			foreach (double[] r in zoomLevels)
			{
				r[2] = ymin;
				r[3] = ymax;
			}
			SetRange(xmin, xmax, ymin, ymax);
		}

		public double GetXMin() { return xmin; }
		public double GetXMax() { return xmax; }
		public double GetYMin() { return ymin; }
		public double GetYMax() { return ymax; }

		// ****************************************
		// Grid and labels. The tic counts are upper bounds.
		// ****************************************
		public void SetXTics(int n) { nXTics = n; }
		public void SetYTics(int n) { nYTics = n; }

		// The smallest 1-2-5 step from lo to hi that gives at most n tics.
		private static List<double> LinearTics(double lo, double hi, int n)
		{
			List<double> tics = new List<double>();
			if (!(hi > lo) || double.IsInfinity(hi - lo) || n < 1)
				return tics;
			double decade = Module1.PowerOfTen((int)Math.Floor(Math.Log10((hi - lo) / n)));
			double[] steps = { 1, 2, 5 };
			double step;
			for (int k = 0; ; k++)
			{
				step = decade * steps[k % 3] * Module1.PowerOfTen(k / 3);
				if (Math.Floor(hi / step) - Math.Ceiling(lo / step) + 1 <= n)
					break;
			}
			for (double i = Math.Ceiling(lo / step); i <= Math.Floor(hi / step); i++)
				tics.Add(i * step);
			return tics;
		}

		// 1..9, else 1, 2, 5, else 1 times the powers of ten, whichever first gives at most n tics.
		private static List<double> LogTics(double lo, double hi, int n)
		{
			double[][] sets = { new double[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 }, new double[] { 1, 2, 5 }, new double[] { 1 } };
			List<double> tics = new List<double>();
			if (!(lo > 0) || !(hi > lo))
				return tics;
			foreach (double[] set in sets)
			{
				tics.Clear();
				for (int d = (int)Math.Floor(Math.Log10(lo)); d <= (int)Math.Ceiling(Math.Log10(hi)); d++)
					foreach (double m in set)
					{
						double v = m * Module1.PowerOfTen(d);
						if (v >= lo * (1 - 1e-9) && v <= hi * (1 + 1e-9))
							tics.Add(v);
					}
				if (tics.Count <= n)
					break;
			}
			return tics;
		}

		private static string TicLabel(double v, bool fPrefix)
		{
			if (fPrefix && Math.Abs(v) >= 1000)
				return Module1.FormatThreeDigits(v / 1000) + "k";
			return Module1.FormatThreeDigits(v);
		}

		private Color GridColor()
		{
			Color f = plotArea.ForeColor, b = plotArea.BackColor;
			return Color.FromArgb((f.R + 3 * b.R) / 4, (f.G + 3 * b.G) / 4, (f.B + 3 * b.B) / 4);
		}

		private void DrawText(string s, float x, float y)
		{
			using (SolidBrush brush = new SolidBrush(plotArea.ForeColor))
				bitmapGraphics.DrawString(s, plotArea.Font, brush, x, y);
		}

		// Which tics get a label: all, else those at multiples of 2, 5, 10, 20 ... steps (on a log
		// axis those at 1, 2, 5 times a power of ten, then at 1 times every first, second ...
		// power), the first choice whose labels keep apart. pos and extent are along the axis.
		private static bool[] ChooseLabels(List<double> tics, float[] pos, float[] extent, bool fLog)
		{
			double[] steps = { 1, 2, 5 };
			double step = tics.Count > 1 ? tics[1] - tics[0] : 1;
			bool[] show = new bool[tics.Count];
			for (int c = 0; ; c++)
			{
				double stride = step * steps[c % 3] * Module1.PowerOfTen(c / 3);
				for (int i = 0; i < tics.Count; i++)
				{
					if (fLog)
					{
						int decade = (int)Math.Floor(Math.Log10(tics[i]) + 1e-9);
						int m = (int)Math.Round(tics[i] / Module1.PowerOfTen(decade));
						show[i] = c == 0 || (c == 1 && (m == 1 || m == 2 || m == 5)) || (c >= 2 && m == 1 && decade % (c - 1) == 0);
					}
					else
						show[i] = Math.Abs(tics[i] / stride - Math.Round(tics[i] / stride)) < 1e-6;
				}
				bool fApart = true;
				for (int i = 0, last = -1; i < tics.Count; i++)
					if (show[i])
					{
						if (last >= 0 && Math.Abs(pos[i] - pos[last]) < (extent[i] + extent[last]) / 2 + 4)
							fApart = false;
						last = i;
					}
				if (fApart)
					return show;
			}
		}

		// The frame and the x grid; the tic labels show x * scale.
		protected void DrawXGrid(double scale)
		{
			bool fLog = xAxisMode == AxisMode.eDBLog;
			List<double> tics = fLog ? LogTics(xmin * scale, xmax * scale, nXTics) : LinearTics(xmin * scale, xmax * scale, nXTics);
			float[] pos = new float[tics.Count], width = new float[tics.Count];
			string[] labels = new string[tics.Count];
			using (Pen gridPen = new Pen(GridColor()))
			using (Pen framePen = new Pen(plotArea.ForeColor))
			{
				for (int i = 0; i < tics.Count; i++)
				{
					pos[i] = (float)Math.Round(XToPix(tics[i] / scale));
					labels[i] = TicLabel(tics[i], fXAxisUseDPrefix);
					width[i] = bitmapGraphics.MeasureString(labels[i], plotArea.Font).Width;
					bitmapGraphics.DrawLine(gridPen, pos[i], pixyMin + 1, pos[i], pixyMax - 1);
				}
				bool[] show = ChooseLabels(tics, pos, width, fLog);
				for (int i = 0; i < tics.Count; i++)
					if (show[i])
						DrawText(labels[i], pos[i] - width[i] / 2, pixyMax + 2);
				bitmapGraphics.DrawRectangle(framePen, pixxMin, pixyMin, pixxMax - pixxMin, pixyMax - pixyMin);
			}
		}

		// The y grid with labels on the left, or for a second axis tic marks and labels on the right.
		public void DrawYGrid()
		{
			double lo = YScale(ymin), hi = YScale(ymax);
			List<double> tics = LinearTics(Math.Min(lo, hi), Math.Max(lo, hi), nYTics);
			float[] pos = new float[tics.Count], height = new float[tics.Count];
			string[] labels = new string[tics.Count];
			SizeF[] size = new SizeF[tics.Count];
			using (Pen gridPen = new Pen(GridColor()))
			using (Pen ticPen = new Pen(plotArea.ForeColor))
			{
				for (int i = 0; i < tics.Count; i++)
				{
					pos[i] = (float)Math.Round(YToPix(YUnscale(tics[i])));
					// The mirror axis is labelled with the level in dB on both sides.
					labels[i] = Module1.FormatThreeDigits(yAxisMode == AxisMode.dBMirror0DB ? Math.Abs(tics[i]) + yAxisModedBMirror0DB : tics[i]);
					size[i] = bitmapGraphics.MeasureString(labels[i], plotArea.Font);
					height[i] = size[i].Height;
					if (fSecondAxis)
						bitmapGraphics.DrawLine(ticPen, pixxMax - 3, pos[i], pixxMax, pos[i]);
					else
						bitmapGraphics.DrawLine(gridPen, pixxMin + 1, pos[i], pixxMax - 1, pos[i]);
				}
				bool[] show = ChooseLabels(tics, pos, height, false);
				for (int i = 0; i < tics.Count; i++)
					if (show[i])
						DrawText(labels[i], fSecondAxis ? pixxMax + 2 : pixxMin - 2 - size[i].Width, pos[i] - height[i] / 2);
			}
		}

		protected void PrintXLabel(string label)
		{
			SizeF size = bitmapGraphics.MeasureString(label, plotArea.Font);
			DrawText(label, pixxMax - size.Width, (borderYTop - size.Height) / 2);
		}

		// Along the left edge, reading upwards.
		protected void PrintYLabel(string label)
		{
			SizeF size = bitmapGraphics.MeasureString(label, plotArea.Font);
			GraphicsState state = bitmapGraphics.Save();
			bitmapGraphics.TranslateTransform(1, (pixyMin + pixyMax + size.Width) / 2);
			bitmapGraphics.RotateTransform(-90);
			DrawText(label, 0, 0);
			bitmapGraphics.Restore(state);
		}

		// In the top border, position pixels right of the plot's left edge.
		protected void PrintTitel(string titel, int position)
		{
			SizeF size = bitmapGraphics.MeasureString(titel, plotArea.Font);
			DrawText(titel, pixxMin + position, (borderYTop - size.Height) / 2);
		}

		// The graphs that know their measurements list them here.
		public virtual void PrintLegends()
		{
		}

		// Entry index of the legend in the top left corner: a line in the colour and the name.
		protected void PrintLegend(int index, string name, Color color)
		{
			int h = plotArea.Font.Height;
			float y = pixyMin + 4 + index * (h + 2);
			using (Pen legendPen = new Pen(color, 3))
				bitmapGraphics.DrawLine(legendPen, pixxMin + 6, y + h / 2, pixxMin + 26, y + h / 2);
			DrawText(name, pixxMin + 30, y);
		}

		// ****************************************
		// Drawing with the draw colour and width
		// ****************************************
		public void SetDrawColor(Color color) { pen.Color = color; }
		public void SetPlotWidth(int width) { pen.Width = width; }
		public void SetDashStyle(DashStyle style) { pen.DashStyle = style; }

		public void DrawLineVertical(double x)
		{
			float px = (float)XToPix(x);
			if (px >= pixxMin && px <= pixxMax)
				bitmapGraphics.DrawLine(pen, px, pixyMin, px, pixyMax);
		}

		// A short mark down from the top of the plot at x, with its text beside it.
		public void DrawMark(double x, string text)
		{
			float px = (float)XToPix(x);
			if (px < pixxMin || px > pixxMax)
				return;
			bitmapGraphics.DrawLine(pen, px, pixyMin, px, pixyMin + 10);
			using (SolidBrush brush = new SolidBrush(pen.Color))
				bitmapGraphics.DrawString(text, plotArea.Font, brush, px + 1, pixyMin + 1);
		}

		// A point of the current curve; a NaN ends the curve there.
		public void CurvePoint(double x, double y)
		{
			double px = XToPix(x), py = YToPix(y);
			if (double.IsNaN(px) || double.IsNaN(py))
			{
				CurveEnd();
				return;
			}
			// Far off points are pulled in to keep the coordinates in the range GDI+ takes.
			PointF p = new PointF((float)Math.Max(-1e5, Math.Min(1e5, px)), (float)Math.Max(-1e5, Math.Min(1e5, py)));
			int column = (int)Math.Floor(p.X);
			if (curve.Count == 0 || column != curveColumn)
			{
				curveColumn = column;
				curveColumnStart = curve.Count;
			}
			else if (curve.Count - curveColumnStart == 4)
			{
				// A pixel column keeps its first, lowest, highest and last point, which draw the same.
				int i = curveColumnStart;
				float lo = Math.Min(Math.Min(curve[i + 1].Y, curve[i + 2].Y), Math.Min(curve[i + 3].Y, p.Y));
				float hi = Math.Max(Math.Max(curve[i + 1].Y, curve[i + 2].Y), Math.Max(curve[i + 3].Y, p.Y));
				curve[i + 1] = new PointF(p.X, lo);
				curve[i + 2] = new PointF(p.X, hi);
				curve[i + 3] = p;
				return;
			}
			curve.Add(p);
		}

		// Draws the current curve inside the plot rectangle and starts a new one.
		public void CurveEnd()
		{
			if (curve.Count > 1)
			{
				bitmapGraphics.SetClip(new Rectangle(pixxMin, pixyMin, pixxMax - pixxMin + 1, pixyMax - pixyMin + 1));
				bitmapGraphics.SmoothingMode = SmoothingMode.AntiAlias;
				bitmapGraphics.DrawLines(pen, curve.ToArray());
				bitmapGraphics.SmoothingMode = SmoothingMode.None;
				bitmapGraphics.ResetClip();
			}
			curve.Clear();
		}

		protected virtual void ChildMouseUp(MouseEventArgs e)
		{
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				FreeBitmap();
				pen.Dispose();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
