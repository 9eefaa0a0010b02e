namespace ELREVIK.PAudioII
{
	// ********************************************************
	// The signal generators (native, created by Module1)
	// ********************************************************

	// sine sweep from startFreq to samplerate/2, the frequency rising exponentially
	public unsafe struct SineLogSweep
	{
		public double startFreq;
		// fades in milliseconds, 0 = none
		public double fadeInms;
		public double fadeOutms;
	}

	// chirp: the frequency rises from startFreq to samplerate/2 with the time to the power potens
	public unsafe struct SineSweepSingle
	{
		public double startFreq;
		public double potens;
		public double fadeInms;
		public double fadeOutms;
	}

	// random square signal of +-amplitude: each sample keeps the sign of the one
	// before with the probability flipFreq (0.5: flat, towards 1: towards DC)
	public unsafe struct SquareNoise
	{
		public double flipFreq;
		public double amplitude;
		// the start of the random sequence, so every signal is the same
		public uint seed;
	}

	// the samples that are played: the signal at the output level
	public unsafe struct PCMGenerator
	{
		public double* data;
		public int length;
		public double amplitude;
	}

	// ********************************************************
	// The state of the audio stream handed to the record meter
	// ********************************************************
	public struct StreamStatus
	{
		public bool fRunning;
		public double inputPeak;
		public double outputPeak;
	}
}
