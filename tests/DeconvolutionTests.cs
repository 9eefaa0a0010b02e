/*
 * Checks deconvolution of a recording by its excitation. A random signal is recorded as a copy
 * that is halved and delayed by 123 samples. The resulting correlation must hold 0.5 at that delay
 * and almost nothing anywhere else.
 */
using System;
using ELREVIK.Measure;
using Xunit;

namespace QuateLio.Tests
{
	public unsafe class DeconvolutionTests
	{
		[Fact]
		public void ADelayedScaledCopyDeconvolvesIntoOneImpulse()
		{
			// The fixed seed gives the same noise, and so the same correlation, on every run.
			Random random = new Random(3);
			int n = 4096, delay = 123;
			double[] signal = new double[n];
			double[] recording = new double[n + 500];
			for (int i = 0; i < n; i++)
				signal[i] = random.NextDouble() * 2 - 1;
			for (int i = 0; i < n; i++)
				recording[i + delay] = 0.5 * signal[i];

			ResponseSaveOpenWave r = new ResponseSaveOpenWave();
			fixed (double* s = signal, rec = recording)
			{
				Module1.ResponseSaveOpenWave_SetOutput(&r, s, n, 44100);
				Module1.ResponseSaveOpenWave_SetRecording(&r, rec, recording.Length);
			}
			Module1.ResponseSaveOpenWave_Deconvolve(&r);

			Assert.Equal(8192 * 2, r.N);
			Assert.Equal(0.5, r.correlation[delay], 3);
			double rest = 0;
			for (int i = 0; i < r.N; i++)
				if (i != delay)
					rest = Math.Max(rest, Math.Abs(r.correlation[i]));
			// Every value away from the delay must stay below 1e-3, so a leak of energy into
			// neighbouring samples would fail here.
			Assert.True(rest < 1e-3);
			Module1.ResponseSaveOpenWave_Free(&r);
		}
	}
}
