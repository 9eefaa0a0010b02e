using ELREVIK.QuateLio.Conf;
using System;
using System.Windows.Forms;

namespace ELREVIK.QuateLio
{
    unsafe internal partial class AudioHelper
    {
        const string Todo = "Measuring: signals, the loopback sound-device stand-in, deconvolution, calibration, Device & Signal and Data analysis pages";

        private void Initialize() { }
        private void Free() { }
        public bool PerformMeasurement(ELREVIK.Measure.Measurement* m, string slotName) { throw new NotImplementedException(Todo); }
        public void SaveToOptions() { }
        public void LoadFromOptions() { fReactOnGuiChanges = true; }
        private void UpdateDeviceNumbers() { throw new NotImplementedException(Todo); }
        private void UpdateKeepStreamAlive(bool flag) { throw new NotImplementedException(Todo); }
        private void UpdateSignalLength() { throw new NotImplementedException(Todo); }
        private void PopulateDevices() { throw new NotImplementedException(Todo); }
        private void SetMicCalibration(bool flag) { throw new NotImplementedException(Todo); }
        private void SetDacAdcCalibration(bool flag) { throw new NotImplementedException(Todo); }
        private void SetSamplerateNo(int n) { throw new NotImplementedException(Todo); }

        private void Action_AnalysisLength(Object sender, EventArgs e) { throw new NotImplementedException(Todo); }
        private void Action_ASIOControl(Object sender, EventArgs e) { throw new NotImplementedException(Todo); }
        private void Action_AudioDevShow(Object sender, EventArgs e) { throw new NotImplementedException(Todo); }
        private void Action_CalMicOpen(Object sender, EventArgs e) { throw new NotImplementedException(Todo); }
        private void Action_CalDacAdcOpen(Object sender, EventArgs e) { throw new NotImplementedException(Todo); }
        private void Action_CalDacAdcMake(Object sender, EventArgs e) { throw new NotImplementedException(Todo); }
        private void Action_TimeZeroLockUseClick(Object sender, EventArgs e) { throw new NotImplementedException(Todo); }
        private void Action_SaveSignalToWave(Object sender, EventArgs e) { throw new NotImplementedException(Todo); }
    }
}
