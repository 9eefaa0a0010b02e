/*
 * Checks core Measurement behaviour on impulses whose answers are known. It covers the amplitude,
 * phase and delay of the spectrum, each analysis option set through the ListMeasurementPresenter
 * statics, the time-zero detection methods, harmonic separation after a log sweep, spectra set
 * directly, and saving, reopening and sorting a list of measurements. NewMeasurement and Delete
 * pair NativeAlloc with Measurement_Init and Measurement_Free with NativeFree. Fill moves a
 * measurement by value into a list slot.
 */
using System;
using System.IO;
using ELREVIK.Measure;
using ELREVIK.MeasureGraphics;
using Xunit;
using P = ELREVIK.MeasureGraphics.ListMeasurementPresenter;

namespace QuateLio.Tests
{
	public unsafe class MeasurementTests
	{
		internal static Measurement* NewMeasurement(double[] h, double zero, int fs)
		{
			Measurement* m = (Measurement*)Module1.NativeAlloc(sizeof(Measurement));
			Module1.Measurement_Init(m);
			fixed (double* p = h)
				Module1.Measurement_SetImpulse(m, p, h.Length, zero, fs);
			return m;
		}

		static void Delete(Measurement* m)
		{
			Module1.Measurement_Free(m);
			Module1.NativeFree(m);
		}

		static double Wrap(double degrees)
		{
			// Wraps into about -180..180 so phases compare regardless of whole turns.
			return degrees - 360.0 * Math.Round(degrees / 360.0);
		}

		static void AssertPhase(double expected, double actual, double tolerance)
		{
			Assert.True(Math.Abs(Wrap(expected - actual)) < tolerance, expected + " != " + actual);
		}

		// a Dirac at 100 and a reflection of 0.5 at 300, time zero at 100
		static double[] Reflection()
		{
			// 2048 samples. The reflection follows the Dirac by 200 samples, which makes a comb in
			// the spectrum.
			double[] h = new double[2048];
			h[100] = 1.0;
			h[300] = 0.5;
			return h;
		}

		[Fact]
		public void KnownImpulsesGiveTheirAmplitudePhaseAndDelay()
		{
			double[] h = new double[1024];
			h[100] = 0.5;
			// 1024 samples at 48000 Hz give 513 bins of 46.875 Hz. Time zero at 90.25 leaves the
			// Dirac 9.75 samples late, so the phase is -360·k·9.75/1024 degrees.
			Measurement* m = NewMeasurement(h, 90.25, 48000);
			Assert.Equal(513, Module1.Measurement_GetBins(m));
			Assert.Equal(46.875, Module1.Measurement_GetFreqStep(m), 9);
			for (int k = 0; k < 513; k += 17)
			{
				Assert.Equal(0.5, Module1.Measurement_GetAmplitude(m)[k], 9);
				AssertPhase(-360.0 * k * 9.75 / 1024, Module1.Measurement_GetPhase(m)[k], 1e-6);
			}
			// the time offset moves time zero onto the Dirac, the delay is gone
			P.S_SetAnalysisTimeOffset((MeasurementCore*)m, 9.75);
			// The offset of 9.75 is added to 90.25, putting time zero at 100.
			Assert.Equal(100.0, Module1.Measurement_GetTimeZero(m), 9);
			for (int k = 0; k < 513; k += 17)
				AssertPhase(0, Module1.Measurement_GetPhase(m)[k], 1e-6);
			Delete(m);

			// first-order low-pass from time zero: (1-a) / (1 - a e^-jw)
			double a = 0.9;
			h = new double[4096];
			for (int i = 10; i < h.Length; i++)
				h[i] = (1 - a) * Math.Pow(a, i - 10);
			m = NewMeasurement(h, 10, 48000);
			foreach (int k in new[] { 0, 10, 100, 1000 })
			{
				double w = 2 * Math.PI * k / 4096;
				// The denominator 1 - a·e^(-jw) splits into re = 1 - a·cos w and im = a·sin w. The
				// amplitude is (1-a)/|re + j·im| and the phase is -atan2(im, re); at k = 0 the
				// amplitude is 0.1/0.1 = 1.
				double re = 1 - a * Math.Cos(w), im = a * Math.Sin(w);
				Assert.Equal((1 - a) / Math.Sqrt(re * re + im * im), Module1.Measurement_GetAmplitude(m)[k], 9);
				AssertPhase(-Math.Atan2(im, re) * 180 / Math.PI, Module1.Measurement_GetPhase(m)[k], 1e-6);
			}
			Delete(m);
		}

