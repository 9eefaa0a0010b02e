using System;
using ELREVIK.Measure;

// ********************************************************
// Match A to B, stitching C = A -> B, the arithmetic of A and B,
// the copies of A and the closed-box (QBox) simulation
// ********************************************************
internal unsafe partial class Module1
{
	// number of log spaced points a band is sampled at (odd: the middle one is the centre)
	const int BandPoints = 65;

	// ********************************
	// Match A to B over the band of nLengthOct octaves around fCenter:
	// A's correction factor takes the mean dB difference to B, and with
	// fMatchPhase its correction offset takes the delay that makes the
	// phases agree.
	// ********************************
	internal static void matchAToB(Measurement* a, Measurement* b, double fCenter, double nLengthOct, bool fMatchPhase)
	{
		if (!Measurement_HasData(a) || !Measurement_HasData(b))
			return;

		double[] f = BandFrequencies(fCenter * Math.Pow(2.0, -0.5 * nLengthOct), fCenter * Math.Pow(2.0, 0.5 * nLengthOct), BandPoints);
		double[] dBA, phA, dBB, phB;
		SampleResponse(a, f, out dBA, out phA);
		SampleResponse(b, f, out dBB, out phB);

		double diffDB = 0.0;
		for (int i = 0; i < f.Length; i++)
			diffDB += dBB[i] - dBA[i];
		diffDB /= f.Length;

		// The response is read after the corrections, so the new ones add to the old.
		MeasurementCore* core = (MeasurementCore*)a;
		setCorrectionFactor(core, core->correctionFactor * DecibelToAmplitude(diffDB));

		if (!fMatchPhase)
			return;

		// A delay of d samples turns A's phase by -360 f d / fs. The delays that make the
		// phases agree at fCenter lie one period of fCenter apart; the one that fits the
		// whole band best is taken; one better by less than 1 degree rms is no better.
		double fs = Measurement_GetSamplerate(a);
		double period = fs / fCenter;
		double[] diffPhase = new double[f.Length];
		for (int i = 0; i < f.Length; i++)
			diffPhase[i] = WrapDegrees(phA[i] - phB[i]);
		double d0 = diffPhase[f.Length / 2] / 360.0 * period;
		int kMax = (int)((Measurement_GetBins(a) - 1) / period);
		double bestDelay = d0, bestError = double.MaxValue;
		for (int j = 0; j <= 2 * kMax; j++)
		{
			double d = d0 + ((j & 1) == 0 ? j / 2 : -(j + 1) / 2) * period;
			double error = 0.0;
			for (int i = 0; i < f.Length; i++)
			{
				double r = WrapDegrees(diffPhase[i] - 360.0 * f[i] * d / fs);
				error += r * r;
			}
			if (error < bestError - f.Length)
			{
				bestError = error;
				bestDelay = d;
			}
		}
		setCorrectionOffset(core, core->correctionOffset + bestDelay);
	}

	// ********************************
	// C = A below the band, B above it, crossfaded (sin² over log frequency)
	// across the band in dB and phase, after A is matched to B there.
	// C takes A's frequency grid and sample rate.
	// ********************************
	internal static void stitchABC(Measurement* a, Measurement* b, Measurement* c, double fCenter, double nLengthOct, bool fMatchPhase)
	{
		if (!Measurement_HasData(a) || !Measurement_HasData(b))
			return;
		matchAToB(a, b, fCenter, nLengthOct, fMatchPhase);

		double[] f = BinFrequencies(a);
		int n = f.Length;
		double[] dBA, phA, dBB, phB;
		SampleResponse(a, f, out dBA, out phA);
		SampleResponse(b, f, out dBB, out phB);

		double l0 = Math.Log(fCenter, 2.0) - 0.5 * nLengthOct;
		double* re = NewDoubles(n);
		double* im = NewDoubles(n);
		for (int k = 0; k < n; k++)
		{
			// weight of B: 0 below the band, 1 above it
			double w = 0.0;
			if (k > 0)
			{
				double x = (Math.Log(f[k], 2.0) - l0) / nLengthOct;
				w = x <= 0.0 ? 0.0 : x >= 1.0 ? 1.0 : Math.Pow(Math.Sin(0.5 * Math.PI * x), 2.0);
			}
			double amp = DecibelToAmplitude(dBA[k] + w * (dBB[k] - dBA[k]));
			double ph = (phA[k] + w * WrapDegrees(phB[k] - phA[k])) * Math.PI / 180.0;
			re[k] = amp * Math.Cos(ph);
			im[k] = amp * Math.Sin(ph);
		}
		Measurement_SetComplexSpectrum(c, re, im, n, Measurement_GetSamplerate(a));
		Measurement_SetName(c, "Stitch A -> B");
		NativeFree(re);
		NativeFree(im);
	}

