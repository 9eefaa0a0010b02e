/*
 * Tests the manipulations between measurements. Matching makes A take B's level and phase in a
 * band, and resetting the correction factor and offset undoes it. Stitching builds C from A below
 * a band and B above it. A closed box is simulated and its Qtc and fb are fitted back.
 * Measurements are built in native memory from short impulses at 48 kHz and released with Free.
 */
using System;
using ELREVIK.Measure;
using Xunit;

namespace QuateLio.Tests
{
	public unsafe class ManipulationTests
	{
		const int Fs = 48000;

		// a measurement of the impulse taps[i] at index delay + i
		static Measurement* Impulse(int delay, params double[] taps)
		{
			Measurement* m = (Measurement*)Module1.NativeAlloc(sizeof(Measurement));
			Module1.Measurement_Init(m);
			double[] h = new double[4096];
			// Taps are placed from index delay with time zero 0, so the delay appears as a linear
			// phase.
			for (int i = 0; i < taps.Length; i++)
				h[delay + i] = taps[i];
			fixed (double* p = h)
				Module1.Measurement_SetImpulse(m, p, h.Length, 0.0, Fs);
			return m;
		}

		static Measurement* Empty()
		{
			Measurement* m = (Measurement*)Module1.NativeAlloc(sizeof(Measurement));
			Module1.Measurement_Init(m);
			return m;
		}

		static void Free(params IntPtr[] ms)
		{
			foreach (IntPtr p in ms)
			{
				Module1.Measurement_Free((Measurement*)p);
				Module1.NativeFree((void*)p);
			}
		}

		static int Bin(Measurement* m, double f)
		{
			// The nearest bin to f; DB and Phase read that bin's amplitude in dB and its phase.
			return (int)Math.Round(f / Module1.Measurement_GetFreqStep(m));
		}

		static double DB(Measurement* m, double f)
		{
			return 20.0 * Math.Log10(Module1.Measurement_GetAmplitude(m)[Bin(m, f)]);
		}

		static double Phase(Measurement* m, double f)
		{
			return Module1.Measurement_GetPhase(m)[Bin(m, f)];
		}

		static void AssertAngle(double expected, double actual, double tolerance)
		{
			double d = actual - expected;
			// The difference is wrapped before comparing, so 359 and -1 count as equal.
			d -= 360.0 * Math.Round(d / 360.0);
			Assert.True(Math.Abs(d) < tolerance, "angle " + actual + " expected " + expected);
		}

		[Fact]
		public void MatchGivesALevelAndPhaseOfBInTheBandAndResetAUndoesIt()
		{
			// B lies 100 samples later than A: two periods of the centre and more,
			// so only the delay that fits the whole band matches the phase there.
			Measurement* a = Impulse(10, 1.0);
			Measurement* b = Impulse(110, 0.25, 0.125);
			double dBA = DB(a, 1000.0), phaseA = Phase(a, 1000.0);

			// After matching, A must equal B at 1000 Hz and at 710 and 1410 Hz, about half an
			// octave to either side.
			Module1.matchAToB(a, b, 1000.0, 1.0, true);

			foreach (double f in new double[] { 710.0, 1000.0, 1410.0 })
			{
				Assert.Equal(DB(b, f), DB(a, f), 0.1);
				AssertAngle(Phase(b, f), Phase(a, f), 3.0);
			}

			// Resetting only the factor and the offset must bring A back exactly, so the test
			// expects the match to change nothing else.
			Module1.setCorrectionFactor((MeasurementCore*)a, 1.0);
			Module1.setCorrectionOffset((MeasurementCore*)a, 0.0);
			Assert.Equal(dBA, DB(a, 1000.0), 1e-6);
			AssertAngle(phaseA, Phase(a, 1000.0), 1e-6);
			Free((IntPtr)a, (IntPtr)b);
		}

