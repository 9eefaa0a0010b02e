/*
 * Drives measurement for QuateLio: Initialize allocates native generators, a response buffer, two
 * calibrators and the device lists, and Free releases them. GenerateSignal turns Options.Field
 * into 2^m PCM samples in pcmGenerator. MeasureResponse plays those samples through
 * LoopbackDevice, records the input and hands both to ResponseSaveOpenWave_Analyse together with
 * the calibrators. The GUI half copies page controls into Options.Field (SaveToOptions) and back
 * (LoadFromOptions), with fReactOnGuiChanges turned off while controls are set in code.
 * Calibrations are kept as text files in the app-data folder, so they load again at the next
 * start.
 */
using ELREVIK.QuateLio.Conf;
using ELREVIK.GuiHelper;
using ELREVIK.PAudioII;
using System;
using System.IO;
using System.Windows.Forms;

namespace ELREVIK.QuateLio
{
    unsafe internal partial class AudioHelper
    {
        /// <summary>
        /// Indexed by Options.Field.Dev.SamplerateNo in Samplerate(); for example, index 1 gives
        /// 48000. An index outside 0..5 throws IndexOutOfRangeException.
        /// </summary>
        static readonly int[] Samplerates = { 44100, 48000, 88200, 96000, 176400, 192000 };
        /// <summary>
        /// Indexed by Options.Field.Signal.SignalType, in the order of GenerateSignal's branches: 0
        /// log sweep, 1 chirp, 2 square noise.
        /// </summary>
        static readonly string[] SignalNames = { "Logarithmic sine sweep", "Chirp", "Square noise" };
        /// <summary>
        /// Joined to the app-data folder by CalibrationFile. Read in Initialize and written by
        /// ImportCalibration and Action_CalDacAdcMake.
        /// </summary>
        const string MicCalibrationFile = "MicCalibration.txt";
        const string DacAdcCalibrationFile = "DacAdcCalibration.txt";

        // results of the last measurement
        internal double lastPeak;
        /// <summary>
        /// This is null after a fully successful measurement. MeasureResponse can still return true
        /// with a message here when writing the debug waves failed, and PerformMeasurement then
        /// shows that message instead of "Measured".
        /// </summary>
        internal string lastError;


        // ****************************************************
        // Native objects
        // ****************************************************

        private void Initialize()
        {
            // Each native object is allocated here and released in Free, so the pointers stay
            // usable for the whole life of the helper between those two calls.
            inputDevs = (StandardLibrary.StringVector*)Module1.NativeAlloc(sizeof(StandardLibrary.StringVector));
            outputDevs = (StandardLibrary.StringVector*)Module1.NativeAlloc(sizeof(StandardLibrary.StringVector));
            chirp = (SineSweepSingle*)Module1.NativeAlloc(sizeof(SineSweepSingle));
            sqNoise = (SquareNoise*)Module1.NativeAlloc(sizeof(SquareNoise));
            // The seed is set once, here, before the GenerateSignal call at the end of Initialize
            // first uses sqNoise.
            sqNoise->seed = 2463534242;
            logSweep = (SineLogSweep*)Module1.NativeAlloc(sizeof(SineLogSweep));
            pcmGenerator = (PCMGenerator*)Module1.NativeAlloc(sizeof(PCMGenerator));
            response = (Measure.ResponseSaveOpenWave*)Module1.NativeAlloc(sizeof(Measure.ResponseSaveOpenWave));
            calMic = (Measure.Calibrator*)Module1.NativeAlloc(sizeof(Measure.Calibrator));
            calDacAdc = (Measure.Calibrator*)Module1.NativeAlloc(sizeof(Measure.Calibrator));

            // the calibrations kept by the last Import or Make
            string file = CalibrationFile(MicCalibrationFile);
            // When a calibration file is missing, the calibrator is left as allocated, but its
            // fEnabled flag is still taken from the options below.
            if (File.Exists(file))
                Module1.Calibrator_Read(calMic, file);
            file = CalibrationFile(DacAdcCalibrationFile);
            if (File.Exists(file))
                Module1.Calibrator_Read(calDacAdc, file);
            // The enable flags come from the options independently of whether a file was read, so
            // a ticked option with no file enables a calibrator that has no data.
            calMic->fEnabled = Options.Field.Analysis.MicCalibration;
            calDacAdc->fEnabled = Options.Field.Analysis.DacAdcCalibration;
            // Must come after all allocations, because it writes into chirp, sqNoise or logSweep
            // and into pcmGenerator. After this call pcmGenerator holds a signal before any
            // measurement or SignalData call.
            GenerateSignal();
        }

