using System;
using System.Globalization;
using System.Text;
using ELREVIK.Measure;
using ELREVIK.MeasureGraphics;

// ********************************************************
// The measurement: its data, its settings and the computed
// frequency response
// ********************************************************
internal unsafe partial class Module1
{
	// ********************************
	// An empty measurement named "Empty" with the default settings
	// ********************************
	internal static void Measurement_Init(Measurement* m)
	{
		*m = new Measurement();
		Measurement_InitCore(&m->core, 48000, 16);
		CharBuffer_Set(&m->name, "Empty");
		CharBuffer_Set(&m->comment, "");
	}

	// ********************************
	// The raw settings: no gating, no smoothing, filters off, no corrections.
	// The filter and smoothing values are those the options window starts with.
	// ********************************
	static void Measurement_InitCore(MeasurementCore* c, int samplerate, int mAnalysis)
	{
		*c = new MeasurementCore();
		c->samplerate = samplerate;
		c->mAnalysis = mAnalysis;
		c->windowStart = -samplerate / 2000;
		c->windowEnd = samplerate / 100;
		c->smoothN = 10.0;
		c->lowpassFreq = c->lowpassLength = 10000.0;
		c->highpassFreq = c->highpassLength = 100.0;
		c->correctionFactor = 1.0;
		c->fDirty = true;
	}

	// ********************************
	// Frees every buffer of the measurement (not the struct itself)
	// ********************************
	internal static void Measurement_Free(Measurement* m)
	{
		Measurement_FreeData(m);
		NativeFree(m->name.data);
		NativeFree(m->comment.data);
		m->name.data = m->comment.data = null;
	}

	// the sample and spectrum buffers, not the texts
	static void Measurement_FreeData(Measurement* m)
	{
		NativeFree(m->impulse);
		NativeFree(m->harmonics);
		NativeFree(m->noise);
		NativeFree(m->preTops);
		NativeFree(m->amp);
		NativeFree(m->phase);
		NativeFree(m->hd);
		m->impulse = m->harmonics = m->noise = m->preTops = m->amp = m->phase = m->hd = null;
		m->length = m->hdCount = m->hdLength = m->hdZero = m->nBins = 0;
	}

	// ********************************
	// Drops the data, the name becomes "Empty"
	// ********************************
	internal static void Measurement_Clear(Measurement* m)
	{
		Measurement_Free(m);
		Measurement_Init(m);
	}

	internal static bool Measurement_HasData(Measurement* m)
	{
		return m != null && m->impulse != null && m->length > 0;
	}

	// ********************************
	// A new impulse response: n samples, time zero at the fractional
	// index zero. The harmonics are dropped. The settings become raw,
	// with the window auto-detected but gating off.
	// ********************************
	internal static void Measurement_SetImpulse(Measurement* m, double* data, int n, double zero, int samplerate)
	{
		Measurement_FreeData(m);
		Measurement_InitCore(&m->core, samplerate, Math.Max(Log2Ceiling(n), 1));
		m->impulse = CopyDoubles(data, n);
		m->length = n;
		m->zero = m->delay = zero;
		Measurement_AutodetectWindow(m);
	}

