using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELREVIK.GuiHelper
{
	public class NumericTextBox
	{
		public void SetValue(double v) { }
		public void SetValue(decimal v) { }
		public double GetValue() { return 0; }
		public int GetValueInt() { return 0; }
	}
	public static class WaitingCtrl
	{
		public static void Wait(string key, string message) { }
		public static void DoNotWait(string key) { }
	}
	public class Dialog : IDisposable
	{
		public Dialog(string title) { }
		public void ShowInfoElrevik(string text) { }
		public void Dispose() { }
	}
}
namespace ELREVIK.Version
{
	public class Updater : IDisposable
	{
		public Updater(string url, string product, ELREVIK.GuiHelper.Dialog dialog) { }
		public void Dispose() { }
	}
}
namespace ELREVIK.MeasureGraphics
{
	public class ColorCtrl : IDisposable
	{
		public Color GetColor() { return Color.Black; }
		public void SetColor(Color c) { }
		public void AssignControl(Panel p, bool a, bool b) { }
		public void AssignClickControl(Panel p, bool a, bool b) { }
		public void Dispose() { }
	}
}
namespace ELREVIK
{
	public class ControlVerticalUpDown : UserControl
	{
		public double Increment, Min, Max;
		public double Value { get; set; }
		public bool SideBySide { get; set; }
		public event EventHandler ValueChangedByUpDown;
	}
	public class ControlMeasPresenter : UserControl
	{
		public string Identifier { get; set; }
		public bool ImportExportButtons { get; set; }
		public bool OptionsToClearButton { get; set; }
		public Button measureButton, importButton, exportButton, optionsButton;
		public CheckBox plotCheckBox;
		public ComboBox listComboBox;
		public NumericUpDown slotUpDown;
		public Label infoLabel, info2Label;
		public Panel colorPanel;
	}
	public class ControlFilename : UserControl
	{
		public string ActionText { get; set; }
		public string Filter { get; set; }
		public string Label { get; set; }
		public string Path { get; set; }
		public event EventHandler ActionEvent;
	}
}
namespace ELREVIK.QuateLio
{
	public class Form1 : Form
	{
		public ControlMeasurements meas;
		public ControlMenu menu;
		public ControlDevSignal dev;
		public ControlDataAnalysis analysis;
		public ToolStripStatusLabel toolStripStatusLabel1;
		public ToolTip toolTip;
		public TabControl mainTabControl;
	}
	public class ControlDataAnalysis : UserControl
	{
		public CheckBox normalize0dBCheckBox, highpassResultCheckBox, extendToNyquistCheckBox, timeWindowAutoCheckBox, timeZeroDetectCheckBox,
			timeZeroInterpolateCheckBox, timeZeroLockCheckBox, saveMeasureWavesCheckBox;
		public ComboBox timeZeroMethodComboBox;
		public TextBox timeZeroLockDetectTextBox, debugOutputTextBox, debugRecordingTextBox, debugCorrTextBox;
		public NumericUpDown saveMUpDown, extendToNyquistUpDown;
		public Button timeZeroLockUseButton, timeZeroLockHelpButton, debugOutputBrowseButton, debugRecordingBrowseButton, debugCorrBrowseButton;
	}
	public class FormSplashScreen : Form
	{
		public Label versionLabel = new Label(), statusLabel = new Label();
	}
	public class FormNormalizationDialog : Form
	{
		public NumericUpDown maxDBUpDown, phaseHideDBUpDown, distortionHideDBUpDown;
	}
}