        /// <summary>
        /// The stream is stopped before anything is released. The inner buffers (device name
        /// strings, PCM data, response and calibrator contents) are freed while their owning
        /// structs are still allocated, because their pointers are read from those structs. The
        /// structs themselves are freed last.
        /// </summary>
        private void Free()
        {
            Module1.pAudioStopStream();
            Module1.StringVector_Free(inputDevs);
            Module1.StringVector_Free(outputDevs);
            Module1.NativeFree(pcmGenerator->data);
            Module1.ResponseSaveOpenWave_Free(response);
            Module1.Calibrator_Free(calMic);
            Module1.Calibrator_Free(calDacAdc);
            Module1.NativeFree(inputDevs);
            Module1.NativeFree(outputDevs);
            Module1.NativeFree(chirp);
            Module1.NativeFree(sqNoise);
            Module1.NativeFree(logSweep);
            Module1.NativeFree(pcmGenerator);
            Module1.NativeFree(response);
            Module1.NativeFree(calMic);
            Module1.NativeFree(calDacAdc);
        }

        static string CalibrationFile(string name)
        {
            // The same folder holds the auto-saved options file, so the calibrations and the
            // options live side by side.
            return Path.Combine(Module1.GetAppDataFolder(), name);
        }

        static int Samplerate()
        {
            // Example: SamplerateNo 3 gives 96000.
            return Samplerates[Options.Field.Dev.SamplerateNo];
        }


        // ****************************************************
        // Signal and measurement without the GUI (Options.Field only)
        // ****************************************************

        // **********************************
        // The signal of Options.Field.Signal, 2^SignalLength samples, through
        // the frequency-window filter, at the output level into pcmGenerator
        // **********************************
        internal void GenerateSignal()
        {
            // Besides filling pcmGenerator, this sets the fields m and L from SignalLength.
            // MeasureResponse and SaveSignal later use L as the signal length. The data buffer is
            // scratch space and is freed once PCMGenerator_Set has run.
            SignalOptions s = Options.Field.Signal;
            FilterOptions f = Options.Field.Filter;
            int fs = Samplerate();
            m = s.SignalLength;
            // SignalLength 16 gives 1 << 16 = 65536 samples. Keep m below 31: 1 << 31 is negative,
            // and C# masks the shift count, so 1 << 32 gives 1.
            L = 1 << m;
            double* data = Module1.NewDoubles(L);
            // 1 selects the chirp and 2 the square noise. Every other value, including 0 and
            // out-of-range numbers, falls to the log sweep.
            if (s.SignalType == 1)
            {
                chirp->startFreq = s.ChirpStartFreq;
                chirp->potens = s.ChirpPotens;
                // An unticked fade is passed as 0 ms. The stored FadeInms and FadeOutms values are
                // kept, so they apply again when the box is ticked.
                chirp->fadeInms = s.FadeIn ? s.FadeInms : 0.0;
                chirp->fadeOutms = s.FadeOut ? s.FadeOutms : 0.0;
                Module1.SineSweepSingle_Generate(chirp, data, L, fs);
            }
            else if (s.SignalType == 2)
            {
                sqNoise->flipFreq = s.SqNoiseFreq;
                sqNoise->amplitude = s.SqNoiseAmplitude;
                // Unlike the two sweeps, the square noise generator gets no sample rate, only its
                // parameters and the length.
                Module1.SquareNoise_Generate(sqNoise, data, L);
            }
            else
            {
                logSweep->startFreq = s.LogSweepStartFreq;
                logSweep->fadeInms = s.FadeIn ? s.FadeInms : 0.0;
                logSweep->fadeOutms = s.FadeOut ? s.FadeOutms : 0.0;
                Module1.SineLogSweep_Generate(logSweep, data, L, fs);
            }
            // The filter is skipped when neither window edge is enabled. Otherwise both flags go
            // through, so a single edge can be filtered with NofTaps taps.
            if (f.HighpassEnabled || f.LowpassEnabled)
                Module1.FilterSignal(data, L, fs, f.HighpassEnabled, f.HighpassFreq, f.LowpassEnabled, f.LowpassFreq, f.NofTaps);
            // The output level is applied here, as the last step after filtering. For example, an
            // OutputPCMAmplitude of 0.5 is passed with the filtered samples.
            Module1.PCMGenerator_Set(pcmGenerator, data, L, Options.Field.Dev.OutputPCMAmplitude);
            Module1.NativeFree(data);
        }

        /// <summary>
        /// The pointer belongs to pcmGenerator and is released in Free, so callers must not free it
        /// themselves.
        /// </summary>
        internal double* SignalData()
        {
            return pcmGenerator->data;
        }

        internal int SignalLength()
        {
            return pcmGenerator->length;
        }

        /// <summary>
        /// Uses the API, device numbers and sample rate stored in options. A false result leaves
        /// the caller to report that the devices could not be opened.
        /// </summary>
        private bool OpenStream()
        {
            DevOptions d = Options.Field.Dev;
            return LoopbackDevice.Open(d.ApiNumber, d.InputNumber, d.OutputNumber, Samplerate());
        }

