using System;
using ELREVIK.Measure;
using ELREVIK.MeasureGraphics;
using ELREVIK.QuateLio.Conf;

// ********************************************************
// From a played signal and its recording to the response of a
// measurement
// ********************************************************
internal unsafe partial class Module1
{
	// ********************************
	// Deconvolves the recording of r by its output and stores the response
	// in m. Time zero: lockedZero [samples] when >= 0, else detected by the
	// analysis options when fDetectTimeZero, else the start of the
	// recording. Then the enabled calibrations (null = none), the analysis
	// options and, for a log sweep (s.SignalType 0) of the output's length,
	// the harmonics. Returns time zero.
	// ********************************
	internal static double ResponseSaveOpenWave_Analyse(ResponseSaveOpenWave* r, Measurement* m, SignalOptions s,
		AnalysisOptions a, bool fDetectTimeZero, double lockedZero, Calibrator* calMic, Calibrator* calDacAdc)
	{
		ResponseSaveOpenWave_Deconvolve(r);
		int N = r->N;
		int fs = r->samplerate;
		double* h = CopyDoubles(r->correlation, N);

		double zero = 0.0;
		if (lockedZero >= 0.0)
			zero = lockedZero;
		else if (fDetectTimeZero)
			zero = DetectTimeZero(h, N / 2, a.TimeZeroMethod, a.TimeZeroInterpolate);
		r->zero = zero;

		bool fMic = calMic != null && calMic->fEnabled && calMic->n > 0;
		bool fDacAdc = calDacAdc != null && calDacAdc->fEnabled && calDacAdc->n > 0;
		if (fMic || fDacAdc || a.HighpassResult || a.ExtendToNyquist)
		{
			// the lowest frequency of the signal is the corner of the highpass
			double fc = (s.SignalType == 0) ? s.LogSweepStartFreq : (s.SignalType == 1) ? s.ChirpStartFreq : fs / (double)r->outputLength;
			int kExt = Math.Min(N / 2, (int)Math.Ceiling(a.ExtendToNyquistFreq * N / fs));
			double* im = NewDoubles(N);
			Fft(h, im, N, false);
			for (int k = 0; k <= N / 2; k++)
			{
				double f = k * (double)fs / N;
				double re = h[k], ii = im[k], amp, phase;
				if (fMic)
				{
					Calibrator_At(calMic, f, out amp, out phase);
					ComplexDivide(ref re, ref ii, amp * Math.Cos(phase), amp * Math.Sin(phase));
				}
				if (fDacAdc)
				{
					Calibrator_At(calDacAdc, f, out amp, out phase);
					ComplexDivide(ref re, ref ii, amp * Math.Cos(phase), amp * Math.Sin(phase));
				}
				// above the frequency the amplitude holds its value there
				if (a.ExtendToNyquist && k > kExt)
				{
					double mag = Math.Sqrt(re * re + ii * ii);
					double magExt = Math.Sqrt(h[kExt] * h[kExt] + im[kExt] * im[kExt]);
					re = (mag > 0) ? re * magExt / mag : magExt;
					ii = (mag > 0) ? ii * magExt / mag : 0.0;
				}
				h[k] = re;
				im[k] = ii;
			}
			if (a.HighpassResult)
			{
				// 2nd order Butterworth: -x^2 / (1 - x^2 + j sqrt(2) x), x = f/fc
				for (int k = 0; k <= N / 2; k++)
				{
					double x = k * (double)fs / N / fc;
					double re = h[k], ii = im[k];
					ComplexDivide(ref re, ref ii, 1.0 - x * x, Math.Sqrt(2.0) * x);
					h[k] = -x * x * re;
					im[k] = -x * x * ii;
				}
			}
			InverseRealFft(h, im, N);
			NativeFree(im);
		}

		// the largest value of the impulse becomes 1 (0 dB)
		if (a.NormalizeTo0dB)
		{
			double peak = 0;
			for (int i = 0; i < N; i++)
				peak = Math.Max(peak, Math.Abs(h[i]));
			for (int i = 0; peak > 0 && i < N; i++)
				h[i] /= peak;
		}

		Measurement_SetDeconvolved(m, h, N, zero, fs, a.MAnalysis, (s.SignalType == 0) ? s.LogSweepStartFreq : 0.0, r->outputLength);
		NativeFree(h);
		if (a.TimeWindowAutoApply)
		{
			ListMeasurementPresenter.S_SetImpulseWindowAuto((MeasurementCore*)m, true);
			ListMeasurementPresenter.S_AutodetectImpulseWindow(m);
		}
		return zero;
	}

	static void ComplexDivide(ref double re, ref double im, double dr, double di)
	{
		double d = dr * dr + di * di;
		double r = (re * dr + im * di) / d;
		im = (im * dr - re * di) / d;
		re = r;
	}
}
