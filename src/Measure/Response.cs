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
		// time zero of the last analysis in correlation (fractional index)
		public double zero;
	}

	// ********************************************************
	// A frequency response correction (mic or DAC-ADC)
	// ********************************************************
	public unsafe struct Calibrator
	{
		public bool fEnabled;
		public double* freq;
		// amplitude [dB] and phase [degrees] at freq [Hz]
		public double* amp;
		public double* phase;
		public int n;
	}
}