        // **********************************
        // Generates the signal, plays and records it, and analyses the
        // recording into meas (ResponseSaveOpenWave_Analyse). With
        // fTimeZeroLocked, time zero is the locked offset. Sets lastPeak and
        // currentOffsetMilliSec; false (and lastError) when nothing could be
        // recorded.
        // **********************************
        internal bool MeasureResponse(Measure.Measurement* meas, bool fDetectTimeZero, bool fTimeZeroLocked)
        {
            DevOptions d = Options.Field.Dev;
            int fs = Samplerate();
            // The signal is rebuilt before every measurement, so option changes made since the
            // last one take effect.
            GenerateSignal();
            // A stream left open by KeepStreamActive or an earlier OpenStream is reused. A new one
            // is opened only when none is open.
            if (!LoopbackDevice.IsOpen && !OpenStream())
            {
                lastError = "The audio devices cannot be opened";
                return false;
            }
            int n;
            // The last argument is the record extra time in samples. For example, DelayMS 500 at
            // 48000 Hz gives 500 * 48000 / 1000 = 24000; the cast truncates any fraction.
            double* rec = LoopbackDevice.PlayRecord(pcmGenerator->data, L, d.OutputChMask, d.InputChannel, d.InputInvert,
                (int)(d.DelayMS * fs / 1000.0), out n);
            // Without KeepStreamActive the stream stops after every measurement.
            // PerformMeasurement later checks IsOpen to label the restart button.
            if (!d.KeepStreamActive)
                Module1.pAudioStopStream();

            // The peak absolute sample of the recording. A peak of 0, which includes an empty
            // recording with n of 0, means no signal reached the input, and rec is freed before
            // returning false.
            lastPeak = 0;
            for (int i = 0; i < n; i++)
                lastPeak = Math.Max(lastPeak, Math.Abs(rec[i]));
            if (lastPeak == 0)
            {
                Module1.NativeFree(rec);
                lastError = "Nothing was recorded: check the input and output channels";
                return false;
            }
            // The response is given the played signal and the recording, and rec is freed right
            // after it has been handed over.
            Module1.ResponseSaveOpenWave_SetOutput(response, pcmGenerator->data, L, fs);
            Module1.ResponseSaveOpenWave_SetRecording(response, rec, n);
            Module1.NativeFree(rec);

            // The locked offset in milliseconds becomes samples: 2.5 ms at 48000 Hz gives 120. A
            // value of -1 passes "not locked" to the analysis.
            double lockedZero = fTimeZeroLocked ? offsetCalibration * fs / 1000.0 : -1.0;
            double zero = Module1.ResponseSaveOpenWave_Analyse(response, meas, Options.Field.Signal, Options.Field.Analysis,
                fDetectTimeZero, lockedZero, calMic, calDacAdc);
            // The sample position of time zero is turned back into milliseconds: 120 at 48000 Hz
            // gives 2.5. Action_TimeZeroLockUseClick later copies this into offsetCalibration.
            currentOffsetMilliSec = zero * 1000.0 / fs;

            // Cleared before the debug waves are written, so a write failure is the only message a
            // successful measurement can leave.
            lastError = null;
            if (Options.Field.Misc.SaveMeasureWaves)
            {
                MiscOptions misc = Options.Field.Misc;
                // Only IOException is caught; the measurement still counts as done, and true is
                // returned with the message in lastError.
                try
                {
                    Module1.WriteWave(misc.SaveMeasureOutput, response->output, response->outputLength, fs, misc.WaveFormat);
                    Module1.WriteWave(misc.SaveMeasureRec, response->recording, response->recordingLength, fs, misc.WaveFormat);
                    // The correlation is written with length response->N, which can differ from
                    // the output and recording lengths.
                    Module1.WriteWave(misc.SaveMeasureCorr, response->correlation, response->N, fs, misc.WaveFormat);
                }
                catch (IOException e)
                {
                    lastError = "The debug wave files were not written: " + e.Message;
                }
            }
            return true;
        }

