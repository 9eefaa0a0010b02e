using System;
using ELREVIK.Measure;

// ********************************************************
// The response of the last measurement: played signal, recording
// and their deconvolution
// ********************************************************
internal unsafe partial class Module1
{
	// ********************************
	// Copies a buffer into a new native one
	// ********************************
	internal static double* CopyDoubles(double* data, int n)
	{
		double* copy = NewDoubles(n);
		for (int i = 0; i < n; i++)
			copy[i] = data[i];
		return copy;
	}

	internal static void ResponseSaveOpenWave_SetOutput(ResponseSaveOpenWave* r, double* data, int n, int samplerate)
	{
		NativeFree(r->output);
		r->output = CopyDoubles(data, n);
		r->outputLength = n;
		r->samplerate = samplerate;
	}

	internal static void ResponseSaveOpenWave_SetRecording(ResponseSaveOpenWave* r, double* data, int n)
	{
		NativeFree(r->recording);
		r->recording = CopyDoubles(data, n);
		r->recordingLength = n;
	}

	internal static void ResponseSaveOpenWave_Free(ResponseSaveOpenWave* r)
	{
		NativeFree(r->output);
		NativeFree(r->recording);
		NativeFree(r->correlation);
		r->output = r->recording = r->correlation = null;
		r->outputLength = r->recordingLength = r->N = 0;
	}

	// ********************************
	// Deconvolves the recording by the played signal into correlation:
	// the circular impulse response of N points (a power of two that holds
	// signal and recording), time zero at index 0. Responses before time
	// zero, such as the harmonics of a log sweep, wrap to the end.
	// The division is regularised 60 dB below the signal's strongest bin,
	// so bins the signal does not excite stay small.
	// ********************************
	internal static void ResponseSaveOpenWave_Deconvolve(ResponseSaveOpenWave* r)
	{
		int N = 1 << Log2Ceiling(r->outputLength + r->recordingLength);
		double* sr = NewDoubles(N);
		double* si = NewDoubles(N);
		double* rr = NewDoubles(N);
		double* ri = NewDoubles(N);
		for (int i = 0; i < r->outputLength; i++)
			sr[i] = r->output[i];
		for (int i = 0; i < r->recordingLength; i++)
			rr[i] = r->recording[i];
		Fft(sr, si, N, false);
		Fft(rr, ri, N, false);

		double maxPower = 0;
		for (int k = 0; k < N; k++)
			maxPower = Math.Max(maxPower, sr[k] * sr[k] + si[k] * si[k]);
		double eps = maxPower * 1e-6;
		for (int k = 0; k < N; k++)
		{
			double power = sr[k] * sr[k] + si[k] * si[k] + eps;
			double re = (rr[k] * sr[k] + ri[k] * si[k]) / power;
			double im = (ri[k] * sr[k] - rr[k] * si[k]) / power;
			rr[k] = re;
			ri[k] = im;
		}
		Fft(rr, ri, N, true);

		NativeFree(r->correlation);
		r->correlation = rr;
		r->N = N;
		NativeFree(sr);
		NativeFree(si);
		NativeFree(ri);
	}
}
