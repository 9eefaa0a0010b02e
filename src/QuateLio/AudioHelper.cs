/*
 * Connects the device, signal, analysis and menu controls of the main form to handlers that copy
 * the chosen values into Options.Field and then call other members of this class, such as
 * UpdateDeviceNumbers, UpdateKeepStreamAlive, UpdateSignalLength and SetSamplerateNo. The
 * constructor takes the form from MainCtrl.mainForm and runs Initialize. InitializeGuiObjects must
 * then run once to subscribe the handlers; each further call subscribes them all again. Most
 * handlers return at once while fReactOnGuiChanges is false, so code that sets control values
 * itself can clear the flag to keep those writes from being handled as user input. Dispose(true)
 * calls Free.
 */
using ELREVIK.QuateLio.Conf;
using System;
using System.Windows.Forms;

namespace ELREVIK.QuateLio
{
    unsafe internal partial class AudioHelper : System.IDisposable
    {
        // helper
        private MainCtrl mainCtrl;
        private Form1 mainForm;
        /// <summary>
        /// Gate read by most handlers: while it is false, control events are ignored.
        /// Action_StreamRestart and Action_OutputDBFSChanged clear it while they write to controls
        /// themselves, and set it to true when they finish, whatever its value was before.
        /// </summary>
        private bool fReactOnGuiChanges;

        // audio control
        private StandardLibrary.StringVector* inputDevs;

        /// <summary>
        /// Unmanaged pointers, which is why the class is declared unsafe.
        /// </summary>
        private StandardLibrary.StringVector* outputDevs;
        private PAudioII.SineSweepSingle* chirp;
        private PAudioII.SquareNoise* sqNoise;
        private PAudioII.SineLogSweep* logSweep;
        private PAudioII.PCMGenerator* pcmGenerator;
        public Measure.ResponseSaveOpenWave* response;

        // signal generation
        private int m;
        private int L;
        private double offsetCalibration;
        private double currentOffsetMilliSec;

        // frequencies for the frequency plot
        private StandardLibrary.DoubleVector* freq;

        // calibration
        private Measure.Calibrator* calMic;
        private Measure.Calibrator* calDacAdc;

        /// <summary>
        /// The form is read from the static MainCtrl.mainForm rather than from mainCtrlIn, so that
        /// field must already be set before an AudioHelper is built.
        /// </summary>
        public AudioHelper(MainCtrl mainCtrlIn)
        {
            this.mainCtrl = mainCtrlIn;
            this.mainForm = MainCtrl.mainForm;
            this.Initialize();
        }

        /// <summary>
        /// Puts "---" placeholders in the result boxes and subscribes the handlers. Several
        /// controls share one handler. The three debug browse buttons and the two level up-downs
        /// are told apart by sender. The record meter button and menu item, the reinitialize button
        /// and API combo, and the two signal save buttons are each wired to a single handler.
        /// </summary>
        public void InitializeGuiObjects()
        {
            // results
            mainForm.meas.recLevelAmpTextBox.Text = "---";
            mainForm.meas.recLevelDBTextBox.Text = "---";
            mainForm.dev.devDelaymsCalTextBox.Text = "---";
            mainForm.analysis.timeZeroLockDetectTextBox.Text = "---";

            // buttons
            mainForm.dev.deviceKeepStreamCheckBox.Click += Action_KeepStreamAliveClick;
            mainForm.dev.recordMeterButton.Click += Action_RecordMeter;
            mainForm.menu.recordMeter.Click += Action_RecordMeter;
            mainForm.dev.outputDevComboBox.SelectedIndexChanged += Action_DeviceChanged;
            mainForm.dev.inputDevComboBox.SelectedIndexChanged += Action_DeviceChanged;
            mainForm.dev.signalMUpDown.ValueChanged += Action_MChanged;
            mainForm.analysis.saveMUpDown.ValueChanged += Action_AnalysisLength;
            mainForm.dev.asioControlButton.Click += Action_ASIOControl;
            mainForm.dev.devReinitialize.Click += Action_AudioReinitialize;
            mainForm.dev.apiComboBox.SelectedIndexChanged += Action_AudioReinitialize;
            mainForm.dev.devShowInfoButton.Click += Action_AudioDevShow;
            mainForm.dev.outputAmpUpDown.ValueChanged += Action_OutputDBFSChanged;
            mainForm.dev.outputDBUpDown.ValueChanged += Action_OutputDBFSChanged;
            mainForm.menu.waveFormatComboBox.SelectedIndexChanged += Action_SettingsChanged;
            mainForm.dev.sampleRateComboBox.SelectedIndexChanged += Action_SamplerateChanged;

            mainForm.dev.calMicCheckBox.Click += Action_CalMicClick;
            mainForm.dev.calMicImportButton.Click += Action_CalMicOpen;
            mainForm.dev.calDacAdcCheckBox.Click += Action_CalDacAdcClick;
            mainForm.dev.calDacAdcImportButton.Click += Action_CalDacAdcOpen;
            mainForm.dev.calDacAdcMakeButton.Click += Action_CalDacAdcMake;

            mainForm.analysis.timeZeroLockUseButton.Click += Action_TimeZeroLockUseClick;
            mainForm.analysis.timeZeroLockHelpButton.Click += Action_TimeZeroLockHelpClick;

            mainForm.dev.deviceRestartStreamButton.Click += Action_StreamRestart;
            mainForm.dev.signalSaveButton.Click += Action_SaveSignalToWave;
            mainForm.dev.signalInverseSaveButton.Click += Action_SaveSignalToWave;
            mainForm.analysis.debugOutputBrowseButton.Click += Action_DebugInOutBrowse;
            mainForm.analysis.debugRecordingBrowseButton.Click += Action_DebugInOutBrowse;
            mainForm.analysis.debugCorrBrowseButton.Click += Action_DebugInOutBrowse;
        }

