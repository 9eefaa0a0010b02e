using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ELREVIK.QuateLio.Conf;

namespace ELREVIK.MeasureGraphics
{
	/// <summary>
	/// The colour of one curve, shown on the panels assigned to it. A click panel opens the
	/// options' colour dialog, and a colour chosen there is shown on every panel and announced by
	/// ColorChanged.
	/// </summary>
	public class ColorCtrl : IDisposable
	{
		private Color color;
		private List<Panel> backPanels;
		private List<Panel> forePanels;

		public event EventHandler ColorChanged;

		public ColorCtrl()
		{
			color = Color.DarkBlue;
			backPanels = new List<Panel>();
			forePanels = new List<Panel>();
		}

		public Color GetColor()
		{
			return color;
		}

		public void SetColor(Color colorIn)
		{
			color = colorIn;
			foreach (Panel p in backPanels)
				p.BackColor = color;
			foreach (Panel p in forePanels)
				p.ForeColor = color;
		}

		/// <summary>The panel shows the colour as its back and/or fore colour.</summary>
		public void AssignControl(Panel panel, bool fBackColor, bool fForeColor)
		{
			if (fBackColor)
				backPanels.Add(panel);
			if (fForeColor)
				forePanels.Add(panel);
			SetColor(color);
		}

		/// <summary>As AssignControl, and a click on the panel lets the user choose the colour.</summary>
		public void AssignClickControl(Panel panel, bool fBackColor, bool fForeColor)
		{
			AssignControl(panel, fBackColor, fForeColor);
			panel.Cursor = Cursors.Hand;
			panel.Click += new EventHandler(Action_PanelClick);
		}

		private void Action_PanelClick(object sender, EventArgs e)
		{
			Options.colorDialog.Color = color;
			if (Options.colorDialog.ShowDialog() == DialogResult.OK)
			{
				SetColor(Options.colorDialog.Color);
				if (ColorChanged != null) ColorChanged(this, EventArgs.Empty);
			}
		}

		public void Dispose()
		{
			foreach (Panel p in backPanels)
				p.Click -= new EventHandler(Action_PanelClick);
			backPanels.Clear();
			forePanels.Clear();
		}
	}
}
