/*
 * Provides a compact stepper made of two flat, borderless buttons, each painted with a triangle in
 * ForeColor. A click steps Value by plus or minus Increment through the clamping setter, then
 * raises ValueChangedByUpDown. The buttons are re-laid out on every resize and whenever SideBySide
 * changes, splitting the height (stacked) or the width (side by side) between them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ELREVIK
{
	/// <summary>
	/// Two arrow buttons that step a value between Min and Max by Increment, stacked or side by
	/// side. Only a click on an arrow raises ValueChangedByUpDown; setting Value in code does not.
	/// </summary>
	public class ControlVerticalUpDown : System.Windows.Forms.UserControl
	{
		private Button upButton;
		private Button downButton;
		/// <summary>
		/// Kept within Min..Max only by the Value setter; later changes to Min or Max do not
		/// re-clamp it.
		/// </summary>
		private double value;
		private bool fSideBySide;

		[DefaultValue(1.0)]
		public double Increment { get; set; }
		[DefaultValue(0.0)]
		public double Min { get; set; }
		[DefaultValue(100.0)]
		public double Max { get; set; }

		public event EventHandler ValueChangedByUpDown;

		public ControlVerticalUpDown()
		{
			Increment = 1;
			Min = 0;
			Max = 100;
			upButton = new Button();
			downButton = new Button();
			foreach (Button b in new Button[] { upButton, downButton })
			{
				b.FlatStyle = FlatStyle.Flat;
				b.FlatAppearance.BorderSize = 0;
				b.Margin = new Padding(0);
				// Out of the tab order so the arrows never take keyboard focus.
				b.TabStop = false;
				b.Paint += new PaintEventHandler(Action_PaintArrow);
				Controls.Add(b);
			}
			upButton.Click += new EventHandler(Action_UpClick);
			downButton.Click += new EventHandler(Action_DownClick);
			// Setting Size raises OnResize, which gives the buttons their first bounds.
			Size = new Size(15, 30);
		}

		public double Value
		{
			get { return value; }
			// Example with Min 0 and Max 100: 105 becomes 100. If Min exceeds Max, Min wins: with
			// Min 10, Max 5 and value 7, the result is 10.
			set { this.value = Math.Max(Min, Math.Min(Max, value)); }
		}

		[DefaultValue(false)]
		public bool SideBySide
		{
			get { return fSideBySide; }
			set { fSideBySide = value; LayoutButtons(); }
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			LayoutButtons();
		}

		private void LayoutButtons()
		{
			if (fSideBySide)
			{
				// The odd pixel goes to the second button: at width 15, down gets 7 and up gets 8.
				downButton.Bounds = new Rectangle(0, 0, Width / 2, Height);
				upButton.Bounds = new Rectangle(Width / 2, 0, Width - Width / 2, Height);
			}
			else
			{
				// At height 31, up gets 15 and down gets 16.
				upButton.Bounds = new Rectangle(0, 0, Width, Height / 2);
				downButton.Bounds = new Rectangle(0, Height / 2, Width, Height - Height / 2);
			}
		}

		private void Step(double delta)
		{
			Value = value + delta;
			// Raised even when clamping left Value unchanged, for example when pressing up at Max.
			if (ValueChangedByUpDown != null) ValueChangedByUpDown(this, EventArgs.Empty);
		}

		private void Action_UpClick(object sender, EventArgs e)
		{
			Step(Increment);
		}

		private void Action_DownClick(object sender, EventArgs e)
		{
			Step(-Increment);
		}

		// A filled triangle pointing up or down, in the fore colour
		private void Action_PaintArrow(object sender, PaintEventArgs e)
		{
			Button b = (Button)sender;
			// For a 15x15 button: cx = cy = 7 and r = 5, so the up triangle's base runs at y 9
			// from x 2 to 12, with its tip at y 4.
			int cx = b.Width / 2, cy = b.Height / 2, r = Math.Max(2, Math.Min(b.Width, b.Height) / 3);
			Point[] arrow;
			if (b == upButton)
				arrow = new Point[] { new Point(cx - r, cy + r / 2), new Point(cx + r, cy + r / 2), new Point(cx, cy - r / 2 - 1) };
			else
				arrow = new Point[] { new Point(cx - r, cy - r / 2), new Point(cx + r, cy - r / 2), new Point(cx, cy + r / 2 + 1) };
			using (SolidBrush brush = new SolidBrush(ForeColor))
				e.Graphics.FillPolygon(brush, arrow);
		}
	}
}