        // **********************************
        // The signal, or its inverse (the deconvolution of a unit impulse by
        // it, made causal by the signal length and normalized to a peak of
        // 1), as a wave file in Misc.WaveFormat; with fExtendZeroes followed
        // by the record extra time of silence
        // **********************************
        internal void SaveSignal(string filename, bool fInverse, bool fExtendZeroes)
        {
            // n starts as L for the plain signal. For the inverse, the output is the signal and
            // the recording is a single sample of 1.0; deconvolving gives the inverse in
            // inv.correlation, with length inv.N.
            int fs = Samplerate();
            int n = L;
            double* source = pcmGenerator->data;
            // inv starts zeroed on the stack and goes to ResponseSaveOpenWave_Free at the end in
            // both branches.
            Measure.ResponseSaveOpenWave inv = new Measure.ResponseSaveOpenWave();
            if (fInverse)
            {
                // A one-sample recording taken from the address of a local, the unit impulse of
                // the comment above. It only has to live until Deconvolve has run.
                double one = 1.0;
                Module1.ResponseSaveOpenWave_SetOutput(&inv, pcmGenerator->data, L, fs);
                Module1.ResponseSaveOpenWave_SetRecording(&inv, &one, 1);
                Module1.ResponseSaveOpenWave_Deconvolve(&inv);
                n = inv.N;
                source = inv.correlation;
            }
            // The extra samples use the same DelayMS conversion as MeasureResponse. For example,
            // 500 ms at 44100 Hz gives 22050 samples after the n signal samples.
            int extra = fExtendZeroes ? (int)(Options.Field.Dev.DelayMS * fs / 1000.0) : 0;
            double* data = Module1.NewDoubles(n + extra);
            double peak = 0;
            for (int i = 0; i < n; i++)
            {
                // The inverse is rotated left by L. With L = 4 and n = 8, data[0..3] =
                // source[4..7] and data[4..7] = source[0..3]. The index stays in range while n >=
                // L.
                data[i] = fInverse ? source[(i - L + n) % n] : source[i];
                peak = Math.Max(peak, Math.Abs(data[i]));
            }
            // Only the inverse is scaled to a peak of 1; the plain signal keeps its output level.
            for (int i = 0; fInverse && i < n; i++)
                data[i] /= peak;
            Module1.WriteWave(filename, data, n + extra, fs, Options.Field.Misc.WaveFormat);
            Module1.NativeFree(data);
            Module1.ResponseSaveOpenWave_Free(&inv);
        }


        // ****************************************************
        // GUI
        // ****************************************************

        public bool PerformMeasurement(ELREVIK.Measure.Measurement* meas, string slotName)
        {
            // The same key is passed to Wait and DoNotWait. SaveToOptions runs first, so
            // MeasureResponse reads the current page values from Options.Field.
            WaitingCtrl.Wait("AudioHelper::PerformMeasurement", "Measuring " + slotName);
            SaveToOptions();
            ControlDataAnalysis cda = mainForm.analysis;
            // The time-zero flags come straight from the analysis page checkboxes, not from
            // options.
            bool fMeasured = MeasureResponse(meas, cda.timeZeroDetectCheckBox.Checked, cda.timeZeroLockCheckBox.Checked);
            // a kept stream that the measurement opened runs on, as after "Start stream"
            if (LoopbackDevice.IsOpen)
                mainForm.dev.deviceRestartStreamButton.Text = "Restart stream";
            ShowSignal();
            if (fMeasured)
            {
                mainForm.meas.recLevelAmpTextBox.Text = lastPeak.ToString("F2");
                // The peak amplitude is shown again in decibels through AmplitudeToLog and then
                // LogToDecibel.
                mainForm.meas.recLevelDBTextBox.Text = Module1.LogToDecibel(Module1.AmplitudeToLog(lastPeak)).ToString("F1");
                // The detected time-zero offset is shown on the device page, where
                // Action_TimeZeroLockUseClick can take it as the locked value.
                mainForm.dev.devDelaymsCalTextBox.Text = currentOffsetMilliSec.ToString("F1");
            }
            else
            {
                mainForm.meas.recLevelAmpTextBox.Text = "---";
                mainForm.meas.recLevelDBTextBox.Text = "---";
                mainForm.dev.devDelaymsCalTextBox.Text = "---";
            }
            // lastError wins over the success text, so a failed debug-wave write shows even when
            // fMeasured is true.
            mainForm.toolStripStatusLabel1.Text = (lastError != null) ? lastError : "Measured " + slotName;
            WaitingCtrl.DoNotWait("AudioHelper::PerformMeasurement");
            return fMeasured;
        }

        // **********************************
        // The current signal in the signal slot
        // **********************************
        private void ShowSignal()
        {
            // Before the measurement container exists there is no slot to fill.
            if (mainCtrl.container == null)
                return;
            // Slot 3 of the presenter is the one used for the signal.
            ELREVIK.Measure.Measurement* signal = mainCtrl.container.presenter[3].measPtr;
            // The signal goes in as an impulse with offset 0, at the current sample rate.
            Module1.Measurement_SetImpulse(signal, pcmGenerator->data, pcmGenerator->length, 0, Samplerate());
            Module1.Measurement_SetName(signal, SignalNames[Options.Field.Signal.SignalType]);
        }

        // **********************************
        // The signal page into the options, then a new signal in the signal slot
        // **********************************
        public void UpdateSignal()
        {
            // The order matters: the page goes into options, GenerateSignal reads the options, and
            // ShowSignal reads pcmGenerator.
            SaveSignalToOptions();
            GenerateSignal();
            ShowSignal();
        }