		[Fact]
		public void StitchGivesAWellBelowAndBWellAboveTheBand()
		{
			Measurement* a = Impulse(10, 1.0, 0.9);
			Measurement* b = Impulse(40, 0.5, -0.25);
			Measurement* c = Empty();

			// c starts empty and receives the stitched result.
			Module1.stitchABC(a, b, c, 1000.0, 1.0, true);

			Assert.True(Module1.Measurement_HasData(c));
			// A was matched to B, so the crossfade does not move the level at the centre
			Assert.Equal(DB(b, 1000.0), DB(c, 1000.0), 0.1);
			foreach (double f in new double[] { 100.0, 200.0 })
			{
				Assert.Equal(DB(a, f), DB(c, f), 0.1);
				AssertAngle(Phase(a, f), Phase(c, f), 1.0);
			}
			foreach (double f in new double[] { 5000.0, 10000.0 })
			{
				Assert.Equal(DB(b, f), DB(c, f), 0.1);
				AssertAngle(Phase(b, f), Phase(c, f), 1.0);
			}
			Free((IntPtr)a, (IntPtr)b, (IntPtr)c);
		}

		[Fact]
		public void QBoxIsDown3dBAtFbForButterworthAndPeaksWhereTheFormulaSays()
		{
			Measurement* m = Empty();
			// A Qtc of √0.5 is the Butterworth case, -3 dB at fb = 50 Hz.
			Module1.qboxSimulate(m, Math.Sqrt(0.5), 50.0, Fs);
			// the -3 dB crossing, interpolated between the bins
			double step = Module1.Measurement_GetFreqStep(m);
			int k = Bin(m, 10.0);
			while (DB(m, k * step) < -3.0103)
				k++;
			double below = DB(m, (k - 1) * step), above = DB(m, k * step);
			// Linear interpolation between bin k-1, still below -3.0103 dB, and bin k locates the
			// crossing, which must be 50 Hz within 0.05.
			Assert.Equal(50.0, (k - 1 + (-3.0103 - below) / (above - below)) * step, 0.05);
			Assert.Equal(0.0, DB(m, 2000.0), 0.01);

			// Qtc 2: peak at fb / sqrt(1 - 1/(2 Qtc²)), Qtc / sqrt(1 - 1/(4 Qtc²)) high
			Module1.qboxSimulate(m, 2.0, 50.0, Fs);
			int top = Bin(m, 20.0), end = Bin(m, 200.0);
			double* amp = Module1.Measurement_GetAmplitude(m);
			for (int i = top; i <= end; i++)
				if (amp[i] > amp[top])
					top = i;
			step = Module1.Measurement_GetFreqStep(m);
			// For Qtc 2 the peak lies at 50/√(7/8) ≈ 53.45 Hz and is 2/√(15/16) ≈ 2.066 high,
			// about 6.30 dB; the bin found must be within one step of that frequency.
			Assert.True(Math.Abs(top * step - 50.0 / Math.Sqrt(1.0 - 1.0 / 8.0)) <= step);
			Assert.Equal(20.0 * Math.Log10(2.0 / Math.Sqrt(1.0 - 1.0 / 16.0)), 20.0 * Math.Log10(amp[top]), 0.01);
			Free((IntPtr)m);
		}

		[Fact]
		public void FitFindsQtcAndFbOfAClosedBoxAtAnyLevel()
		{
			Measurement* m = Empty();
			Module1.qboxSimulate(m, 0.9, 40.0, Fs);
			// The level is scaled by 0.3, and the fit must still find the same Qtc and fb.
			Module1.setCorrectionFactor((MeasurementCore*)m, 0.3);

			double qtc, fb;
			Assert.True(Module1.qboxFit(m, 20.0, 200.0, out qtc, out fb));
			Assert.Equal(0.9, qtc, 0.005);
			Assert.Equal(40.0, fb, 0.1);

			Measurement* empty = Empty();
			// A measurement with no data makes the fit return false.
			Assert.False(Module1.qboxFit(empty, 20.0, 200.0, out qtc, out fb));
			Free((IntPtr)m, (IntPtr)empty);
		}
	}
}
