using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ELREVIK.Measure;

// ********************************************************
// Calibrations: a frequency response (mic or DAC-ADC) that
// measurements are divided by
// ********************************************************
internal unsafe partial class Module1
{
	internal static void Calibrator_Free(Calibrator* c)
	{
		NativeFree(c->freq);
		NativeFree(c->amp);
		NativeFree(c->phase);
		c->freq = c->amp = c->phase = null;
		c->n = 0;
	}

	static void Calibrator_Alloc(Calibrator* c, int n)
	{
		Calibrator_Free(c);
		c->freq = NewDoubles(n);
		c->amp = NewDoubles(n);
		c->phase = NewDoubles(n);
		c->n = n;
	}

	// ********************************
	// Reads the lines "frequency dB [phase]" of a text file; other lines
	// (headers, comments) are skipped. False when none is found.
	// ********************************
	internal static bool Calibrator_Read(Calibrator* c, string filename)
	{
		string[] lines = File.ReadAllLines(filename);
		double[] values = new double[lines.Length * 3];
		int n = 0;
		foreach (string line in lines)
		{
			List<double> v = ParseNumberLine(line, 2);
			if (v == null || v.Count < 2)
				continue;
			values[3 * n] = v[0];
			values[3 * n + 1] = v[1];
			values[3 * n + 2] = (v.Count > 2) ? v[2] : 0;
			n++;
		}
		if (n == 0)
			return false;
		Calibrator_Alloc(c, n);
		for (int i = 0; i < n; i++)
		{
			c->freq[i] = values[3 * i];
			c->amp[i] = values[3 * i + 1];
			c->phase[i] = values[3 * i + 2];
		}
		UnwrapDegrees(c->phase, n);
		return true;
	}

	internal static void Calibrator_Write(Calibrator* c, string filename)
	{
		using (StreamWriter w = new StreamWriter(filename))
			for (int i = 0; i < c->n; i++)
				w.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:R}\t{1:R}\t{2:R}", c->freq[i], c->amp[i], c->phase[i]));
	}

	// ********************************
	// The calibration from the last deconvolution of r (a loopback of
	// DAC and ADC): the 2^mAnalysis samples around time zero, with the
	// phase taken relative to time zero
	// ********************************
	internal static void Calibrator_Make(Calibrator* c, ResponseSaveOpenWave* r, int mAnalysis)
	{
		int N = r->N;
		int n = Math.Min(1 << mAnalysis, N);
		int start = (int)Math.Floor(r->zero) - n / 2;
		double delay = r->zero - start;
		double* re = NewDoubles(n);
		double* im = NewDoubles(n);
		CopyCircular(r->correlation, N, start, re, n);
		Fft(re, im, n, false);
		Calibrator_Alloc(c, n / 2 + 1);
		for (int k = 0; k <= n / 2; k++)
		{
			c->freq[k] = k * (double)r->samplerate / n;
			c->amp[k] = LogToDecibel(AmplitudeToLog(Math.Max(Math.Sqrt(re[k] * re[k] + im[k] * im[k]), 1e-6)));
			c->phase[k] = (Math.Atan2(im[k], re[k]) + 2.0 * Math.PI * k * delay / n) * 180.0 / Math.PI;
		}
		UnwrapDegrees(c->phase, c->n);
		NativeFree(re);
		NativeFree(im);
	}

	// ********************************
	// The calibration at frequency f, linearly interpolated (held
	// beyond the ends): linear amplitude and phase in radians
	// ********************************
	internal static void Calibrator_At(Calibrator* c, double f, out double amp, out double phase)
	{
		int lo = 0, hi = c->n - 1;
		while (hi - lo > 1)
		{
			int mid = (lo + hi) / 2;
			if (c->freq[mid] <= f)
				lo = mid;
			else
				hi = mid;
		}
		double t = (c->freq[hi] > c->freq[lo]) ? (f - c->freq[lo]) / (c->freq[hi] - c->freq[lo]) : 0.0;
		t = Math.Max(0.0, Math.Min(1.0, t));
		amp = DecibelToAmplitude(c->amp[lo] + t * (c->amp[hi] - c->amp[lo]));
		phase = (c->phase[lo] + t * (c->phase[hi] - c->phase[lo])) * Math.PI / 180.0;
	}
}
