using System;
using System.Globalization;
using System.Windows.Forms;
using ELREVIK.Measure;

namespace ELREVIK.MeasureGraphics
{
	/// <summary>Presents one measurement to the graphs and its info labels.</summary>
	unsafe internal class BasicMeasurementPresenter : AbstractFilterPresenter, IDisposable
	{
		public Measurement* measPtr;
		public bool fDataAssigned;
		public int PhaseLineWidth, ImpulseLineWidth, TargetLineWidth;
		public Label infoLabel, info2Label;
		// fShowSignalInfo: the first label shows samplerate and length instead of delay and level
		public bool fShowSignalInfo, fShowdBInfo;

		public event EventHandler UpdatePlotEvent;

		public BasicMeasurementPresenter()
		{
		}

		// ********************************
		// The info labels: samplerate, delay and peak level on the first,
		// the analysis state on the second
		// ********************************
		public virtual void UpdateInfo()
		{
			if (infoLabel == null && info2Label == null)
				return;
			string info = "No data", info2 = "";
			if (Module1.Measurement_HasData(measPtr))
			{
				int fs = Module1.Measurement_GetSamplerate(measPtr);
				if (fShowSignalInfo)
					info = string.Format(CultureInfo.InvariantCulture, "{0} Hz, {1} samples", fs, Module1.Measurement_GetImpulseLength(measPtr));
				else
				{
					double* amp = Module1.Measurement_GetAmplitude(measPtr);
					double max = 0;
					for (int i = 0; i < Module1.Measurement_GetBins(measPtr); i++)
						max = Math.Max(max, amp[i]);
					info = string.Format(CultureInfo.InvariantCulture, "{0:0.#} kHz, delay {1:0.00} ms, max {2:0.0} dB", fs / 1000.0,
						Module1.Measurement_GetDelay(measPtr) * 1000.0 / fs, Module1.LogToDecibel(Module1.AmplitudeToLog(max)));
				}
				info2 = Module1.Measurement_GetAnalysisState(measPtr);
			}
			if (infoLabel != null)
				infoLabel.Text = info;
			if (info2Label != null)
				info2Label.Text = info2;
		}

		protected void RaiseUpdatePlotEvent(object sender, EventArgs e)
		{
			if (UpdatePlotEvent != null) UpdatePlotEvent(sender, e);
		}

		protected virtual void Dispose(bool disposing) { }
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
