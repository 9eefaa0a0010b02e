using System;
using System.Windows.Forms;

namespace ELREVIK.Graphics
{
	internal partial class MouseZoomGraph
	{
		protected void Action_MouseDown(object sender, MouseEventArgs e) { }
		protected void Action_MouseUp(object sender, MouseEventArgs e) { }
		protected void Action_MouseMove(object sender, MouseEventArgs e) { }
		protected void Action_MouseClick(object sender, MouseEventArgs e) { }
	}
}
