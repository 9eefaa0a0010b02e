/*
 * Extends Graph with rectangle zooming on its plot control: the constructor subscribes resize,
 * paint and mouse handlers, and ZoomInMouse turns the stored start and end pixel corners into a
 * world-coordinate zoom once fZoomConfigured is set. Each redraw runs ClearBitmap, the overridable
 * UpdatePlot, then DisplayBitmap. Subclasses hook in through the empty Child methods. The zoom pen
 * is owned here and released in Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualC;

namespace ELREVIK.Graphics
{
	/// <summary>Graph that can be zoomed by selecting an area with the mouse.</summary>
	internal partial class MouseZoomGraph : Graph
	{
		//zoom
		protected Point zoomStartPixPoint;
		protected Point zoomEndPixPoint;
		protected Pen zoompen;
		protected bool fZoomConfigured;
		protected bool fLeftMouseZoomDownStatus;
		protected Cursor normalCursor;
		//zoom status label
		protected Label statusLabel;
		// autozooming
		protected bool fEnableMouseZoomIn;
				
		public MouseZoomGraph(Control control, double xminin, double xmaxin, double yminin, double ymaxin)
			: base(control, xminin, xmaxin, yminin, ymaxin)
		{
			// Stays false if any step below throws, so the finally block disposes the base graph
			// and a half-built object keeps no resources.
			bool fCreated = false;
			
			try
			{
				statusLabel = null;
				fZoomConfigured = false;
				fLeftMouseZoomDownStatus = false;
				// The pen starts in the plot's foreground colour; SetForeColor keeps the two in
				// step.
				zoompen = new Pen(plotArea.ForeColor);
				zoompen.Width = 2;
				fEnableMouseZoomIn = true;
	
				normalCursor = plotArea.Cursor;
	
				//event handling
	
				plotArea.Resize += new EventHandler(Action_ResizePlotArea);
				plotArea.Paint += new PaintEventHandler(Action_RepaintPlotArea);
	
				plotArea.MouseDown += new MouseEventHandler(Action_MouseDown);
				plotArea.MouseUp += new MouseEventHandler(Action_MouseUp);
				plotArea.MouseMove += new MouseEventHandler(Action_MouseMove);
				plotArea.MouseClick += new MouseEventHandler(Action_MouseClick);
				plotArea.MouseLeave += new EventHandler(Action_MouseLeave);
				fCreated = true;
			}
			finally
			{
				if (!fCreated)
					base.Dispose(true);
			}
		}

	
		#region trashed
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private void ReleaseResources()
		{
			if (zoompen != null)
				zoompen.Dispose();
		}

		#endregion

		#region Initializers

		#endregion

		#region Public members

		public bool ZoomInMouse()
		{
			int tempYMin, tempYMax, tempXMin, tempXMax;
			bool retVal = false;

			if (fZoomConfigured)
			{
				// Corners are sorted because the drag can run in any direction.
				if (zoomStartPixPoint.X < zoomEndPixPoint.X)
					tempXMin = zoomStartPixPoint.X;
				else 
					tempXMin = zoomEndPixPoint.X;

				if (zoomStartPixPoint.X > zoomEndPixPoint.X)
					tempXMax = zoomStartPixPoint.X;
				else 
					tempXMax = zoomEndPixPoint.X;

				if (zoomStartPixPoint.Y < zoomEndPixPoint.Y)
					tempYMin = zoomStartPixPoint.Y;
				else 
					tempYMin = zoomEndPixPoint.Y;

				if (zoomStartPixPoint.Y > zoomEndPixPoint.Y)
					tempYMax = zoomStartPixPoint.Y;
				else 
					tempYMax = zoomEndPixPoint.Y;

				// WinForms pixel Y grows downward, so the larger pixel Y is passed first among the
				// Y bounds. Example: start (10,50) and end (40,20) give ZoomIn(PixXToX(10),
				// PixXToX(40), PixYToY(50), PixYToY(20)).
				ZoomIn(PixXToX(tempXMin), PixXToX(tempXMax), PixYToY(tempYMax), PixYToY(tempYMin));
				// Cleared so that a second call without a new selection does nothing and returns
				// false.
				fZoomConfigured = false;
				retVal = true;
			}
			return retVal;
		}

		public void UpdatePlotArea()
		{
			ClearBitmap();
			//overridable
			UpdatePlot();
			DisplayBitmap();
		}

		public void SetForeColor(Color color)
		{
			zoompen.Color = color;
			plotArea.ForeColor=color;
			SetDrawColor(color);
		}

		public void SaveBitmapDialog()
		{
			SaveFileDialog dialog = new SaveFileDialog();

			dialog.Filter = "Compressed Bitmap (*.png)|*.png|" +
  								     "Compressed Bitmap (*.jpg)|*.jpg|" +
									 "Bitmap (*.bmp)|*.bmp|" +
									 "All Files (*.*)|*.*" ;
			dialog.Title = "Save Graph as Bitmap";

			if(dialog.ShowDialog() == DialogResult.OK) 
			{
				Module1.SaveBitmap(bitmap,dialog.FileName);
			}
			dialog.Dispose();
		}

		public void SetStatusLabel(Label statusLabelIn)
		{
			statusLabel = statusLabelIn;
			// The label is dereferenced here, so a null argument throws before anything is shown.
			statusLabelIn.Text = "";
		}

		#endregion

		#region Prototype members

		protected virtual void UpdatePlot()
		{
		}

		protected virtual void ChildMouseMove(MouseEventArgs e)
		{
		}

		protected virtual void ChildMouseDown(MouseEventArgs e)
		{
		}

		/// <summary>
		/// Declared new, so this hides a base member of the same name instead of overriding it.
		/// </summary>
		protected new virtual void ChildMouseUp(MouseEventArgs e)
		{
		}

		protected virtual void ChildMouseLeave()
		{
		}

		protected void SetEnableMouseZoomIn(bool value)
		{
			fEnableMouseZoomIn = value;
		}
		#endregion


		#region Action Members

		protected void Action_ResizePlotArea(object sender, EventArgs e)
		{
			ResizePlotArea();
			if (fParasite)
			{
				parasite.ResizePlotArea();
				// After both are resized, the parasite is handed this graph's bitmapGraphics, so
				// both draw onto the same surface.
				parasite.bitmapGraphics = bitmapGraphics;
			}
			ClearBitmap();
			UpdatePlot();
			DisplayBitmap();
		}

		protected void Action_RepaintPlotArea(object sender, PaintEventArgs e)
		{
			DisplayBitmap();
		}
		
		protected void Action_MouseLeave(object sender, EventArgs e)
		{
			ChildMouseLeave();
		}
		#endregion
		
		#region Utility Members
		protected bool IsXInside(int X){
			// Both bounds are inclusive, so a point on the edge pixel counts as inside.
			return X >= pixxMin && X <= pixxMax;
		}

		protected bool IsYInside(int Y){
			return Y >= pixyMin && Y <= pixyMax;
		}

		#endregion

		protected override void  Dispose(bool disposing)
		{
			if(disposing)
			try{
				ReleaseResources();
			}
			finally{
				base.Dispose(true);
			}
			else
				base.Dispose(false);
		}
	}
}
