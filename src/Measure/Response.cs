namespace ELREVIK.Measure
{
	// ********************************************************
	// The last played signal, its recording and their deconvolution
	// ********************************************************
	public unsafe struct ResponseSaveOpenWave
	{
		public int samplerate;
		public double* output;
		public int outputLength;
		public double* recording;
		public int recordingLength;
		public double* correlation;
		public int N;
	}

	// ********************************************************
	// A frequency response correction (mic or DAC-ADC)
	// ********************************************************
	public unsafe struct Calibrator
	{
		public bool fEnabled;
		public double* freq;
		public double* amp;
		public double* phase;
		public int n;
	}
}
