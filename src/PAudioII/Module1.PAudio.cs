using System;

// ********************************************************
// The audio stream functions
// ********************************************************
internal unsafe partial class Module1
{
	const string TodoAudio = "Measuring: signals, the loopback sound-device stand-in, deconvolution, calibration, Device & Signal and Data analysis pages";

	internal static int pAudioGetHandle() { throw new NotImplementedException(TodoAudio); }
	internal static void pAudioStopBlock(int handle) { throw new NotImplementedException(TodoAudio); }
	internal static void pAudioStopStream() { throw new NotImplementedException(TodoAudio); }
	internal static void releaseNativeResources() { }
}
