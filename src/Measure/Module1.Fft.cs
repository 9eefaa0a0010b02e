using System;

// ********************************************************
// Fast Fourier transform on native buffers
// ********************************************************
internal unsafe partial class Module1
{
	// ********************************
	// In-place complex radix-2 FFT. n must be a power of two.
	// The inverse transform is scaled by 1/n, so Fft then Fft(inverse)
	// gives back the input.
	// ********************************
	internal static void Fft(double* re, double* im, int n, bool inverse)
	{
		// bit reversal
		for (int i = 1, j = 0; i < n; i++)
		{
			int bit = n >> 1;
			for (; (j & bit) != 0; bit >>= 1)
				j ^= bit;
			j ^= bit;
			if (i < j)
			{
				double t = re[i]; re[i] = re[j]; re[j] = t;
				t = im[i]; im[i] = im[j]; im[j] = t;
			}
		}

		for (int len = 2; len <= n; len <<= 1)
		{
			double angle = 2.0 * Math.PI / len * (inverse ? 1.0 : -1.0);
			double wr = Math.Cos(angle);
			double wi = Math.Sin(angle);
			int half = len >> 1;
			for (int i = 0; i < n; i += len)
			{
				double cr = 1.0, ci = 0.0;
				for (int k = 0; k < half; k++)
				{
					int a = i + k, b = a + half;
					double tr = re[b] * cr - im[b] * ci;
					double ti = re[b] * ci + im[b] * cr;
					re[b] = re[a] - tr; im[b] = im[a] - ti;
					re[a] += tr; im[a] += ti;
					double ncr = cr * wr - ci * wi;
					ci = cr * wi + ci * wr;
					cr = ncr;
				}
			}
		}

		if (inverse)
		{
			double scale = 1.0 / n;
			for (int i = 0; i < n; i++)
			{
				re[i] *= scale;
				im[i] *= scale;
			}
		}
	}

	// ********************************
	// The inverse transform of a real signal from its bins 0..N/2 in re
	// and im; the upper bins are filled as their mirror. The signal ends
	// up in re.
	// ********************************
	internal static void InverseRealFft(double* re, double* im, int N)
	{
		im[0] = im[N / 2] = 0;
		for (int k = 1; k < N / 2; k++)
		{
			re[N - k] = re[k];
			im[N - k] = -im[k];
		}
		Fft(re, im, N, true);
	}

	// ********************************
	// The smallest power of two exponent m with 2^m >= n
	// ********************************
	internal static int Log2Ceiling(int n)
	{
		int m = 0;
		while ((1 << m) < n)
			m++;
		return m;
	}
}
