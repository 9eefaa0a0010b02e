using System;
using ELREVIK.Measure;
using ELREVIK.MeasureGraphics;

// ********************************************************
// The measurement: its data, its settings and the computed
// frequency response
// ********************************************************
internal unsafe partial class Module1
{
	const string TodoMeasurement = "Measurement core, presenters and the measurement list";

	// ********************************
	// An empty measurement named "Empty" with the default settings
	// ********************************
	internal static void Measurement_Init(Measurement* m) { throw new NotImplementedException(TodoMeasurement); }

	// ********************************
	// Frees every buffer of the measurement (not the struct itself)
	// ********************************
	internal static void Measurement_Free(Measurement* m) { throw new NotImplementedException(TodoMeasurement); }

	// ********************************
	// Drops the data, the name becomes "Empty"
	// ********************************
	internal static void Measurement_Clear(Measurement* m) { throw new NotImplementedException(TodoMeasurement); }

	internal static bool Measurement_HasData(Measurement* m) { throw new NotImplementedException(TodoMeasurement); }

	// ********************************
	// A new impulse response: n samples, time zero at the fractional
	// index zero. The harmonics are dropped.
	// ********************************
	internal static void Measurement_SetImpulse(Measurement* m, double* data, int n, double zero, int samplerate) { throw new NotImplementedException(TodoMeasurement); }

	// ********************************
	// A new response from a circular deconvolution h of length N with time
	// zero at the fractional index zero. The impulse of 2^mAnalysis samples
	// around time zero is kept. With logSweepStartFreq > 0 the response is
	// that of a log sweep of sweepLength samples from logSweepStartFreq to
	// samplerate/2, and the harmonic impulses 2nd..10th before time zero and
	// a noise segment are separated.
	// ********************************
	internal static void Measurement_SetDeconvolved(Measurement* m, double* h, int N, double zero, int samplerate,
		int mAnalysis, double logSweepStartFreq, int sweepLength) { throw new NotImplementedException(TodoMeasurement); }

	// ********************************
	// A new response from a frequency response: n points of frequency [Hz],
	// linear amplitude and phase [degrees] (phase may be null = 0).
	// ********************************
	internal static void Measurement_SetSpectrum(Measurement* m, double* freq, double* amp, double* phase, int n, int samplerate) { throw new NotImplementedException(TodoMeasurement); }

	// ********************************
	// A new response from a complex spectrum of nBins bins 0..samplerate/2
	// (an FFT of 2*(nBins-1) points)
	// ********************************
	internal static void Measurement_SetComplexSpectrum(Measurement* m, double* re, double* im, int nBins, int samplerate) { throw new NotImplementedException(TodoMeasurement); }

	// ********************************
	// Recomputes amp, phase and hd when a setting or the data changed
	// ********************************
	internal static void Measurement_Update(Measurement* m) { throw new NotImplementedException(TodoMeasurement); }

	// ********************************
	// Getters for the graphs, the info labels and the export.
	// The frequency getters run Measurement_Update first.
	// ********************************
	internal static int Measurement_GetSamplerate(Measurement* m) { throw new NotImplementedException(TodoMeasurement); }
	internal static int Measurement_GetBins(Measurement* m) { throw new NotImplementedException(TodoMeasurement); }
	internal static double Measurement_GetFreqStep(Measurement* m) { throw new NotImplementedException(TodoMeasurement); }
	internal static double* Measurement_GetAmplitude(Measurement* m) { throw new NotImplementedException(TodoMeasurement); }
	internal static double* Measurement_GetPhase(Measurement* m) { throw new NotImplementedException(TodoMeasurement); }
	// null when the measurement has no harmonics
	internal static double* Measurement_GetHD(Measurement* m, PlotHD which) { throw new NotImplementedException(TodoMeasurement); }
	// the impulse as the graphs show it: invert, dB offset and correction factor applied
	internal static double Measurement_GetImpulseValue(Measurement* m, int i) { throw new NotImplementedException(TodoMeasurement); }
	internal static int Measurement_GetImpulseLength(Measurement* m) { throw new NotImplementedException(TodoMeasurement); }
	// fractional index of time zero in the impulse, time offset included
	internal static double Measurement_GetTimeZero(Measurement* m) { throw new NotImplementedException(TodoMeasurement); }
	// the gating window 0..1 at t samples from time zero (1 everywhere when gating is off)
	internal static double Measurement_GetWindow(Measurement* m, double t) { throw new NotImplementedException(TodoMeasurement); }
	// harmonic pre top k (2..10) in samples from time zero; NaN without harmonics
	internal static double Measurement_GetPreTop(Measurement* m, int k) { throw new NotImplementedException(TodoMeasurement); }
	internal static string Measurement_GetName(Measurement* m) { throw new NotImplementedException(TodoMeasurement); }
	internal static void Measurement_SetName(Measurement* m, string name) { throw new NotImplementedException(TodoMeasurement); }
	internal static string Measurement_GetComment(Measurement* m) { throw new NotImplementedException(TodoMeasurement); }
	internal static void Measurement_SetComment(Measurement* m, string comment) { throw new NotImplementedException(TodoMeasurement); }
	// the text of the info labels and the Info button
	internal static string Measurement_GetInfo(Measurement* m) { throw new NotImplementedException(TodoMeasurement); }

	// ********************************
	// Time zero of an impulse: the fractional index found by method
	// (timeZeroMethodComboBox order: first positive peak, highest positive
	// peak, first peak, largest peak, causal impulse)
	// ********************************
	internal static double DetectTimeZero(double* h, int n, int method, bool interpolate) { throw new NotImplementedException(TodoMeasurement); }

	// ********************************
	// Corrections (match / stitch)
	// ********************************
	internal static void setCorrectionFactor(MeasurementCore* m, double factor) { throw new NotImplementedException(TodoMeasurement); }
	internal static void setCorrectionOffset(MeasurementCore* m, double offset) { throw new NotImplementedException(TodoMeasurement); }

	internal static void releaseNativeBuffers() { }
}
