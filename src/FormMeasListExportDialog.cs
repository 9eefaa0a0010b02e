/*
 * A Windows Forms dialog that gathers the settings for exporting all responses to a text file: a
 * target filename, frequency-response options (phase, frequency increments, range), an impulse
 * sample window, and text layout (column and decimal separators, header and comment characters).
 * Callers read the public controls after the dialog closes. Both export buttons close it with
 * DialogResult.OK, so the result alone does not say which one was pressed. Both buttons start
 * disabled and are enabled only by the filename handler.
 */
using System;
using System.Windows.Forms;

namespace ELREVIK
{
    public class FormMeasListExportDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Closes the dialog with DialogResult.Cancel, although its caption reads Close.
        /// </summary>
        public System.Windows.Forms.Button cancelButton;

        public System.Windows.Forms.Button exportFreqButton;

        private System.Windows.Forms.GroupBox groupBox1;

        public System.Windows.Forms.CheckBox phaseExportCheckBox;

        public System.Windows.Forms.RadioButton phaseRadRadioButton;

        public System.Windows.Forms.RadioButton phaseDegressRadioButton;

        private System.Windows.Forms.GroupBox filenameGroupBox;

        public System.Windows.Forms.TextBox filenameTextBox;

        public System.Windows.Forms.Button browseButton;

        private System.Windows.Forms.GroupBox groupBox2;

        public System.Windows.Forms.RadioButton freqLogRadioButton;

        private System.Windows.Forms.GroupBox groupBox4;

        private System.Windows.Forms.Label label2;

        public System.Windows.Forms.NumericUpDown freqLinUpDown;

        public System.Windows.Forms.RadioButton freqLinRadioButton;

        private System.Windows.Forms.GroupBox groupBox3;

        private System.Windows.Forms.Label label1;

        public System.Windows.Forms.NumericUpDown freqLogNofUpDown;

        private System.Windows.Forms.GroupBox groupBox5;

        private System.Windows.Forms.Label label4;

        public System.Windows.Forms.NumericUpDown freqNonEqPhaseUpDown;

        private System.Windows.Forms.Label label3;

        public System.Windows.Forms.NumericUpDown freqNonEqDbUpDown;

        public System.Windows.Forms.RadioButton freqNonEqRadioButton;

        private System.Windows.Forms.GroupBox groupBox7;

        /// <summary>
        /// Accepts at most five characters and starts as "#".
        /// </summary>
        public System.Windows.Forms.TextBox commentTextBox;

        private System.Windows.Forms.Label label10;

        public System.Windows.Forms.CheckBox infoCheckBox;

        public System.Windows.Forms.RadioButton freqFFTRadioButton;

        public System.Windows.Forms.GroupBox freqRangeGroupBox;

        public System.Windows.Forms.NumericUpDown freq1;

        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.Label label6;

        /// <summary>
        /// freq0 and freq1 stay disabled until Custom is chosen. freq0 spans 0 to 100000 with
        /// default 10; freq1 spans 100 to 192000 with default 22050.
        /// </summary>
        public System.Windows.Forms.NumericUpDown freq0;

        public System.Windows.Forms.RadioButton freqCustomRadioButton;

        public System.Windows.Forms.RadioButton freqFullrangeRadioButton;

        public System.Windows.Forms.Panel customPanel;

        public System.Windows.Forms.TabControl tabControl;

        public System.Windows.Forms.TabPage freqTabPage;

        public System.Windows.Forms.TabPage impulseTabPage;

        public System.Windows.Forms.GroupBox groupBox9;

        public System.Windows.Forms.NumericUpDown impulseToUpDown;

        private System.Windows.Forms.Label label7;

        private System.Windows.Forms.Label label8;

        /// <summary>
        /// Both impulse bounds accept -600000 to 600000 in steps of 10, and the window starts at
        /// -10000 to 10000.
        /// </summary>
        public System.Windows.Forms.NumericUpDown impulseFromUpDown;

        private System.Windows.Forms.TabPage textOptionsTabPage;

        public System.Windows.Forms.Button exportImpulseButton;

        public System.Windows.Forms.GroupBox impulseTextOptionsGroupBox;

        public System.Windows.Forms.CheckBox impulseSampleNumbersCheckBox;

        public System.Windows.Forms.CheckBox phaseExtendCheckBox;

        private System.Windows.Forms.GroupBox groupBox8;

        public System.Windows.Forms.RadioButton sepCommaRadioButton;

