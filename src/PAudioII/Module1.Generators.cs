using System;
using ELREVIK.PAudioII;

// ********************************************************
// The measurement signals: sweeps, square noise, fades, the
// frequency-window FIR filter and the PCM output
// ********************************************************
internal unsafe partial class Module1
{
	// ********************************
	// x(t) = sin(2 pi f1 T/R (e^(t R/T) - 1)), R = ln(f2/f1): the frequency
	// runs from f1 to f2 = samplerate/2 over the L samples of length T
	// ********************************
	internal static void SineLogSweep_Generate(SineLogSweep* g, double* data, int L, int samplerate)
	{
		double T = L / (double)samplerate;
		double R = Math.Log(samplerate / 2.0 / g->startFreq);
		for (int i = 0; i < L; i++)
		{
			double t = i / (double)samplerate;
			data[i] = Math.Sin(2.0 * Math.PI * g->startFreq * T / R * (Math.Exp(t * R / T) - 1.0));
		}
		Fade(data, L, samplerate, g->fadeInms, g->fadeOutms);
	}

	// ********************************
	// f(t) = f1 + (f2 - f1) (t/T)^P, the phase is its integral
	// ********************************
	internal static void SineSweepSingle_Generate(SineSweepSingle* g, double* data, int L, int samplerate)
	{
		double T = L / (double)samplerate;
		double f1 = g->startFreq;
		double f2 = samplerate / 2.0;
		double P = g->potens;
		for (int i = 0; i < L; i++)
		{
			double t = i / (double)samplerate;
			double phase = f1 * t + (f2 - f1) * T / (P + 1.0) * Math.Pow(t / T, P + 1.0);
			data[i] = Math.Sin(2.0 * Math.PI * phase);
		}
		Fade(data, L, samplerate, g->fadeInms, g->fadeOutms);
	}

	internal static void SquareNoise_Generate(SquareNoise* g, double* data, int L)
	{
		uint x = g->seed;
		double v = g->amplitude;
		for (int i = 0; i < L; i++)
		{
			// xorshift32
			x ^= x << 13;
			x ^= x >> 17;
			x ^= x << 5;
			if (x / 4294967296.0 >= g->flipFreq)
				v = -v;
			data[i] = v;
		}
	}

	// ********************************
	// Raised-cosine fade in and out over the given milliseconds
	// ********************************
	internal static void Fade(double* data, int L, int samplerate, double fadeInms, double fadeOutms)
	{
		int nIn = Math.Min(L, (int)(fadeInms * samplerate / 1000.0));
		int nOut = Math.Min(L, (int)(fadeOutms * samplerate / 1000.0));
		for (int i = 0; i < nIn; i++)
			data[i] *= 0.5 - 0.5 * Math.Cos(Math.PI * i / nIn);
		for (int i = 0; i < nOut; i++)
			data[L - 1 - i] *= 0.5 - 0.5 * Math.Cos(Math.PI * i / nOut);
	}

	// ********************************
	// Linear-phase FIR band filter of nofTaps (odd) taps, Blackman windowed:
	// the ideal lowpass at lowpassFreq minus the one at highpassFreq; a
	// filter that is off uses samplerate/2 or 0 instead. The convolution is
	// centred on the middle tap, so the signal keeps its timing.
	// ********************************
	internal static void FilterSignal(double* data, int L, int samplerate, bool fHighpass, double highpassFreq,
		bool fLowpass, double lowpassFreq, int nofTaps)
	{
		double a = fLowpass ? lowpassFreq / samplerate : 0.5;
		double b = fHighpass ? highpassFreq / samplerate : 0.0;
		int c = nofTaps / 2;
		int N = 1 << Log2Ceiling(L + nofTaps);
		double* xr = NewDoubles(N);
		double* xi = NewDoubles(N);
		double* kr = NewDoubles(N);
		double* ki = NewDoubles(N);
		for (int n = 0; n < nofTaps; n++)
		{
			int k = n - c;
			double w = 0.42 - 0.5 * Math.Cos(2.0 * Math.PI * n / (nofTaps - 1)) + 0.08 * Math.Cos(4.0 * Math.PI * n / (nofTaps - 1));
			kr[n] = w * (2.0 * a * Sinc(2.0 * a * k) - 2.0 * b * Sinc(2.0 * b * k));
		}
		for (int i = 0; i < L; i++)
			xr[i] = data[i];
		Fft(xr, xi, N, false);
		Fft(kr, ki, N, false);
		for (int k = 0; k < N; k++)
		{
			double re = xr[k] * kr[k] - xi[k] * ki[k];
			xi[k] = xr[k] * ki[k] + xi[k] * kr[k];
			xr[k] = re;
		}
		Fft(xr, xi, N, true);
		for (int i = 0; i < L; i++)
			data[i] = xr[i + c];
		NativeFree(xr);
		NativeFree(xi);
		NativeFree(kr);
		NativeFree(ki);
	}

	static double Sinc(double x)
	{
		return (x == 0.0) ? 1.0 : Math.Sin(Math.PI * x) / (Math.PI * x);
	}

	// ********************************
	// The samples to play: the signal times the output amplitude
	// ********************************
	internal static void PCMGenerator_Set(PCMGenerator* p, double* signal, int n, double amplitude)
	{
		NativeFree(p->data);
		p->data = NewDoubles(n);
		p->length = n;
		p->amplitude = amplitude;
		for (int i = 0; i < n; i++)
			p->data[i] = signal[i] * amplitude;
	}
}
