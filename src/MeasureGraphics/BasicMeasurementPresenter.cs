using System;
using System.Windows.Forms;
using ELREVIK.Measure;

namespace ELREVIK.MeasureGraphics
{
	/// <summary>Presents one measurement to the graphs and its info labels.</summary>
	unsafe internal class BasicMeasurementPresenter : AbstractFilterPresenter, IDisposable
	{
		const string Todo = "Measurement core, presenters and the measurement list";

		public Measurement* measPtr;
		public bool fDataAssigned;
		public int PhaseLineWidth, ImpulseLineWidth, TargetLineWidth;
		public Label infoLabel, info2Label;
		public bool fShowSignalInfo, fShowdBInfo;

		public event EventHandler UpdatePlotEvent;

		public BasicMeasurementPresenter()
		{
		}

		public virtual void UpdateInfo() { throw new NotImplementedException(Todo); }

		protected void raise_UpdatePlotEvent(object sender, EventArgs e)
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