        private void SaveSignalToOptions()
        {
            ControlDevSignal dev = mainForm.dev;
            SignalOptions s = Options.Field.Signal;
            // The chirp radio gives 1 and square noise gives 2. Anything else, including no radio
            // checked, gives 0, the log sweep.
            s.SignalType = dev.outputChirpRadioButton.Checked ? 1 : dev.outputSqRadioButton.Checked ? 2 : 0;
            s.SignalLength = decimal.ToInt32(dev.signalMUpDown.Value);
            s.LogSweepStartFreq = decimal.ToDouble(dev.logSweepStartFreqUpDown.Value);
            s.ChirpStartFreq = decimal.ToDouble(dev.chirpStartFreqUpDown.Value);
            s.ChirpPotens = decimal.ToDouble(dev.chirpPotensUpDown.Value);
            s.SqNoiseFreq = decimal.ToDouble(dev.sqNoiseUpDown.Value);
            s.SqNoiseAmplitude = decimal.ToDouble(dev.sqNoiseAmpUpDown.Value);
            s.FadeIn = dev.signalFadeInCheckBox.Checked;
            s.FadeOut = dev.signalFadeOutCheckBox.Checked;
            s.FadeInms = (float)decimal.ToDouble(dev.signalFadeInUpDown.Value);
            s.FadeOutms = (float)decimal.ToDouble(dev.signalFadeOutUpDown.Value);
            // The page holds the level in dB. It is stored as an amplitude, and LoadFromOptions
            // converts it back to dB.
            Options.Field.Dev.OutputPCMAmplitude = (float)Module1.DecibelToAmplitude(decimal.ToDouble(dev.outputDBUpDown.Value));
        }

        public void SaveToOptions()
        {
            ControlDevSignal dev = mainForm.dev;
            ControlDataAnalysis cda = mainForm.analysis;
            DevOptions d = Options.Field.Dev;
            AnalysisOptions a = Options.Field.Analysis;
            MiscOptions misc = Options.Field.Misc;

            // SelectedIndex is stored as it is, -1 when nothing is selected. FillDevices later
            // treats any out-of-range number as 0.
            d.ApiNumber = dev.apiComboBox.SelectedIndex;
            d.InputNumber = dev.inputDevComboBox.SelectedIndex;
            d.OutputNumber = dev.outputDevComboBox.SelectedIndex;
            d.SamplerateNo = dev.sampleRateComboBox.SelectedIndex;
            d.KeepStreamActive = dev.deviceKeepStreamCheckBox.Checked;
            // The radio buttons map to a zero-based channel: input 2 gives 1, input 4 gives 3, and
            // input 1 or none gives 0.
            d.InputChannel = dev.input2RadioButton.Checked ? 1 : dev.input3RadioButton.Checked ? 2 : dev.input4RadioButton.Checked ? 3 : 0;
            d.InputInvert = dev.inputInvertCheckBox.Checked;
            // One bit per output channel. For example, outputs 1 and 3 ticked give 1 | 4 = 5.
            d.OutputChMask = (dev.output1CheckBox.Checked ? 1 : 0) | (dev.output2CheckBox.Checked ? 2 : 0)
                | (dev.output3CheckBox.Checked ? 4 : 0) | (dev.output4CheckBox.Checked ? 8 : 0);
            d.DelayMS = decimal.ToDouble(dev.recMaxDelayUpDown.Value);
            // The signal fields and the output level are saved by the same method that
            // UpdateSignal uses.
            SaveSignalToOptions();

            a.MicCalibration = dev.calMicCheckBox.Checked;
            a.DacAdcCalibration = dev.calDacAdcCheckBox.Checked;
            a.NormalizeTo0dB = cda.normalize0dBCheckBox.Checked;
            a.HighpassResult = cda.highpassResultCheckBox.Checked;
            a.ExtendToNyquist = cda.extendToNyquistCheckBox.Checked;
            a.ExtendToNyquistFreq = decimal.ToDouble(cda.extendToNyquistUpDown.Value);
            a.TimeWindowAutoApply = cda.timeWindowAutoCheckBox.Checked;
            a.MAnalysis = decimal.ToInt32(cda.saveMUpDown.Value);
            a.TimeZeroMethod = cda.timeZeroMethodComboBox.SelectedIndex;
            a.TimeZeroInterpolate = cda.timeZeroInterpolateCheckBox.Checked;

            misc.WaveFormat = mainForm.menu.waveFormatComboBox.SelectedIndex;
            misc.SaveMeasureWaves = cda.saveMeasureWavesCheckBox.Checked;
            misc.SaveMeasureOutput = cda.debugOutputTextBox.Text;
            misc.SaveMeasureRec = cda.debugRecordingTextBox.Text;
            misc.SaveMeasureCorr = cda.debugCorrTextBox.Text;
        }

