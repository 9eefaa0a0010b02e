using System;
using System.Windows.Forms;

namespace ELREVIK.MeasureGraphics
{
	internal partial class ImpulseGraph
	{
		protected override void UpdatePlot() { }
		public void AutoZoom(bool fXRange) { }
		public void Action_ZoomOut(object sender, EventArgs e) { }
		public void Action_ReverberationButton(object sender, EventArgs e) { }
	}
}