	// ********************************
	// A new response from a circular deconvolution h of length N with time
	// zero at the fractional index zero. The impulse of 2^mAnalysis samples
	// around time zero is kept. With logSweepStartFreq > 0 the response is
	// that of a log sweep of sweepLength samples from logSweepStartFreq to
	// samplerate/2, and the harmonic impulses 2nd..10th before time zero and
	// a noise segment are separated.
	// ********************************
	internal static void Measurement_SetDeconvolved(Measurement* m, double* h, int N, double zero, int samplerate,
		int mAnalysis, double logSweepStartFreq, int sweepLength)
	{
		int L = Math.Min(1 << mAnalysis, N);
		bool fHarmonics = logSweepStartFreq > 0 && sweepLength > 0 && logSweepStartFreq < samplerate / 2.0;
		// harmonic k sits rate * ln(k) samples before time zero
		double rate = fHarmonics ? sweepLength / Math.Log(samplerate / 2.0 / logSweepStartFreq) : 0;
		// the kept impulse starts before time zero, but ends short of the 2nd harmonic
		int pre = L / 16;
		if (fHarmonics)
			pre = Math.Min(pre, (int)(rate * Math.Log(2.0) / 2));
		int start = (int)Math.Floor(zero) - pre;

		Measurement_FreeData(m);
		Measurement_InitCore(&m->core, samplerate, Log2Ceiling(L));
		m->impulse = NewDoubles(L);
		CopyCircular(h, N, start, m->impulse, L);
		m->length = L;
		m->zero = zero - start;
		m->delay = zero;

		// segments of a power of two samples, no longer than the gap between the
		// 10th and 11th harmonic, 1/8 of them before the harmonic's time zero
		int hdLength = 16;
		while (hdLength * 2 <= rate * Math.Log(1.1))
			hdLength *= 2;
		if (fHarmonics && hdLength <= rate * Math.Log(1.1))
		{
			hdLength = Math.Min(hdLength, L);
			m->hdCount = 9;
			m->hdLength = hdLength;
			m->hdZero = hdLength / 8;
			m->harmonics = NewDoubles(m->hdCount * hdLength);
			m->preTops = NewDoubles(m->hdCount);
			for (int k = 2; k <= 10; k++)
			{
				m->preTops[k - 2] = -rate * Math.Log(k);
				int s = (int)Math.Floor(zero + m->preTops[k - 2]) - m->hdZero;
				CopyCircular(h, N, s, m->harmonics + (k - 2) * hdLength, hdLength);
			}
			// the noise: the middle of the gap between the kept impulse and the
			// highest harmonics, a sweep length before time zero
			int gap = N - sweepLength - (L - pre);
			if (gap >= hdLength)
			{
				m->noise = NewDoubles(hdLength);
				CopyCircular(h, N, start + L + (gap - hdLength) / 2, m->noise, hdLength);
			}
		}
		Measurement_AutodetectWindow(m);
	}

	// n samples of the circular buffer h (length N) from index start on
	static void CopyCircular(double* h, int N, int start, double* dest, int n)
	{
		for (int i = 0; i < n; i++)
			dest[i] = h[((start + i) % N + N) % N];
	}

	// ********************************
	// A new response from a frequency response: n points of frequency [Hz],
	// linear amplitude and phase [degrees] (phase may be null = 0).
	// The response is interpolated (linear amplitude, unwrapped phase) onto an
	// FFT grid fine enough for the closest two points (2^12..2^17 points).
	// ********************************
	internal static void Measurement_SetSpectrum(Measurement* m, double* freq, double* amp, double* phase, int n, int samplerate)
	{
		double minStep = samplerate / 2.0;
		for (int i = 1; i < n; i++)
			if (freq[i] > freq[i - 1])
				minStep = Math.Min(minStep, freq[i] - freq[i - 1]);
		int N = 1 << Math.Max(12, Math.Min(17, Log2Ceiling((int)Math.Ceiling(samplerate / minStep))));
		double* ph = NewDoubles(n);
		for (int i = 0; phase != null && i < n; i++)
			ph[i] = phase[i];
		UnwrapDegrees(ph, n);

		double* re = NewDoubles(N);
		double* im = NewDoubles(N);
		int j = 0;
		for (int k = 0; k <= N / 2 && n > 0; k++)
		{
			double f = k * (double)samplerate / N;
			while (j < n - 2 && freq[j + 1] < f)
				j++;
			double a = amp[j], p = ph[j];
			if (n > 1 && freq[j + 1] > freq[j])
			{
				double x = Math.Max(0.0, Math.Min(1.0, (f - freq[j]) / (freq[j + 1] - freq[j])));
				a += x * (amp[j + 1] - a);
				p += x * (ph[j + 1] - p);
			}
			re[k] = a * Math.Cos(p * Math.PI / 180.0);
			im[k] = a * Math.Sin(p * Math.PI / 180.0);
		}
		NativeFree(ph);
		Measurement_SetBins(m, re, im, N, samplerate);
	}

