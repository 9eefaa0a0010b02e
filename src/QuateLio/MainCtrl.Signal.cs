namespace ELREVIK.QuateLio
{
	using System;

	unsafe partial class MainCtrl
	{
		// **********************************
		// Frequency window gating: reads the group into the filter options
		// and regenerates the signal through its FIR high/low-pass
		// **********************************
		void
		UpdateSignal()
		{
			ControlMeasurements meas = mainForm.meas;
			Conf.FilterOptions filter = Conf.Options.Field.Filter;

			filter.HighpassEnabled = meas.freqWindowHighpassCheckBox.Checked;
			filter.LowpassEnabled = meas.freqWindowLowpassCheckBox.Checked;
			filter.HighpassFreq = decimal.ToDouble(meas.freqWindowHighpassUpDown.Value);
			filter.LowpassFreq = decimal.ToDouble(meas.freqWindowLowpassUpDown.Value);
			// The tap count must be uneven
			filter.NofTaps = decimal.ToInt32(meas.nofTapsUpDown.Value) | 1;

			meas.freqWindowHighpassUpDown.Enabled = filter.HighpassEnabled;
			meas.freqWindowLowpassUpDown.Enabled = filter.LowpassEnabled;
			meas.nofTapsUpDown.Enabled = filter.HighpassEnabled || filter.LowpassEnabled;

			audio.UpdateSignal();
		}
	}
}
