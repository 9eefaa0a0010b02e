namespace ELREVIK.PAudioII
{
	// ********************************************************
	// The signal generators (native, created by Module1)
	// ********************************************************
	public unsafe struct SineLogSweep
	{
		public double startFreq;
	}

	public unsafe struct SineSweepSingle
	{
		public double startFreq;
		public double potens;
	}

	public unsafe struct SquareNoise
	{
		public double flipFreq;
		public double amplitude;
	}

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