	static double WrapDegrees(double d)
	{
		return d - 360.0 * Math.Round(d / 360.0);
	}

	// a phase in degrees without its jumps of 360
	static void UnwrapDegrees(double* phase, int n)
	{
		for (int i = 1; i < n; i++)
			phase[i] -= 360.0 * Math.Round((phase[i] - phase[i - 1]) / 360.0);
	}

	// ********************************
	// A new response from a complex spectrum of nBins bins 0..samplerate/2
	// (an FFT of 2*(nBins-1) points)
	// ********************************
	internal static void Measurement_SetComplexSpectrum(Measurement* m, double* re, double* im, int nBins, int samplerate)
	{
		int N = 2 * (nBins - 1);
		double* r = NewDoubles(N);
		double* i = NewDoubles(N);
		for (int k = 0; k < nBins; k++)
		{
			r[k] = re[k];
			i[k] = im[k];
		}
		Measurement_SetBins(m, r, i, N, samplerate);
	}

	// ********************************
	// The impulse of the bins 0..N/2 of re and im (both N long, freed here),
	// time zero at N/16 so that the part before it is shown too
	// ********************************
	static void Measurement_SetBins(Measurement* m, double* re, double* im, int N, int samplerate)
	{
		InverseRealFft(re, im, N);
		CopyCircular(re, N, -N / 16, im, N);
		Measurement_SetImpulse(m, im, N, N / 16, samplerate);
		// time zero is where the spectrum puts it, so there is no delay
		m->delay = 0;
		NativeFree(re);
		NativeFree(im);
	}

	// ********************************
	// Recomputes amp, phase and hd when a setting or the data changed:
	// the impulse, gated, is transformed relative to time zero (time offset
	// included), delayed by the correction offset, smoothed, filtered and
	// scaled by the correction factor, the dB offset and the polarity.
	// ********************************
	internal static void Measurement_Update(Measurement* m)
	{
		MeasurementCore* c = &m->core;
		if (!c->fDirty)
			return;
		c->fDirty = false;
		NativeFree(m->amp);
		NativeFree(m->phase);
		NativeFree(m->hd);
		m->amp = m->phase = m->hd = null;
		m->nBins = 0;
		if (!Measurement_HasData(m))
			return;

		int N = 1 << Math.Max(c->mAnalysis, Log2Ceiling(m->length));
		int nBins = N / 2 + 1;
		double* re = NewDoubles(N);
		double* im = NewDoubles(N);
		double t0 = Measurement_GetTimeZero(m);
		int i0 = (int)Math.Floor(t0);
		for (int i = 0; i < m->length; i++)
			re[((i - i0) % N + N) % N] += m->impulse[i] * Measurement_GetWindow(m, i - t0);
		Fft(re, im, N, false);

		// the fraction of time zero moves the response earlier, the correction offset delays it
		double shift = (t0 - i0) - c->correctionOffset;
		for (int k = 0; k < nBins; k++)
		{
			double a = 2.0 * Math.PI * k * shift / N;
			double cs = Math.Cos(a), sn = Math.Sin(a);
			double r = re[k] * cs - im[k] * sn;
			im[k] = re[k] * sn + im[k] * cs;
			re[k] = r;
		}
		if (c->fSmooth)
			SmoothBins(re, im, nBins, c->smoothN, c->fComplexSmooth);

		double gain = Measurement_Gain(c);
		m->nBins = nBins;
		m->freqStep = c->samplerate / (double)N;
		m->amp = NewDoubles(nBins);
		m->phase = NewDoubles(nBins);
		for (int k = 0; k < nBins; k++)
		{
			double g = gain * PassGain(c, k * m->freqStep);
			m->amp[k] = Math.Abs(g) * Math.Sqrt(re[k] * re[k] + im[k] * im[k]);
			m->phase[k] = (m->amp[k] > 0) ? Math.Atan2(g * im[k], g * re[k]) * 180.0 / Math.PI : 0.0;
		}

		if (m->harmonics != null)
		{
			m->hd = NewDoubles(((int)PlotHD.highest + 1) * nBins);
			double* thd = m->hd, highest = m->hd + (int)PlotHD.highest * nBins;
			for (int k = 2; k <= 10; k++)
			{
				double* v = m->hd + k * nBins;
				SegmentSpectrum(m, m->harmonics + (k - 2) * m->hdLength, re, im, N);
				for (int i = 0; k * i < nBins; i++)
				{
					v[i] = Math.Abs(gain) * Math.Sqrt(re[k * i] * re[k * i] + im[k * i] * im[k * i]);
					thd[i] += v[i] * v[i];
					highest[i] = Math.Max(highest[i], v[i]);
				}
			}
			for (int i = 0; i < nBins; i++)
				thd[i] = Math.Sqrt(thd[i]);
			// the noise is scaled to the length of the impulse, so it shows the
			// noise floor of the raw response
			if (m->noise != null)
			{
				SegmentSpectrum(m, m->noise, re, im, N);
				double scale = Math.Abs(gain) * Math.Sqrt(m->length / (double)m->hdLength);
				for (int i = 0; i < nBins; i++)
					m->hd[(int)PlotHD.Noise * nBins + i] = scale * Math.Sqrt(re[i] * re[i] + im[i] * im[i]);
			}
		}
		NativeFree(re);
		NativeFree(im);
	}

