using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELREVIK.Graphics
{
	public enum AxisMode { eLinear, eDBLog, eDBAmp, dBMirror0DB }

	/// <summary>A plot area with axes, grid and an off-screen bitmap.</summary>
	internal class Graph : IDisposable
	{
		const string Todo = "Graphs: the Graph base and the drawing of the frequency and impulse graphs";

		public Control plotArea;
		public Bitmap bitmap;
		public System.Drawing.Graphics bitmapGraphics;

		protected int pixxMin, pixxMax, pixyMin, pixyMax;
		protected int borderXLeft, borderXRight, borderYTop, borderYBot;
		protected AxisMode yAxisMode;
		protected double yAxisModedBMirror0DB;
		protected bool fXAxisUseDPrefix;
		protected bool fParasite;
		protected Graph parasite;

		public Graph(Control plotAreaIn, double xminin, double xmaxin, double yminin, double ymaxin)
		{
			plotArea = plotAreaIn;
		}

		public void ResizePlotArea() { throw new NotImplementedException(Todo); }
		public void SetBorders(int left, int right, int top, int bot) { borderXLeft = left; borderXRight = right; borderYTop = top; borderYBot = bot; }
		public double PixXToX(int pix) { throw new NotImplementedException(Todo); }
		public double PixYToY(int pix) { throw new NotImplementedException(Todo); }
		protected void ZoomIn(double xmin, double xmax, double ymin, double ymax) { throw new NotImplementedException(Todo); }
		protected bool ZoomOut() { return false; }
		public void ZoomOutToNewRange(double xmin, double xmax, double ymin, double ymax) { }
		public void SetPlotRange(double xmin, double xmax, double ymin, double ymax) { }
		public double GetXMin() { return 0; }
		public double GetXMax() { return 0; }
		public double GetYMin() { return 0; }
		public double GetYMax() { return 0; }
		public void ClearBitmap() { }
		public void DisplayBitmap() { }
		public void SetDrawColor(Color color) { }
		public void SetPlotWidth(int width) { }
		public void DrawLineVertical(double x) { }
		public void SetXTics(int n) { }
		public void SetYTics(int n) { }
		public void SetXAxisMode(AxisMode mode) { }
		public void SetYAxisMode(AxisMode mode) { yAxisMode = mode; }
		public void SetYAxisModedBMirror0DB(double dB) { yAxisModedBMirror0DB = dB; }
		public double GetYAxisModedBMirror0DB() { return yAxisModedBMirror0DB; }
		protected void DrawXGrid(double scale) { }
		protected void HostParasite(Graph g, bool fSecondAxis) { parasite = g; fParasite = true; }
		protected void PrintXLabel(string label) { }
		protected void PrintYLabel(string label) { }
		protected void PrintTitel(string titel, int position) { }
		public virtual void PrintLegends() { }
		public void CopyToClipBoard() { throw new NotImplementedException(Todo); }
		protected virtual void ChildMouseUp(MouseEventArgs e) { }

		protected virtual void Dispose(bool disposing) { }
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