		[Fact]
		public void EachOptionChangesTheResponseAsNamed()
		{
			// 10 Hz bins
			Measurement* m = NewMeasurement(Reflection(), 100, 20480);
			MeasurementCore* c = (MeasurementCore*)m;
			double* amp = Module1.Measurement_GetAmplitude(m);
			// At DC the Dirac and the reflection add up to 1.5, and the comb keeps bin 37 away
			// from 1.
			Assert.Equal(1.5, amp[0], 9);
			double raw37 = amp[37];
			Assert.NotEqual(1.0, raw37, 3);

			// gating cuts the reflection off, the flat part keeps the Dirac whole
			P.S_SetImpulseWindowAuto(c, true);
			P.S_SetImpulseWindowStart(c, -20, true);
			P.S_SetImpulseWindowEndManual(c, 150);
			// The window starts at -20 and ends at 150 relative to time zero 100, which cuts off
			// the reflection 200 samples later. At -10 it is halfway up its rise, flat at 100 and
			// zero at 150.
			Assert.Equal(0.5, Module1.Measurement_GetWindow(m, -10), 9);
			Assert.Equal(1.0, Module1.Measurement_GetWindow(m, 100), 9);
			Assert.Equal(0.0, Module1.Measurement_GetWindow(m, 150), 9);
			amp = Module1.Measurement_GetAmplitude(m);
			for (int k = 0; k < 1025; k += 37)
				Assert.Equal(1.0, amp[k], 9);
			// a locked start ignores manual starts
			P.S_SetCompAbsoluteFR(c, true);
			P.S_SetImpulseWindowStart(c, 50, true);
			Assert.Equal(0.5, Module1.Measurement_GetWindow(m, -10), 9);
			P.S_SetImpulseWindowStart(c, 50, false);
			Assert.Equal(0.0, Module1.Measurement_GetWindow(m, 10), 9);
			P.S_SetImpulseWindowStart(c, -20, false);
			// auto detect ends the window before the reflection
			P.S_AutodetectImpulseWindow(m);
			// Auto-detect must end the window between 100 and 200, before the reflection at 200.
			Assert.InRange(c->windowEnd, 100, 200);
			Assert.InRange(c->windowStart, -20, -1);

			// lowpass 1000 Hz over 1000 Hz, highpass 1000 Hz over 500 Hz
			P.S_SetLowPassOnOff(c, true);
			P.S_SetLowPass_Freq_dB(c, 1000, 1000);
			amp = Module1.Measurement_GetAmplitude(m);
			// With 10 Hz bins the low-pass checks are at 500, 1500 and 2500 Hz.
			Assert.Equal(new[] { 1.0, 0.5, 0.0 }, new[] { amp[50], amp[150], amp[250] });
			P.S_SetLowPassOnOff(c, false);
			P.S_SetHighPassOnOff(c, true);
			P.S_SetHighPass_Freq_dB(c, 1000, 500);
			amp = Module1.Measurement_GetAmplitude(m);
			// The high-pass checks are at 400, 750 and 1200 Hz.
			Assert.Equal(new[] { 0.0, 0.5, 1.0 }, new[] { amp[40], amp[75], amp[120] });
			P.S_SetHighPassOnOff(c, false);

			// invert, dB offset and the corrections
			P.S_InvertAmpFR(m);
			Assert.Equal(180.0, Math.Abs(Module1.Measurement_GetPhase(m)[120]), 9);
			Assert.Equal(-1.0, Module1.Measurement_GetImpulseValue(m, 100), 9);
			P.S_InvertAmpFR(m);
			Assert.Equal(0.0, Module1.Measurement_GetPhase(m)[120], 9);
			// The offset of +6 dB scales both the spectrum and the impulse by
			// DecibelToAmplitude(6).
			P.S_SetDBOffset(c, 6.0);
			Assert.Equal(Module1.DecibelToAmplitude(6.0), Module1.Measurement_GetAmplitude(m)[120], 9);
			Assert.Equal(Module1.DecibelToAmplitude(6.0), Module1.Measurement_GetImpulseValue(m, 100), 9);
			P.S_SetDBOffset(c, 0.0);
			Module1.setCorrectionFactor(c, 2.0);
			Module1.setCorrectionOffset(c, 1.5);
			Assert.Equal(2.0, Module1.Measurement_GetAmplitude(m)[120], 9);
			// A factor of 2 doubles the amplitude, and an offset of 1.5 samples adds
			// -360·120·1.5/2048 ≈ -31.6 degrees at bin 120.
			AssertPhase(-360.0 * 120 * 1.5 / 2048, Module1.Measurement_GetPhase(m)[120], 1e-6);
			Module1.setCorrectionFactor(c, 1.0);
			Module1.setCorrectionOffset(c, 0.0);
			Assert.Equal(1.0, Module1.Measurement_GetAmplitude(m)[120], 9);

			// 1/3 octave smoothing: amplitude smoothing averages the power of the
			// comb, complex smoothing averages the reflection away
			P.S_SetImpulseWindowAuto(c, false);
			P.S_SetFRSmoothLinReal(c, true);
			P.S_SetFRSmoothN(c, 3);
			// With the window off the reflection is back, giving a comb |1 + 0.5·e^(-jwτ)|². Its
			// average power is 1 + 0.25, so bin 800 (8000 Hz) reads √1.25 ≈ 1.118.
			Assert.Equal(Math.Sqrt(1.25), Module1.Measurement_GetAmplitude(m)[800], 2);
			P.S_SetNegValuesForComplexSmoothing(c, true);
			Assert.Equal(1.0, Module1.Measurement_GetAmplitude(m)[800], 1);

			// raw again
			P.S_SetFRSmoothLinReal(c, false);
			// With smoothing off, bin 37 must match its raw value from before any option was set.
			Assert.Equal(raw37, Module1.Measurement_GetAmplitude(m)[37], 9);
			Delete(m);
		}

