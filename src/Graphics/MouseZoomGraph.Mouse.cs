using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELREVIK.Graphics
{
	internal partial class MouseZoomGraph
	{
		// A left drag inside the plot rectangle starts the zoom area.
		protected void Action_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && fEnableMouseZoomIn && IsXInside(e.X) && IsYInside(e.Y))
			{
				zoomStartPixPoint = e.Location;
				zoomEndPixPoint = e.Location;
				fLeftMouseZoomDownStatus = true;
			}
			ChildMouseDown(e);
		}

		// On release the dragged area becomes the range; a click without a drag zooms nothing.
		protected void Action_MouseUp(object sender, MouseEventArgs e)
		{
			if (fLeftMouseZoomDownStatus && e.Button == MouseButtons.Left)
			{
				fLeftMouseZoomDownStatus = false;
				zoomEndPixPoint = InsidePoint(e.Location);
				plotArea.Cursor = normalCursor;
				if (Math.Abs(zoomEndPixPoint.X - zoomStartPixPoint.X) > 2 && Math.Abs(zoomEndPixPoint.Y - zoomStartPixPoint.Y) > 2)
				{
					fZoomConfigured = true;
					ZoomInMouse();
					UpdatePlotArea();
				}
				else
					DisplayBitmap();
			}
			ChildMouseUp(e);
		}

		// The rubber band is drawn on the control over the shown bitmap, so the bitmap stays clean.
		protected void Action_MouseMove(object sender, MouseEventArgs e)
		{
			if (fLeftMouseZoomDownStatus)
			{
				zoomEndPixPoint = InsidePoint(e.Location);
				DisplayBitmap();
				using (System.Drawing.Graphics g = plotArea.CreateGraphics())
					g.DrawRectangle(zoompen, Math.Min(zoomStartPixPoint.X, zoomEndPixPoint.X), Math.Min(zoomStartPixPoint.Y, zoomEndPixPoint.Y),
						Math.Abs(zoomEndPixPoint.X - zoomStartPixPoint.X), Math.Abs(zoomEndPixPoint.Y - zoomStartPixPoint.Y));
			}
			ChildMouseMove(e);
		}

		// Zoom back: right-click.
		protected void Action_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				ZoomOut();
				UpdatePlotArea();
			}
		}

		private Point InsidePoint(Point p)
		{
			return new Point(Math.Max(pixxMin, Math.Min(pixxMax, p.X)), Math.Max(pixyMin, Math.Min(pixyMax, p.Y)));
		}
	}
}