	// ********************************
	// C = A op B for op '-', '+', '*' and '/', or C = 1 / A for op 'i' (B is
	// not read), complex, of the responses as they are shown. C takes A's
	// frequency grid and sample rate.
	// ********************************
	internal static void combineABC(Measurement* a, Measurement* b, Measurement* c, char op)
	{
		bool fInvert = op == 'i';
		if (!Measurement_HasData(a) || !fInvert && !Measurement_HasData(b))
			return;

		double[] f = BinFrequencies(a);
		int n = f.Length;
		double[] dBA, phA, dBB, phB;
		SampleResponse(a, f, out dBA, out phA);
		if (fInvert)
		{
			dBB = dBA;
			phB = phA;
		}
		else
			SampleResponse(b, f, out dBB, out phB);

		double* re = NewDoubles(n);
		double* im = NewDoubles(n);
		for (int k = 0; k < n; k++)
		{
			// 1 / A is the division of 1 by A
			double ampA = fInvert ? 1.0 : DecibelToAmplitude(dBA[k]), pA = fInvert ? 0.0 : phA[k] * Math.PI / 180.0;
			double ampB = DecibelToAmplitude(dBB[k]), pB = phB[k] * Math.PI / 180.0;
			double ar = ampA * Math.Cos(pA), ai = ampA * Math.Sin(pA);
			double br = ampB * Math.Cos(pB), bi = ampB * Math.Sin(pB);
			switch (op)
			{
				case '-': re[k] = ar - br; im[k] = ai - bi; break;
				case '+': re[k] = ar + br; im[k] = ai + bi; break;
				case '*': re[k] = ar * br - ai * bi; im[k] = ar * bi + ai * br; break;
				default:
					double d = br * br + bi * bi;
					re[k] = (ar * br + ai * bi) / d;
					im[k] = (ai * br - ar * bi) / d;
					break;
			}
		}
		Measurement_SetComplexSpectrum(c, re, im, n, Measurement_GetSamplerate(a));
		Measurement_SetName(c, fInvert ? "1 / A" : "A " + op + " B");
		NativeFree(re);
		NativeFree(im);
	}

	// ********************************
	// B = a whole copy of A: data, name, comment and settings, in buffers of
	// its own, so that no later change of A touches B
	// ********************************
	internal static void copyAToB(Measurement* a, Measurement* b)
	{
		if (!Measurement_HasData(a))
			return;
		Measurement_Free(b);
		*b = *a;
		b->name.data = b->comment.data = null;
		Measurement_SetName(b, Measurement_GetName(a));
		Measurement_SetComment(b, Measurement_GetComment(a));
		b->impulse = CopyDoubles(a->impulse, a->length);
		b->harmonics = a->harmonics == null ? null : CopyDoubles(a->harmonics, a->hdCount * a->hdLength);
		b->noise = a->noise == null ? null : CopyDoubles(a->noise, a->hdLength);
		b->preTops = a->preTops == null ? null : CopyDoubles(a->preTops, a->hdCount);
		// B's response is computed anew
		b->amp = b->phase = b->hd = null;
		b->nBins = 0;
		b->core.fDirty = true;
	}

	// ********************************
	// B takes A's gate: gating on or off, its start and end
	// ********************************
	internal static void copyWindowAToB(Measurement* a, Measurement* b)
	{
		if (!Measurement_HasData(a))
			return;
		b->core.fWindowAuto = a->core.fWindowAuto;
		b->core.windowStart = a->core.windowStart;
		b->core.windowEnd = a->core.windowEnd;
		b->core.fDirty = true;
	}

	// ********************************
	// C = the closed box: the second order highpass
	// H(s) = s² / (s² + s wb / Qtc + wb²), wb = 2 pi fb
	// ********************************
	internal static void qboxSimulate(Measurement* c, double qtc, double fb, int samplerate)
	{
		// 2^16 points: a grid finer than 1 Hz up to 96 kHz
		int nBins = (1 << 15) + 1;
		double step = 0.5 * samplerate / (nBins - 1);
		double* re = NewDoubles(nBins);
		double* im = NewDoubles(nBins);
		for (int k = 0; k < nBins; k++)
		{
			// s / wb = j x:  H = -x² / (1 - x² + j x / Qtc)
			double x = k * step / fb;
			double dr = 1.0 - x * x, di = x / qtc, d = dr * dr + di * di;
			re[k] = -x * x * dr / d;
			im[k] = x * x * di / d;
		}
		Measurement_SetComplexSpectrum(c, re, im, nBins, samplerate);
		Measurement_SetName(c, "QBox Qtc " + qtc.ToString("0.###") + ", fb " + fb.ToString("0.#") + " Hz");
		NativeFree(re);
		NativeFree(im);
	}