		[Fact]
		public void TimeZeroIsFoundByEachMethod()
		{
			double[] h = new double[200];
			h[50] = 0.6;
			h[80] = 1.0;
			h[120] = -1.5;
			fixed (double* p = h)
			{
				int[] found = new int[5];
				for (int method = 0; method < 5; method++)
					found[method] = (int)Module1.DetectTimeZero(p, h.Length, method, false);
				// The data put the first peak at 50, the largest positive one at 80 and the
				// largest magnitude, -1.5, at 120; the five methods must give 50, 80, 80, 120, 50
				// in order.
				Assert.Equal(new[] { 50, 80, 80, 120, 50 }, found);
			}

			// a band limited Dirac at 200.3
			h = new double[512];
			for (int i = 168; i <= 232; i++)
			{
				double x = i - 200.3;
				// A sinc centred at 200.3 under a raised cosine that reaches zero at ±33 samples,
				// nonzero only from 168 to 232.
				h[i] = Math.Sin(Math.PI * x) / (Math.PI * x) * (0.5 + 0.5 * Math.Cos(Math.PI * x / 33));
			}
			Measurement* m = NewMeasurement(h, 190, 48000);
			Module1.Measurement_AutodetectTimeOffset(m, 3);
			// Starting from 190, method 3 must put time zero within 0.02 of 200.3.
			Assert.InRange(Module1.Measurement_GetTimeZero(m), 200.28, 200.32);
			Delete(m);
		}

		// a log sweep deconvolution: fundamental 1 at time zero, 2nd harmonic 0.1,
		// 3rd 0.01, each a Dirac at its place before time zero
		static Measurement* NewSweepMeasurement()
		{
			int N = 1 << 15, sweep = 1 << 14, fs = 48000;
			// rate is samples per unit of ln frequency for a sweep from 100 Hz to fs/2; harmonic k
			// comes rate·ln k earlier. That is about 2990 samples per unit, so the 2nd harmonic is
			// about 2072 samples ahead and wraps to the end of the buffer.
			double rate = sweep / Math.Log(fs / 2.0 / 100);
			double[] h = new double[N];
			h[1000] = 1.0;
			h[(int)Math.Floor(1000 - rate * Math.Log(2)) + N] = 0.1;
			h[(int)Math.Floor(1000 - rate * Math.Log(3)) + N] = 0.01;
			Measurement* m = (Measurement*)Module1.NativeAlloc(sizeof(Measurement));
			Module1.Measurement_Init(m);
			fixed (double* p = h)
				Module1.Measurement_SetDeconvolved(m, p, N, 1000, fs, 13, 100, sweep);
			return m;
		}

