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
			throw new NotImplementedException("Measuring: signals, the loopback sound-device stand-in, deconvolution, calibration, Device & Signal and Data analysis pages");
		}
	}
}
