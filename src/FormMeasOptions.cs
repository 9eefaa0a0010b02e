/*
 * Holds a tool window of measurement settings: a normalization offset and invert flag, a time-zero
 * offset with its step and detection method, a choice between raw response, time gating and 1/N
 * octave smoothing, and highpass and lowpass bands. The controls are public so other code can read
 * and set them. The form's own handlers only enable dependent inputs and set the offset step. A
 * user's close hides the form, so its values persist between showings, and two methods show or
 * hide a group while resizing the form to match.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
namespace ELREVIK
{
    public class FormMeasOptions : System.Windows.Forms.Form
    {
        public NumericUpDown frSmoothNUpDown;
        public NumericUpDown shiftDBUpDown;
        public Label label5;
        public GroupBox timeWindowGroupBox;
        public RadioButton frSmoothRadioButton;
        public RadioButton timeWindowRadioButton;
        public Button timeWindowAutoButton;
        public Label label1;
        public NumericUpDown timeWindowEndUpDown;
        public GroupBox normGroupBox;
        private GroupBox groupBox2;
        public TextBox noteTextBox;
        public GroupBox timeOffsetGroupBox;
        public GroupBox frSmoothGroupBox;
        public NumericUpDown timeWindowStartUpDown;
        public Label label3;
        public Label timeWindowUnitLabel;
        public Label totalRespSmoothFactorLabel;
        public Button closeButton;
        public Panel colorPanel;
        public CheckBox timeStartLockedCheckBox;
        public Button clearButton;
        public GroupBox passGroupBox;
        public NumericUpDown lowpassUpDown;
        public CheckBox lowpassCheckBox;
        public CheckBox highpassCheckBox;
        public NumericUpDown highpassUpDown;
        public Button timeZeroAutoDetectButton;
        public NumericUpDown timeOffsetUpDown;
        public Label label7;
        public Panel modifyPanel;
        public NumericUpDown lowpassLUpDown;
        public NumericUpDown highpassLUpDown;
        public Label label6;
        public Label label4;
        public DomainUpDown timeOffsetIncDomain;
        public Label label8;
        public ComboBox timeZeroMethodComboBox;
        public Button infoButton;
        public RadioButton frSmoothAmpRadioButton;
        public RadioButton frSmoothComplexRadioButton;
        public RadioButton rawResponseRadioButton;
        public CheckBox ampInvertedCheckBox;
        private System.ComponentModel.Container components = null;
        // Both group boxes start shown. Their own Visible reads false while the form is hidden, so
        // what was asked for last is kept here.
        private bool fPassGroupBoxShown = true, fFRSmoothShown = true;

        /// <summary>
        /// Index 3 is the "1,000" entry, which the exponent rule in
        /// timeOffsetIncDomain_SelectedItemChanged maps to a step of 10^0 = 1. Index 4 picks
        /// "Causal Impulse" as the starting time-zero method.
        /// </summary>
        public FormMeasOptions()
        {
            this.InitializeComponent();
            this.timeOffsetIncDomain.SelectedIndex = 3;
            this.timeZeroMethodComboBox.SelectedIndex = 4;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The int arrays are decimal bits with scale in bits 16 to 23 and sign in bit 31. So
        /// {5,0,0,65536} is 0.5, and a last element of -2147483648 negates the value.
        /// frSmoothNUpDown therefore spans 0.5 to 50 from 10, and shiftDBUpDown spans -99 to 99 in
        /// 0.5 steps from 88. Raw response starts checked, so both option groups start disabled.
        /// </summary>
        [DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            this.frSmoothNUpDown = new NumericUpDown();
            this.shiftDBUpDown = new NumericUpDown();
            this.label5 = new Label();
            this.timeWindowGroupBox = new GroupBox();
            this.timeStartLockedCheckBox = new CheckBox();
            this.timeWindowAutoButton = new Button();
            this.timeWindowUnitLabel = new Label();
            this.timeWindowStartUpDown = new NumericUpDown();
            this.label3 = new Label();
            this.label1 = new Label();
            this.timeWindowEndUpDown = new NumericUpDown();
            this.timeWindowRadioButton = new RadioButton();
            this.frSmoothRadioButton = new RadioButton();
            this.normGroupBox = new GroupBox();
            this.ampInvertedCheckBox = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.colorPanel = new Panel();
            this.noteTextBox = new TextBox();
            this.timeOffsetGroupBox = new GroupBox();
            this.timeZeroMethodComboBox = new ComboBox();
            this.timeOffsetIncDomain = new DomainUpDown();
            this.timeZeroAutoDetectButton = new Button();
            this.timeOffsetUpDown = new NumericUpDown();
            this.label7 = new Label();
            this.label8 = new Label();
            this.frSmoothGroupBox = new GroupBox();
            this.frSmoothComplexRadioButton = new RadioButton();
            this.frSmoothAmpRadioButton = new RadioButton();
            this.totalRespSmoothFactorLabel = new Label();
            this.closeButton = new Button();
            this.clearButton = new Button();
            this.passGroupBox = new GroupBox();
            this.label6 = new Label();
            this.label4 = new Label();
            this.lowpassLUpDown = new NumericUpDown();
            this.highpassLUpDown = new NumericUpDown();
            this.highpassCheckBox = new CheckBox();
            this.highpassUpDown = new NumericUpDown();
            this.lowpassCheckBox = new CheckBox();
            this.lowpassUpDown = new NumericUpDown();
            this.modifyPanel = new Panel();
            this.rawResponseRadioButton = new RadioButton();
            this.infoButton = new Button();
            ((ISupportInitialize)this.frSmoothNUpDown).BeginInit();
            ((ISupportInitialize)this.shiftDBUpDown).BeginInit();
            this.timeWindowGroupBox.SuspendLayout();
            ((ISupportInitialize)this.timeWindowStartUpDown).BeginInit();
            ((ISupportInitialize)this.timeWindowEndUpDown).BeginInit();
            this.normGroupBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.timeOffsetGroupBox.SuspendLayout();
            ((ISupportInitialize)this.timeOffsetUpDown).BeginInit();
            this.frSmoothGroupBox.SuspendLayout();
            this.passGroupBox.SuspendLayout();
            ((ISupportInitialize)this.lowpassLUpDown).BeginInit();
            ((ISupportInitialize)this.highpassLUpDown).BeginInit();
            ((ISupportInitialize)this.highpassUpDown).BeginInit();
            ((ISupportInitialize)this.lowpassUpDown).BeginInit();
            this.modifyPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // frSmoothNUpDown
            //
            this.frSmoothNUpDown.DecimalPlaces = 1;
            this.frSmoothNUpDown.Location = new System.Drawing.Point(141, 15);
            this.frSmoothNUpDown.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.frSmoothNUpDown.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.frSmoothNUpDown.Name = "frSmoothNUpDown";
            this.frSmoothNUpDown.RightToLeft = RightToLeft.No;
            this.frSmoothNUpDown.Size = new System.Drawing.Size(45, 20);
            this.frSmoothNUpDown.TabIndex = 8;
            this.frSmoothNUpDown.TabStop = false;
            this.frSmoothNUpDown.TextAlign = HorizontalAlignment.Right;
            this.frSmoothNUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            //
            // shiftDBUpDown
            //
            this.shiftDBUpDown.DecimalPlaces = 1;
            this.shiftDBUpDown.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.shiftDBUpDown.Location = new System.Drawing.Point(162, 20);
            this.shiftDBUpDown.Margin = new System.Windows.Forms.Padding(0);
            this.shiftDBUpDown.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.shiftDBUpDown.Minimum = new decimal(new int[] { 99, 0, 0, -2147483648 });
            this.shiftDBUpDown.Name = "shiftDBUpDown";
            this.shiftDBUpDown.Size = new System.Drawing.Size(53, 20);
            this.shiftDBUpDown.TabIndex = 2;
            this.shiftDBUpDown.TextAlign = HorizontalAlignment.Right;
            this.shiftDBUpDown.Value = new decimal(new int[] { 88, 0, 0, 0 });
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(103, 24);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 75;
            this.label5.Text = "Offset [dB]:";
            //
            // timeWindowGroupBox
            //
            this.timeWindowGroupBox.Controls.Add(this.timeStartLockedCheckBox);
            this.timeWindowGroupBox.Controls.Add(this.timeWindowAutoButton);
            this.timeWindowGroupBox.Controls.Add(this.timeWindowUnitLabel);
            this.timeWindowGroupBox.Controls.Add(this.timeWindowStartUpDown);
            this.timeWindowGroupBox.Controls.Add(this.label3);
            this.timeWindowGroupBox.Controls.Add(this.label1);
            this.timeWindowGroupBox.Controls.Add(this.timeWindowEndUpDown);
            this.timeWindowGroupBox.Enabled = false;
            this.timeWindowGroupBox.Location = new System.Drawing.Point(0, 171);
            this.timeWindowGroupBox.Margin = new System.Windows.Forms.Padding(1);
            this.timeWindowGroupBox.Name = "timeWindowGroupBox";
            this.timeWindowGroupBox.Size = new System.Drawing.Size(220, 75);
            this.timeWindowGroupBox.TabIndex = 6;
            this.timeWindowGroupBox.TabStop = false;
            //
            // timeStartLockedCheckBox
            //
            this.timeStartLockedCheckBox.AutoSize = true;
            this.timeStartLockedCheckBox.Checked = true;
            this.timeStartLockedCheckBox.CheckState = CheckState.Checked;
            this.timeStartLockedCheckBox.Location = new System.Drawing.Point(7, 27);
            this.timeStartLockedCheckBox.Margin = new System.Windows.Forms.Padding(1);
            this.timeStartLockedCheckBox.Name = "timeStartLockedCheckBox";
            this.timeStartLockedCheckBox.Size = new System.Drawing.Size(84, 17);
            this.timeStartLockedCheckBox.TabIndex = 4;
            this.timeStartLockedCheckBox.Text = "From locked";
            this.timeStartLockedCheckBox.UseVisualStyleBackColor = true;
            this.timeStartLockedCheckBox.Visible = false;
            this.timeStartLockedCheckBox.Click += new EventHandler(this.timeStartLockedCheckBox_Click);
            //
            // timeWindowAutoButton
            //
            this.timeWindowAutoButton.Location = new System.Drawing.Point(7, 49);
            this.timeWindowAutoButton.Margin = new System.Windows.Forms.Padding(1);
            this.timeWindowAutoButton.Name = "timeWindowAutoButton";
            this.timeWindowAutoButton.Size = new System.Drawing.Size(80, 21);
            this.timeWindowAutoButton.TabIndex = 6;
            this.timeWindowAutoButton.Text = "Auto detect";
            this.timeWindowAutoButton.UseVisualStyleBackColor = true;
            //
            // timeWindowUnitLabel
            //
            this.timeWindowUnitLabel.AutoSize = true;
            this.timeWindowUnitLabel.Location = new System.Drawing.Point(160, 10);
            this.timeWindowUnitLabel.Margin = new System.Windows.Forms.Padding(1);
            this.timeWindowUnitLabel.Name = "timeWindowUnitLabel";
            this.timeWindowUnitLabel.Size = new System.Drawing.Size(51, 13);
            this.timeWindowUnitLabel.TabIndex = 66;
            this.timeWindowUnitLabel.Text = "[samples]";
            //
            // timeWindowStartUpDown
            //
            this.timeWindowStartUpDown.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.timeWindowStartUpDown.Location = new System.Drawing.Point(132, 27);
            this.timeWindowStartUpDown.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.timeWindowStartUpDown.Minimum = new decimal(new int[] { 9999999, 0, 0, -2147483648 });
            this.timeWindowStartUpDown.Name = "timeWindowStartUpDown";
            this.timeWindowStartUpDown.Size = new System.Drawing.Size(80, 20);
            this.timeWindowStartUpDown.TabIndex = 8;
            this.timeWindowStartUpDown.TextAlign = HorizontalAlignment.Right;
            this.timeWindowStartUpDown.Value = new decimal(new int[] { 12345, 0, 0, 0 });
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(93, 53);
            this.label3.Margin = new System.Windows.Forms.Padding(1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 67;
            this.label3.Text = "To:";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(93, 29);
            this.label1.Margin = new System.Windows.Forms.Padding(1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 60;
            this.label1.Text = "From:";
            //
            // timeWindowEndUpDown
            //
            this.timeWindowEndUpDown.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.timeWindowEndUpDown.Location = new System.Drawing.Point(132, 51);
            this.timeWindowEndUpDown.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.timeWindowEndUpDown.Minimum = new decimal(new int[] { 9999999, 0, 0, -2147483648 });
            this.timeWindowEndUpDown.Name = "timeWindowEndUpDown";
            this.timeWindowEndUpDown.Size = new System.Drawing.Size(80, 20);
            this.timeWindowEndUpDown.TabIndex = 10;
            this.timeWindowEndUpDown.TextAlign = HorizontalAlignment.Right;
            this.timeWindowEndUpDown.Value = new decimal(new int[] { 12345, 0, 0, 0 });
            //
            // timeWindowRadioButton
            //
            this.timeWindowRadioButton.AutoSize = true;
            this.timeWindowRadioButton.Location = new System.Drawing.Point(3, 168);
            this.timeWindowRadioButton.Margin = new System.Windows.Forms.Padding(1);
            this.timeWindowRadioButton.Name = "timeWindowRadioButton";
            this.timeWindowRadioButton.Size = new System.Drawing.Size(160, 17);
            this.timeWindowRadioButton.TabIndex = 7;
            this.timeWindowRadioButton.Text = "Impulse time-window (gating)";
            this.timeWindowRadioButton.UseVisualStyleBackColor = true;
            this.timeWindowRadioButton.CheckedChanged += new EventHandler(this.timeWindowRadioButton_CheckedChanged);
            //
            // frSmoothRadioButton
            //
            this.frSmoothRadioButton.AutoSize = true;
            this.frSmoothRadioButton.Location = new System.Drawing.Point(3, 250);
            this.frSmoothRadioButton.Margin = new System.Windows.Forms.Padding(1);
            this.frSmoothRadioButton.Name = "frSmoothRadioButton";
            this.frSmoothRadioButton.Size = new System.Drawing.Size(172, 17);
            this.frSmoothRadioButton.TabIndex = 8;
            this.frSmoothRadioButton.Text = "Frequency response smoothing";
            this.frSmoothRadioButton.UseVisualStyleBackColor = true;
            this.frSmoothRadioButton.CheckedChanged += new EventHandler(this.frSmoothRadioButton_CheckedChanged);
            //
            // normGroupBox
            //
            this.normGroupBox.Controls.Add(this.ampInvertedCheckBox);
            this.normGroupBox.Controls.Add(this.shiftDBUpDown);
            this.normGroupBox.Controls.Add(this.label5);
            this.normGroupBox.Location = new System.Drawing.Point(0, 23);
            this.normGroupBox.Margin = new System.Windows.Forms.Padding(1);
            this.normGroupBox.Name = "normGroupBox";
            this.normGroupBox.Size = new System.Drawing.Size(220, 47);
            this.normGroupBox.TabIndex = 2;
            this.normGroupBox.TabStop = false;
            this.normGroupBox.Text = "Normalization";
            //
            // ampInvertedCheckBox
            //
            this.ampInvertedCheckBox.AutoSize = true;
            this.ampInvertedCheckBox.Location = new System.Drawing.Point(7, 20);
            this.ampInvertedCheckBox.Margin = new System.Windows.Forms.Padding(1);
            this.ampInvertedCheckBox.Name = "ampInvertedCheckBox";
            this.ampInvertedCheckBox.Size = new System.Drawing.Size(53, 17);
            this.ampInvertedCheckBox.TabIndex = 76;
            this.ampInvertedCheckBox.Text = "Invert";
            this.ampInvertedCheckBox.UseVisualStyleBackColor = true;
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.colorPanel);
            this.groupBox2.Controls.Add(this.noteTextBox);
            this.groupBox2.Location = new System.Drawing.Point(2, 1);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(220, 42);
            this.groupBox2.TabIndex = 78;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Identification";
            //
            // colorPanel
            //
            this.colorPanel.BackColor = System.Drawing.Color.Red;
            this.colorPanel.BorderStyle = BorderStyle.Fixed3D;
            this.colorPanel.Location = new System.Drawing.Point(193, 15);
            this.colorPanel.Margin = new System.Windows.Forms.Padding(0);
            this.colorPanel.Name = "colorPanel";
            this.colorPanel.Size = new System.Drawing.Size(20, 21);
            this.colorPanel.TabIndex = 81;
            //
            // noteTextBox
            //
            this.noteTextBox.Location = new System.Drawing.Point(8, 16);
            this.noteTextBox.Name = "noteTextBox";
            this.noteTextBox.ReadOnly = true;
            this.noteTextBox.Size = new System.Drawing.Size(181, 20);
            this.noteTextBox.TabIndex = 80;
            this.noteTextBox.TabStop = false;
            //
            // timeOffsetGroupBox
            //
            this.timeOffsetGroupBox.Controls.Add(this.timeZeroMethodComboBox);
            this.timeOffsetGroupBox.Controls.Add(this.timeOffsetIncDomain);
            this.timeOffsetGroupBox.Controls.Add(this.timeZeroAutoDetectButton);
            this.timeOffsetGroupBox.Controls.Add(this.timeOffsetUpDown);
            this.timeOffsetGroupBox.Controls.Add(this.label7);
            this.timeOffsetGroupBox.Controls.Add(this.label8);
            this.timeOffsetGroupBox.Location = new System.Drawing.Point(0, 70);
            this.timeOffsetGroupBox.Margin = new System.Windows.Forms.Padding(1);
            this.timeOffsetGroupBox.Name = "timeOffsetGroupBox";
            this.timeOffsetGroupBox.Size = new System.Drawing.Size(220, 75);
            this.timeOffsetGroupBox.TabIndex = 4;
            this.timeOffsetGroupBox.TabStop = false;
            this.timeOffsetGroupBox.Text = "Time zero";
            //
            // timeZeroMethodComboBox
            //
            this.timeZeroMethodComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.timeZeroMethodComboBox.FormattingEnabled = true;
            this.timeZeroMethodComboBox.Items.AddRange(new object[]
            {
                "First postive peak",
                "Highest postive peak",
                "First peak",
                "Largest Peak",
                "Causal Impulse"
            });
            this.timeZeroMethodComboBox.Location = new System.Drawing.Point(4, 50);
            this.timeZeroMethodComboBox.Name = "timeZeroMethodComboBox";
            this.timeZeroMethodComboBox.Size = new System.Drawing.Size(112, 21);
            this.timeZeroMethodComboBox.TabIndex = 19;
            //
            // timeOffsetIncDomain
            //
            this.timeOffsetIncDomain.Items.Add("1000,000");
            this.timeOffsetIncDomain.Items.Add("100,000");
            this.timeOffsetIncDomain.Items.Add("10,000");
            this.timeOffsetIncDomain.Items.Add("1,000");
            this.timeOffsetIncDomain.Items.Add("0,100");
            this.timeOffsetIncDomain.Items.Add("0,010");
            this.timeOffsetIncDomain.Items.Add("0,001");
            this.timeOffsetIncDomain.Location = new System.Drawing.Point(141, 51);
            this.timeOffsetIncDomain.Margin = new System.Windows.Forms.Padding(1);
            this.timeOffsetIncDomain.Name = "timeOffsetIncDomain";
            this.timeOffsetIncDomain.Size = new System.Drawing.Size(70, 20);
            this.timeOffsetIncDomain.TabIndex = 17;
            this.timeOffsetIncDomain.Text = "1,000";
            this.timeOffsetIncDomain.TextAlign = HorizontalAlignment.Right;
            this.timeOffsetIncDomain.SelectedItemChanged += new EventHandler(this.timeOffsetIncDomain_SelectedItemChanged);
            //
            // timeZeroAutoDetectButton
            //
            this.timeZeroAutoDetectButton.Location = new System.Drawing.Point(7, 25);
            this.timeZeroAutoDetectButton.Margin = new System.Windows.Forms.Padding(1);
            this.timeZeroAutoDetectButton.Name = "timeZeroAutoDetectButton";
            this.timeZeroAutoDetectButton.Size = new System.Drawing.Size(80, 21);
            this.timeZeroAutoDetectButton.TabIndex = 12;
            this.timeZeroAutoDetectButton.Text = "Auto detect";
            this.timeZeroAutoDetectButton.UseVisualStyleBackColor = true;
            //
            // timeOffsetUpDown
            //
            this.timeOffsetUpDown.DecimalPlaces = 3;
            this.timeOffsetUpDown.Location = new System.Drawing.Point(120, 28);
            this.timeOffsetUpDown.Margin = new System.Windows.Forms.Padding(1);
            this.timeOffsetUpDown.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.timeOffsetUpDown.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.timeOffsetUpDown.Name = "timeOffsetUpDown";
            this.timeOffsetUpDown.Size = new System.Drawing.Size(92, 20);
            this.timeOffsetUpDown.TabIndex = 13;
            this.timeOffsetUpDown.TextAlign = HorizontalAlignment.Right;
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(129, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Offset [samples]";
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(117, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(25, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "Inc:";
            //
            // frSmoothGroupBox
            //
            this.frSmoothGroupBox.Controls.Add(this.frSmoothComplexRadioButton);
            this.frSmoothGroupBox.Controls.Add(this.frSmoothAmpRadioButton);
            this.frSmoothGroupBox.Controls.Add(this.totalRespSmoothFactorLabel);
            this.frSmoothGroupBox.Controls.Add(this.frSmoothNUpDown);
            this.frSmoothGroupBox.Enabled = false;
            this.frSmoothGroupBox.Location = new System.Drawing.Point(0, 253);
            this.frSmoothGroupBox.Margin = new System.Windows.Forms.Padding(1);
            this.frSmoothGroupBox.Name = "frSmoothGroupBox";
            this.frSmoothGroupBox.Size = new System.Drawing.Size(220, 90);
            this.frSmoothGroupBox.TabIndex = 5;
            this.frSmoothGroupBox.TabStop = false;
            //
            // frSmoothComplexRadioButton
            //
            this.frSmoothComplexRadioButton.AutoSize = true;
            this.frSmoothComplexRadioButton.Location = new System.Drawing.Point(7, 56);
            this.frSmoothComplexRadioButton.Margin = new System.Windows.Forms.Padding(1);
            this.frSmoothComplexRadioButton.Name = "frSmoothComplexRadioButton";
            this.frSmoothComplexRadioButton.Size = new System.Drawing.Size(190, 30);
            this.frSmoothComplexRadioButton.TabIndex = 12;
            this.frSmoothComplexRadioButton.Text = "Complex smoothing\r\n(Frequency dependent time-window)";
            this.frSmoothComplexRadioButton.UseVisualStyleBackColor = true;
            //
            // frSmoothAmpRadioButton
            //
            this.frSmoothAmpRadioButton.AutoSize = true;
            this.frSmoothAmpRadioButton.Checked = true;
            this.frSmoothAmpRadioButton.Location = new System.Drawing.Point(7, 37);
            this.frSmoothAmpRadioButton.Margin = new System.Windows.Forms.Padding(1);
            this.frSmoothAmpRadioButton.Name = "frSmoothAmpRadioButton";
            this.frSmoothAmpRadioButton.Size = new System.Drawing.Size(201, 17);
            this.frSmoothAmpRadioButton.TabIndex = 10;
            this.frSmoothAmpRadioButton.TabStop = true;
            this.frSmoothAmpRadioButton.Text = "Amplitude smoothing (Total response)";
            this.frSmoothAmpRadioButton.UseVisualStyleBackColor = true;
            //
            // totalRespSmoothFactorLabel
            //
            this.totalRespSmoothFactorLabel.AutoSize = true;
            this.totalRespSmoothFactorLabel.Location = new System.Drawing.Point(4, 18);
            this.totalRespSmoothFactorLabel.Margin = new System.Windows.Forms.Padding(1);
            this.totalRespSmoothFactorLabel.Name = "totalRespSmoothFactorLabel";
            this.totalRespSmoothFactorLabel.Size = new System.Drawing.Size(133, 13);
            this.totalRespSmoothFactorLabel.TabIndex = 67;
            this.totalRespSmoothFactorLabel.Text = "1/N octave smoothing, N=";
            //
            // closeButton
            //
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.closeButton.Location = new System.Drawing.Point(2, 463);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(220, 21);
            this.closeButton.TabIndex = 12;
            this.closeButton.Text = "&Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            //
            // clearButton
            //
            this.clearButton.Location = new System.Drawing.Point(108, 3);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(110, 21);
            this.clearButton.TabIndex = 0;
            this.clearButton.Text = "Clear Measurement";
            this.clearButton.UseVisualStyleBackColor = true;
            //
            // passGroupBox
            //
            this.passGroupBox.Controls.Add(this.label6);
            this.passGroupBox.Controls.Add(this.label4);
            this.passGroupBox.Controls.Add(this.lowpassLUpDown);
            this.passGroupBox.Controls.Add(this.highpassLUpDown);
            this.passGroupBox.Controls.Add(this.highpassCheckBox);
            this.passGroupBox.Controls.Add(this.highpassUpDown);
            this.passGroupBox.Controls.Add(this.lowpassCheckBox);
            this.passGroupBox.Controls.Add(this.lowpassUpDown);
            this.passGroupBox.Location = new System.Drawing.Point(0, 343);
            this.passGroupBox.Margin = new System.Windows.Forms.Padding(1);
            this.passGroupBox.Name = "passGroupBox";
            this.passGroupBox.Size = new System.Drawing.Size(220, 72);
            this.passGroupBox.TabIndex = 10;
            this.passGroupBox.TabStop = false;
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(147, 12);
            this.label6.Margin = new System.Windows.Forms.Padding(1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 69;
            this.label6.Text = "Length [Hz]";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(87, 12);
            this.label4.Margin = new System.Windows.Forms.Padding(1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 68;
            this.label4.Text = "Start [Hz]";
            //
            // lowpassLUpDown
            //
            this.lowpassLUpDown.Enabled = false;
            this.lowpassLUpDown.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.lowpassLUpDown.Location = new System.Drawing.Point(149, 49);
            this.lowpassLUpDown.Margin = new System.Windows.Forms.Padding(1);
            this.lowpassLUpDown.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.lowpassLUpDown.Name = "lowpassLUpDown";
            this.lowpassLUpDown.Size = new System.Drawing.Size(55, 20);
            this.lowpassLUpDown.TabIndex = 6;
            this.lowpassLUpDown.TextAlign = HorizontalAlignment.Right;
            this.lowpassLUpDown.Value = new decimal(new int[] { 10000, 0, 0, 0 });
            //
            // highpassLUpDown
            //
            this.highpassLUpDown.Enabled = false;
            this.highpassLUpDown.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.highpassLUpDown.Location = new System.Drawing.Point(149, 27);
            this.highpassLUpDown.Margin = new System.Windows.Forms.Padding(1);
            this.highpassLUpDown.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.highpassLUpDown.Name = "highpassLUpDown";
            this.highpassLUpDown.Size = new System.Drawing.Size(55, 20);
            this.highpassLUpDown.TabIndex = 3;
            this.highpassLUpDown.TextAlign = HorizontalAlignment.Right;
            this.highpassLUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
            //
            // highpassCheckBox
            //
            this.highpassCheckBox.AutoSize = true;
            this.highpassCheckBox.Location = new System.Drawing.Point(7, 27);
            this.highpassCheckBox.Name = "highpassCheckBox";
            this.highpassCheckBox.Size = new System.Drawing.Size(73, 17);
            this.highpassCheckBox.TabIndex = 1;
            this.highpassCheckBox.Text = "Highpass:";
            this.highpassCheckBox.UseVisualStyleBackColor = true;
            this.highpassCheckBox.CheckedChanged += new EventHandler(this.highpassCheckBox_CheckedChanged);
            //
            // highpassUpDown
            //
            this.highpassUpDown.Enabled = false;
            this.highpassUpDown.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.highpassUpDown.Location = new System.Drawing.Point(85, 27);
            this.highpassUpDown.Margin = new System.Windows.Forms.Padding(1);
            this.highpassUpDown.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.highpassUpDown.Name = "highpassUpDown";
            this.highpassUpDown.Size = new System.Drawing.Size(55, 20);
            this.highpassUpDown.TabIndex = 2;
            this.highpassUpDown.TextAlign = HorizontalAlignment.Right;
            this.highpassUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
            //
            // lowpassCheckBox
            //
            this.lowpassCheckBox.AutoSize = true;
            this.lowpassCheckBox.Location = new System.Drawing.Point(7, 50);
            this.lowpassCheckBox.Name = "lowpassCheckBox";
            this.lowpassCheckBox.Size = new System.Drawing.Size(71, 17);
            this.lowpassCheckBox.TabIndex = 4;
            this.lowpassCheckBox.Text = "Lowpass:";
            this.lowpassCheckBox.UseVisualStyleBackColor = true;
            this.lowpassCheckBox.CheckedChanged += new EventHandler(this.lowpassCheckBox_CheckedChanged);
            //
            // lowpassUpDown
            //
            this.lowpassUpDown.Enabled = false;
            this.lowpassUpDown.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.lowpassUpDown.Location = new System.Drawing.Point(85, 49);
            this.lowpassUpDown.Margin = new System.Windows.Forms.Padding(1);
            this.lowpassUpDown.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.lowpassUpDown.Name = "lowpassUpDown";
            this.lowpassUpDown.Size = new System.Drawing.Size(55, 20);
            this.lowpassUpDown.TabIndex = 5;
            this.lowpassUpDown.TextAlign = HorizontalAlignment.Right;
            this.lowpassUpDown.Value = new decimal(new int[] { 10000, 0, 0, 0 });
            //
            // modifyPanel
            //
            this.modifyPanel.Controls.Add(this.rawResponseRadioButton);
            this.modifyPanel.Controls.Add(this.infoButton);
            this.modifyPanel.Controls.Add(this.timeWindowRadioButton);
            this.modifyPanel.Controls.Add(this.clearButton);
            this.modifyPanel.Controls.Add(this.passGroupBox);
            this.modifyPanel.Controls.Add(this.timeOffsetGroupBox);
            this.modifyPanel.Controls.Add(this.frSmoothRadioButton);
            this.modifyPanel.Controls.Add(this.timeWindowGroupBox);
            this.modifyPanel.Controls.Add(this.frSmoothGroupBox);
            this.modifyPanel.Controls.Add(this.normGroupBox);
            this.modifyPanel.Location = new System.Drawing.Point(2, 44);
            this.modifyPanel.Margin = new System.Windows.Forms.Padding(0);
            this.modifyPanel.Name = "modifyPanel";
            this.modifyPanel.Size = new System.Drawing.Size(220, 415);
            this.modifyPanel.TabIndex = 79;
            //
            // rawResponseRadioButton
            //
            this.rawResponseRadioButton.AutoSize = true;
            this.rawResponseRadioButton.Checked = true;
            this.rawResponseRadioButton.Location = new System.Drawing.Point(3, 147);
            this.rawResponseRadioButton.Margin = new System.Windows.Forms.Padding(1);
            this.rawResponseRadioButton.Name = "rawResponseRadioButton";
            this.rawResponseRadioButton.Size = new System.Drawing.Size(93, 17);
            this.rawResponseRadioButton.TabIndex = 6;
            this.rawResponseRadioButton.TabStop = true;
            this.rawResponseRadioButton.Text = "Raw response";
            this.rawResponseRadioButton.UseVisualStyleBackColor = true;
            //
            // infoButton
            //
            this.infoButton.Location = new System.Drawing.Point(7, 3);
            this.infoButton.Name = "infoButton";
            this.infoButton.Size = new System.Drawing.Size(80, 21);
            this.infoButton.TabIndex = 11;
            this.infoButton.Text = "Info";
            this.infoButton.UseVisualStyleBackColor = true;
            //
            // FormMeasOptions
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 485);
            this.Controls.Add(this.modifyPanel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMeasOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Measurement Options";
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.FormMeasOptions_FormClosing);
            ((ISupportInitialize)this.frSmoothNUpDown).EndInit();
            ((ISupportInitialize)this.shiftDBUpDown).EndInit();
            this.timeWindowGroupBox.ResumeLayout(false);
            this.timeWindowGroupBox.PerformLayout();
            ((ISupportInitialize)this.timeWindowStartUpDown).EndInit();
            ((ISupportInitialize)this.timeWindowEndUpDown).EndInit();
            this.normGroupBox.ResumeLayout(false);
            this.normGroupBox.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.timeOffsetGroupBox.ResumeLayout(false);
            this.timeOffsetGroupBox.PerformLayout();
            ((ISupportInitialize)this.timeOffsetUpDown).EndInit();
            this.frSmoothGroupBox.ResumeLayout(false);
            this.frSmoothGroupBox.PerformLayout();
            this.passGroupBox.ResumeLayout(false);
            this.passGroupBox.PerformLayout();
            ((ISupportInitialize)this.lowpassLUpDown).EndInit();
            ((ISupportInitialize)this.highpassLUpDown).EndInit();
            ((ISupportInitialize)this.highpassUpDown).EndInit();
            ((ISupportInitialize)this.lowpassUpDown).EndInit();
            this.modifyPanel.ResumeLayout(false);
            this.modifyPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void FormMeasOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the user's close keeps this instance and its control values alive, so the
            // owner can show it again; an exit or a shutdown closes it.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            this.Hide();
        }

        private void timeWindowRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The three radio buttons share modifyPanel, so checking one unchecks the others. Each
            // group box follows only its own button, which leaves just the chosen option's
            // settings editable. Raw response has no group.
            this.timeWindowGroupBox.Enabled = this.timeWindowRadioButton.Checked;
        }

        public void ShowPassGroupBox(bool fShow)
        {
            // The height only changes when the visibility really flips. Without this guard,
            // repeated calls with the same value would keep growing or shrinking the form.
            if (this.fPassGroupBoxShown != fShow)
            {
                this.fPassGroupBoxShown = fShow;
                this.passGroupBox.Visible = fShow;
                if (fShow)
                {
                    this.Height += this.passGroupBox.Height;
                }
                else
                {
                    this.Height -= this.passGroupBox.Height;
                }
            }
        }

        public void ShowFRSmooth(bool fShow)
        {
            // Works like ShowPassGroupBox. With the designer sizes, hiding shrinks the form by 90
            // pixels here and by 72 for the pass group.
            if (this.fFRSmoothShown != fShow)
            {
                this.fFRSmoothShown = fShow;
                this.frSmoothGroupBox.Visible = fShow;
                if (fShow)
                {
                    this.Height += this.frSmoothGroupBox.Height;
                }
                else
                {
                    this.Height -= this.frSmoothGroupBox.Height;
                }
            }
        }
        private void timeStartLockedCheckBox_Click(object sender, EventArgs e)
        {
            // Click fires after the box has toggled, so unchecking it makes the start value
            // editable.
            this.timeWindowStartUpDown.Enabled = !this.timeStartLockedCheckBox.Checked;
        }

        private void timeOffsetIncDomain_SelectedItemChanged(object sender, EventArgs e)
        {
            // The entries run from 1000 down to 0.001, one power of ten apart. So the exponent
            // goes from 3 at index 0 to -3 at index 6, and index 4 ("0,100") gives -1.
            int exponent = 3 - this.timeOffsetIncDomain.SelectedIndex;
            this.timeOffsetUpDown.Increment = new decimal(Module1.PowerOfTen(exponent));
        }

        private void highpassCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The start and length fields are both tied to the checkbox. They start disabled,
            // matching the unchecked box.
            this.highpassUpDown.Enabled = this.highpassCheckBox.Checked;
            this.highpassLUpDown.Enabled = this.highpassCheckBox.Checked;
        }

        private void lowpassCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.lowpassUpDown.Enabled = this.lowpassCheckBox.Checked;
            this.lowpassLUpDown.Enabled = this.lowpassCheckBox.Checked;
        }

        private void frSmoothRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.frSmoothGroupBox.Enabled = this.frSmoothRadioButton.Checked;
        }
    }
}
