using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ELREVIK.Graphics;
using Xunit;

namespace QuateLio.Tests
{
	public class GraphTests
	{
		class TestPanel : Panel
		{
			public void Mouse(string what, MouseButtons button, int x, int y)
			{
				MouseEventArgs e = new MouseEventArgs(button, 1, x, y, 0);
				if (what == "down") OnMouseDown(e);
				else if (what == "move") OnMouseMove(e);
				else if (what == "up") { OnMouseUp(e); OnMouseClick(e); }
			}
		}

		class TestGraph : MouseZoomGraph
		{
			public TestGraph(Control c, double x0, double x1, double y0, double y1) : base(c, x0, x1, y0, y1) { }
			public bool Back() { return ZoomOut(); }
			public void Host(Graph g) { HostParasite(g, true); }
		}

		static TestPanel NewPanel()
		{
			TestPanel panel = new TestPanel();
			panel.Size = new Size(500, 200);
			return panel;
		}

		[Fact]
		public void MouseZoomsInToTheDraggedAreaAndRightClickZoomsBack()
		{
			TestPanel panel = NewPanel();
			using (TestGraph g = new TestGraph(panel, 0, 100, 0, 10))
			using (Graph phase = new Graph(panel, 0, 100, -180, 180))
			{
				g.Host(phase);
				double x0 = g.PixXToX(150), x1 = g.PixXToX(300), y0 = g.PixYToY(120), y1 = g.PixYToY(50);

				// a click without a drag zooms nothing
				panel.Mouse("down", MouseButtons.Left, 150, 50);
				panel.Mouse("up", MouseButtons.Left, 150, 50);
				Assert.Equal(100, g.GetXMax());

				panel.Mouse("down", MouseButtons.Left, 150, 50);
				panel.Mouse("move", MouseButtons.Left, 200, 100);
				panel.Mouse("up", MouseButtons.Left, 300, 120);
				Assert.Equal(x0, g.GetXMin(), 9);
				Assert.Equal(x1, g.GetXMax(), 9);
				Assert.Equal(y0, g.GetYMin(), 9);
				Assert.Equal(y1, g.GetYMax(), 9);
				// the parasite follows in x and keeps its y range
				Assert.Equal(x0, phase.GetXMin(), 9);
				Assert.Equal(180, phase.GetYMax());

				panel.Mouse("up", MouseButtons.Right, 200, 100);
				Assert.Equal(0, g.GetXMin());
				Assert.Equal(10, g.GetYMax());
				Assert.False(g.Back());

				panel.Mouse("down", MouseButtons.Left, 150, 50);
				panel.Mouse("up", MouseButtons.Left, 300, 120);
				g.ZoomOutToNewRange(20, 20000, 1, 2);
				Assert.False(g.Back());
				Assert.Equal(20000, g.GetXMax());
			}
		}

		[Fact]
		public void AxesMapLogFrequencyDecibelAndTheMirroredDecibels()
		{
			TestPanel panel = NewPanel();
			using (Graph g = new Graph(panel, 10, 10000, Module1.DecibelToAmplitude(-60), 1))
			{
				double left = g.XToPix(10), right = g.XToPix(10000), top = g.YToPix(1), bottom = g.YToPix(Module1.DecibelToAmplitude(-60));
				Assert.Equal((left + right) / 2, g.XToPix(5005), 6);
				g.SetXAxisMode(AxisMode.eDBLog);
				g.SetYAxisMode(AxisMode.eDBAmp);
				// a decade is a third of the width, 20 dB a third of the height
				Assert.Equal(left + (right - left) / 3, g.XToPix(100), 6);
				Assert.Equal(bottom + (top - bottom) / 3, g.YToPix(Module1.DecibelToAmplitude(-40)), 6);
				Assert.Equal(1000, g.PixXToX((int)Math.Round(left + 2 * (right - left) / 3)), 20.0);

				// mirror: -60 dB and below on the middle, -30 dB half way up, the sign mirrored
				g.SetPlotRange(10, 10000, -1, 1);
				g.SetYAxisMode(AxisMode.dBMirror0DB);
				g.SetYAxisModedBMirror0DB(-60);
				top = g.YToPix(1);
				bottom = g.YToPix(-1);
				double middle = (top + bottom) / 2;
				Assert.Equal(middle, g.YToPix(Module1.DecibelToAmplitude(-80)), 6);
				Assert.Equal(middle, g.YToPix(0), 6);
				Assert.Equal((middle + top) / 2, g.YToPix(Module1.DecibelToAmplitude(-30)), 6);
				Assert.Equal((middle + bottom) / 2, g.YToPix(-Module1.DecibelToAmplitude(-30)), 6);
				Assert.Equal(-30, Module1.LogToDecibel(Module1.AmplitudeToLog(g.PixYToY((int)Math.Round((middle + bottom) / 2)))), 1.0);
			}
		}

		[Fact]
		public void TheBitmapIsSavedInTheFormatOfTheEnding()
		{
			using (Graph g = new Graph(NewPanel(), 0, 1, 0, 1))
			{
				g.ClearBitmap();
				string name = Path.GetTempFileName();
				foreach (string ending in new[] { ".png", ".jpg", ".bmp" })
				{
					Module1.SaveBitmap(g.bitmap, name + ending);
					byte[] head = File.ReadAllBytes(name + ending);
					File.Delete(name + ending);
					if (ending == ".png") Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, new[] { head[0], head[1], head[2], head[3] });
					if (ending == ".jpg") Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { head[0], head[1] });
					if (ending == ".bmp") Assert.Equal(new byte[] { 0x42, 0x4D }, new[] { head[0], head[1] });
				}
				File.Delete(name);
			}
		}
	}
}
