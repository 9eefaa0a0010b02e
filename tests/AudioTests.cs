/*
 * Drives the audio code against the loopback device and against recordings built by hand, checking
 * measurement, harmonic distortion, DAC/ADC calibration, saving the signal, the frequency window
 * and the main window's controls. Every test first resets the static Options.Field, through
 * ShortSignal or Options.Reset, then sets what it needs. The collection attribute makes xUnit run
 * these one after another with the other tests of "Options", since they all share that static
 * state. Tests that init a Measurement, response or calibrator free it through Module1 at the end.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ELREVIK.Measure;
using ELREVIK.MeasureGraphics;
using ELREVIK.PAudioII;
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
			// Reset first, so settings left by an earlier test do not carry over.
			Options.Reset();
			Options.Field.Signal.SignalType = type;
			Options.Field.Signal.SignalLength = 14;
			Options.Field.Dev.DelayMS = 100;
			// Bit 0 alone selects the first output channel.
			Options.Field.Dev.OutputChMask = 1;
		}

		// the power of x at frequency f in dB (one DFT bin)
		static double PowerDB(double* x, int n, double f, int samplerate)
		{
			// Correlates x with a cosine and a sine at f; the squared magnitude gives the power,
			// and a silent x gives negative infinity.
			double re = 0, im = 0;
			for (int i = 0; i < n; i++)
			{
				double a = -2.0 * Math.PI * f * i / samplerate;
				re += x[i] * Math.Cos(a);
				im += x[i] * Math.Sin(a);
			}
			return 10.0 * Math.Log10(re * re + im * im);
		}

		// the amplitude of m at frequency f
		static double AmplitudeAt(Measurement* m, double f)
		{
			// The bin is f over the frequency step, rounded: with a 10 Hz step, 1000 Hz reads bin
			// 100.
			return Module1.Measurement_GetAmplitude(m)[(int)Math.Round(f / Module1.Measurement_GetFreqStep(m))];
		}

		// x played and recorded through the given response (a delay and an echo)
		static void Recording(ResponseSaveOpenWave* r, double* x, int n, int delay, double echo, double secondHarmonic)
		{
			// The 1000 extra samples keep the echo at i + delay + 1 inside the array.
			double[] rec = new double[n + delay + 1000];
			for (int i = 0; i < n; i++)
			{
				// The squared term adds the second harmonic to the direct path.
				rec[i + delay] += x[i] + secondHarmonic * x[i] * x[i];
				rec[i + delay + 1] += echo * x[i];
			}
			Module1.ResponseSaveOpenWave_SetOutput(r, x, n, 44100);
			// The array is pinned only for the call that hands it over.
			fixed (double* p = rec)
				Module1.ResponseSaveOpenWave_SetRecording(r, p, rec.Length);
		}

		[Theory]
		[InlineData(0)]
		[InlineData(1)]
		[InlineData(2)]
		public void ALoopbackMeasurementIsOneImpulseAtTheLatencyWithAFlatResponse(int type)
		{
			ShortSignal(type);
			// Off, so the impulse is checked as analysed, with no automatic time window.
			Options.Field.Analysis.TimeWindowAutoApply = false;
			Measurement m;
			Module1.Measurement_Init(&m);
			using (AudioHelper audio = new AudioHelper(null))
				Assert.True(audio.MeasureResponse(&m, false, false));

			// time zero is the start of the recording
			int at = (int)Module1.Measurement_GetTimeZero(&m) + LoopbackDevice.LatencySamples;
			// At the default 5 ms, 5 * 44100 / 1000 = 220.5 rounds to even, 220 samples; every
			// other sample must be near zero.
			for (int i = 0; i < Module1.Measurement_GetImpulseLength(&m); i++)
				Assert.Equal(i == at ? 1.0 : 0.0, Module1.Measurement_GetImpulseValue(&m, i), 0.01);
			// f grows by 10 % a step, 56 frequencies from 100 Hz up to below 20 kHz.
			for (double f = 100; f < 20000; f *= 1.1)
				Assert.Equal(1.0, AmplitudeAt(&m, f), 0.01);
			Module1.Measurement_Free(&m);
		}

		[Fact]
		public void TheSecondHarmonicOfALogSweepShowsAtItsLevel()
		{
			ShortSignal(0);
			Options.Field.Signal.SignalLength = 16;
			Measurement m;
			Module1.Measurement_Init(&m);
			ResponseSaveOpenWave r = new ResponseSaveOpenWave();
			using (AudioHelper audio = new AudioHelper(null))
			{
				// x + 0.2 x^2 = x + 0.1 - 0.1 cos(2 phase): the 2nd harmonic at -20 dB
				Recording(&r, audio.SignalData(), audio.SignalLength(), 300, 0, 0.2);
				Module1.ResponseSaveOpenWave_Analyse(&r, &m, Options.Field.Signal, Options.Field.Analysis, true, -1, null, null);
			}
			double* hd2 = Module1.Measurement_GetHD(&m, PlotHD.HD2);
			double* hd3 = Module1.Measurement_GetHD(&m, PlotHD.HD3);
			// The bin of the 1000 Hz fundamental.
			int k = (int)Math.Round(1000 / Module1.Measurement_GetFreqStep(&m));
			Assert.Equal(-20.0, 20 * Math.Log10(hd2[k]), 0.5);
			// x squared holds no third harmonic, so HD3 stays near zero.
			Assert.True(hd3[k] < 0.001);
			Module1.ResponseSaveOpenWave_Free(&r);
			Module1.Measurement_Free(&m);
		}

		[Fact]
		public void ADacAdcCalibrationMadeFromALoopbackFlattensAMeasurement()
		{
			ShortSignal(0);
			Options.Field.Analysis.TimeWindowAutoApply = false;
			Measurement m;
			Module1.Measurement_Init(&m);
			ResponseSaveOpenWave r = new ResponseSaveOpenWave();
			Calibrator cal = new Calibrator();
			using (AudioHelper audio = new AudioHelper(null))
				Recording(&r, audio.SignalData(), audio.SignalLength(), 100, 0.5, 0);
			// The new calibrator is not enabled yet, so this shows the echo uncorrected.
			Module1.ResponseSaveOpenWave_Analyse(&r, &m, Options.Field.Signal, Options.Field.Analysis, true, -1, null, &cal);
			// |1 + 0.5 e^-jw|: 1.5 at low frequencies, towards 0.5 at Nyquist
			Assert.Equal(1.5, AmplitudeAt(&m, 100), 0.01);

			// Made from the same recording, so enabling it must cancel the echo exactly.
			Module1.Calibrator_Make(&cal, &r, Options.Field.Analysis.MAnalysis);
			cal.fEnabled = true;
			Module1.ResponseSaveOpenWave_Analyse(&r, &m, Options.Field.Signal, Options.Field.Analysis, true, -1, null, &cal);
			for (double f = 100; f < 20000; f *= 1.1)
				Assert.Equal(1.0, AmplitudeAt(&m, f), 0.01);
			Module1.Calibrator_Free(&cal);
			Module1.ResponseSaveOpenWave_Free(&r);
			Module1.Measurement_Free(&m);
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
				// 100 ms at 44100 Hz is the 4410 samples added below.
				Assert.Equal(44100, samplerate);
				// extended by the record extra time of 100 ms
				Assert.Equal(audio.SignalLength() + 4410, n);
				for (int i = 0; i < audio.SignalLength(); i++)
					Assert.Equal(audio.SignalData()[i], data[i], 1e-6);
				// The added tail is silence.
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
				// A 1000 Hz highpass, applied only when the signal is generated again.
				Options.Field.Filter.HighpassEnabled = true;
				Options.Field.Filter.HighpassFreq = 1000;
				audio.GenerateSignal();
				// 200 Hz lies below the cut and must fall by more than 60 dB, while 5000 Hz stays
				// within 1 dB.
				Assert.True(PowerDB(audio.SignalData(), audio.SignalLength(), 200, 44100) < low - 60);
				Assert.Equal(high, PowerDB(audio.SignalData(), audio.SignalLength(), 5000, 44100), 1);
			}
		}

		[Fact]
		public void TheOutputDecibelAndAmplitudeBoxesStayInStep()
		{
			Options.Reset();
			using (MainCtrl mainCtrl = new MainCtrl())
			{
				mainCtrl.Initialize();
				ControlDevSignal dev = MainCtrl.mainForm.dev;
				// 10^(-6/20) is about 0.501.
				dev.outputDBUpDown.Value = -6;
				Assert.Equal(0.501, decimal.ToDouble(dev.outputAmpUpDown.Value), 0.001);
				// 20 log10(0.1) is -20 dB, and the option keeps the amplitude.
				dev.outputAmpUpDown.Value = 0.1m;
				Assert.Equal(-20.0, decimal.ToDouble(dev.outputDBUpDown.Value), 0.001);
				Assert.Equal(0.1, Options.Field.Dev.OutputPCMAmplitude, 0.0001);
			}
		}

		[Fact]
		public void MeasuringIntoASlotUsesThePagesAndShowsLevelAndDelay()
		{
			ShortSignal(0);
			using (MainCtrl mainCtrl = new MainCtrl())
			{
				mainCtrl.Initialize();
				Form1 form = MainCtrl.mainForm;
				form.Show();
				// the right channel, inverted
				form.dev.output1CheckBox.Checked = false;
				// Output channel 2 and input 2, inverted, so the loopback still returns the
				// signal.
				form.dev.output2CheckBox.Checked = true;
				form.dev.input2RadioButton.Checked = true;
				form.dev.inputInvertCheckBox.Checked = true;
				form.meas.mA.measureButton.PerformClick();

				Assert.Equal((1.0).ToString("F2"), form.meas.recLevelAmpTextBox.Text);
				// 220 samples at 44100 Hz are 4.99 ms, shown as "5.0".
				Assert.Equal((LoopbackDevice.LatencySamples * 1000.0 / 44100).ToString("F1"), form.dev.devDelaymsCalTextBox.Text);
				Measurement* m = mainCtrl.container.presenter[0].measPtr;
				// The inversion makes the impulse at time zero -1.
				Assert.Equal(-1.0, Module1.Measurement_GetImpulseValue(m, (int)Math.Round(Module1.Measurement_GetTimeZero(m))), 0.01);
			}
		}
	}
}
