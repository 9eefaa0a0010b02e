using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ELREVIK.Graphics;
using ELREVIK.Measure;

namespace ELREVIK.MeasureGraphics
{
	unsafe internal partial class ImpulseGraph
	{
		// The reverberation view shows the energy decay instead of the impulse.
		private bool fReverberation;
		// Which edge of measOntheMove's window the mouse holds.
		private bool fMoveWindowStart;

		// ****************************************
		// Grid and labels, then per plotted measurement its time window,
		// its harmonic pre tops and its impulse (x in samples from time zero)
		// ****************************************
		protected override void UpdatePlot()
		{
			PrintLabels();
			DrawYGrid();
			foreach (BasicMeasurementPresenter p in PlottedPresenters.Of(measurementContainer))
			{
				Measurement* m = p.measPtr;
				Color color = p.GetFreqColor();
				if (m->core.fWindowAuto)
					DrawWindow(m, color);
				if (fShowHDPreTops)
				{
					SetDrawColor(color);
					SetPlotWidth(1);
					SetDashStyle(DashStyle.Solid);
					for (int k = 2; k <= 10; k++)
					{
						double t = Module1.Measurement_GetPreTop(m, k);
						if (!double.IsNaN(t))
							DrawMark(t, k.ToString());
					}
				}
				DrawImpulse(m, color, p.ImpulseLineWidth);
			}
		}

		// The window curve at every pixel column and lines at its two edges.
		private void DrawWindow(Measurement* m, Color color)
		{
			windowGraph.SetDrawColor(Module1.Brighten(color));
			windowGraph.SetPlotWidth(1);
			windowGraph.SetDashStyle(DashStyle.Solid);
			for (int px = pixxMin; px <= pixxMax; px++)
			{
				double t = PixXToX(px);
				windowGraph.CurvePoint(t, Module1.Measurement_GetWindow(m, t));
			}
			windowGraph.CurveEnd();
			windowGraph.SetDashStyle(DashStyle.Dot);
			windowGraph.DrawLineVertical(m->core.windowStart);
			windowGraph.DrawLineVertical(m->core.windowEnd);
		}

		// Samples further apart than a few pixels are joined by a Catmull-Rom spline when
		// fInterpolateSamples is set.
		private void DrawImpulse(Measurement* m, Color color, int width)
		{
			double[] v = PlotValues(m);
			double zero = Module1.Measurement_GetTimeZero(m);
			int i0 = Math.Max(0, (int)Math.Floor(GetXMin() + zero) - 1);
			int i1 = Math.Min(v.Length - 1, (int)Math.Ceiling(GetXMax() + zero) + 1);
			int sub = fInterpolateSamples ? (int)((pixxMax - pixxMin) / (GetXMax() - GetXMin()) / 2) : 1;
			SetDrawColor(color);
			SetPlotWidth(width);
			SetDashStyle(DashStyle.Solid);
			for (int i = i0; i <= i1; i++)
			{
				CurvePoint(i - zero, v[i]);
				for (int s = 1; s < sub && i < i1; s++)
				{
					double t = s / (double)sub;
					double p0 = v[Math.Max(i - 1, 0)], p1 = v[i], p2 = v[i + 1], p3 = v[Math.Min(i + 2, v.Length - 1)];
					CurvePoint(i - zero + t, p1 + 0.5 * t * (p2 - p0 + t * (2 * p0 - 5 * p1 + 4 * p2 - p3 + t * (3 * (p1 - p2) + p3 - p0))));
				}
			}
			CurveEnd();
		}

		// The impulse, or in the reverberation view the root of the energy from each sample to the
		// end relative to the whole energy, so the dB axis shows the decay in dB.
		private double[] PlotValues(Measurement* m)
		{
			double[] v = new double[Module1.Measurement_GetImpulseLength(m)];
			for (int i = 0; i < v.Length; i++)
				v[i] = Module1.Measurement_GetImpulseValue(m, i);
			if (fReverberation && v.Length > 0)
			{
				double energy = 0;
				for (int i = v.Length - 1; i >= 0; i--)
				{
					energy += v[i] * v[i];
					v[i] = energy;
				}
				for (int i = v.Length - 1; i >= 0; i--)
					v[i] = energy > 0 ? Math.Sqrt(v[i] / energy) : 0;
			}
			return v;
		}