	// the FFT of N points of a harmonic or noise segment, gated by its own window
	static void SegmentSpectrum(Measurement* m, double* segment, double* re, double* im, int N)
	{
		for (int i = 0; i < N; i++)
			re[i] = im[i] = 0;
		for (int i = 0; i < m->hdLength; i++)
			re[i] = segment[i] * GateWindow(-m->hdZero, m->hdLength - m->hdZero, i - m->hdZero);
		Fft(re, im, N, false);
	}

	// correction factor, dB offset and polarity
	static double Measurement_Gain(MeasurementCore* c)
	{
		return c->correctionFactor * DecibelToAmplitude(c->dBOffset) * (c->fInverted ? -1.0 : 1.0);
	}

	// ********************************
	// The lowpass and highpass: 1 in the pass band, a half cosine over the
	// length in Hz from the start frequency (up for the lowpass, down for the
	// highpass), 0 beyond
	// ********************************
	static double PassGain(MeasurementCore* c, double f)
	{
		double g = 1.0;
		if (c->fLowpass && f > c->lowpassFreq)
			g *= (f >= c->lowpassFreq + c->lowpassLength) ? 0.0 : 0.5 + 0.5 * Math.Cos(Math.PI * (f - c->lowpassFreq) / c->lowpassLength);
		if (c->fHighpass && f < c->highpassFreq)
			g *= (f <= c->highpassFreq - c->highpassLength) ? 0.0 : 0.5 + 0.5 * Math.Cos(Math.PI * (c->highpassFreq - f) / c->highpassLength);
		return g;
	}

