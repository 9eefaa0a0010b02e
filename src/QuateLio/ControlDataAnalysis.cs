/*
 * Builds the "Data analysis" page entirely in code as three group boxes: options for turning a
 * recording into a response, time-zero detection with its lock, and paths for debug wave files.
 * The three static helpers place a control at fixed pixel coordinates and add it to a parent.
 * InitializeComponent stores each working control in a public field. The page attaches no event
 * handlers itself, so other code reads the controls and joins them through these fields.
 */
namespace ELREVIK.QuateLio
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	// ********************************************************
	// The "Data analysis" page: how a recording becomes a response,
	// time zero and its lock, and the debug wave files. AudioHelper
	// keeps these controls and the analysis options in step.
	// ********************************************************
	public class ControlDataAnalysis : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Public so that code outside the page can read and join them; after layout nothing in
		/// this class uses them again.
		/// </summary>
		public CheckBox normalize0dBCheckBox;
		public CheckBox highpassResultCheckBox;
		public CheckBox extendToNyquistCheckBox;
		public NumericUpDown extendToNyquistUpDown;
		public CheckBox timeWindowAutoCheckBox;
		/// <summary>
		/// Holds M of the analysis length 2^M, between 10 and 22; the start value 16 gives 2^16 =
		/// 65536.
		/// </summary>
		public NumericUpDown saveMUpDown;
		public CheckBox timeZeroDetectCheckBox;
		public ComboBox timeZeroMethodComboBox;
		public CheckBox timeZeroInterpolateCheckBox;
		public CheckBox timeZeroLockCheckBox;
		public Button timeZeroLockUseButton;
		public TextBox timeZeroLockDetectTextBox;
		public Button timeZeroLockHelpButton;
		public CheckBox saveMeasureWavesCheckBox;
		public TextBox debugOutputTextBox;
		public Button debugOutputBrowseButton;
		public TextBox debugRecordingTextBox;
		public Button debugRecordingBrowseButton;
		public TextBox debugCorrTextBox;
		public Button debugCorrBrowseButton;

		public ControlDataAnalysis()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The label sits 3 pixels below y so its text lines up with the 20-pixel-high control
		/// placed at the same y beside it.
		/// </summary>
		private static Label AddLabel(Control parent, string text, int x, int y, int width)
		{
			Label label = new Label();
			label.Location = new Point(x, y + 3);
			label.Size = new Size(width, 16);
			label.Text = text;
			parent.Controls.Add(label);
			return label;
		}

		/// <summary>
		/// Generic so the caller gets back the concrete type and can store it straight into a typed
		/// field. A null text keeps the control's own default text, which is how the text boxes,
		/// up-downs and combo box are added.
		/// </summary>
		private static T Add<T>(Control parent, T control, string text, int x, int y, int width, int height) where T : Control
		{
			control.Location = new Point(x, y);
			control.Size = new Size(width, height);
			if(text != null)
				control.Text = text;
			parent.Controls.Add(control);
			return control;
		}

		/// <summary>
		/// BeginInit and EndInit defer the range check until all three limits are set. Without
		/// them, a value such as 20000 would be checked against the control's default maximum of
		/// 100 while the limits were still changing. Every up-down added here is 70 by 20 pixels.
		/// </summary>
		private static NumericUpDown AddUpDown(Control parent, NumericUpDown upDown, int x, int y, decimal min, decimal max, decimal value)
		{
			((ISupportInitialize)upDown).BeginInit();
			upDown.Minimum = min;
			upDown.Maximum = max;
			upDown.Value = value;
			((ISupportInitialize)upDown).EndInit();
			return Add(parent, upDown, null, x, y, 70, 20);
		}

		/// <summary>
		/// The combo box starts at index 2, "First peak", and time-zero detection starts checked.
		/// The debug rows sit 24 pixels apart, at y 42, 66 and 90. Their text boxes are anchored
		/// left and right, so they stretch as the page widens, while the Browse buttons stay pinned
		/// to the right edge.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();

			// ---------------
			// Analysis of the recording
			// ---------------
			GroupBox analysisGroupBox = Add(this, new GroupBox(), "Analysis", 6, 6, 370, 160);
			normalize0dBCheckBox = Add(analysisGroupBox, new CheckBox(), "Normalize to 0 dB", 10, 20, 200, 20);
			highpassResultCheckBox = Add(analysisGroupBox, new CheckBox(), "Highpass result (below the signal's start frequency)", 10, 42, 350, 20);
			extendToNyquistCheckBox = Add(analysisGroupBox, new CheckBox(), "Extend to Nyquist above [Hz]", 10, 64, 220, 20);
			extendToNyquistUpDown = AddUpDown(analysisGroupBox, new NumericUpDown(), 240, 63, 1000, 96000, 20000);
			timeWindowAutoCheckBox = Add(analysisGroupBox, new CheckBox(), "Auto time-window (gating)", 10, 86, 220, 20);
			AddLabel(analysisGroupBox, "Analysis length 2^M, M =", 10, 110, 200);
			saveMUpDown = AddUpDown(analysisGroupBox, new NumericUpDown(), 240, 110, 10, 22, 16);

			// ---------------
			// Time zero
			// ---------------
			GroupBox timeZeroGroupBox = Add(this, new GroupBox(), "Time zero", 6, 172, 370, 100);
			timeZeroDetectCheckBox = Add(timeZeroGroupBox, new CheckBox(), "Detect time zero", 10, 20, 200, 20);
			timeZeroDetectCheckBox.Checked = true;
			AddLabel(timeZeroGroupBox, "Method", 10, 45, 60);
			timeZeroMethodComboBox = Add(timeZeroGroupBox, new ComboBox(), null, 80, 44, 160, 21);
			timeZeroMethodComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			timeZeroMethodComboBox.Items.AddRange(new object[] {
				"First postive peak", "Highest postive peak", "First peak", "Largest Peak", "Causal Impulse" });
			timeZeroMethodComboBox.SelectedIndex = 2;
			timeZeroInterpolateCheckBox = Add(timeZeroGroupBox, new CheckBox(), "Interpolate", 10, 70, 200, 20);

			GroupBox lockGroupBox = Add(this, new GroupBox(), "Time zero locked", 382, 172, 390, 100);
			timeZeroLockCheckBox = Add(lockGroupBox, new CheckBox(), "Locked", 10, 20, 80, 20);
			timeZeroLockUseButton = Add(lockGroupBox, new Button(), "Use", 100, 18, 60, 23);
			AddLabel(lockGroupBox, "Time zero [ms]", 10, 48, 100);
			timeZeroLockDetectTextBox = Add(lockGroupBox, new TextBox(), null, 120, 47, 100, 20);
			timeZeroLockDetectTextBox.ReadOnly = true;
			timeZeroLockHelpButton = Add(lockGroupBox, new Button(), "?", 240, 18, 30, 23);

			// ---------------
			// Debug wave files
			// ---------------
			GroupBox debugGroupBox = Add(this, new GroupBox(), "Debug wave files", 6, 278, 766, 120);
			saveMeasureWavesCheckBox = Add(debugGroupBox, new CheckBox(), "Save the waves of every measurement", 10, 18, 300, 20);
			string[] names = { "Output", "Recording", "Correlation" };
			TextBox[] boxes = new TextBox[3];
			Button[] buttons = new Button[3];
			for(int i = 0; i < 3; i++)
			{
				AddLabel(debugGroupBox, names[i], 10, 42 + 24 * i, 80);
				boxes[i] = Add(debugGroupBox, new TextBox(), null, 95, 42 + 24 * i, 580, 20);
				boxes[i].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				buttons[i] = Add(debugGroupBox, new Button(), "Browse", 680, 41 + 24 * i, 75, 22);
				buttons[i].Anchor = AnchorStyles.Top | AnchorStyles.Right;
			}
			debugOutputTextBox = boxes[0];
			debugRecordingTextBox = boxes[1];
			debugCorrTextBox = boxes[2];
			debugOutputBrowseButton = buttons[0];
			debugRecordingBrowseButton = buttons[1];
			debugCorrBrowseButton = buttons[2];
			debugGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

			this.Name = "ControlDataAnalysis";
			this.Size = new Size(784, 495);
			this.ResumeLayout(false);
		}
	}
}
