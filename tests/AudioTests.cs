using System;
using System.IO;
using ELREVIK.QuateLio;
using ELREVIK.QuateLio.Conf;
using Xunit;

namespace QuateLio.Tests
{
	[Collection("Options")]
	public unsafe class AudioTests
	{
		// the options of a short, fast measurement
		static void ShortSignal(int type)
		{
			Options.Reset();
			Options.Field.Signal.SignalType = type;
			Options.Field.Signal.SignalLength = 14;
			Options.Field.Dev.DelayMS = 100;
			Options.Field.Dev.OutputChMask = 1;
		}

		// the power of x at frequency f in dB (one DFT bin)
		static double PowerDB(double* x, int n, double f, int samplerate)
		{
			double re = 0, im = 0;
			for (int i = 0; i < n; i++)
			{
				double a = -2.0 * Math.PI * f * i / samplerate;
				re += x[i] * Math.Cos(a);
				im += x[i] * Math.Sin(a);
			}
			return 10.0 * Math.Log10(re * re + im * im);
		}

		[Fact]
		public void SaveSignalWritesAWaveThatReadsBackAsTheSignal()
		{
			ShortSignal(0);
			string file = Path.GetTempFileName();
			using (AudioHelper audio = new AudioHelper(null))
			{
				audio.SaveSignal(file, false, true);
				int n, samplerate;
				double* data = Module1.ReadWave(file, out n, out samplerate);
				Assert.Equal(44100, samplerate);
				// extended by the record extra time of 100 ms
				Assert.Equal(audio.SignalLength() + 4410, n);
				for (int i = 0; i < audio.SignalLength(); i++)
					Assert.Equal(audio.SignalData()[i], data[i], 1e-6);
				Assert.Equal(0.0, data[n - 1]);
				Module1.NativeFree(data);
			}
			File.Delete(file);
		}

		[Fact]
		public void TheFrequencyWindowFiltersTheSignal()
		{
			ShortSignal(0);
			using (AudioHelper audio = new AudioHelper(null))
			{
				double low = PowerDB(audio.SignalData(), audio.SignalLength(), 200, 44100);
				double high = PowerDB(audio.SignalData(), audio.SignalLength(), 5000, 44100);
				Options.Field.Filter.HighpassEnabled = true;
				Options.Field.Filter.HighpassFreq = 1000;
				audio.GenerateSignal();
				Assert.True(PowerDB(audio.SignalData(), audio.SignalLength(), 200, 44100) < low - 60);
				Assert.Equal(high, PowerDB(audio.SignalData(), audio.SignalLength(), 5000, 44100), 1);
			}
		}
	}
}