		// ****************************************
		// Fits y to the plotted values on every zoom level; with fXRange also zooms fully out to
		// the stretch where they show: above 1/100 of their peak, or above the 0 dB reference
		// in the dB view.
		// ****************************************
		public void AutoZoom(bool fXRange)
		{
			bool fMirror = yAxisMode == AxisMode.dBMirror0DB;
			double lo = 0, hi = 0, x0 = double.MaxValue, x1 = double.MinValue;
			foreach (BasicMeasurementPresenter p in PlottedPresenters.Of(measurementContainer))
			{
				double[] v = PlotValues(p.measPtr);
				double zero = Module1.Measurement_GetTimeZero(p.measPtr);
				double peak = 0;
				for (int i = 0; i < v.Length; i++)
				{
					lo = Math.Min(lo, v[i]);
					hi = Math.Max(hi, v[i]);
					peak = Math.Max(peak, Math.Abs(v[i]));
				}
				double limit = fMirror ? Module1.DecibelToAmplitude(yAxisModedBMirror0DB) : 0.01 * peak;
				for (int i = 0; i < v.Length; i++)
					if (v[i] != 0 && Math.Abs(v[i]) >= limit)
					{
						x0 = Math.Min(x0, i - zero);
						x1 = Math.Max(x1, i - zero);
					}
			}
			if (!(hi > lo))
			{
				minval = -1.0;
				maxval = 1.0;
			}
			else if (fMirror)
			{
				// 1 dB above the peak; a side without values is left out
				double a = 1.12 * Math.Max(-lo, hi);
				minval = lo < 0 ? -a : 0;
				maxval = hi > 0 ? a : 0;
			}
			else
			{
				minval = lo - 0.05 * (hi - lo);
				maxval = hi + 0.05 * (hi - lo);
			}
			if (fXRange && x1 >= x0)
			{
				double margin = 0.1 * (x1 - x0) + 20;
				while (ZoomOut()) { }
				SetPlotRange(x0 - margin, x1 + margin, minval, maxval);
			}
			else
				SetYRangeOfAllLevels(minval, maxval);
		}

		public void Action_ZoomOut(object sender, EventArgs e)
		{
			ZoomOut();
			UpdatePlotArea();
		}

		// Toggles the reverberation view, which is shown on the dB axis.
		public void Action_ReverberationButton(object sender, EventArgs e)
		{
			fReverberation = !fReverberation;
			if (fReverberation && yAxisMode != AxisMode.dBMirror0DB)
			{
				impGraph.dBNormCheckBox.Checked = true;
				SetYAxisMode(AxisMode.dBMirror0DB);
			}
			AutoZoom(false);
			UpdatePlotArea();
		}

		public override void PrintLegends()
		{
			int i = 0;
			foreach (BasicMeasurementPresenter p in PlottedPresenters.Of(measurementContainer))
				PrintLegend(i++, Module1.Measurement_GetName(p.measPtr), p.GetFreqColor());
		}

		// ****************************************
		// Mouse: a window edge under the cursor turns zooming off; holding the left button
		// there drags the edge. The coordinates go to the readout.
		// ****************************************
		protected override void ChildMouseMove(MouseEventArgs e)
		{
			if (fImpulseWindowOntheMove && e.Button == MouseButtons.Left)
				MoveWindowEdge(e.X);
			else
			{
				fImpulseWindowOntheMove = false;
				if (!fLeftMouseZoomDownStatus)
					FindWindowEdge(e.X);
			}

			if (statusLabel != null)
			{
				double x = PixXToX(e.X), y = PixYToY(e.Y);
				string XStr, YStr;
				if (mode == ImpulseGraphMode.eModeSamples)
					XStr = x.ToString("F0") + " samples";
				else if (mode == ImpulseGraphMode.eModeDistance)
					XStr = (x * SamplesToCM).ToString("F1") + " cm";
				else
					XStr = (x * SamplesToTime).ToString("F2") + " ms";
				if (yAxisMode == AxisMode.dBMirror0DB)
					YStr = Math.Max(yAxisModedBMirror0DB, Module1.LogToDecibel(Module1.AmplitudeToLog(y))).ToString("F1") + " dB";
				else
					YStr = y.ToString("F4");
				statusLabel.Text = "(" + XStr + "; " + YStr + ")";
			}
		}

		protected override void ChildMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && impulseMouseMode == ImpulseMouseMode.window && measOntheMove != null)
				fImpulseWindowOntheMove = true;
		}

		private void FindWindowEdge(int pix)
		{
			measOntheMove = null;
			foreach (BasicMeasurementPresenter p in PlottedPresenters.Of(measurementContainer))
			{
				Measurement* m = p.measPtr;
				if (!m->core.fWindowAuto)
					continue;
				if (Math.Abs(pix - XToPix(m->core.windowStart)) <= 3)
				{
					measOntheMove = m;
					fMoveWindowStart = true;
				}
				else if (Math.Abs(pix - XToPix(m->core.windowEnd)) <= 3)
				{
					measOntheMove = m;
					fMoveWindowStart = false;
				}
			}
			impulseMouseMode = measOntheMove != null ? ImpulseMouseMode.window : ImpulseMouseMode.zoom;
			plotArea.Cursor = measOntheMove != null ? Cursors.VSplit : normalCursor;
			SetEnableMouseZoomIn(measOntheMove == null);
		}

		// The edge goes to the cursor but not past the other edge.
		private void MoveWindowEdge(int pix)
		{
			MeasurementCore* core = (MeasurementCore*)measOntheMove;
			int t = (int)Math.Round(PixXToX(pix));
			if (fMoveWindowStart)
				ListMeasurementPresenter.S_SetImpulseWindowStart(core, Math.Min(t, core->windowEnd - 1), true);
			else
				ListMeasurementPresenter.S_SetImpulseWindowEndManual(core, Math.Max(t, core->windowStart + 1));
			if (Event_Parameters != null)
				Event_Parameters(this, null);
			UpdatePlotArea();
		}
	}
}