        public void LoadFromOptions()
        {
            // While false, handlers such as Action_AnalysisLength ignore the change events this
            // method triggers by setting controls. It is set back to true at the end.
            fReactOnGuiChanges = false;
            ControlDevSignal dev = mainForm.dev;
            ControlDataAnalysis cda = mainForm.analysis;
            ControlMeasurements meas = mainForm.meas;
            DevOptions d = Options.Field.Dev;
            SignalOptions s = Options.Field.Signal;
            AnalysisOptions a = Options.Field.Analysis;
            MiscOptions misc = Options.Field.Misc;
            FilterOptions f = Options.Field.Filter;

            dev.apiComboBox.SelectedIndex = d.ApiNumber;
            // The API index must be selected first, because PopulateDevices reads it from the
            // combo box and also writes the fitted device numbers back into options.
            PopulateDevices();
            dev.sampleRateComboBox.SelectedIndex = d.SamplerateNo;
            // The impulse graph gets the new rate before UpdateSignalLength at the end redraws the
            // plots.
            mainCtrl.impulseGraph.SetSamplerate(Samplerate());
            dev.deviceKeepStreamCheckBox.Checked = d.KeepStreamActive;
            dev.input1RadioButton.Checked = d.InputChannel == 0;
            dev.input2RadioButton.Checked = d.InputChannel == 1;
            dev.input3RadioButton.Checked = d.InputChannel == 2;
            dev.input4RadioButton.Checked = d.InputChannel == 3;
            dev.inputInvertCheckBox.Checked = d.InputInvert;
            // no output channel at all (the default mask) plays on the first, as the page starts
            int mask = (d.OutputChMask != 0) ? d.OutputChMask : 1;
            dev.output1CheckBox.Checked = (mask & 1) != 0;
            dev.output2CheckBox.Checked = (mask & 2) != 0;
            dev.output3CheckBox.Checked = (mask & 4) != 0;
            dev.output4CheckBox.Checked = (mask & 8) != 0;
            Module1.SetClampedValue(dev.recMaxDelayUpDown, d.DelayMS);
            Module1.SetClampedValue(dev.outputAmpUpDown, d.OutputPCMAmplitude);
            // The dB box is filled from the stored amplitude, the reverse of the conversion in
            // SaveSignalToOptions.
            Module1.SetClampedValue(dev.outputDBUpDown, Module1.LogToDecibel(Module1.AmplitudeToLog(d.OutputPCMAmplitude)));

            dev.outputLogSweepRadioButton.Checked = s.SignalType == 0;
            dev.outputChirpRadioButton.Checked = s.SignalType == 1;
            dev.outputSqRadioButton.Checked = s.SignalType == 2;
            Module1.SetClampedValue(dev.logSweepStartFreqUpDown, s.LogSweepStartFreq);
            Module1.SetClampedValue(dev.chirpStartFreqUpDown, s.ChirpStartFreq);
            Module1.SetClampedValue(dev.chirpPotensUpDown, s.ChirpPotens);
            Module1.SetClampedValue(dev.sqNoiseUpDown, s.SqNoiseFreq);
            Module1.SetClampedValue(dev.sqNoiseAmpUpDown, s.SqNoiseAmplitude);
            dev.signalFadeInCheckBox.Checked = s.FadeIn;
            dev.signalFadeOutCheckBox.Checked = s.FadeOut;
            Module1.SetClampedValue(dev.signalFadeInUpDown, s.FadeInms);
            Module1.SetClampedValue(dev.signalFadeOutUpDown, s.FadeOutms);
            // Last of the signal: a change of M makes the signal from the page
            Module1.SetClampedValue(dev.signalMUpDown, s.SignalLength);

            // The frequency-window group of the measurements page. Each change
            // reads the whole group into the filter options, so the values are
            // taken first.
            bool fHighpass = f.HighpassEnabled, fLowpass = f.LowpassEnabled;
            double highpassFreq = f.HighpassFreq, lowpassFreq = f.LowpassFreq, nofTaps = f.NofTaps;
            meas.freqWindowHighpassCheckBox.Checked = fHighpass;
            meas.freqWindowLowpassCheckBox.Checked = fLowpass;
            Module1.SetClampedValue(meas.freqWindowHighpassUpDown, highpassFreq);
            Module1.SetClampedValue(meas.freqWindowLowpassUpDown, lowpassFreq);
            Module1.SetClampedValue(meas.nofTapsUpDown, nofTaps);
            // The up-downs are enabled to match the checkboxes, and the tap count only when either
            // edge is on.
            meas.freqWindowHighpassUpDown.Enabled = fHighpass;
            meas.freqWindowLowpassUpDown.Enabled = fLowpass;
            meas.nofTapsUpDown.Enabled = fHighpass || fLowpass;

            dev.calMicCheckBox.Checked = a.MicCalibration;
            // The calibrators are set directly as well as the checkboxes, because the handlers
            // that would do this ignore changes while fReactOnGuiChanges is false.
            calMic->fEnabled = a.MicCalibration;
            dev.calDacAdcCheckBox.Checked = a.DacAdcCalibration;
            calDacAdc->fEnabled = a.DacAdcCalibration;
            cda.normalize0dBCheckBox.Checked = a.NormalizeTo0dB;
            cda.highpassResultCheckBox.Checked = a.HighpassResult;
            cda.extendToNyquistCheckBox.Checked = a.ExtendToNyquist;
            Module1.SetClampedValue(cda.extendToNyquistUpDown, a.ExtendToNyquistFreq);
            cda.timeWindowAutoCheckBox.Checked = a.TimeWindowAutoApply;
            Module1.SetClampedValue(cda.saveMUpDown, a.MAnalysis);
            cda.timeZeroMethodComboBox.SelectedIndex = a.TimeZeroMethod;
            cda.timeZeroInterpolateCheckBox.Checked = a.TimeZeroInterpolate;

            mainForm.menu.waveFormatComboBox.SelectedIndex = misc.WaveFormat;
            cda.saveMeasureWavesCheckBox.Checked = misc.SaveMeasureWaves;
            cda.debugOutputTextBox.Text = misc.SaveMeasureOutput;
            cda.debugRecordingTextBox.Text = misc.SaveMeasureRec;
            cda.debugCorrTextBox.Text = misc.SaveMeasureCorr;

            // Opens the stream when the option is set, otherwise stops it, and updates the button
            // and the status text.
            UpdateKeepStreamAlive(d.KeepStreamActive);
            // m is taken from the up-down, so it matches the value the page shows.
            this.m = decimal.ToInt32(dev.signalMUpDown.Value);
            // This runs UpdateSignal, which writes the signal page back into options, regenerates
            // the signal and shows it.
            UpdateSignalLength();
            fReactOnGuiChanges = true;
        }

