/*
 * Drives the graph layer on WinForms controls that are never shown. It covers zooming with the
 * mouse and the zoom history of MouseZoomGraph with a hosted parasite, the linear, log, dB and
 * mirrored-dB axis mappings, saving the bitmap by file ending, and drawing of amplitude, phase,
 * impulse and reverberation curves at pixels computed independently. Measure builds a native
 * Measurement inside one presenter of a Container, which the graphs take through
 * AssignMeasurements, and Free must follow to release its native memory. The test subclasses
 * expose the protected plot bounds and mouse handlers, and CurveAt looks for the curve colour in
 * the rendered bitmap.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ELREVIK;
using ELREVIK.Graphics;
using ELREVIK.Measure;
using ELREVIK.MeasureGraphics;
using Xunit;

namespace QuateLio.Tests
{
	public unsafe class GraphTests
	{
		/// <summary>
		/// Hands the graphs the presenter array that Measure fills in; GetPresenters returns that
		/// same array.
		/// </summary>
		class Container : BasicPresenterContainer
		{
			public BasicMeasurementPresenter[] presenters;
			public override BasicMeasurementPresenter[] GetPresenters() { return presenters; }
		}

		class TestFreqGraph : FreqGraph
		{
			public TestFreqGraph(ControlFrequencyGraph c) : base(c) { }
			/// <summary>
			/// Exposes the protected pixel bounds of the plot area, so tests can turn values into
			/// pixels over the same rectangle the graph draws into.
			/// </summary>
			public Rectangle Plot { get { return Rectangle.FromLTRB(pixxMin, pixyMin, pixxMax, pixyMax); } }
		}

		class TestImpulseGraph : ImpulseGraph
		{
			public TestImpulseGraph(ControlImpulseGraph c) : base(c, 44100) { }
			public Rectangle Plot { get { return Rectangle.FromLTRB(pixxMin, pixyMin, pixxMax, pixyMax); } }
			/// <summary>
			/// Sends a synthetic event straight to the graph's own handlers: "down" and "move" go
			/// by name, and any other string goes to MouseUp.
			/// </summary>
			public void Mouse(string what, MouseButtons button, int x, int y)
			{
				MouseEventArgs e = new MouseEventArgs(button, 1, x, y, 0);
				if (what == "down") Action_MouseDown(this, e);
				else if (what == "move") Action_MouseMove(this, e);
				else Action_MouseUp(this, e);
			}
		}

		// A measurement of n samples with time zero at n/2 and the given samples from there on,
		// in a presenter of a container.
		static Container Measure(params double[] taps)
		{
			int n = 4096;
			double[] h = new double[n];
			Array.Copy(taps, 0, h, n / 2, taps.Length);
			// The struct comes from NativeAlloc and must be initialised before the impulse is set;
			// Free releases it again.
			Measurement* m = (Measurement*)Module1.NativeAlloc(sizeof(Measurement));
			Module1.Measurement_Init(m);
			// Time zero is n/2 = 2048 at 44100 Hz, and the taps were copied to that index, so the
			// first tap sits exactly at time zero.
			fixed (double* d = h)
				Module1.Measurement_SetImpulse(m, d, n, n / 2, 44100);
			BasicMeasurementPresenter p = new BasicMeasurementPresenter();
			// fPlot switches the curve on; the 3-pixel line widths leave some room for rounding in
			// CurveAt's row search.
			p.fPlot = true;
			p.measPtr = m;
			p.FreqLineWidth = 3;
			p.PhaseLineWidth = 3;
			p.ImpulseLineWidth = 3;
			Container c = new Container();
			c.presenters = new[] { p };
			return c;
		}

		static void Free(Container c)
		{
			// The contents are released before the struct itself, because Measurement_Free is
			// given the struct's pointer.
			Module1.Measurement_Free(c.presenters[0].measPtr);
			Module1.NativeFree(c.presenters[0].measPtr);
		}

		// Whether a pixel of the colour lies within 2 rows of row in column x.
		static bool CurveAt(Bitmap b, int x, double row, Color color)
		{
			// Searches rows round(row)-2 to round(row)+2, so a row of 57.4 checks 55 to 59.
			// Colours are compared as ARGB integers because Color equality also compares whether a
			// colour is a named one.
			for (int y = (int)Math.Round(row) - 2; y <= (int)Math.Round(row) + 2; y++)
				if (b.GetPixel(x, y).ToArgb() == color.ToArgb())
					return true;
			return false;
		}

		class TestPanel : Panel
		{
			/// <summary>
			/// Raises the panel's own mouse events, so graphs attached to the panel react as they
			/// would to real input. "up" also raises a click, and unknown strings do nothing.
			/// </summary>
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
			/// <summary>
			/// Exposes the protected ZoomOut; the test expects it to return false once there is no
			/// earlier zoom left to undo.
			/// </summary>
			public bool Back() { return ZoomOut(); }
			/// <summary>
			/// Makes the given graph a parasite of this one; the test then expects it to follow
			/// this graph's x range.
			/// </summary>
			public void Host(Graph g) { HostParasite(g, true); }
		}

		static TestPanel NewPanel()
		{
			TestPanel panel = new TestPanel();
			// A fixed 500 x 200 area gives every graph on the panel the same pixel mapping.
			panel.Size = new Size(500, 200);
			return panel;
		}

		[Fact]
		public void MouseZoomsInToTheDraggedAreaAndRightClickZoomsBack()
		{
			using (TestPanel panel = NewPanel())
			using (TestGraph g = new TestGraph(panel, 0, 100, 0, 10))
			using (Graph phase = new Graph(panel, 0, 100, -180, 180))
			{
				g.Host(phase);
				// The expected ranges are read from the mapping before any zoom. The drag goes
				// from (150,50) to (300,120), and pixel y grows downward, so y0 comes from row 120
				// and y1 from row 50.
				double x0 = g.PixXToX(150), x1 = g.PixXToX(300), y0 = g.PixYToY(120), y1 = g.PixYToY(50);

				// a click without a drag zooms nothing
				panel.Mouse("down", MouseButtons.Left, 150, 50);
				// A down and an up at the same pixel make an empty rectangle, so the range stays
				// 0..100.
				panel.Mouse("up", MouseButtons.Left, 150, 50);
				Assert.Equal(100, g.GetXMax());

				panel.Mouse("down", MouseButtons.Left, 150, 50);
				panel.Mouse("move", MouseButtons.Left, 200, 100);
				// Only the position of the up sets the second corner; the move to (200,100) in
				// between does not.
				panel.Mouse("up", MouseButtons.Left, 300, 120);
				Assert.Equal(x0, g.GetXMin(), 9);
				Assert.Equal(x1, g.GetXMax(), 9);
				Assert.Equal(y0, g.GetYMin(), 9);
				Assert.Equal(y1, g.GetYMax(), 9);
				// the parasite follows in x and keeps its y range
				Assert.Equal(x0, phase.GetXMin(), 9);
				Assert.Equal(180, phase.GetYMax());

				// A right-button release restores the range from before the drag, which leaves
				// nothing for Back to undo.
				panel.Mouse("up", MouseButtons.Right, 200, 100);
				Assert.Equal(0, g.GetXMin());
				Assert.Equal(10, g.GetYMax());
				Assert.False(g.Back());

				panel.Mouse("down", MouseButtons.Left, 150, 50);
				panel.Mouse("up", MouseButtons.Left, 300, 120);
				// ZoomOutToNewRange drops the zoom that was just made, so Back has nothing to undo
				// and the new 20..20000 range stays in place.
				g.ZoomOutToNewRange(20, 20000, 1, 2);
				Assert.False(g.Back());
				Assert.Equal(20000, g.GetXMax());
			}
		}

		[Fact]
		public void AxesMapLogFrequencyDecibelAndTheMirroredDecibels()
		{
			using (TestPanel panel = NewPanel())
			using (Graph g = new Graph(panel, 10, 10000, Module1.DecibelToAmplitude(-60), 1))
			{
				// Edge pixels on linear axes; 5005 is the midpoint of 10 and 10000, so it must
				// land halfway across.
				double left = g.XToPix(10), right = g.XToPix(10000), top = g.YToPix(1), bottom = g.YToPix(Module1.DecibelToAmplitude(-60));
				Assert.Equal((left + right) / 2, g.XToPix(5005), 6);
				// On eDBLog, 10..10000 spans three decades, so 100 Hz lies a third of the way
				// across and 1000 Hz two thirds. On eDBAmp, -60..0 dB spans 60 dB, so -40 dB lies
				// a third of the way up.
				g.SetXAxisMode(AxisMode.eDBLog);
				g.SetYAxisMode(AxisMode.eDBAmp);
				// a decade is a third of the width, 20 dB a third of the height
				Assert.Equal(left + (right - left) / 3, g.XToPix(100), 6);
				Assert.Equal(bottom + (top - bottom) / 3, g.YToPix(Module1.DecibelToAmplitude(-40)), 6);
				// The tolerance of 20 Hz absorbs the rounding of the pixel before it is mapped
				// back.
				Assert.Equal(1000, g.PixXToX((int)Math.Round(left + 2 * (right - left) / 3)), 20.0);

				// mirror: -60 dB and below on the middle, -30 dB half way up, the sign mirrored
				g.SetPlotRange(10, 10000, -1, 1);
				// Mirrored mode with a floor of -60 dB: magnitudes from -60 to 0 dB run from the
				// middle to the top for positive values and from the middle to the bottom for
				// negative ones. -80 dB and 0 both land on the middle, and -30 dB lands halfway.
				g.SetYAxisMode(AxisMode.dBMirror0DB);
				g.SetYAxisModedBMirror0DB(-60);
				top = g.YToPix(1);
				bottom = g.YToPix(-1);
				double middle = (top + bottom) / 2;
				Assert.Equal(middle, g.YToPix(Module1.DecibelToAmplitude(-80)), 6);
				Assert.Equal(middle, g.YToPix(0), 6);
				Assert.Equal((middle + top) / 2, g.YToPix(Module1.DecibelToAmplitude(-30)), 6);
				Assert.Equal((middle + bottom) / 2, g.YToPix(-Module1.DecibelToAmplitude(-30)), 6);
				// Mapping the rounded pixel back must give -30 dB within 1 dB.
				Assert.Equal(-30, Module1.LogToDecibel(Module1.AmplitudeToLog(g.PixYToY((int)Math.Round((middle + bottom) / 2)))), 1.0);
			}
		}

		[Fact]
		public void TheBitmapIsSavedInTheFormatOfTheEnding()
		{
			using (TestPanel panel = NewPanel())
			using (Graph g = new Graph(panel, 0, 1, 0, 1))
			{
				// ClearBitmap gives a bitmap to save without any curve being drawn.
				g.ClearBitmap();
				// GetTempFileName creates an empty file. Each ending makes a separate file, which
				// is deleted after reading; the base file is deleted at the end.
				string name = Path.GetTempFileName();
				foreach (string ending in new[] { ".png", ".jpg", ".bmp" })
				{
					Module1.SaveBitmap(g.bitmap, name + ending);
					byte[] head = File.ReadAllBytes(name + ending);
					File.Delete(name + ending);
					// Only the leading signature bytes of each format are compared, not the image
					// content.
					if (ending == ".png") Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, new[] { head[0], head[1], head[2], head[3] });
					if (ending == ".jpg") Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { head[0], head[1] });
					if (ending == ".bmp") Assert.Equal(new byte[] { 0x42, 0x4D }, new[] { head[0], head[1] });
				}
				File.Delete(name);
			}
		}

		[Fact]
		public void TheAmplitudeIsDrawnAtItsLevelAndFrequencyOnLogAndLinearAxes()
		{
			// two taps of 0.5: the amplitude is |cos(pi f / fs)|, -3.01 dB at fs/4, -6.02 dB at fs/3
			Container c = Measure(0.5, 0.5);
			using (ControlFrequencyGraph control = new ControlFrequencyGraph())
			using (TestFreqGraph g = new TestFreqGraph(control))
			{
				g.AssignMeasurements(c);
				g.fPlotPhase = false;
				g.fPlotWindowFrequency = false;
				g.SetYAxisMode(AxisMode.eDBAmp);
				// The y range runs from -40 to +10 dB, 50 dB in all, which is why the expected row
				// below uses (dB + 40) / 50.
				g.ZoomOutToNewRange(20, 20000, Module1.DecibelToAmplitude(-40), Module1.DecibelToAmplitude(10));
				Rectangle r = g.Plot;
				foreach (bool log in new[] { true, false })
				{
					g.SetXAxisMode(log ? AxisMode.eDBLog : AxisMode.eLinear);
					// The bitmap is redrawn after each axis change, so the pixel checks see the
					// curve for the current mode.
					g.UpdatePlotArea();
					foreach (double f in new[] { 1000.0, 11025, 14700 })
					{
						double dB = 20 * Math.Log10(Math.Cos(Math.PI * f / 44100));
						// t is the fraction of the plot width. The log axis spans three decades,
						// so 1000 Hz gives log10(50)/3 ≈ 0.566; the linear axis spans 19980 Hz.
						double t = log ? Math.Log10(f / 20) / 3 : (f - 20) / 19980;
						int x = (int)Math.Round(r.Left + t * r.Width);
						// The row is counted up from the bottom; for example, -3.01 dB at 11025 Hz
						// sits 36.99/50 of the height above it.
						Assert.True(CurveAt(g.bitmap, x, r.Bottom - (dB + 40) / 50 * r.Height, Color.DarkBlue), log + " " + f);
					}
				}

				// the phase (-180 f / fs degrees) is left out where the amplitude is below -3 dB
				g.fPlotAmplitude = false;
				g.fPlotPhase = true;
				// At 15000 Hz the amplitude is cos(π·15000/44100) ≈ 0.48, about -6.3 dB, so the
				// phase there falls below the -3 dB limit and must not be drawn. At 1000 Hz the
				// amplitude is close to 0 dB, so the phase is drawn.
				g.HidePhaseAmpLimit = Module1.DecibelToAmplitude(-3);
				g.UpdatePlotArea();
				int x1k = (int)Math.Round(r.Left + (1000 - 20) / 19980.0 * r.Width);
				// The x axis is still linear from the last loop pass, and the phase axis runs from
				// -180 to 180 degrees. The phase of -180·1000/44100 ≈ -4.1 degrees therefore lies
				// just below the middle.
				Assert.True(CurveAt(g.bitmap, x1k, r.Bottom - (180 - 180 * 1000 / 44100.0) / 360 * r.Height, Color.DarkBlue));
				int x15k = (int)Math.Round(r.Left + (15000 - 20) / 19980.0 * r.Width);
				// No row in the 15000 Hz column may hold the curve colour.
				for (int y = r.Top; y <= r.Bottom; y++)
					Assert.NotEqual(Color.DarkBlue.ToArgb(), g.bitmap.GetPixel(x15k, y).ToArgb());
			}
			Free(c);
		}

		[Fact]
		public void TheImpulseIsAutoZoomedAndDrawnAndItsWindowStartIsDragged()
		{
			Container c = Measure(0.5);
			Measurement* m = c.presenters[0].measPtr;
			using (ControlImpulseGraph control = new ControlImpulseGraph())
			using (TestImpulseGraph g = new TestImpulseGraph(control))
			{
				g.AssignMeasurements(c);
				// AutoZoom frames the single tap; the top at 0.525 leaves 5 % above the 0.5 peak.
				g.AutoZoom(true);
				Assert.True(g.GetXMin() < 0 && g.GetXMax() > 0 && g.GetXMax() < 100);
				Assert.Equal(0.525, g.GetYMax(), 6);
				g.UpdatePlotArea();
				Rectangle r = g.Plot;
				// The x axis starts at a negative GetXMin, so time zero lies -xmin/(xmax-xmin) of
				// the width from the left edge.
				int x0 = (int)Math.Round(r.Left - g.GetXMin() / (g.GetXMax() - g.GetXMin()) * r.Width);
				Assert.True(CurveAt(g.bitmap, x0, r.Bottom - (0.5 - g.GetYMin()) / (g.GetYMax() - g.GetYMin()) * r.Height, Color.DarkBlue));

				ListMeasurementPresenter.S_SetImpulseWindowAuto((MeasurementCore*)m, true);
				ListMeasurementPresenter.S_SetImpulseWindowStart((MeasurementCore*)m, -100, true);
				ListMeasurementPresenter.S_SetImpulseWindowEndManual((MeasurementCore*)m, 1000);
				// A wide x range keeps both the old window start at -100 and the target at -300
				// inside the plot.
				g.SetPlotRange(-1000, 1000, -1, 1);
				int events = 0;
				// Counts the parameter events raised while the window start is dragged.
				g.Event_Parameters += delegate { events++; };
				int from = (int)Math.Round(g.XToPix(-100)), to = (int)Math.Round(g.XToPix(-300));
				// A move without a button comes first, then a press on the pixel of the window
				// start, a drag to -300 and a release.
				g.Mouse("move", MouseButtons.None, from, 60);
				g.Mouse("down", MouseButtons.Left, from, 60);
				g.Mouse("move", MouseButtons.Left, to, 60);
				g.Mouse("up", MouseButtons.Left, to, 60);
				// The start must land within pixel rounding of -300 while the end stays at 1000.
				// The drag must not zoom either, so xmin stays at -1000.
				Assert.InRange(m->core.windowStart, -305, -295);
				Assert.Equal(1000, m->core.windowEnd);
				Assert.True(events > 0);
				Assert.Equal(-1000, g.GetXMin());
			}
			Free(c);
		}

		[Fact]
		public void TheReverberationViewShowsTheEnergyDecayInDecibels()
		{
			// exp(-i/100): the energy after t samples is down by 20 t / (100 ln 10) dB
			double[] taps = new double[1500];
			for (int i = 0; i < taps.Length; i++)
				taps[i] = Math.Exp(-i / 100.0);
			Container c = Measure(taps);
			using (ControlImpulseGraph control = new ControlImpulseGraph())
			using (TestImpulseGraph g = new TestImpulseGraph(control))
			{
				g.AssignMeasurements(c);
				g.SetPlotRange(-100, 900, -1, 1);
				// Called with null sender and args, it switches straight to the reverberation
				// view.
				g.Action_ReverberationButton(null, null);
				// mirror axis from the 0 dB reference (-70 dB) to 1 dB above the peak
				Rectangle r = g.Plot;
				// The axis height is 70 dB plus 20·log10(1.12) ≈ 0.98 dB, and the expected row is
				// (dB + 70)/top of that height.
				double top = 70 + 20 * Math.Log10(1.12);
				foreach (int t in new[] { 0, 230, 460 })
				{
					// t = 230 gives -20·230/(100·ln 10) ≈ -19.98 dB, and t = 460 gives about
					// -39.95 dB.
					double dB = -20 * t / (100 * Math.Log(10));
					// The x range -100..900 spans 1000 samples, so sample t lies (t + 100)/1000 of
					// the way across.
					int x = (int)Math.Round(r.Left + (t + 100) / 1000.0 * r.Width);
					Assert.True(CurveAt(g.bitmap, x, r.Bottom - (dB + 70) / top * r.Height, Color.DarkBlue), t.ToString());
				}
			}
			Free(c);
		}
	}
}