	// ********************************
	// 1/N octave smoothing: each bin becomes the mean over the bins from
	// f*2^(-1/2N) to f*2^(1/2N), of the complex values (complex smoothing, a
	// frequency dependent time window) or of the power, keeping the phase
	// (amplitude smoothing)
	// ********************************
	static void SmoothBins(double* re, double* im, int nBins, double N, bool fComplex)
	{
		double* sumRe = NewDoubles(nBins + 1);
		double* sumIm = NewDoubles(nBins + 1);
		for (int k = 0; k < nBins; k++)
		{
			sumRe[k + 1] = sumRe[k] + (fComplex ? re[k] : re[k] * re[k] + im[k] * im[k]);
			sumIm[k + 1] = sumIm[k] + (fComplex ? im[k] : 0.0);
		}
		double lo = Math.Pow(2.0, -0.5 / N), hi = Math.Pow(2.0, 0.5 / N);
		for (int k = 0; k < nBins; k++)
		{
			int a = (int)Math.Round(k * lo), b = Math.Min(nBins - 1, (int)Math.Round(k * hi));
			int count = b - a + 1;
			if (fComplex)
			{
				re[k] = (sumRe[b + 1] - sumRe[a]) / count;
				im[k] = (sumIm[b + 1] - sumIm[a]) / count;
				continue;
			}
			double amp = Math.Sqrt((sumRe[b + 1] - sumRe[a]) / count);
			double mag = Math.Sqrt(re[k] * re[k] + im[k] * im[k]);
			if (mag > 0)
			{
				re[k] *= amp / mag;
				im[k] *= amp / mag;
			}
			else
				re[k] = amp;
		}
		NativeFree(sumRe);
		NativeFree(sumIm);
	}

	// ********************************
	// Getters for the graphs, the info labels and the export.
	// The frequency getters run Measurement_Update first.
	// ********************************
	internal static int Measurement_GetSamplerate(Measurement* m) { return m->core.samplerate; }
	internal static int Measurement_GetBins(Measurement* m) { Measurement_Update(m); return m->nBins; }
	internal static double Measurement_GetFreqStep(Measurement* m) { Measurement_Update(m); return m->freqStep; }
	internal static double* Measurement_GetAmplitude(Measurement* m) { Measurement_Update(m); return m->amp; }
	internal static double* Measurement_GetPhase(Measurement* m) { Measurement_Update(m); return m->phase; }
	// null when the measurement has no harmonics, or which names none of the curves (the
	// distortion combo without a selection)
	internal static double* Measurement_GetHD(Measurement* m, PlotHD which)
	{
		Measurement_Update(m);
		if (which < PlotHD.THD || which > PlotHD.highest)
			return null;
		return (m->hd == null) ? null : m->hd + (int)which * m->nBins;
	}
	// the impulse as the graphs show it: invert, dB offset and correction factor applied
	internal static double Measurement_GetImpulseValue(Measurement* m, int i) { return m->impulse[i] * Measurement_Gain(&m->core); }
	internal static int Measurement_GetImpulseLength(Measurement* m) { return m->length; }
	// fractional index of time zero in the impulse, time offset included
	internal static double Measurement_GetTimeZero(Measurement* m) { return m->zero + m->core.timeOffset; }
	// time zero in samples from the start of the recording or file
	internal static double Measurement_GetDelay(Measurement* m) { return m->delay; }

	// ********************************
	// The gating window 0..1 at t samples from time zero (1 everywhere when
	// gating is off): 0 up to the start, a half-Hann rise from the start to
	// time zero (a hard edge when the start is not before time zero), 1 up to
	// the last quarter of the part after time zero, a half-Hann fall to 0 at
	// the end
	// ********************************
	internal static double Measurement_GetWindow(Measurement* m, double t)
	{
		if (!m->core.fWindowAuto)
			return 1.0;
		return GateWindow(m->core.windowStart, m->core.windowEnd, t);
	}

	static double GateWindow(double start, double end, double t)
	{
		if (t < start || t >= end)
			return 0.0;
		if (t < 0)
			return 0.5 - 0.5 * Math.Cos(Math.PI * (t - start) / -start);
		double fall = end - (end - Math.Max(start, 0.0)) / 4;
		if (t <= fall)
			return 1.0;
		return 0.5 + 0.5 * Math.Cos(Math.PI * (t - fall) / (end - fall));
	}

	// harmonic pre top k (2..10) in samples from time zero; NaN without harmonics
	internal static double Measurement_GetPreTop(Measurement* m, int k)
	{
		return (m->preTops == null) ? double.NaN : m->preTops[k - 2];
	}
	internal static string Measurement_GetName(Measurement* m) { return CharBuffer_Get(&m->name); }
	internal static void Measurement_SetName(Measurement* m, string name) { CharBuffer_Set(&m->name, name); }
	internal static string Measurement_GetComment(Measurement* m) { return CharBuffer_Get(&m->comment); }
	internal static void Measurement_SetComment(Measurement* m, string comment) { CharBuffer_Set(&m->comment, comment); }