        /// <summary>
        /// Reopens only a stream that is already running, so new device numbers or a new rate take
        /// effect at once. A closed stream stays closed.
        /// </summary>
        private void UpdateDeviceNumbers()
        {
            if (LoopbackDevice.IsOpen)
                OpenStream();
        }

        /// <summary>
        /// The button reads "Restart stream" after an open attempt even if it failed; the status
        /// text tells the two outcomes apart.
        /// </summary>
        private void UpdateKeepStreamAlive(bool fKeepAlive)
        {
            if (fKeepAlive)
            {
                bool fOpen = OpenStream();
                mainForm.dev.deviceRestartStreamButton.Text = "Restart stream";
                mainForm.toolStripStatusLabel1.Text = fOpen ? "Audiostream running" : "The audio devices cannot be opened";
            }
            else
            {
                Module1.pAudioStopStream();
                mainForm.dev.deviceRestartStreamButton.Text = "Start stream";
                mainForm.toolStripStatusLabel1.Text = "Audiostream stopped";
            }
        }

        // **********************************
        // 2^m samples: shown in samples and msec, and a new signal
        // **********************************
        private void UpdateSignalLength()
        {
            // Example: m = 16 gives L = 65536, shown at 48000 Hz as Math.Round(1365.33) = 1365 ms.
            L = 1 << m;
            mainForm.dev.signalSamplesTextBox.Text = L.ToString();
            mainForm.dev.signalMsTextBox.Text = Math.Round(L * 1000.0 / Samplerate()).ToString();
            // UpdateSignal regenerates the signal from options, and GenerateSignal sets m and L
            // again from SignalLength.
            UpdateSignal();
            // Plots are redrawn only once both graphs exist.
            if (mainCtrl.impulseGraph != null && mainCtrl.freqGraph != null)
                mainCtrl.UpdatePlot(false);
        }

        // **********************************
        // The device lists of the selected API. The stored device numbers
        // are selected again when the new lists hold them.
        // **********************************
        private void PopulateDevices()
        {
            // The caller's flag is saved and restored, so a call from inside LoadFromOptions
            // leaves it off and other callers get their own value back.
            bool fReact = fReactOnGuiChanges;
            fReactOnGuiChanges = false;
            ControlDevSignal dev = mainForm.dev;
            DevOptions d = Options.Field.Dev;
            d.ApiNumber = dev.apiComboBox.SelectedIndex;
            Module1.StringVector_Set(inputDevs, LoopbackDevice.InputDevices(d.ApiNumber));
            Module1.StringVector_Set(outputDevs, LoopbackDevice.OutputDevices(d.ApiNumber));
            // The stored numbers are replaced by what the combo boxes actually select. A number
            // the new list does not hold becomes 0.
            d.InputNumber = FillDevices(dev.inputDevComboBox, inputDevs, d.InputNumber);
            d.OutputNumber = FillDevices(dev.outputDevComboBox, outputDevs, d.OutputNumber);
            // The ASIO control button is enabled only for API index 2.
            dev.asioControlButton.Enabled = d.ApiNumber == 2;
            fReactOnGuiChanges = fReact;
        }

        static int FillDevices(ComboBox box, StandardLibrary.StringVector* devs, int selected)
        {
            box.Items.Clear();
            for (int i = 0; i < devs->size; i++)
                box.Items.Add(Module1.NativeString_Get(devs->items + i));
            // Example: a stored 5 with three devices gives index 0, and so does a stored -1.
            box.SelectedIndex = (selected >= 0 && selected < devs->size) ? selected : 0;
            return box.SelectedIndex;
        }