	// ********************************
	// Qtc and fb of the closed box that fits m's level over f0..f1 Hz best
	// (least squares in dB, the overall level free): a coarse grid search,
	// then refined. False when m has no data.
	// ********************************
	internal static bool qboxFit(Measurement* m, double f0, double f1, out double qtc, out double fb)
	{
		qtc = fb = 0.0;
		if (!Measurement_HasData(m) || !(f1 > f0) || f0 <= 0.0)
			return false;

		double[] f = BandFrequencies(f0, f1, BandPoints);
		double[] dB, ph;
		SampleResponse(m, f, out dB, out ph);

		// search in log2 Qtc and log2 fb, within Qtc 0.18..5.7 and fb f0/4..4 f1
		double lf0 = Math.Log(f0, 2.0) - 2.0, lf1 = Math.Log(f1, 2.0) + 2.0;
		double bestQ = 0.0, bestF = 0.0, best = double.MaxValue;
		for (double lq = -2.5; lq <= 2.5; lq += 0.125)
			for (double lf = lf0; lf <= lf1; lf += 1.0 / 12.0)
			{
				double e = QBoxFitError(f, dB, lq, lf);
				if (e < best) { best = e; bestQ = lq; bestF = lf; }
			}
		for (double sq = 0.0625, sf = 1.0 / 24.0; sq > 1e-7; )
		{
			bool fMoved = false;
			for (int i = 0; i < 4; i++)
			{
				double lq = bestQ + (i == 0 ? sq : i == 1 ? -sq : 0.0);
				double lf = bestF + (i == 2 ? sf : i == 3 ? -sf : 0.0);
				if (Math.Abs(lq) > 2.5 || lf < lf0 || lf > lf1)
					continue;
				double e = QBoxFitError(f, dB, lq, lf);
				if (e < best) { best = e; bestQ = lq; bestF = lf; fMoved = true; }
			}
			if (!fMoved) { sq *= 0.5; sf *= 0.5; }
		}
		qtc = Math.Pow(2.0, bestQ);
		fb = Math.Pow(2.0, bestF);
		return true;
	}

	// the spread of the dB difference between the data and the closed box
	static double QBoxFitError(double[] f, double[] dB, double log2Q, double log2Fb)
	{
		double q = Math.Pow(2.0, log2Q), fb = Math.Pow(2.0, log2Fb);
		double sum = 0.0, sum2 = 0.0;
		for (int i = 0; i < f.Length; i++)
		{
			double x2 = f[i] * f[i] / (fb * fb);
			double e = dB[i] - 10.0 * Math.Log10(x2 * x2 / ((1.0 - x2) * (1.0 - x2) + x2 / (q * q)));
			sum += e;
			sum2 += e * e;
		}
		return sum2 - sum * sum / f.Length;
	}

	// the frequencies of m's bins
	static double[] BinFrequencies(Measurement* m)
	{
		int n = Measurement_GetBins(m);
		double step = Measurement_GetFreqStep(m);
		double[] f = new double[n];
		for (int k = 0; k < n; k++)
			f[k] = k * step;
		return f;
	}

	// n log spaced frequencies f0..f1
	static double[] BandFrequencies(double f0, double f1, int n)
	{
		double[] f = new double[n];
		for (int i = 0; i < n; i++)
			f[i] = f0 * Math.Pow(f1 / f0, i / (double)(n - 1));
		return f;
	}

	// ********************************
	// Level [dB] and phase [degrees] of m's response at the frequencies f,
	// interpolated linearly between the bins
	// ********************************
	static void SampleResponse(Measurement* m, double[] f, out double[] dB, out double[] phase)
	{
		int n = Measurement_GetBins(m);
		double step = Measurement_GetFreqStep(m);
		double* amp = Measurement_GetAmplitude(m);
		double* ph = Measurement_GetPhase(m);
		dB = new double[f.Length];
		phase = new double[f.Length];
		for (int i = 0; i < f.Length; i++)
		{
			double x = Math.Min(Math.Max(f[i] / step, 0.0), n - 1);
			int k = Math.Min((int)x, n - 2);
			double t = x - k;
			double dB0 = LogToDecibel(AmplitudeToLog(Math.Max(amp[k], 1e-15)));
			double dB1 = LogToDecibel(AmplitudeToLog(Math.Max(amp[k + 1], 1e-15)));
			dB[i] = dB0 + t * (dB1 - dB0);
			phase[i] = ph[k] + t * WrapDegrees(ph[k + 1] - ph[k]);
		}
	}
}