		[Fact]
		public void LogSweepHarmonicsAreSeparated()
		{
			Measurement* m = NewSweepMeasurement();
			Assert.Equal(8192, Module1.Measurement_GetImpulseLength(m));
			Assert.Equal(1000.0, Module1.Measurement_GetDelay(m), 9);
			// The expected pre-top of harmonic 2 is -rate·ln 2 samples.
			Assert.Equal(-16384 / Math.Log(240.0) * Math.Log(2), Module1.Measurement_GetPreTop(m, 2), 9);
			int n = Module1.Measurement_GetBins(m);
			// Bins below n/3 keep the 3rd harmonic under Nyquist. THD is √(0.1² + 0.01²) =
			// √0.0101, and the highest harmonic is 0.1.
			for (int i = 1; i < n / 3; i += 101)
			{
				Assert.Equal(1.0, Module1.Measurement_GetAmplitude(m)[i], 9);
				Assert.Equal(0.1, Module1.Measurement_GetHD(m, PlotHD.HD2)[i], 9);
				Assert.Equal(0.01, Module1.Measurement_GetHD(m, PlotHD.HD3)[i], 9);
				Assert.Equal(0.0, Module1.Measurement_GetHD(m, PlotHD.HD4)[i], 9);
				Assert.Equal(Math.Sqrt(0.0101), Module1.Measurement_GetHD(m, PlotHD.THD)[i], 9);
				Assert.Equal(0.1, Module1.Measurement_GetHD(m, PlotHD.highest)[i], 9);
				Assert.Equal(0.0, Module1.Measurement_GetHD(m, PlotHD.Noise)[i], 9);
			}
			// the harmonics beyond the Nyquist frequency are not measured
			Assert.Equal(0.0, Module1.Measurement_GetHD(m, PlotHD.HD2)[n - 1], 9);
			Delete(m);

			double[] h = new double[64];
			m = NewMeasurement(h, 0, 48000);
			// A plain 64-sample impulse has no sweep data, so the harmonics come back null and the
			// pre-top comes back NaN.
			Assert.True(Module1.Measurement_GetHD(m, PlotHD.THD) == null);
			Assert.True(double.IsNaN(Module1.Measurement_GetPreTop(m, 2)));
			Delete(m);
		}

		[Fact]
		public void AFrequencyResponseComesBackUnchanged()
		{
			int n = 50, fs = 48000;
			double[] f = new double[n], a = new double[n], ph = new double[n];
			for (int i = 0; i < n; i++)
			{
				// 50 log-spaced points from 20 to 20000 Hz, amplitude 1/(1 + f²/1e6), and a phase
				// of -0.036 degrees per Hz, which is a delay of 100 µs.
				f[i] = 20 * Math.Pow(1000, i / (n - 1.0));
				a[i] = 1 / (1 + f[i] * f[i] / 1e6);
				ph[i] = Wrap(-0.036 * f[i]);
			}
			Measurement* m = (Measurement*)Module1.NativeAlloc(sizeof(Measurement));
			Module1.Measurement_Init(m);
			fixed (double* pf = f, pa = a, pp = ph)
				Module1.Measurement_SetSpectrum(m, pf, pa, pp, n, fs);
			double step = Module1.Measurement_GetFreqStep(m);
			Assert.True(step < 3.5);
			// linear interpolation between the points
			for (int k = (int)(20 / step) + 1, j = 0; k * step < 20000; k += 97)
			{
				double x = k * step;
				while (f[j + 1] < x)
					j++;
				double expected = a[j] + (x - f[j]) / (f[j + 1] - f[j]) * (a[j + 1] - a[j]);
				Assert.Equal(expected, Module1.Measurement_GetAmplitude(m)[k], 9);
				AssertPhase(-0.036 * x, Module1.Measurement_GetPhase(m)[k], 1e-6);
			}

			// a complex spectrum comes back as well
			int bins = Module1.Measurement_GetBins(m);
			double[] re = new double[bins], im = new double[bins];
			for (int k = 0; k < bins; k++)
			{
				// Real and imaginary parts are rebuilt from amplitude and phase in degrees, then
				// set as a complex spectrum.
				re[k] = Module1.Measurement_GetAmplitude(m)[k] * Math.Cos(Module1.Measurement_GetPhase(m)[k] * Math.PI / 180);
				im[k] = Module1.Measurement_GetAmplitude(m)[k] * Math.Sin(Module1.Measurement_GetPhase(m)[k] * Math.PI / 180);
			}
			fixed (double* pr = re, pi = im)
				Module1.Measurement_SetComplexSpectrum(m, pr, pi, bins, fs);
			// The first and last bins are left out of the comparison.
			for (int k = 1; k < bins - 1; k += 211)
			{
				double amp = Module1.Measurement_GetAmplitude(m)[k];
				Assert.Equal(Math.Sqrt(re[k] * re[k] + im[k] * im[k]), amp, 9);
			}
			Delete(m);
		}

		static void Fill(Measurement* slot, Measurement* from)
		{
			// Frees what the slot held, copies the struct by value and frees only the outer block
			// of from. The buffers it pointed to now belong to the slot.
			Module1.Measurement_Free(slot);
			*slot = *from;
			Module1.NativeFree(from);
		}