        public System.Windows.Forms.RadioButton sepTabRadioButton;

        public System.Windows.Forms.RadioButton sepSemicolonRadioButton;

        public System.Windows.Forms.RadioButton sepSpaceRadioButton;

        private System.Windows.Forms.GroupBox groupBox6;

        public System.Windows.Forms.RadioButton decSepDotRadioButton;

        public System.Windows.Forms.RadioButton decSepCommaRadioButton;

        private System.ComponentModel.Container components;

        /// <summary>
        /// If InitializeComponent throws, the finally block disposes the partly built form before
        /// the exception propagates.
        /// </summary>
        public FormMeasListExportDialog()
        {
            bool initialized = false;
            try
            {
                InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// Layout is suspended and each NumericUpDown is put in BeginInit before its properties are
        /// set, so Value is not clamped against a Minimum or Maximum that is still unset. The
        /// decimal constructors take {low, mid, high, flags}: flags 0x10000 means scale 1 and
        /// 0x20000 means scale 2, so {1,0,0,0x20000} is 0.01, and int.MinValue sets the sign bit,
        /// making {0x2710,0,0,int.MinValue} equal to -10000.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new System.Windows.Forms.Button();
            this.exportFreqButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.phaseExtendCheckBox = new System.Windows.Forms.CheckBox();
            this.phaseExportCheckBox = new System.Windows.Forms.CheckBox();
            this.phaseRadRadioButton = new System.Windows.Forms.RadioButton();
            this.phaseDegressRadioButton = new System.Windows.Forms.RadioButton();
            this.filenameGroupBox = new System.Windows.Forms.GroupBox();
            this.filenameTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.freqFFTRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.freqNonEqPhaseUpDown = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.freqNonEqDbUpDown = new System.Windows.Forms.NumericUpDown();
            this.freqNonEqRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.freqLinUpDown = new System.Windows.Forms.NumericUpDown();
            this.freqLinRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.freqLogNofUpDown = new System.Windows.Forms.NumericUpDown();
            this.freqLogRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.commentTextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.infoCheckBox = new System.Windows.Forms.CheckBox();
            this.freqRangeGroupBox = new System.Windows.Forms.GroupBox();
            this.freqCustomRadioButton = new System.Windows.Forms.RadioButton();
            this.freqFullrangeRadioButton = new System.Windows.Forms.RadioButton();
            this.freq1 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.freq0 = new System.Windows.Forms.NumericUpDown();
            this.customPanel = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.freqTabPage = new System.Windows.Forms.TabPage();
            this.impulseTabPage = new System.Windows.Forms.TabPage();
            this.impulseTextOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.impulseSampleNumbersCheckBox = new System.Windows.Forms.CheckBox();
            this.exportImpulseButton = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.impulseToUpDown = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.impulseFromUpDown = new System.Windows.Forms.NumericUpDown();
            this.textOptionsTabPage = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.sepCommaRadioButton = new System.Windows.Forms.RadioButton();
            this.sepTabRadioButton = new System.Windows.Forms.RadioButton();
            this.sepSemicolonRadioButton = new System.Windows.Forms.RadioButton();
            this.sepSpaceRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.decSepDotRadioButton = new System.Windows.Forms.RadioButton();
            this.decSepCommaRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.filenameGroupBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.freqNonEqPhaseUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.freqNonEqDbUpDown).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.freqLinUpDown).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.freqLogNofUpDown).BeginInit();
            this.groupBox7.SuspendLayout();
            this.freqRangeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.freq1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.freq0).BeginInit();
            this.customPanel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.freqTabPage.SuspendLayout();
            this.impulseTabPage.SuspendLayout();
            this.impulseTextOptionsGroupBox.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.impulseToUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.impulseFromUpDown).BeginInit();
            this.textOptionsTabPage.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(288, 84);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(58, 25);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "&Close";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.exportFreqButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.exportFreqButton.Enabled = false;
            this.exportFreqButton.Location = new System.Drawing.Point(4, 3);
            this.exportFreqButton.Name = "exportFreqButton";
            this.exportFreqButton.Size = new System.Drawing.Size(262, 25);
            this.exportFreqButton.TabIndex = 6;
            this.exportFreqButton.Text = "&Export Frequency Response";
            this.exportFreqButton.UseVisualStyleBackColor = true;
            this.groupBox1.Controls.Add(this.phaseExtendCheckBox);
            this.groupBox1.Controls.Add(this.phaseExportCheckBox);
            this.groupBox1.Controls.Add(this.phaseRadRadioButton);
            this.groupBox1.Controls.Add(this.phaseDegressRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(1, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(262, 40);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.phaseExtendCheckBox.AutoSize = true;
            this.phaseExtendCheckBox.Checked = true;
            this.phaseExtendCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.phaseExtendCheckBox.Location = new System.Drawing.Point(163, 18);
            this.phaseExtendCheckBox.Name = "phaseExtendCheckBox";
            this.phaseExtendCheckBox.Size = new System.Drawing.Size(95, 17);
            this.phaseExtendCheckBox.TabIndex = 4;
            this.phaseExtendCheckBox.Text = "Unwrap phase";
            this.phaseExtendCheckBox.UseVisualStyleBackColor = true;
            this.phaseExportCheckBox.AutoSize = true;
            this.phaseExportCheckBox.Checked = true;
            this.phaseExportCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.phaseExportCheckBox.Location = new System.Drawing.Point(9, -1);
            this.phaseExportCheckBox.Name = "phaseExportCheckBox";
            this.phaseExportCheckBox.Size = new System.Drawing.Size(89, 17);
            this.phaseExportCheckBox.TabIndex = 2;
            this.phaseExportCheckBox.Text = "Export Phase";
            this.phaseExportCheckBox.UseVisualStyleBackColor = true;
            this.phaseRadRadioButton.AutoSize = true;
            this.phaseRadRadioButton.Location = new System.Drawing.Point(79, 19);
            this.phaseRadRadioButton.Name = "phaseRadRadioButton";
            this.phaseRadRadioButton.Size = new System.Drawing.Size(64, 17);
            this.phaseRadRadioButton.TabIndex = 1;
            this.phaseRadRadioButton.Text = "Radians";
            this.phaseRadRadioButton.UseVisualStyleBackColor = true;
            this.phaseDegressRadioButton.AutoSize = true;
            this.phaseDegressRadioButton.Checked = true;
            this.phaseDegressRadioButton.Location = new System.Drawing.Point(9, 19);
            this.phaseDegressRadioButton.Name = "phaseDegressRadioButton";
            this.phaseDegressRadioButton.Size = new System.Drawing.Size(65, 17);
            this.phaseDegressRadioButton.TabIndex = 0;
            this.phaseDegressRadioButton.TabStop = true;
            this.phaseDegressRadioButton.Text = "Degrees";
            this.phaseDegressRadioButton.UseVisualStyleBackColor = true;
            this.filenameGroupBox.Controls.Add(this.filenameTextBox);
            this.filenameGroupBox.Location = new System.Drawing.Point(0, 3);
            this.filenameGroupBox.Name = "filenameGroupBox";
            this.filenameGroupBox.Size = new System.Drawing.Size(346, 45);
            this.filenameGroupBox.TabIndex = 7;
            this.filenameGroupBox.TabStop = false;
            this.filenameGroupBox.Text = "Filename";
            this.filenameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filenameTextBox.Location = new System.Drawing.Point(3, 16);
            this.filenameTextBox.Name = "filenameTextBox";
            this.filenameTextBox.Size = new System.Drawing.Size(340, 20);
            this.filenameTextBox.TabIndex = 1;
            this.filenameTextBox.TextChanged += new System.EventHandler(this.filenameTextBox_TextChanged);
            this.browseButton.Location = new System.Drawing.Point(288, 54);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(58, 25);
            this.browseButton.TabIndex = 0;
            this.browseButton.Text = "Browse";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            this.groupBox2.Controls.Add(this.freqFFTRadioButton);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Location = new System.Drawing.Point(2, 47);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(262, 210);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Frequency increments";
            this.freqFFTRadioButton.AutoSize = true;
            this.freqFFTRadioButton.Checked = true;
            this.freqFFTRadioButton.Location = new System.Drawing.Point(12, 19);
            this.freqFFTRadioButton.Name = "freqFFTRadioButton";
            this.freqFFTRadioButton.Size = new System.Drawing.Size(105, 17);
            this.freqFFTRadioButton.TabIndex = 6;
            this.freqFFTRadioButton.TabStop = true;
            this.freqFFTRadioButton.Text = "FFT-Frequencies";
            this.freqFFTRadioButton.UseVisualStyleBackColor = true;
            this.freqFFTRadioButton.Click += new System.EventHandler(this.Action_ExportModeClick);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.freqNonEqPhaseUpDown);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.freqNonEqDbUpDown);
            this.groupBox5.Controls.Add(this.freqNonEqRadioButton);
            this.groupBox5.Location = new System.Drawing.Point(6, 43);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(250, 65);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(139, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Max change in phase [deg]:";
            this.freqNonEqPhaseUpDown.DecimalPlaces = 1;
            this.freqNonEqPhaseUpDown.Location = new System.Drawing.Point(162, 39);
            this.freqNonEqPhaseUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.freqNonEqPhaseUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0x10000 });
            this.freqNonEqPhaseUpDown.Name = "freqNonEqPhaseUpDown";
            this.freqNonEqPhaseUpDown.Size = new System.Drawing.Size(52, 20);
            this.freqNonEqPhaseUpDown.TabIndex = 4;
            this.freqNonEqPhaseUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.freqNonEqPhaseUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Max change in amplitude [dB]:";
            this.freqNonEqDbUpDown.DecimalPlaces = 2;
            this.freqNonEqDbUpDown.Increment = new decimal(new int[] { 1, 0, 0, 0x10000 });
            this.freqNonEqDbUpDown.Location = new System.Drawing.Point(162, 18);
            this.freqNonEqDbUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.freqNonEqDbUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0x20000 });
            this.freqNonEqDbUpDown.Name = "freqNonEqDbUpDown";
            this.freqNonEqDbUpDown.Size = new System.Drawing.Size(52, 20);
            this.freqNonEqDbUpDown.TabIndex = 2;
            this.freqNonEqDbUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.freqNonEqDbUpDown.Value = new decimal(new int[] { 1, 0, 0, 0x10000 });
            this.freqNonEqRadioButton.AutoSize = true;
            this.freqNonEqRadioButton.Location = new System.Drawing.Point(6, 0);
            this.freqNonEqRadioButton.Name = "freqNonEqRadioButton";
            this.freqNonEqRadioButton.Size = new System.Drawing.Size(100, 17);
            this.freqNonEqRadioButton.TabIndex = 0;
            this.freqNonEqRadioButton.Text = "Non-Equidistant";
            this.freqNonEqRadioButton.UseVisualStyleBackColor = true;
            this.freqNonEqRadioButton.Click += new System.EventHandler(this.Action_ExportModeClick);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.freqLinUpDown);
            this.groupBox4.Controls.Add(this.freqLinRadioButton);
            this.groupBox4.Location = new System.Drawing.Point(6, 112);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(250, 43);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Increment [Hz]:";
            this.freqLinUpDown.Location = new System.Drawing.Point(87, 18);
            this.freqLinUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.freqLinUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.freqLinUpDown.Name = "freqLinUpDown";
            this.freqLinUpDown.Size = new System.Drawing.Size(52, 20);
            this.freqLinUpDown.TabIndex = 2;
            this.freqLinUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.freqLinUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.freqLinRadioButton.AutoSize = true;
            this.freqLinRadioButton.Location = new System.Drawing.Point(6, 0);
            this.freqLinRadioButton.Name = "freqLinRadioButton";
            this.freqLinRadioButton.Size = new System.Drawing.Size(54, 17);
            this.freqLinRadioButton.TabIndex = 0;
            this.freqLinRadioButton.Text = "Linear";
            this.freqLinRadioButton.UseVisualStyleBackColor = true;
            this.freqLinRadioButton.Click += new System.EventHandler(this.Action_ExportModeClick);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.freqLogNofUpDown);
            this.groupBox3.Controls.Add(this.freqLogRadioButton);
            this.groupBox3.Location = new System.Drawing.Point(6, 161);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(250, 43);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Number of points:";
            this.freqLogNofUpDown.Location = new System.Drawing.Point(99, 18);
            this.freqLogNofUpDown.Maximum = new decimal(new int[] { 0x2710, 0, 0, 0 });
            this.freqLogNofUpDown.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.freqLogNofUpDown.Name = "freqLogNofUpDown";
            this.freqLogNofUpDown.Size = new System.Drawing.Size(52, 20);
            this.freqLogNofUpDown.TabIndex = 2;
            this.freqLogNofUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.freqLogNofUpDown.Value = new decimal(new int[] { 0x3e8, 0, 0, 0 });
            this.freqLogRadioButton.AutoSize = true;
            this.freqLogRadioButton.Location = new System.Drawing.Point(6, 0);
            this.freqLogRadioButton.Name = "freqLogRadioButton";
            this.freqLogRadioButton.Size = new System.Drawing.Size(79, 17);
            this.freqLogRadioButton.TabIndex = 0;
            this.freqLogRadioButton.Text = "Logarithmic";
            this.freqLogRadioButton.UseVisualStyleBackColor = true;
            this.freqLogRadioButton.Click += new System.EventHandler(this.Action_ExportModeClick);
            this.groupBox7.Controls.Add(this.commentTextBox);
            this.groupBox7.Controls.Add(this.label10);
            this.groupBox7.Controls.Add(this.infoCheckBox);
            this.groupBox7.Location = new System.Drawing.Point(4, 7);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(262, 45);
            this.groupBox7.TabIndex = 11;
            this.groupBox7.TabStop = false;
            this.commentTextBox.Location = new System.Drawing.Point(141, 19);
            this.commentTextBox.MaxLength = 5;
            this.commentTextBox.Name = "commentTextBox";
            this.commentTextBox.Size = new System.Drawing.Size(36, 20);
            this.commentTextBox.TabIndex = 2;
            this.commentTextBox.Text = "#";
            this.commentTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(136, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "Comment start character(s):";
            this.infoCheckBox.AutoSize = true;
            this.infoCheckBox.Checked = true;
            this.infoCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.infoCheckBox.Location = new System.Drawing.Point(6, 0);
            this.infoCheckBox.Name = "infoCheckBox";
            this.infoCheckBox.Size = new System.Drawing.Size(141, 17);
            this.infoCheckBox.TabIndex = 0;
            this.infoCheckBox.Text = "Information header in file";
            this.infoCheckBox.UseVisualStyleBackColor = true;
            this.freqRangeGroupBox.Controls.Add(this.freqCustomRadioButton);
            this.freqRangeGroupBox.Controls.Add(this.freqFullrangeRadioButton);
            this.freqRangeGroupBox.Controls.Add(this.freq1);
            this.freqRangeGroupBox.Controls.Add(this.label5);
            this.freqRangeGroupBox.Controls.Add(this.label6);
            this.freqRangeGroupBox.Controls.Add(this.freq0);
            this.freqRangeGroupBox.Location = new System.Drawing.Point(4, 34);
            this.freqRangeGroupBox.Name = "freqRangeGroupBox";
            this.freqRangeGroupBox.Size = new System.Drawing.Size(262, 55);
            this.freqRangeGroupBox.TabIndex = 13;
            this.freqRangeGroupBox.TabStop = false;
            this.freqRangeGroupBox.Text = "Frequency range";
            this.freqCustomRadioButton.AutoSize = true;
            this.freqCustomRadioButton.Location = new System.Drawing.Point(189, 10);
            this.freqCustomRadioButton.Name = "freqCustomRadioButton";
            this.freqCustomRadioButton.Size = new System.Drawing.Size(60, 17);
            this.freqCustomRadioButton.TabIndex = 7;
            this.freqCustomRadioButton.Text = "Custom";
            this.freqCustomRadioButton.UseVisualStyleBackColor = true;
            this.freqFullrangeRadioButton.AutoSize = true;
            this.freqFullrangeRadioButton.Checked = true;
            this.freqFullrangeRadioButton.Location = new System.Drawing.Point(134, 10);
            this.freqFullrangeRadioButton.Name = "freqFullrangeRadioButton";
            this.freqFullrangeRadioButton.Size = new System.Drawing.Size(41, 17);
            this.freqFullrangeRadioButton.TabIndex = 6;
            this.freqFullrangeRadioButton.TabStop = true;
            this.freqFullrangeRadioButton.Text = "Full";
            this.freqFullrangeRadioButton.UseVisualStyleBackColor = true;
            this.freqFullrangeRadioButton.CheckedChanged += new System.EventHandler(this.freqFullrangeRadioButton_CheckedChanged);
            this.freq1.Enabled = false;
            this.freq1.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.freq1.Location = new System.Drawing.Point(184, 29);
            this.freq1.Maximum = new decimal(new int[] { 0x2ee00, 0, 0, 0 });
            this.freq1.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.freq1.Name = "freq1";
            this.freq1.Size = new System.Drawing.Size(64, 20);
            this.freq1.TabIndex = 5;
            this.freq1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.freq1.Value = new decimal(new int[] { 0x5622, 0, 0, 0 });
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(137, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "to [Hz]:";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "From [Hz]:";
            this.freq0.Enabled = false;
            this.freq0.Location = new System.Drawing.Point(66, 29);
            this.freq0.Maximum = new decimal(new int[] { 0x186a0, 0, 0, 0 });
            this.freq0.Name = "freq0";
            this.freq0.Size = new System.Drawing.Size(65, 20);
            this.freq0.TabIndex = 2;
            this.freq0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.freq0.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.customPanel.Controls.Add(this.groupBox1);
            this.customPanel.Controls.Add(this.groupBox2);
            this.customPanel.Location = new System.Drawing.Point(4, 95);
            this.customPanel.Name = "customPanel";
            this.customPanel.Size = new System.Drawing.Size(268, 260);
            this.customPanel.TabIndex = 14;
            this.tabControl.Controls.Add(this.freqTabPage);
            this.tabControl.Controls.Add(this.impulseTabPage);
            this.tabControl.Controls.Add(this.textOptionsTabPage);
            this.tabControl.Location = new System.Drawing.Point(0, 54);
            this.tabControl.Margin = new System.Windows.Forms.Padding(1);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(280, 374);
            this.tabControl.TabIndex = 15;
            this.freqTabPage.Controls.Add(this.customPanel);
            this.freqTabPage.Controls.Add(this.freqRangeGroupBox);
            this.freqTabPage.Controls.Add(this.exportFreqButton);
            this.freqTabPage.Location = new System.Drawing.Point(4, 22);
            this.freqTabPage.Name = "freqTabPage";
            this.freqTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.freqTabPage.Size = new System.Drawing.Size(272, 348);
            this.freqTabPage.TabIndex = 0;
            this.freqTabPage.Text = "Frequency";
            this.freqTabPage.UseVisualStyleBackColor = true;
            this.impulseTabPage.Controls.Add(this.impulseTextOptionsGroupBox);
            this.impulseTabPage.Controls.Add(this.exportImpulseButton);
            this.impulseTabPage.Controls.Add(this.groupBox9);
            this.impulseTabPage.Location = new System.Drawing.Point(4, 22);
            this.impulseTabPage.Name = "impulseTabPage";
            this.impulseTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.impulseTabPage.Size = new System.Drawing.Size(272, 348);
            this.impulseTabPage.TabIndex = 1;
            this.impulseTabPage.Text = "Impulse";
            this.impulseTabPage.UseVisualStyleBackColor = true;
            this.impulseTextOptionsGroupBox.Controls.Add(this.impulseSampleNumbersCheckBox);
            this.impulseTextOptionsGroupBox.Location = new System.Drawing.Point(5, 123);
            this.impulseTextOptionsGroupBox.Name = "impulseTextOptionsGroupBox";
            this.impulseTextOptionsGroupBox.Size = new System.Drawing.Size(262, 48);
            this.impulseTextOptionsGroupBox.TabIndex = 4;
            this.impulseTextOptionsGroupBox.TabStop = false;
            this.impulseTextOptionsGroupBox.Text = "Text file options";
            this.impulseSampleNumbersCheckBox.AutoSize = true;
            this.impulseSampleNumbersCheckBox.Checked = true;
            this.impulseSampleNumbersCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.impulseSampleNumbersCheckBox.Location = new System.Drawing.Point(22, 20);
            this.impulseSampleNumbersCheckBox.Name = "impulseSampleNumbersCheckBox";
            this.impulseSampleNumbersCheckBox.Size = new System.Drawing.Size(187, 17);
            this.impulseSampleNumbersCheckBox.TabIndex = 0;
            this.impulseSampleNumbersCheckBox.Text = "Include sample numbers in text-file";
            this.impulseSampleNumbersCheckBox.UseVisualStyleBackColor = true;
            this.exportImpulseButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.exportImpulseButton.Enabled = false;
            this.exportImpulseButton.Location = new System.Drawing.Point(5, 6);
            this.exportImpulseButton.Name = "exportImpulseButton";
            this.exportImpulseButton.Size = new System.Drawing.Size(262, 25);
            this.exportImpulseButton.TabIndex = 1;
            this.exportImpulseButton.Text = "Export impulse responses as text file";
            this.exportImpulseButton.UseVisualStyleBackColor = true;
            this.groupBox9.Controls.Add(this.impulseToUpDown);
            this.groupBox9.Controls.Add(this.label7);
            this.groupBox9.Controls.Add(this.label8);
            this.groupBox9.Controls.Add(this.impulseFromUpDown);
            this.groupBox9.Location = new System.Drawing.Point(5, 37);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(262, 80);
            this.groupBox9.TabIndex = 3;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Time window";
            this.impulseToUpDown.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.impulseToUpDown.Location = new System.Drawing.Point(97, 48);
            this.impulseToUpDown.Maximum = new decimal(new int[] { 0x927c0, 0, 0, 0 });
            this.impulseToUpDown.Minimum = new decimal(new int[] { 0x927c0, 0, 0, int.MinValue });
            this.impulseToUpDown.Name = "impulseToUpDown";
            this.impulseToUpDown.Size = new System.Drawing.Size(85, 20);
            this.impulseToUpDown.TabIndex = 5;
            this.impulseToUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.impulseToUpDown.Value = new decimal(new int[] { 0x2710, 0, 0, 0 });
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "to [sample]";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(19, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "From [sample]";
            this.impulseFromUpDown.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.impulseFromUpDown.Location = new System.Drawing.Point(97, 22);
            this.impulseFromUpDown.Maximum = new decimal(new int[] { 0x927c0, 0, 0, 0 });
            this.impulseFromUpDown.Minimum = new decimal(new int[] { 0x927c0, 0, 0, int.MinValue });
            this.impulseFromUpDown.Name = "impulseFromUpDown";
            this.impulseFromUpDown.Size = new System.Drawing.Size(85, 20);
            this.impulseFromUpDown.TabIndex = 2;
            this.impulseFromUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.impulseFromUpDown.Value = new decimal(new int[] { 0x2710, 0, 0, int.MinValue });
            this.textOptionsTabPage.Controls.Add(this.groupBox8);
            this.textOptionsTabPage.Controls.Add(this.groupBox6);
            this.textOptionsTabPage.Controls.Add(this.groupBox7);
            this.textOptionsTabPage.Location = new System.Drawing.Point(4, 22);
            this.textOptionsTabPage.Name = "textOptionsTabPage";
            this.textOptionsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.textOptionsTabPage.Size = new System.Drawing.Size(272, 348);
            this.textOptionsTabPage.TabIndex = 2;
            this.textOptionsTabPage.Text = "Text Options";
            this.textOptionsTabPage.UseVisualStyleBackColor = true;
            this.groupBox8.Controls.Add(this.sepCommaRadioButton);
            this.groupBox8.Controls.Add(this.sepTabRadioButton);
            this.groupBox8.Controls.Add(this.sepSemicolonRadioButton);
            this.groupBox8.Controls.Add(this.sepSpaceRadioButton);
            this.groupBox8.Location = new System.Drawing.Point(4, 58);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(262, 66);
            this.groupBox8.TabIndex = 13;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Column separator";
            this.sepCommaRadioButton.AutoSize = true;
            this.sepCommaRadioButton.Location = new System.Drawing.Point(6, 38);
            this.sepCommaRadioButton.Name = "sepCommaRadioButton";
            this.sepCommaRadioButton.Size = new System.Drawing.Size(72, 17);
            this.sepCommaRadioButton.TabIndex = 7;
            this.sepCommaRadioButton.Text = ", (Comma)";
            this.sepCommaRadioButton.UseVisualStyleBackColor = true;
            this.sepTabRadioButton.AutoSize = true;
            this.sepTabRadioButton.Location = new System.Drawing.Point(93, 38);
            this.sepTabRadioButton.Name = "sepTabRadioButton";
            this.sepTabRadioButton.Size = new System.Drawing.Size(61, 17);
            this.sepTabRadioButton.TabIndex = 6;
            this.sepTabRadioButton.Text = "Tabular";
            this.sepTabRadioButton.UseVisualStyleBackColor = true;
            this.sepSemicolonRadioButton.AutoSize = true;
            this.sepSemicolonRadioButton.Checked = true;
            this.sepSemicolonRadioButton.Location = new System.Drawing.Point(6, 15);
            this.sepSemicolonRadioButton.Name = "sepSemicolonRadioButton";
            this.sepSemicolonRadioButton.Size = new System.Drawing.Size(86, 17);
            this.sepSemicolonRadioButton.TabIndex = 5;
            this.sepSemicolonRadioButton.TabStop = true;
            this.sepSemicolonRadioButton.Text = "; (Semicolon)";
            this.sepSemicolonRadioButton.UseVisualStyleBackColor = true;
            this.sepSpaceRadioButton.AutoSize = true;
            this.sepSpaceRadioButton.Location = new System.Drawing.Point(93, 15);
            this.sepSpaceRadioButton.Name = "sepSpaceRadioButton";
            this.sepSpaceRadioButton.Size = new System.Drawing.Size(56, 17);
            this.sepSpaceRadioButton.TabIndex = 4;
            this.sepSpaceRadioButton.Text = "Space";
            this.sepSpaceRadioButton.UseVisualStyleBackColor = true;
            this.groupBox6.Controls.Add(this.decSepDotRadioButton);
            this.groupBox6.Controls.Add(this.decSepCommaRadioButton);
            this.groupBox6.Location = new System.Drawing.Point(4, 130);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(262, 34);
            this.groupBox6.TabIndex = 12;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Decimal separator";
            this.decSepDotRadioButton.AutoSize = true;
            this.decSepDotRadioButton.Checked = true;
            this.decSepDotRadioButton.Location = new System.Drawing.Point(9, 12);
            this.decSepDotRadioButton.Name = "decSepDotRadioButton";
            this.decSepDotRadioButton.Size = new System.Drawing.Size(54, 17);
            this.decSepDotRadioButton.TabIndex = 5;
            this.decSepDotRadioButton.TabStop = true;
            this.decSepDotRadioButton.Text = ". (Dot)";
            this.decSepDotRadioButton.UseVisualStyleBackColor = true;
            this.decSepCommaRadioButton.AutoSize = true;
            this.decSepCommaRadioButton.Location = new System.Drawing.Point(69, 12);
            this.decSepCommaRadioButton.Name = "decSepCommaRadioButton";
            this.decSepCommaRadioButton.Size = new System.Drawing.Size(72, 17);
            this.decSepCommaRadioButton.TabIndex = 4;
            this.decSepCommaRadioButton.Text = ", (Comma)";
            this.decSepCommaRadioButton.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 431);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.filenameGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormMeasListExportDialog";
            this.ShowInTaskbar = false;
            this.Text = "Export all responses to file";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.filenameGroupBox.ResumeLayout(false);
            this.filenameGroupBox.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.freqNonEqPhaseUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.freqNonEqDbUpDown).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.freqLinUpDown).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.freqLogNofUpDown).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.freqRangeGroupBox.ResumeLayout(false);
            this.freqRangeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.freq1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.freq0).EndInit();
            this.customPanel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.freqTabPage.ResumeLayout(false);
            this.impulseTabPage.ResumeLayout(false);
            this.impulseTextOptionsGroupBox.ResumeLayout(false);
            this.impulseTextOptionsGroupBox.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.impulseToUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.impulseFromUpDown).EndInit();
            this.textOptionsTabPage.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The text-file filter and title are set only when the Impulse tab is not selected. The
        /// chosen path goes into filenameTextBox, whose TextChanged handler then enables the export
        /// buttons.
        /// </summary>
        private void browseButton_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            if (this.tabControl.SelectedTab != this.impulseTabPage)
            {
                saveFileDialog.Filter = "ASCII text file (*.txt)|*.txt|All Files (*.*)|*.*";
                saveFileDialog.Title = "Save responses as text file";
            }
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.filenameTextBox.Text = saveFileDialog.FileName;
            }
            saveFileDialog.Dispose();
        }

        /// <summary>
        /// Each increment radio button sits in a different group box, so Windows Forms does not
        /// uncheck the others automatically. This handler checks only the sender and clears the
        /// rest.
        /// </summary>
        private void Action_ExportModeClick(object sender, System.EventArgs e)
        {
            this.freqFFTRadioButton.Checked = sender == this.freqFFTRadioButton;
            this.freqLinRadioButton.Checked = sender == this.freqLinRadioButton;
            this.freqLogRadioButton.Checked = sender == this.freqLogRadioButton;
            this.freqNonEqRadioButton.Checked = sender == this.freqNonEqRadioButton;
        }

        /// <summary>
        /// A name must be longer than one character: "a" leaves both buttons disabled, while "ab"
        /// enables them. The impulse button always mirrors the frequency button.
        /// </summary>
        private void filenameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            this.exportFreqButton.Enabled = this.filenameTextBox.Text.Length > 1;
            this.exportImpulseButton.Enabled = this.exportFreqButton.Enabled;
        }

        /// <summary>
        /// Full and Custom share freqRangeGroupBox, so choosing either one changes Full's state and
        /// runs this handler. It reads Custom to decide whether the range boxes are enabled.
        /// </summary>
        private void freqFullrangeRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            this.freq0.Enabled = this.freqCustomRadioButton.Checked;
            this.freq1.Enabled = this.freqCustomRadioButton.Checked;
        }

        /// <summary>
        /// The finally block makes sure base disposal runs even if disposing the components throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
        }
    }
}