	// the text of the info labels and the Info button
	internal static string Measurement_GetInfo(Measurement* m)
	{
		MeasurementCore* c = &m->core;
		StringBuilder s = new StringBuilder();
		s.AppendLine("Name: " + Measurement_GetName(m));
		if (Measurement_GetComment(m).Length > 0)
			s.AppendLine("Comment: " + Measurement_GetComment(m));
		if (!Measurement_HasData(m))
			return s.Append("No data").ToString();
		double ms = 1000.0 / c->samplerate;
		s.AppendLine(Fmt("Samplerate: {0} Hz", c->samplerate));
		s.AppendLine(Fmt("Impulse: {0} samples ({1:0.0} ms), time zero at sample {2:0.000}", m->length, m->length * ms, Measurement_GetTimeZero(m)));
		s.AppendLine(Fmt("Delay: {0:0.000} ms, time offset {1:0.000} samples", m->delay * ms, c->timeOffset));
		s.AppendLine(Fmt("Analysis: {0} points, {1:0.000} Hz steps", 1 << Math.Max(c->mAnalysis, Log2Ceiling(m->length)), Measurement_GetFreqStep(m)));
		s.AppendLine(Measurement_GetAnalysisState(m));
		s.AppendLine(Fmt("Correction: factor {0}, offset {1} samples", c->correctionFactor, c->correctionOffset));
		s.Append("Harmonic distortion: " + ((m->harmonics != null) ? "2nd to 10th" : "none"));
		return s.ToString();
	}

	// ********************************
	// The analysis state in one line: gating or smoothing (or raw), filters,
	// polarity and dB offset
	// ********************************
	internal static string Measurement_GetAnalysisState(Measurement* m)
	{
		MeasurementCore* c = &m->core;
		string s = "Raw";
		if (c->fWindowAuto)
			s = Fmt("Gate {0}..{1}{2}", c->windowStart, c->windowEnd, c->fCompAbsoluteFR ? " locked" : "");
		else if (c->fSmooth)
			s = Fmt("1/{0} oct {1}", c->smoothN, c->fComplexSmooth ? "complex" : "amp");
		if (c->fLowpass)
			s += Fmt(", LP {0}", c->lowpassFreq);
		if (c->fHighpass)
			s += Fmt(", HP {0}", c->highpassFreq);
		if (c->fInverted)
			s += ", inv";
		if (c->dBOffset != 0)
			s += Fmt(", {0:+0.0;-0.0} dB", c->dBOffset);
		return s;
	}

	static string Fmt(string format, params object[] args)
	{
		return string.Format(CultureInfo.InvariantCulture, format, args);
	}

	// ********************************
	// Time zero of an impulse: the fractional index found by method
	// (timeZeroMethodComboBox order: first positive peak, highest positive
	// peak, first peak, largest peak, causal impulse). A first peak is the
	// first local maximum that reaches half the highest; the causal impulse
	// starts at the first sample that reaches a tenth (-20 dB) of the largest
	// peak. interpolate refines a peak by sinc interpolation.
	// ********************************
	internal static double DetectTimeZero(double* h, int n, int method, bool interpolate)
	{
		bool fPositive = method <= 1;
		int best = 0;
		for (int i = 1; i < n; i++)
			if (PeakValue(h, i, fPositive) > PeakValue(h, best, fPositive))
				best = i;
		double max = PeakValue(h, best, fPositive);
		int index = best;
		if (method == 0 || method == 2)
		{
			for (index = 0; index < best; index++)
				if (PeakValue(h, index, fPositive) >= 0.5 * max && PeakValue(h, index, fPositive) >= PeakValue(h, index + 1, fPositive))
					break;
		}
		else if (method == 4)
		{
			for (index = 0; index < best; index++)
				if (Math.Abs(h[index]) >= 0.1 * max)
					break;
			return index;
		}
		if (!interpolate)
			return index;
		// the peak of the band limited signal between the neighbours, to 1/1000 sample
		double t0 = index, max0 = PeakValue(h, index, fPositive);
		for (double t = index - 1; t <= index + 1; t += 0.001)
		{
			double v = SincInterpolate(h, n, t);
			if ((fPositive ? v : Math.Abs(v)) > max0)
			{
				max0 = fPositive ? v : Math.Abs(v);
				t0 = t;
			}
		}
		return t0;
	}