		[Fact]
		public void SavedMeasurementsOpenTheSameAndAppendIntoEmptySlots()
		{
			MeasurementList* list = Module1.MeasurementList_New(Module1.MeasurementListSize);
			Measurement* a = Module1.MeasurementList_Get(list, 0), b = Module1.MeasurementList_Get(list, 2);
			Fill(a, NewMeasurement(Reflection(), 100.5, 44100));
			// The name and comment hold '<', a newline, '&' and quotes, which must survive saving
			// and opening.
			Module1.Measurement_SetName(a, "A <1>");
			Module1.Measurement_SetComment(a, "two\nlines & \"quotes\"");
			P.S_SetImpulseWindowAuto((MeasurementCore*)a, true);
			P.S_SetDBOffset((MeasurementCore*)a, 3.25);
			Module1.setCorrectionOffset((MeasurementCore*)a, 0.1);
			Fill(b, NewSweepMeasurement());
			Module1.Measurement_SetName(b, "Sweep");

			string file = Path.GetTempFileName();
			StandardLibrary.NativeString* name = Module1.NativeString_New(file);
			Module1.MeasurementList_Save(list, name);

			MeasurementList* opened = Module1.MeasurementList_New(Module1.MeasurementListSize);
			// Each open appends into empty slots: A and Sweep twice, then an empty slot. Slot 1
			// between them in the saved list was empty and does not reappear.
			Assert.True(Module1.MeasurementList_OpenAppend(opened, name));
			Assert.True(Module1.MeasurementList_OpenAppend(opened, name));
			string[] names = new string[5];
			for (int i = 0; i < 5; i++)
				names[i] = Module1.Measurement_GetName(Module1.MeasurementList_Get(opened, i));
			Assert.Equal(new[] { "A <1>", "Sweep", "A <1>", "Sweep", "Empty" }, names);

			Measurement* a2 = Module1.MeasurementList_Get(opened, 0), b2 = Module1.MeasurementList_Get(opened, 1);
			Assert.Equal("two\nlines & \"quotes\"", Module1.Measurement_GetComment(a2));
			// The info text, the harmonics and the spectrum of the reopened copies must match the
			// originals.
			Assert.Equal(Module1.Measurement_GetInfo(a), Module1.Measurement_GetInfo(a2));
			Assert.Equal(Module1.Measurement_GetInfo(b), Module1.Measurement_GetInfo(b2));
			foreach (PlotHD which in new[] { PlotHD.HD2, PlotHD.THD })
				for (int i = 0; i < Module1.Measurement_GetBins(b) / 2; i += 53)
					Assert.Equal(Module1.Measurement_GetHD(b, which)[i], Module1.Measurement_GetHD(b2, which)[i], 6);
			for (int i = 0; i < Module1.Measurement_GetBins(a); i += 7)
			{
				Assert.Equal(Module1.Measurement_GetAmplitude(a)[i], Module1.Measurement_GetAmplitude(a2)[i], 6);
				AssertPhase(Module1.Measurement_GetPhase(a)[i], Module1.Measurement_GetPhase(a2)[i], 1e-4);
			}

			// a file that is no archive is refused
			File.WriteAllText(file, "no zip");
			Assert.False(Module1.MeasurementList_OpenAppend(opened, name));
			File.Delete(file);
			// The native name string and both lists are released, each list's array before the
			// list itself.
			Module1.NativeString_Delete(name);
			Module1.MeasurementList_DeleteArray(list);
			Module1.delete(list);
			Module1.MeasurementList_DeleteArray(opened);
			Module1.delete(opened);
		}

		[Fact]
		public void SortPutsEmptySlotsLastKeepingTheOrder()
		{
			MeasurementList* list = Module1.MeasurementList_New(6);
			foreach (int slot in new[] { 1, 3, 4 })
			{
				// One-sample impulses whose value is their slot number, so the moved data can be
				// traced.
				Fill(Module1.MeasurementList_Get(list, slot), NewMeasurement(new double[] { slot }, 0, 48000));
				Module1.Measurement_SetName(Module1.MeasurementList_Get(list, slot), "m" + slot);
			}
			Module1.MeasurementList_SortByHardwareSlot(list);
			string[] names = new string[6];
			for (int i = 0; i < 6; i++)
				names[i] = Module1.Measurement_GetName(Module1.MeasurementList_Get(list, i));
			Assert.Equal(new[] { "m1", "m3", "m4", "Empty", "Empty", "Empty" }, names);
			// The measurement from slot 4 is now at position 2 and still holds the value 4.
			Assert.Equal(4.0, Module1.Measurement_GetImpulseValue(Module1.MeasurementList_Get(list, 2), 0));
			Module1.MeasurementList_DeleteArray(list);
			Module1.delete(list);
		}
	}
}
