namespace ELREVIK.Measure
{
	// ********************************************************
	// The native measurement types. They live in unmanaged memory
	// (Module1.NativeAlloc) and are reached through pointers only;
	// Module1's Measurement_ and MeasurementList_ functions create,
	// compute and free them.
	// ********************************************************

	// ********************************************************
	// Text buffer of a measurement (name, comment): a null terminated
	// UTF-16 string, so new string(data) reads it.
	// ********************************************************
	public unsafe struct NativeCharBuffer
	{
		public char* data;
		public int length;
	}

	// ********************************************************
	// The analysis settings and corrections of a measurement.
	// It is the first field of Measurement, so a Measurement* can be
	// cast to a MeasurementCore*.
	// ********************************************************
	public unsafe struct MeasurementCore
	{
		public int samplerate;
		// the frequency response is computed with 2^mAnalysis points
		public int mAnalysis;

		// gating on (fWindowAuto) and its window in samples relative to time
		// zero; fCompAbsoluteFR locks the start against manual changes
		public bool fWindowAuto;
		public int windowStart;
		public int windowEnd;
		public bool fCompAbsoluteFR;

		// 1/N octave smoothing
		public bool fSmooth;
		public double smoothN;
		public bool fComplexSmooth;

		// lowpass / highpass: start frequency and length of the transition in Hz
		public bool fLowpass;
		public double lowpassFreq;
		public double lowpassLength;
		public bool fHighpass;
		public double highpassFreq;
		public double highpassLength;

		public bool fInverted;
		public double dBOffset;

		// match / stitch corrections: a factor and a delay in samples
		public double correctionFactor;
		public double correctionOffset;

		// analysis time offset in samples (fractional)
		public double timeOffset;

		// the computed response no longer fits the settings
		public bool fDirty;
	}

	// ********************************************************
	// One measurement: settings, impulse response, harmonic impulses
	// and the computed frequency response.
	// ********************************************************
	public unsafe struct Measurement
	{
		public MeasurementCore core;

		public NativeCharBuffer name;
		public NativeCharBuffer comment;

		// impulse response; time zero at the fractional index zero, which lay
		// delay samples after the start of the recording or file
		public double* impulse;
		public int length;
		public double zero;
		public double delay;

		// log sweep only: the harmonic impulses 2nd..10th (hdCount of them, hdLength
		// samples each, time zero at hdZero) and a noise segment of hdLength samples
		public double* harmonics;
		public int hdCount;
		public int hdLength;
		public int hdZero;
		public double* noise;
		// distance of the harmonic pre tops before time zero in samples, 2nd..10th
		public double* preTops;

		// computed by Module1.Measurement_Update: nBins bins of freqStep Hz
		public int nBins;
		public double freqStep;
		public double* amp;
		public double* phase;
		// PlotHD order: THD, Noise, 2nd..10th HD, highest, nBins each (null without harmonics)
		public double* hd;
	}

	// ********************************************************
	// A fixed list of measurement slots.
	// ********************************************************
	public unsafe struct MeasurementList
	{
		public Measurement* items;
		public int size;
	}
}
