using System;

namespace ELREVIK.MeasureGraphics
{
	internal partial class FreqGraph
	{
		protected override void UpdatePlot() { }
		public void Action_YAxisMin(object sender, EventArgs e) { }
	}
}
