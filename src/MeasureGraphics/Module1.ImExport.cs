using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ELREVIK.Measure;
using ELREVIK.MeasureGraphics;

// ********************************************************
// Import and export of measurements as text and wave files
// ********************************************************
internal unsafe partial class Module1
{
	// ********************************
	// ImExportOptions.ExportMode: the order of the spacing radio
	// buttons in the export dialog. The default 2 is linear steps.
	// ********************************
	internal const int ExportModeFFT = 0;
	internal const int ExportModeNonEquidistant = 1;
	internal const int ExportModeLinear = 2;
	internal const int ExportModeLog = 3;

	// the sample rates a frequency text import may get; the smallest that holds its last frequency
	static readonly int[] importSamplerates = { 8000, 11025, 16000, 22050, 32000, 44100, 48000, 88200, 96000, 176400, 192000 };

	// ********************************
	// The numbers of a text line, or null when the line does not start
	// with a number. Columns are split by blanks, tabs and semicolons.
	// A comma is a decimal point, unless the line also has dots or
	// would otherwise give fewer than minValues numbers: then it splits
	// columns.
	// ********************************
	static List<double> ParseNumberLine(string line, int minValues)
	{
		char[] blanks = { ' ', '\t', ';' };
		if (line.IndexOf('.') >= 0)
			line = line.Replace(',', ' ');
		string[] tokens = line.Split(blanks, StringSplitOptions.RemoveEmptyEntries);
		if (tokens.Length < minValues)
			tokens = line.Split(new char[] { ' ', '\t', ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
		List<double> values = new List<double>();
		foreach (string token in tokens)
		{
			double v;
			if (!double.TryParse(token.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
				break;
			values.Add(v);
		}
		return values.Count > 0 ? values : null;
	}

	// the lines of a file, null when it cannot be read
	static string[] ReadLines(string file)
	{
		try
		{
			return File.ReadAllLines(file);
		}
		catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
		{
			return null;
		}
	}

	// ********************************
	// Imports "freq spl [phase]" lines (SPL in dB, phase in degrees or
	// radians). Returns false, leaving m unchanged, when the file holds
	// no such line.
	// ********************************
	internal static bool ImportFrequencyText(Measurement* m, string file, bool fImportPhase, bool fRadians)
	{
		string[] lines = ReadLines(file);
		if (lines == null)
			return false;
		List<double> freq = new List<double>(), amp = new List<double>(), phase = new List<double>();
		bool fPhase = false;
		foreach (string line in lines)
		{
			List<double> v = ParseNumberLine(line, 2);
			if (v == null || v.Count < 2)
				continue;
			freq.Add(v[0]);
			amp.Add(DecibelToAmplitude(v[1]));
			double ph = v.Count > 2 ? v[2] : 0;
			phase.Add(fRadians ? ph * 180.0 / Math.PI : ph);
			fPhase |= v.Count > 2;
		}
		int n = freq.Count;
		if (n == 0)
			return false;

		int samplerate = 2 * (int)Math.Ceiling(freq[n - 1]);
		foreach (int rate in importSamplerates)
			if (rate >= 2 * freq[n - 1])
			{
				samplerate = rate;
				break;
			}

		double* f = NewDoubles(n);
		double* a = NewDoubles(n);
		double* p = (fImportPhase && fPhase) ? NewDoubles(n) : null;
		for (int i = 0; i < n; i++)
		{
			f[i] = freq[i];
			a[i] = amp[i];
			if (p != null)
				p[i] = phase[i];
		}
		Measurement_SetSpectrum(m, f, a, p, n, samplerate);
		NativeFree(f);
		NativeFree(a);
		NativeFree(p);
		return true;
	}

	// ********************************
	// Imports an impulse response from the first channel of a wave file
	// or from a text file of numbers (one or more per line) at
	// textSamplerate. With fAutoOffset time zero is detected by the
	// analysis options' method, else it is the first sample. Returns
	// false, leaving m unchanged, when the file holds no samples.
	// ********************************
	internal static bool ImportImpulse(Measurement* m, string file, bool fText, int textSamplerate, bool fAutoOffset)
	{
		int n = 0, samplerate = textSamplerate;
		double* h = null;
		if (fText)
		{
			string[] lines = ReadLines(file);
			if (lines == null)
				return false;
			List<double> values = new List<double>();
			foreach (string line in lines)
			{
				List<double> v = ParseNumberLine(line, 1);
				if (v != null)
					values.AddRange(v);
			}
			n = values.Count;
			h = NewDoubles(n);
			for (int i = 0; i < n; i++)
				h[i] = values[i];
		}
		else
			h = ReadWaveFile(file, out n, out samplerate);
		if (h == null || n == 0)
		{
			NativeFree(h);
			return false;
		}

		double zero = 0;
		if (fAutoOffset)
			zero = DetectTimeZero(h, n, ELREVIK.QuateLio.Conf.Options.Field.Analysis.TimeZeroMethod,
				ELREVIK.QuateLio.Conf.Options.Field.Analysis.TimeZeroInterpolate);
		Measurement_SetImpulse(m, h, n, zero, samplerate);
		NativeFree(h);
		return true;
	}

	// the first channel of a wave file, null when it cannot be read or is no wave file
	static double* ReadWaveFile(string file, out int n, out int samplerate)
	{
		n = samplerate = 0;
		try
		{
			return ReadWave(file, out n, out samplerate);
		}
		catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
		{
			return null;
		}
	}

	// ********************************
	// Imports a played signal and its recording (first channels of two
	// wave files): the recording, corrected by the clock difference, is
	// deconvolved into an impulse response of at most 2^maxM samples
	// with time zero at the start of the signal. With fLogSweep the
	// signal is a log sweep of 2^sweepM samples from logSweepStartFreq,
	// and the harmonic distortion is separated. Returns false, leaving m
	// unchanged, when a file holds no samples.
	// ********************************
	internal static bool ImportSignalRecording(Measurement* m, string signalFile, string recordingFile, int maxM,
		double clockPercent, bool fLogSweep, double logSweepStartFreq, int sweepM)
	{
		int ns, nr, samplerate, recSamplerate;
		double* signal = ReadWaveFile(signalFile, out ns, out samplerate);
		double* recording = ReadWaveFile(recordingFile, out nr, out recSamplerate);
		bool fOk = signal != null && recording != null && ns > 0 && nr > 0;
		if (fOk)
		{
			if (clockPercent != 0)
			{
				double* resampled = Resample(recording, nr, 1.0 + clockPercent / 100.0, out nr);
				NativeFree(recording);
				recording = resampled;
			}
			ResponseSaveOpenWave r = new ResponseSaveOpenWave();
			ResponseSaveOpenWave_SetOutput(&r, signal, ns, samplerate);
			ResponseSaveOpenWave_SetRecording(&r, recording, nr);
			ResponseSaveOpenWave_Deconvolve(&r);
			Measurement_SetDeconvolved(m, r.correlation, r.N, 0, samplerate, Math.Min(maxM, Log2Ceiling(r.N)),
				fLogSweep ? logSweepStartFreq : 0, 1 << sweepM);
			ResponseSaveOpenWave_Free(&r);
		}
		NativeFree(signal);
		NativeFree(recording);
		return fOk;
	}

	// ********************************
	// x resampled so that sample i of the result is x at i * factor:
	// a recording whose clock ran factor times the player's clock is
	// brought back to the player's. Windowed sinc interpolation (Hann
	// window, 16 taps each side), low-passed at the new Nyquist frequency
	// when shrinking; linear interpolation would damp the highs.
	// ********************************
	internal static double* Resample(double* x, int n, double factor, out int nOut)
	{
		const int taps = 16;
		nOut = (int)(n / factor);
		double* y = NewDoubles(nOut);
		double fc = Math.Min(1.0, 1.0 / factor);
		for (int i = 0; i < nOut; i++)
		{
			double t = i * factor;
			int c = (int)Math.Floor(t);
			double sum = 0;
			for (int j = Math.Max(0, c - taps + 1); j <= c + taps && j < n; j++)
			{
				double d = t - j;
				double w = 0.5 + 0.5 * Math.Cos(Math.PI * d / taps);
				double s = (d == 0) ? 1.0 : Math.Sin(Math.PI * fc * d) / (Math.PI * fc * d);
				sum += x[j] * fc * s * w;
			}
			y[i] = sum;
		}
		return y;
	}

	// ********************************
	// A number in the export's decimal separator
	// ********************************
	static string FormatNumber(double v, ImExportOptions o)
	{
		return v.ToString("G7", CultureInfo.InvariantCulture).Replace('.', (char)o.DecimalSep);
	}

	// ********************************
	// The information header: the info lines of each measurement (its
	// comment included) and the column titles, each behind the comment string
	// ********************************
	static void WriteHeader(TextWriter w, ImExportOptions o, Measurement*[] ms, string title, string columns)
	{
		string c = o.CommentString;
		w.WriteLine(c + " " + title + ", exported " + DateTime.Now.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture));
		foreach (Measurement* m in ms)
		{
			foreach (string line in Measurement_GetInfo(m).Split('\n'))
				if (line.Trim().Length > 0)
					w.WriteLine(c + " " + line.TrimEnd('\r'));
		}
		w.WriteLine(c + " " + columns);
	}

	// ********************************
	// The frequencies to export of a measurement by the export mode,
	// between f0 and f1 (within bin 1 .. Nyquist). phase: the unwrapped
	// phase of all bins in degrees (the non-equidistant mode compares it).
	// ********************************
	internal static double[] ExportFrequencies(Measurement* m, ImExportOptions o, double f0, double f1, double[] phase)
	{
		int nBins = Measurement_GetBins(m);
		double df = Measurement_GetFreqStep(m);
		double* amp = Measurement_GetAmplitude(m);
		// linear steps run from f0, or from the first step for a range from 0
		double fLinear = (f0 > 0) ? f0 : o.LinearStepsHz;
		f0 = Math.Max(f0, df);
		f1 = Math.Min(f1, (nBins - 1) * df);
		List<double> freqs = new List<double>();
		if (f1 < f0)
			return freqs.ToArray();
		int k0 = (int)Math.Ceiling(f0 / df - 1e-9), k1 = (int)Math.Floor(f1 / df + 1e-9);
		switch (o.ExportMode)
		{
			case ExportModeFFT:
				for (int k = k0; k <= k1; k++)
					freqs.Add(k * df);
				break;
			case ExportModeNonEquidistant:
				// a bin is written when its level or phase moved by the limit since the last one written
				int last = k0;
				freqs.Add(k0 * df);
				for (int k = k0 + 1; k <= k1; k++)
				{
					double dB = LogToDecibel(AmplitudeToLog(amp[k])) - LogToDecibel(AmplitudeToLog(amp[last]));
					bool fPhaseMoved = o.ExportPhase && Math.Abs(phase[k] - phase[last]) >= o.NonEqPhaseChange;
					if (Math.Abs(dB) >= o.NonEqDbChange || fPhaseMoved || k == k1)
					{
						freqs.Add(k * df);
						last = k;
					}
				}
				break;
			case ExportModeLinear:
				for (int i = 0; fLinear + i * o.LinearStepsHz <= f1 + 1e-9; i++)
					if (fLinear + i * o.LinearStepsHz >= f0 - 1e-9)
						freqs.Add(fLinear + i * o.LinearStepsHz);
				break;
			default:
				int n = Math.Max(2, (int)o.LogNofSteps);
				for (int i = 0; i < n; i++)
					freqs.Add(f0 * Math.Pow(f1 / f0, (double)i / (n - 1)));
				break;
		}
		return freqs.ToArray();
	}

	// the unwrapped phase of all bins in degrees
	static double[] UnwrappedPhase(Measurement* m)
	{
		int nBins = Measurement_GetBins(m);
		double* p = Measurement_GetPhase(m);
		double[] u = new double[nBins];
		for (int k = 0; k < nBins; k++)
			u[k] = p[k];
		fixed (double* pu = u)
			UnwrapDegrees(pu, nBins);
		return u;
	}

	// ********************************
	// Writes the frequency responses of ms as text: a column group
	// "freq spl [phase]" per measurement, between f0 and f1 (full range:
	// 0 and infinity). Between bins the level in dB and the unwrapped
	// phase are interpolated linearly.
	// ********************************
	internal static void ExportFrequencyText(string file, Measurement*[] ms, ImExportOptions o, double f0, double f1)
	{
		string sep = ((char)o.Separator).ToString();
		string unit = (o.PhaseMode == 0) ? "deg" : "rad";
		List<string[]> groups = new List<string[]>();
		string columns = "";
		foreach (Measurement* m in ms)
		{
			double[] phase = UnwrappedPhase(m);
			double[] freqs = ExportFrequencies(m, o, f0, f1, phase);
			double* amp = Measurement_GetAmplitude(m);
			double df = Measurement_GetFreqStep(m);
			int nBins = Measurement_GetBins(m);
			string[] rows = new string[freqs.Length];
			for (int i = 0; i < freqs.Length; i++)
			{
				double x = freqs[i] / df;
				if (Math.Abs(x - Math.Round(x)) < 1e-6)
					x = Math.Round(x);
				int k = Math.Min((int)Math.Floor(x), nBins - 2);
				double t = x - k;
				double a0 = LogToDecibel(AmplitudeToLog(amp[k])), a1 = LogToDecibel(AmplitudeToLog(amp[k + 1]));
				double dB = (t == 0) ? a0 : (t == 1) ? a1 : a0 + t * (a1 - a0);
				rows[i] = FormatNumber(freqs[i], o) + sep + FormatNumber(dB, o);
				if (!o.ExportPhase)
					continue;
				double p = phase[k] + t * (phase[k + 1] - phase[k]);
				if (!o.PhaseUnwrap)
					p -= 360.0 * Math.Round(p / 360.0);
				rows[i] += sep + FormatNumber((o.PhaseMode == 0) ? p : p * Math.PI / 180.0, o);
			}
			groups.Add(rows);
			columns += (columns.Length > 0 ? sep : "") + "Freq [Hz]" + sep + Measurement_GetName(m) + " [dB]"
				+ (o.ExportPhase ? sep + "Phase [" + unit + "]" : "");
		}
		string empty = o.ExportPhase ? sep + sep : sep;
		using (StreamWriter w = new StreamWriter(file))
		{
			if (o.IncludeHeader)
				WriteHeader(w, o, ms, "Frequency response", columns);
			WriteRows(w, groups, sep, empty);
		}
	}

	// rows of column groups side by side, shorter groups padded with empty columns
	static void WriteRows(TextWriter w, List<string[]> groups, string sep, string empty)
	{
		int nRows = 0;
		foreach (string[] g in groups)
			nRows = Math.Max(nRows, g.Length);
		for (int i = 0; i < nRows; i++)
		{
			for (int j = 0; j < groups.Count; j++)
			{
				if (j > 0)
					w.Write(sep);
				w.Write(i < groups[j].Length ? groups[j][i] : empty);
			}
			w.WriteLine();
		}
	}

	// ********************************
	// Writes the impulse responses of ms as text: sample numbers from..to
	// relative to time zero (sample i is number i - round(time zero)),
	// a column per measurement, the number in front when fSampleNumbers.
	// Rows no measurement has are left out.
	// ********************************
	internal static void ExportImpulseText(string file, Measurement*[] ms, ImExportOptions o, int from, int to, bool fSampleNumbers)
	{
		string sep = ((char)o.Separator).ToString();
		int lo = int.MaxValue, hi = int.MinValue;
		int[] zero = new int[ms.Length];
		string columns = fSampleNumbers ? "Sample" : "";
		for (int j = 0; j < ms.Length; j++)
		{
			zero[j] = (int)Math.Round(Measurement_GetTimeZero(ms[j]));
			lo = Math.Min(lo, -zero[j]);
			hi = Math.Max(hi, Measurement_GetImpulseLength(ms[j]) - 1 - zero[j]);
			columns += (columns.Length > 0 ? sep : "") + Measurement_GetName(ms[j]);
		}
		using (StreamWriter w = new StreamWriter(file))
		{
			if (o.IncludeHeader)
				WriteHeader(w, o, ms, "Impulse response", columns);
			for (int s = Math.Max(from, lo); s <= Math.Min(to, hi); s++)
			{
				string row = fSampleNumbers ? s.ToString(CultureInfo.InvariantCulture) : null;
				for (int j = 0; j < ms.Length; j++)
				{
					int i = s + zero[j];
					string v = (i >= 0 && i < Measurement_GetImpulseLength(ms[j])) ? FormatNumber(Measurement_GetImpulseValue(ms[j], i), o) : "";
					row = (row == null) ? v : row + sep + v;
				}
				w.WriteLine(row);
			}
		}
	}
}