	// the value at the fractional index t, sinc interpolated over 32 samples
	static double SincInterpolate(double* h, int n, double t)
	{
		double v = 0;
		for (int i = Math.Max(0, (int)t - 16); i <= Math.Min(n - 1, (int)t + 16); i++)
			v += h[i] * ((t == i) ? 1.0 : Math.Sin(Math.PI * (t - i)) / (Math.PI * (t - i)));
		return v;
	}

	static double PeakValue(double* h, int i, bool fPositive)
	{
		return fPositive ? h[i] : Math.Abs(h[i]);
	}

	// ********************************
	// Sets the time offset so that time zero lies where method finds it in
	// the impulse as shown (polarity included)
	// ********************************
	internal static void Measurement_AutodetectTimeOffset(Measurement* m, int method)
	{
		if (!Measurement_HasData(m))
			return;
		double* h = CopyDoubles(m->impulse, m->length);
		for (int i = 0; m->core.fInverted && i < m->length; i++)
			h[i] = -h[i];
		m->core.timeOffset = DetectTimeZero(h, m->length, method, true) - m->zero;
		m->core.fDirty = true;
		NativeFree(h);
	}

	// ********************************
	// The gating window found in the impulse: the start 0.5 ms before time
	// zero (or before the largest peak when that comes earlier), the end just
	// before the first reflection that reaches a quarter (-12 dB) of the
	// largest peak, or where the energy left falls 40 dB below the total,
	// stretched so that the window's flat part reaches there
	// ********************************
	internal static void Measurement_AutodetectWindow(Measurement* m)
	{
		if (!Measurement_HasData(m))
			return;
		MeasurementCore* c = &m->core;
		double* h = m->impulse;
		int n = m->length;
		double t0 = Measurement_GetTimeZero(m);
		int edge = Math.Max(2, c->samplerate / 2000);
		int p = (int)DetectTimeZero(h, n, 3, false);
		double peak = Math.Abs(h[p]);
		double total = 0, rest;
		for (int i = 0; i < n; i++)
			total += h[i] * h[i];
		int decay = p;
		rest = total;
		for (int i = 0; i < n; i++)
		{
			rest -= h[i] * h[i];
			if (i >= p && rest <= 1e-4 * total)
			{
				decay = i;
				break;
			}
		}
		double end = (decay - t0) * 4 / 3;
		for (int i = p + edge; i < n; i++)
			if (Math.Abs(h[i]) >= peak / 4)
			{
				end = Math.Min(end, i - t0);
				break;
			}
		c->windowStart = Math.Min(0, (int)Math.Floor(p - t0)) - edge;
		c->windowEnd = (int)Math.Min(n - t0, Math.Max(end, 4 * edge));
		c->fDirty = true;
	}

	// ********************************
	// Corrections (match / stitch): a gain and a delay in samples
	// ********************************
	internal static void setCorrectionFactor(MeasurementCore* m, double factor)
	{
		m->correctionFactor = factor;
		m->fDirty = true;
	}

	internal static void setCorrectionOffset(MeasurementCore* m, double offset)
	{
		m->correctionOffset = offset;
		m->fDirty = true;
	}

	// every buffer belongs to a measurement, so there is nothing global to free
	internal static void releaseNativeBuffers() { }
}