        private void SetMicCalibration(bool fEnabled)
        {
            // The calibrator and the options are kept in step, so the next measurement and the
            // saved options agree.
            calMic->fEnabled = fEnabled;
            Options.Field.Analysis.MicCalibration = fEnabled;
        }

        private void SetDacAdcCalibration(bool fEnabled)
        {
            calDacAdc->fEnabled = fEnabled;
            Options.Field.Analysis.DacAdcCalibration = fEnabled;
        }

        private void SetSamplerateNo(int samplerateNo)
        {
            Options.Field.Dev.SamplerateNo = samplerateNo;
            UpdateDeviceNumbers();
            mainCtrl.impulseGraph.SetSamplerate(Samplerate());
            UpdateSignalLength();
        }


        // ****************************************************
        // Handlers
        // ****************************************************

        private void Action_AnalysisLength(Object sender, EventArgs e)
        {
            // Changes made in code while loading are ignored; the loaded value is already in
            // options.
            if (fReactOnGuiChanges)
                Options.Field.Analysis.MAnalysis = decimal.ToInt32(mainForm.analysis.saveMUpDown.Value);
        }

        private void Action_ASIOControl(Object sender, EventArgs e)
        {
            mainCtrl.dialog.ShowInfoElrevik(LoopbackDevice.ControlPanel());
        }

        private void Action_AudioDevShow(Object sender, EventArgs e)
        {
            mainCtrl.dialog.ShowInfoElrevik(LoopbackDevice.Info());
        }

        private void Action_CalMicOpen(Object sender, EventArgs e)
        {
            // Only a successful import ticks the box and enables the calibrator. A cancelled
            // dialog or an unreadable file leaves both as they were.
            if (ImportCalibration(calMic, MicCalibrationFile))
            {
                mainForm.dev.calMicCheckBox.Checked = true;
                SetMicCalibration(true);
            }
        }

        private void Action_CalDacAdcOpen(Object sender, EventArgs e)
        {
            if (ImportCalibration(calDacAdc, DacAdcCalibrationFile))
            {
                mainForm.dev.calDacAdcCheckBox.Checked = true;
                SetDacAdcCalibration(true);
            }
        }

        // **********************************
        // The DAC-ADC calibration from the last measurement, which must have
        // been made with the output looped back to the input
        // **********************************
        private void Action_CalDacAdcMake(Object sender, EventArgs e)
        {
            // An N of 0 is taken to mean no response has been analysed yet.
            if (response->N == 0)
            {
                mainCtrl.dialog.ShowInfoElrevik("Connect the output to the input and make a measurement first.");
                return;
            }
            // The calibration is built from the response kept by the last measurement with
            // MAnalysis, then saved so Initialize reads it at the next start.
            Module1.Calibrator_Make(calDacAdc, response, Options.Field.Analysis.MAnalysis);
            Module1.Calibrator_Write(calDacAdc, CalibrationFile(DacAdcCalibrationFile));
            mainForm.dev.calDacAdcCheckBox.Checked = true;
            SetDacAdcCalibration(true);
        }

        // **********************************
        // A "frequency dB [phase]" text file into c, kept for the next start
        // **********************************
        private bool ImportCalibration(Measure.Calibrator* c, string keepName)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Text file (*.txt)|*.txt|All Files (*.*)|*.*";
            openFileDialog.Title = "Import calibration (lines: frequency dB [phase])";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return false;
            // On a failed read nothing is written to the kept file, so the previous calibration
            // file stays for the next start.
            if (!Module1.Calibrator_Read(c, openFileDialog.FileName))
            {
                mainCtrl.dialog.ShowInfoElrevik("No lines \"frequency dB [phase]\" in " + openFileDialog.FileName);
                return false;
            }
            // The imported calibration is copied into the app-data folder under keepName, the file
            // Initialize reads.
            Module1.Calibrator_Write(c, CalibrationFile(keepName));
            return true;
        }

        private void Action_TimeZeroLockUseClick(Object sender, EventArgs e)
        {
            // Locks the offset measured last. MeasureResponse turns it into samples when the lock
            // checkbox is ticked.
            offsetCalibration = currentOffsetMilliSec;
            mainForm.analysis.timeZeroLockDetectTextBox.Text = offsetCalibration.ToString("F3");
            mainForm.analysis.timeZeroLockCheckBox.Checked = true;
        }

        private void Action_SaveSignalToWave(Object sender, EventArgs e)
        {
            // Both save buttons use this handler; the inverse button selects the inverse.
            bool fInverse = sender == mainForm.dev.signalInverseSaveButton;
            // Regenerating first makes the saved file match the current signal page.
            UpdateSignal();
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Wave file (*.wav)|*.wav|All Files (*.*)|*.*";
            saveFileDialog.Title = (fInverse ? "Save inverse signal" : "Save signal") + " (Settings > Format: " + mainForm.menu.waveFormatComboBox.Text + ")";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                SaveSignal(saveFileDialog.FileName, fInverse, mainForm.dev.signalSaveExtendZeroesCheckBox.Checked);
        }
    }
}