        private void Action_DeviceChanged(Object sender, EventArgs e)
        {
            if (fReactOnGuiChanges == true)
            {
                // Both indexes are stored even though only one combo fired, so Options always
                // holds the pair that is shown. An empty combo's SelectedIndex of -1 is stored as
                // it is.
                Options.Field.Dev.InputNumber = mainForm.dev.inputDevComboBox.SelectedIndex;
                Options.Field.Dev.OutputNumber = mainForm.dev.outputDevComboBox.SelectedIndex;
                this.UpdateDeviceNumbers();
            }
        }

        private void Action_KeepStreamAliveClick(Object sender, EventArgs e)
        {
            if (fReactOnGuiChanges == true)
            {
                // The checkbox state is applied to the stream first and only then recorded in
                // Options.
                this.UpdateKeepStreamAlive(mainForm.dev.deviceKeepStreamCheckBox.Checked);
                Options.Field.Dev.KeepStreamActive = mainForm.dev.deviceKeepStreamCheckBox.Checked;
            }
        }

        /// <summary>
        /// This handler is not gated. It stops the current block, then forces keep-stream on in
        /// Options, in the checkbox and on the stream, with the gate cleared around the checkbox
        /// write.
        /// </summary>
        private void Action_StreamRestart(Object sender, EventArgs e)
        {
            fReactOnGuiChanges = false;
            Module1.pAudioStopBlock(Module1.pAudioGetHandle());
            Options.Field.Dev.KeepStreamActive = true;
            mainForm.dev.deviceKeepStreamCheckBox.Checked = true;
            this.UpdateKeepStreamAlive(true);
            fReactOnGuiChanges = true;
        }

        private void Action_MChanged(Object sender, EventArgs e)
        {
            // This handler is not gated, so every value change, including one set from code,
            // updates m and recomputes the signal length. decimal.ToInt32 truncates toward zero,
            // so 14.9 gives 14.
            this.m = decimal.ToInt32(mainForm.dev.signalMUpDown.Value);
            this.UpdateSignalLength();
        }

        /// <summary>
        /// Toggles the level meter. Before VUMeterCtrl.Show, keep-stream is forced on in Options,
        /// the checkbox and the stream. Hiding the meter leaves that setting as it is.
        /// </summary>
        private void Action_RecordMeter(Object sender, EventArgs e)
        {
            if (VUMeterCtrl.Visible())
            {
                VUMeterCtrl.Hide();
            }
            else
            {
                Options.Field.Dev.KeepStreamActive = true;
                mainForm.dev.deviceKeepStreamCheckBox.Checked = true;
                this.UpdateKeepStreamAlive(true);


                VUMeterCtrl.Show();
            }
        }

        /// <summary>
        /// Stops the block and then the stream, and marks the restart button and status bar as
        /// stopped. Only after that are the device lists refilled and the device numbers reapplied.
        /// </summary>
        private void Action_AudioReinitialize(Object sender, EventArgs e)
        {
            if (fReactOnGuiChanges)
            {
                Module1.pAudioGetHandle();
                Module1.pAudioStopBlock(Module1.pAudioGetHandle());

                mainForm.dev.deviceRestartStreamButton.Text = "Start stream";
                mainForm.toolStripStatusLabel1.Text = "Audiostream stopped";

                Module1.pAudioStopStream();
                this.PopulateDevices();
                this.UpdateDeviceNumbers();
            }
        }

        private void Action_CalMicClick(Object sender, EventArgs e)
        {
            this.SetMicCalibration(mainForm.dev.calMicCheckBox.Checked);
        }

        private void Action_CalDacAdcClick(Object sender, EventArgs e)
        {
            this.SetDacAdcCalibration(mainForm.dev.calDacAdcCheckBox.Checked);
        }

