using System;

namespace ELREVIK
{
	// ********************************************************
	// The record meter window
	// ********************************************************
	internal static class VUMeterCtrl
	{
		const string Todo = "Measuring: signals, the loopback sound-device stand-in, deconvolution, calibration, Device & Signal and Data analysis pages";

		public static bool Visible() { return false; }
		public static void Show() { throw new NotImplementedException(Todo); }
		public static void Hide() { throw new NotImplementedException(Todo); }
		public static void NewStreamStatus(ELREVIK.PAudioII.StreamStatus status) { }
	}
}
