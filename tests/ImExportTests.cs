/*
 * Round-trips measurements through import and export. It covers frequency text with different
 * separators and phase units, impulses as text and as wave files, and signal and recording pairs,
 * and it checks the frequency grid of each export mode and how the text options shape the file.
 * Tests create native measurements through NewMeasurement and temporary files through TempFile.
 * Both lists are released in Dispose, which xUnit calls after each test on its own instance. The
 * class is in the "Options" collection, and one of its tests calls Options.Reset.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ELREVIK.Measure;
using ELREVIK.MeasureGraphics;
using ELREVIK.QuateLio.Conf;
using Xunit;

namespace QuateLio.Tests
{
	[Collection("Options")]
	public unsafe class ImExportTests : IDisposable
	{
		/// <summary>
		/// The pointers are held as IntPtr because C# does not allow pointer types as generic
		/// arguments; Dispose frees each one.
		/// </summary>
		List<IntPtr> measurements = new List<IntPtr>();
		List<string> files = new List<string>();

		public void Dispose()
		{
			foreach (IntPtr p in measurements)
			{
				// The contents are released before the struct, because Measurement_Free is given
				// the struct pointer.
				Module1.Measurement_Free((Measurement*)p);
				Module1.NativeFree((void*)p);
			}
			foreach (string f in files)
				File.Delete(f);
		}

		Measurement* NewMeasurement()
		{
			Measurement* m = (Measurement*)Module1.NativeAlloc(sizeof(Measurement));
			Module1.Measurement_Init(m);
			measurements.Add((IntPtr)m);
			return m;
		}

		string TempFile()
		{
			// GetTempFileName creates the file, so it exists and is empty until a test writes to
			// it.
			string f = Path.GetTempFileName();
			files.Add(f);
			return f;
		}

		// a measurement of a damped resonance delayed by delay samples
		Measurement* Resonance(int delay)
		{
			int n = 4096;
			// The native buffer is freed right after SetImpulse. The sample at delay is
			// exp(0)·cos(0) = 1, which later tests read back.
			double* h = Module1.NewDoubles(n);
			// The loop stops at n, so a larger delay cuts off more of the tail.
			for (int i = 0; i + delay < n; i++)
				h[i + delay] = Math.Exp(-i / 20.0) * Math.Cos(0.2 * i);
			Measurement* m = NewMeasurement();
			Module1.Measurement_SetImpulse(m, h, n, 0, 48000);
			Module1.NativeFree(h);
			return m;
		}

		// the numbers of the data lines of a text file
		static List<double[]> DataLines(string file, char sep, char dec)
		{
			List<double[]> rows = new List<double[]>();
			foreach (string line in File.ReadAllLines(file))
				if (line.Length > 0 && (char.IsDigit(line[0]) || line[0] == '-'))
					rows.Add(line.Split(sep).Select(s => double.Parse(s.Replace(dec, '.'), CultureInfo.InvariantCulture)).ToArray());
			return rows;
		}

		static double WrapDeg(double p)
		{
			// Wraps an angle into about -180..180; for example, 190 becomes -170.
			return p - 360.0 * Math.Round(p / 360.0);
		}

		[Theory]
		[InlineData(0, ';', '.')]
		[InlineData(1, '\t', ',')]
		public void AnExportedFrequencyResponseImportsAsTheSameCurve(int phaseMode, char sep, char dec)
		{
			Measurement* a = Resonance(5);
			ImExportOptions o = new ImExportOptions();
			o.ExportMode = Module1.ExportModeFFT;
			// PhaseMode 1 writes radians, as the wrapped-phase check in TextOptionsShapeTheFile
			// shows.
			o.PhaseMode = phaseMode;
			o.Separator = sep;
			o.DecimalSep = dec;
			string file = TempFile();
			// The range 0 to infinity exports every bin.
			Module1.ExportFrequencyText(file, new Measurement*[] { a }, o, 0, double.PositiveInfinity);

			Measurement* b = NewMeasurement();
			// The last argument is true only for radian phase, so the import reads that file in
			// the unit it was written in.
			Assert.True(Module1.ImportFrequencyText(b, file, true, phaseMode == 1));

			// both compared on the same logarithmic points
			o = new ImExportOptions();
			o.ExportMode = Module1.ExportModeLog;
			o.LogNofSteps = 200;
			o.PhaseUnwrap = false;
			string fa = TempFile(), fb = TempFile();
			Module1.ExportFrequencyText(fa, new Measurement*[] { a }, o, 20, 20000);
			Module1.ExportFrequencyText(fb, new Measurement*[] { b }, o, 20, 20000);
			List<double[]> ra = DataLines(fa, ';', '.'), rb = DataLines(fb, ';', '.');
			Assert.Equal(200, ra.Count);
			Assert.Equal(ra.Count, rb.Count);
			for (int i = 0; i < ra.Count; i++)
			{
				Assert.Equal(ra[i][0], rb[i][0]);
				// The level must agree within 0.01 and the phase within 0.1 degree. The phase
				// difference is wrapped because unwrapping is off.
				Assert.True(Math.Abs(ra[i][1] - rb[i][1]) < 0.01);
				Assert.True(Math.Abs(WrapDeg(ra[i][2] - rb[i][2])) < 0.1);
			}
		}

		[Fact]
		public void TextImportReadsTheRulesOfTheDialog()
		{
			string file = TempFile();
			// The lines mix a comment, a header, space-separated values, decimal commas,
			// comma-separated values, a line starting with a letter and semicolon-separated
			// values; only the rows at 1000 and 2000 Hz are checked.
			File.WriteAllLines(file, new string[] { "# comment", "Freq SPL Phase", "100 80 0", "1000,0 74,0 -1,5", "2000.0,68.0,-3.0",
				"x 5 6", "10000;62;-15" });
			Measurement* m = NewMeasurement();
			// The phase column is read as radians here, so -1.5 becomes about -85.9 degrees in the
			// export.
			Assert.True(Module1.ImportFrequencyText(m, file, true, true));

			ImExportOptions o = new ImExportOptions();
			o.ExportMode = Module1.ExportModeLinear;
			o.LinearStepsHz = 1000;
			o.PhaseUnwrap = false;
			string out1 = TempFile();
			// Steps of 1000 Hz from 1000 to 2000 give exactly two rows.
			Module1.ExportFrequencyText(out1, new Measurement*[] { m }, o, 1000, 2000);
			List<double[]> rows = DataLines(out1, ';', '.');
			Assert.Equal(2, rows.Count);
			Assert.InRange(rows[0][1], 73.95, 74.05);
			Assert.InRange(rows[0][2], -1.5 * 180 / Math.PI - 0.5, -1.5 * 180 / Math.PI + 0.5);
			Assert.InRange(rows[1][1], 67.95, 68.05);
			// -3 rad is about -171.9 degrees, already inside ±180, so WrapDeg leaves it as it is.
			Assert.InRange(rows[1][2], WrapDeg(-3.0 * 180 / Math.PI) - 0.5, WrapDeg(-3.0 * 180 / Math.PI) + 0.5);
		}

		[Fact]
		public void AnImpulseExportedAsTextImportsAsTheSameSamples()
		{
			Measurement* a = Resonance(0);
			ImExportOptions o = new ImExportOptions();
			string file = TempFile();
			// The range -10000..10000 covers every one of the 4096 samples.
			Module1.ExportImpulseText(file, new Measurement*[] { a }, o, -10000, 10000, false);

			Measurement* b = NewMeasurement();
			// The file is read as text at the given 48000 Hz; the length and each sample must come
			// back to 6 decimals.
			Assert.True(Module1.ImportImpulse(b, file, true, 48000, false));
			Assert.Equal(48000, Module1.Measurement_GetSamplerate(b));
			int n = Module1.Measurement_GetImpulseLength(a);
			Assert.Equal(n, Module1.Measurement_GetImpulseLength(b));
			for (int i = 0; i < n; i++)
				Assert.Equal(Module1.Measurement_GetImpulseValue(a, i), Module1.Measurement_GetImpulseValue(b, i), 6);
		}

		[Fact]
		public void AWaveImpulseImportsWithItsTimeZeroDetected()
		{
			Options.Reset();
			Measurement* a = Resonance(30);
			string file = TempFile();
			// Writes the raw impulse buffer at 48000 Hz; its peak of 1.0 is at sample 30.
			Module1.WriteWave(file, a->impulse, a->length, 48000, 0);

			Measurement* b = NewMeasurement();
			// The call passes 8000 Hz, but the check expects the file's 48000. With detection on,
			// time zero must land within 0.5 of the peak at 30.
			Assert.True(Module1.ImportImpulse(b, file, false, 8000, true));
			Assert.Equal(48000, Module1.Measurement_GetSamplerate(b));
			Assert.Equal(4096, Module1.Measurement_GetImpulseLength(b));
			Assert.InRange(Module1.Measurement_GetTimeZero(b), 29.5, 30.5);
			Assert.Equal(1.0, Module1.Measurement_GetImpulseValue(b, 30), 6);
			// Read again without detection, the same file gives a time zero of 0.
			Assert.True(Module1.ImportImpulse(b, file, false, 8000, false));
			Assert.Equal(0, Module1.Measurement_GetTimeZero(b));
		}

		[Fact]
		public void ImpulseSampleNumbersCountFromTimeZero()
		{
			double* h = Module1.NewDoubles(20);
			// Each value equals its index, so every line shows which sample was written.
			for (int i = 0; i < 20; i++)
				h[i] = i;
			Measurement* m = NewMeasurement();
			Module1.Measurement_SetImpulse(m, h, 20, 5, 44100);
			Module1.NativeFree(h);
			ImExportOptions o = new ImExportOptions();
			o.IncludeHeader = false;
			string file = TempFile();
			// With time zero at 5, the range -8..2 starts before sample 0. The lines therefore run
			// from -5 (index 0) to 2 (index 7), each carrying its index as the value.
			Module1.ExportImpulseText(file, new Measurement*[] { m }, o, -8, 2, true);

			string[] lines = File.ReadAllLines(file);
			Assert.Equal(new string[] { "-5;0", "-4;1", "-3;2", "-2;3", "-1;4", "0;5", "1;6", "2;7" }, lines);
		}

		[Fact]
		public void EachSpacingModeGivesItsFrequencies()
		{
			Measurement* m = Resonance(0);
			double df = Module1.Measurement_GetFreqStep(m);
			ImExportOptions o = new ImExportOptions();
			// One phase value per bin; the frequency functions take it, and the non-equidistant
			// mode reads it when ExportPhase is set.
			double[] phase = new double[Module1.Measurement_GetBins(m)];

			o.ExportMode = Module1.ExportModeFFT;
			double[] f = Module1.ExportFrequencies(m, o, 100, 200, phase);
			// FFT mode starts at the first bin at or above 100 Hz and steps by df up to the last
			// bin that is not above 200 Hz.
			Assert.Equal(Math.Ceiling(100 / df) * df, f[0], 6);
			Assert.Equal(df, f[1] - f[0], 6);
			Assert.True(f[f.Length - 1] <= 200 && f[f.Length - 1] + df > 200);

			o.ExportMode = Module1.ExportModeLinear;
			// The expected list shows linear mode stepping by 5 Hz by default, with both ends
			// included.
			Assert.Equal(new double[] { 100, 105, 110, 115, 120 }, Module1.ExportFrequencies(m, o, 100, 120, phase));
			f = Module1.ExportFrequencies(m, o, 0, double.PositiveInfinity, phase);
			// from the first step at or above bin 1
			Assert.Equal(Math.Ceiling(df / 5) * 5, f[0]);
			// With an infinite upper limit the grid ends at 24000 Hz, half of 48000.
			Assert.Equal(24000, f[f.Length - 1]);

			o.ExportMode = Module1.ExportModeLog;
			o.LogNofSteps = 3;
			f = Module1.ExportFrequencies(m, o, 100, 10000, phase);
			// Three log steps from 100 to 10000 give one point per decade. Rounding to 6 decimals
			// removes floating-point error from the powers.
			Assert.Equal(new double[] { 100, 1000, 10000 }, f.Select(x => Math.Round(x, 6)).ToArray());
		}

		// every written bin moved by the limit from the one before, the bin before it did not
		static void AssertSteps(double[] f, double df, Func<int, double> value, double limit)
		{
			// The last frequency is skipped here; the test fixes it separately to the last bin.
			for (int i = 1; i + 1 < f.Length; i++)
			{
				// Frequencies are turned back into bin numbers; for example, f = 7·df gives bin 7.
				int k0 = (int)Math.Round(f[i - 1] / df), k1 = (int)Math.Round(f[i] / df);
				Assert.True(Math.Abs(value(k1) - value(k0)) >= limit);
				// Either the two written bins are adjacent, or the bin just before k1 was still
				// within the limit of k0. Together these mean no step was written late.
				Assert.True(k1 - 1 == k0 || Math.Abs(value(k1 - 1) - value(k0)) < limit);
			}
		}

		[Fact]
		public void NonEquidistantStepsFollowTheLevelAndPhaseChange()
		{
			Measurement* m = Resonance(0);
			int nBins = Module1.Measurement_GetBins(m);
			double df = Module1.Measurement_GetFreqStep(m);
			double* amp = Module1.Measurement_GetAmplitude(m);
			ImExportOptions o = new ImExportOptions();
			o.ExportMode = Module1.ExportModeNonEquidistant;
			// With phase export off, only a level change of 0.5 dB may start a new point.
			o.NonEqDbChange = 0.5;
			o.ExportPhase = false;
			double[] phase = new double[nBins];
			double[] f = Module1.ExportFrequencies(m, o, 0, double.PositiveInfinity, phase);
			Assert.Equal(df, f[0], 6);
			Assert.Equal((nBins - 1) * df, f[f.Length - 1], 6);
			Assert.True(f.Length > 10);
			AssertSteps(f, df, k => 20 * Math.Log10(amp[k]), 0.5);

			for (int k = 0; k < nBins; k++)
				phase[k] = -360.0 * k / (nBins - 1);
			o.ExportPhase = true;
			o.NonEqDbChange = 1000;
			f = Module1.ExportFrequencies(m, o, 0, double.PositiveInfinity, phase);
			Assert.True(f.Length > 300);
			AssertSteps(f, df, k => phase[k], 1);
		}

		[Fact]
		public void TextOptionsShapeTheFile()
		{
			Measurement* a = Resonance(0);
			Measurement* b = Resonance(30);
			Module1.Measurement_SetName(a, "first");
			ImExportOptions o = new ImExportOptions();
			o.ExportMode = Module1.ExportModeLinear;
			o.LinearStepsHz = 10;
			o.DecimalSep = ',';
			o.Separator = '\t';
			// Header lines carry the "%%" prefix, so data lines are the ones without it.
			o.CommentString = "%%";
			string file = TempFile();
			Module1.ExportFrequencyText(file, new Measurement*[] { a, b }, o, 1000, 1010);

			string[] lines = File.ReadAllLines(file);
			string[] data = lines.Where(l => !l.StartsWith("%%")).ToArray();
			Assert.Equal(2, data.Length);
			Assert.Contains(lines, l => l.StartsWith("%%") && l.Contains("first"));
			Assert.DoesNotContain(".", data[0]);
			string[] cols = data[0].Split('\t');
			// Two measurements give six columns, three each. The frequency repeats in columns 0
			// and 3, and the decimal separator is a comma.
			Assert.Equal(6, cols.Length);
			Assert.Equal("1000", cols[0]);
			Assert.Equal("1000", cols[3]);
			Assert.Contains(",", cols[1]);

			// phase: degrees unwrapped below -180, radians wrapped
			o = new ImExportOptions();
			o.IncludeHeader = false;
			o.ExportMode = Module1.ExportModeLinear;
			o.LinearStepsHz = 1000;
			// The range 20000..20000 exports a single row. The 30-sample delay of b alone amounts
			// to 30/48000·20000·360 = 4500 degrees, so the unwrapped phase lies far below -180.
			Module1.ExportFrequencyText(file, new Measurement*[] { b }, o, 20000, 20000);
			double unwrapped = DataLines(file, ';', '.')[0][2];
			Assert.True(unwrapped < -180);
			o.PhaseUnwrap = false;
			o.PhaseMode = 1;
			Module1.ExportFrequencyText(file, new Measurement*[] { b }, o, 20000, 20000);
			double wrapped = DataLines(file, ';', '.')[0][2];
			// With unwrapping off and PhaseMode 1, the value must equal the unwrapped degrees,
			// wrapped and then turned into radians.
			Assert.Equal(WrapDeg(unwrapped) * Math.PI / 180, wrapped, 4);
		}

		void WriteWave(string file, double[] x, int samplerate)
		{
			// The array stays pinned while WriteWave reads from it.
			fixed (double* p = x)
				Module1.WriteWave(file, p, x.Length, samplerate, 0);
		}

		[Theory]
		[InlineData(0.0)]
		[InlineData(0.1)]
		public void ASignalAndItsDelayedRecordingImportAsAnImpulseAtTheDelay(double clockPercent)
		{
			// a linear sweep; the recording is it delayed by 100 samples, halved and played
			// clockPercent faster
			int n = 1 << 14, delay = 100;
			double factor = 1 + clockPercent / 100;
			// The sweep is zero outside 0..n. Its phase π·0.9·t²/(2n) gives a frequency rising
			// linearly from 0 to 0.9 of Nyquist.
			Func<double, double> sweep = t => (t < 0 || t >= n) ? 0 : Math.Sin(Math.PI * 0.9 * t * t / (2 * n));
			// The recording length (n + 200)·factor leaves room for the delayed and stretched
			// sweep.
			double[] signal = new double[n], recording = new double[(int)((n + 2 * delay) * factor)];
			for (int i = 0; i < n; i++)
				signal[i] = sweep(i);
			for (int i = 0; i < recording.Length; i++)
				recording[i] = 0.5 * sweep(i / factor - delay);
			string sigFile = TempFile(), recFile = TempFile();
			WriteWave(sigFile, signal, 48000);
			WriteWave(recFile, recording, 48000);

			Measurement* m = NewMeasurement();
			// The same clockPercent is passed to the import that was used to build the recording.
			Assert.True(Module1.ImportSignalRecording(m, sigFile, recFile, 15, clockPercent, false, 10, 14));

			int zero = (int)Math.Round(Module1.Measurement_GetTimeZero(m));
			int peak = 0;
			for (int i = 0; i < Module1.Measurement_GetImpulseLength(m); i++)
				if (Math.Abs(Module1.Measurement_GetImpulseValue(m, i)) > Math.Abs(Module1.Measurement_GetImpulseValue(m, peak)))
					peak = i;
			// The largest sample must sit exactly 100 samples after time zero, with a height of
			// 0.5 to one decimal.
			Assert.Equal(delay, peak - zero);
			Assert.Equal(0.5, Module1.Measurement_GetImpulseValue(m, peak), 1);
		}

		[Fact]
		public void AnEmptyOrMissingFileLeavesTheSlotUnchanged()
		{
			Measurement* m = Resonance(0);
			int n = Module1.Measurement_GetImpulseLength(m);
			string empty = TempFile(), missing = empty + ".missing";
			foreach (string file in new string[] { empty, missing })
			{
				// Every import form must return false both for the empty file and for the missing
				// one.
				Assert.False(Module1.ImportFrequencyText(m, file, true, false));
				Assert.False(Module1.ImportImpulse(m, file, true, 44100, false));
				Assert.False(Module1.ImportImpulse(m, file, false, 44100, false));
				Assert.False(Module1.ImportSignalRecording(m, file, file, 16, 0, false, 10, 14));
			}
			// The data from Resonance(0) must survive: its length, 48000 Hz and a first sample of
			// 1.
			Assert.Equal(n, Module1.Measurement_GetImpulseLength(m));
			Assert.Equal(48000, Module1.Measurement_GetSamplerate(m));
			Assert.Equal(1.0, Module1.Measurement_GetImpulseValue(m, 0), 6);
		}
	}
}