        private void Action_SamplerateChanged(Object sender, EventArgs e)
        {
            if (fReactOnGuiChanges)
            {
                // The combo index is passed, not a rate value.
                this.SetSamplerateNo(mainForm.dev.sampleRateComboBox.SelectedIndex);
            }
        }

        private void Action_SettingsChanged(Object sender, EventArgs e)
        {
            if (fReactOnGuiChanges)
            {
                // Closes the Settings drop-down once a format is picked. The format is stored as
                // its combo index.
                mainForm.menu.settingsMenu.HideDropDown();
                Options.Field.Misc.WaveFormat = mainForm.menu.waveFormatComboBox.SelectedIndex;
            }
        }

        /// <summary>
        /// The chosen path goes into the text box that matches sender and is selected there;
        /// cancelling leaves all three boxes unchanged. The dialog opens in the parent of the
        /// per-user application data folder. CheckFileExists is off so that a new file name is
        /// accepted, and the title shows the current wave format text.
        /// </summary>
        private void Action_DebugInOutBrowse(Object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Wave file (*.wav)|*.wav|"
                            + "All Files (*.*)|*.*";
            saveFileDialog.Title = "Save as wave file (Settings > Format: " + mainForm.menu.waveFormatComboBox.Text + ")";

            String debugDir = System.IO.Directory.GetParent(Application.UserAppDataPath).FullName;
            saveFileDialog.InitialDirectory = debugDir;
            saveFileDialog.CheckFileExists = false;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ControlDataAnalysis cda = mainForm.analysis;
                if (sender == cda.debugRecordingBrowseButton)
                {
                    TextBox debugTextBox = mainForm.analysis.debugRecordingTextBox;
                    debugTextBox.Text = saveFileDialog.FileName;
                    debugTextBox.SelectAll();
                }
                else if (sender == cda.debugOutputBrowseButton)
                {
                    TextBox debugTextBox = mainForm.analysis.debugOutputTextBox;
                    debugTextBox.Text = saveFileDialog.FileName;
                    debugTextBox.SelectAll();
                }
                else if (sender == cda.debugCorrBrowseButton)
                {
                    TextBox debugTextBox = mainForm.analysis.debugCorrTextBox;
                    debugTextBox.Text = saveFileDialog.FileName;
                    debugTextBox.SelectAll();
                }
            }
            saveFileDialog.Dispose();
        }

        /// <summary>
        /// Keeps the amplitude and dB up-downs in step. When the amplitude box fired, its value is
        /// converted to dB and capped at 0, so an amplitude whose dB value is +2 sets the dB box to
        /// 0. In both cases the amplitude is then recomputed from the dB box and written back, so
        /// the dB box decides the stored OutputPCMAmplitude.
        /// </summary>
        private void Action_OutputDBFSChanged(Object sender, EventArgs e)
        {
            if (fReactOnGuiChanges)
            {
                double dB;
                double amplitude;
                // Cleared before the other up-down is written, so that box's ValueChanged, which
                // also lands here, returns at once instead of converting back again.
                fReactOnGuiChanges = false;
                ControlDevSignal dev = mainForm.dev;
                if (sender == dev.outputAmpUpDown)
                {
                    dB = Module1.AmplitudeToLog(decimal.ToDouble(dev.outputAmpUpDown.Value));
                    dB = Module1.LogToDecibel(dB);
                    if (dB > 0.0)
                    {
                        dB = 0.0;
                    }
                    Module1.SetClampedValue(mainForm.dev.outputDBUpDown, dB);
                }
                amplitude = Module1.DecibelToAmplitude(decimal.ToDouble(mainForm.dev.outputDBUpDown.Value));
                Module1.SetClampedValue(mainForm.dev.outputAmpUpDown, amplitude);
                // Stored as float, so only about seven significant digits are kept.
                Options.Field.Dev.OutputPCMAmplitude = (float)amplitude;
                fReactOnGuiChanges = true;
            }
        }

        private void Action_TimeZeroLockHelpClick(Object sender, EventArgs e)
        {
            // Fixed text only; nothing here reads or changes state.
            mainCtrl.dialog.ShowInfoElrevik("Instructions in how to use 'Time zero locked' (Time alignment)\n\n\n" +
                                  "1. 'Device & Signal' > 'Keep in/out stream active' must be checked\n\n" +
                                  "2. 'Data analysis' > 'Detect time zero' must be checked\n\n" +
                                  "3. Make a measurement\n\n" +
                                  "4. 'Data analysis' > 'Time zero locked' > Click 'Use'\n\n" +
                                  "5. Reproduce mesurement to see that the time lock works\n\n" +
                                  "6. Make new measurements for other drivers/positions");
        }


        /// <summary>
        /// With disposing false nothing is released. Free runs only through the public Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                this.Free();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Tells the runtime not to run a finalizer for this object.
            GC.SuppressFinalize(this);
        }
    }
}
