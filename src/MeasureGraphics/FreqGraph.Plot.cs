/*
 * Draws the frequency graph. Grid and labels come first. Then, for each plotted presenter with
 * data, come its distortion curve, its phase on the separate phaseGraph, and its amplitude. Last
 * come dashed vertical lines at the enabled high-pass and low-pass frequencies from the filter
 * options. Bin k is drawn at k * step Hz, and only bins from just below to just above the visible
 * x range are drawn. PlottedPresenters.Of supplies the presenters for both the curves and the
 * legends, so legend entries follow drawing order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using ELREVIK.Graphics;
using ELREVIK.Measure;

namespace ELREVIK.MeasureGraphics
{
	unsafe internal partial class FreqGraph
	{
		// ****************************************
		// Grid, labels, then the curves of every plotted measurement:
		// distortion and phase under the amplitude
		// ****************************************
		protected override void UpdatePlot()
		{
			DrawXGrid(1.0);
			if (fPlotAmplitude || fPlotTarget || fPlotHD)
				DrawYGrid();
			if (fPlotPhase)
				phaseGraph.DrawYGrid();
			PrintLabels();

			foreach (BasicMeasurementPresenter p in PlottedPresenters.Of(measurementContainer))
			{
				Measurement* m = p.measPtr;
				int bins = Module1.Measurement_GetBins(m);
				double step = Module1.Measurement_GetFreqStep(m);
				double* amp = Module1.Measurement_GetAmplitude(m);
				Color color = p.GetFreqColor();
				// The bins in view and one beyond each side; 0 Hz has no place on a log axis.
				int k0 = Math.Max(xAxisMode == AxisMode.eDBLog ? 1 : 0, (int)Math.Floor(GetXMin() / step));
				// With step = 10 Hz and a view of 20 to 20000 Hz, k0 = 2 and k1 = 2000, unless
				// there are fewer bins. The clamp keeps k inside the bin arrays.
				int k1 = Math.Min(bins - 1, (int)Math.Ceiling(GetXMax() / step));

				if (fPlotHD)
				{
					// A null array skips the distortion curve for this measurement.
					double* hd = Module1.Measurement_GetHD(m, plotHD);
					if (hd != null)
					{
						SetDrawColor(Module1.Brighten(color));
						SetPlotWidth(p.FreqLineWidth);
						SetDashStyle(DashStyle.Solid);
						// Bins below HideHDAmpLimit end the curve instead of being drawn, which
						// leaves gaps where distortion is under the limit.
						for (int k = k0; k <= k1; k++)
							if (hd[k] >= HideHDAmpLimit)
								CurvePoint(k * step, hd[k]);
							else
								CurveEnd();
						CurveEnd();
					}
				}

				if (fPlotPhase)
				{
					double* phase = Module1.Measurement_GetPhase(m);
					phaseGraph.SetDrawColor(color);
					phaseGraph.SetPlotWidth(p.PhaseLineWidth);
					phaseGraph.SetDashStyle(DashStyle.Solid);
					for (int k = k0; k <= k1; k++)
					{
						// A jump over +-180 degrees is not joined.
						if (k > k0 && Math.Abs(phase[k] - phase[k - 1]) > 180)
							phaseGraph.CurveEnd();
						// The phase is hidden at bins whose amplitude is below HidePhaseAmpLimit,
						// which leaves gaps there.
						if (amp[k] >= HidePhaseAmpLimit)
							phaseGraph.CurvePoint(k * step, phase[k]);
						else
							phaseGraph.CurveEnd();
					}
					phaseGraph.CurveEnd();
				}

				// A presenter with a next channel draws only when fPlotNextChannel is set, dashed
				// with dashStyleAmplitudeNext. Other presenters need fPlotMainChannel.
				if (fPlotAmplitude && (p.HasNextChannel() ? fPlotNextChannel : fPlotMainChannel))
				{
					SetDrawColor(color);
					SetPlotWidth(p.FreqLineWidth);
					SetDashStyle(p.HasNextChannel() ? dashStyleAmplitudeNext : dashStyleAmplitude);
					for (int k = k0; k <= k1; k++)
						CurvePoint(k * step, amp[k]);
					CurveEnd();
				}
			}

			// The frequency window of the Measurements page.
			if (fPlotWindowFrequency)
			{
				// These lines come from the global filter options, not from each measurement's own
				// lowpass and highpass settings.
				ELREVIK.QuateLio.Conf.FilterOptions filter = ELREVIK.QuateLio.Conf.Options.Field.Filter;
				SetDrawColor(plotArea.ForeColor);
				SetPlotWidth(1);
				SetDashStyle(DashStyle.Dash);
				if (filter.HighpassEnabled)
					DrawLineVertical(filter.HighpassFreq);
				if (filter.LowpassEnabled)
					DrawLineVertical(filter.LowpassFreq);
			}
			// Resets the dash style so later drawing starts solid.
			SetDashStyle(DashStyle.Solid);
		}

		public override void PrintLegends()
		{
			int i = 0;
			foreach (BasicMeasurementPresenter p in PlottedPresenters.Of(measurementContainer))
				PrintLegend(i++, Module1.Measurement_GetName(p.measPtr), p.GetFreqColor());
		}

		// The minimum-level control sets the lower end of the amplitude axis.
		public void Action_YAxisMin(object sender, EventArgs e)
		{
			// The x range and the top of the axis stay as they are; only the bottom moves,
			// converted from dB to amplitude.
			SetPlotRange(GetXMin(), GetXMax(), Module1.DecibelToAmplitude(freqGraph.minUpDown.Value), GetYMax());
			UpdatePlotArea();
		}
	}

	// ****************************************
	// The presenters the graphs draw: plotted and with data
	// ****************************************
	unsafe internal static class PlottedPresenters
	{
		public static List<BasicMeasurementPresenter> Of(BasicPresenterContainer container)
		{
			List<BasicMeasurementPresenter> list = new List<BasicMeasurementPresenter>();
			BasicMeasurementPresenter[] presenters = container != null ? container.GetPresenters() : null;
			// A null container or a null presenter array yields an empty list.
			if (presenters != null)
				foreach (BasicMeasurementPresenter p in presenters)
					if (p != null && p.fPlot && p.measPtr != null && Module1.Measurement_HasData(p.measPtr))
						list.Add(p);
			return list;
		}
	}
}
