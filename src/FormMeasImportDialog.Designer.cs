namespace ELREVIK
{
    public class FormMeasImportDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.CheckBox phaseImportCheckBox;
        public System.Windows.Forms.RadioButton phaseRadRadioButton;
        public System.Windows.Forms.RadioButton phaseDegressRadioButton;
        public System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox richTextBox1;
        public System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage freqTextTabPage;
        public System.Windows.Forms.TabPage impulseTabPage;
        private System.Windows.Forms.GroupBox groupBox11;
        public System.Windows.Forms.RadioButton impulseWaveRadioButton;
        public System.Windows.Forms.RadioButton impulseTextRadioButton;
        public System.Windows.Forms.GroupBox impTextfileRulesGroupBox;
        private System.Windows.Forms.RichTextBox richTextBox2;
        public System.Windows.Forms.GroupBox impTextfileGroupBox;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown impSampleRateUpDown;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.CheckBox impAutoOffsetCheckBox;

        private System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.GroupBox logSweepGroupBox;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.NumericUpDown logSweepStartFreqUpDown;
        public System.Windows.Forms.TextBox signalSamplesTextBox;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.NumericUpDown signalMUpDown;

        private System.ComponentModel.Container components = null;

        public bool fFreqImport;
        public bool fImpImport;
        public System.Windows.Forms.CheckBox logsweepCheckBox;
        public ControlFilename freqFilename;
        public ControlFilename impFilename;
        public ControlFilename sigFilename;
        public ControlFilename recFilename;
        private System.Windows.Forms.GroupBox groupBox4;
        // Signal recording
        public System.Windows.Forms.NumericUpDown recClockPercentUpDown; // Percentual difference in clock
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button speedZeroButton;
        private System.Windows.Forms.GroupBox groupBox5;
        public System.Windows.Forms.TextBox sigrecImpLengthTextBox;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.NumericUpDown sigrecImpMUpDown;
        public bool fSignalRecImport;

        // Constructor
        public FormMeasImportDialog()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            this.fFreqImport = false;
            this.fImpImport = false;
            this.fSignalRecImport = false;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Forms Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.phaseImportCheckBox = new System.Windows.Forms.CheckBox();
            this.phaseRadRadioButton = new System.Windows.Forms.RadioButton();
            this.phaseDegressRadioButton = new System.Windows.Forms.RadioButton();
            this.cancelButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.freqTextTabPage = new System.Windows.Forms.TabPage();
            this.freqFilename = new ELREVIK.ControlFilename();
            this.impulseTabPage = new System.Windows.Forms.TabPage();
            this.impFilename = new ELREVIK.ControlFilename();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.impAutoOffsetCheckBox = new System.Windows.Forms.CheckBox();
            this.impTextfileGroupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.impSampleRateUpDown = new System.Windows.Forms.NumericUpDown();
            this.impTextfileRulesGroupBox = new System.Windows.Forms.GroupBox();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.impulseWaveRadioButton = new System.Windows.Forms.RadioButton();
            this.impulseTextRadioButton = new System.Windows.Forms.RadioButton();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.sigrecImpLengthTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.sigrecImpMUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.speedZeroButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.recClockPercentUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.recFilename = new ELREVIK.ControlFilename();
            this.sigFilename = new ELREVIK.ControlFilename();
            this.logsweepCheckBox = new System.Windows.Forms.CheckBox();
            this.logSweepGroupBox = new System.Windows.Forms.GroupBox();
            this.signalSamplesTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.signalMUpDown = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.logSweepStartFreqUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.freqTextTabPage.SuspendLayout();
            this.impulseTabPage.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.impTextfileGroupBox.SuspendLayout();
            this.impSampleRateUpDown.BeginInit();
            this.impTextfileRulesGroupBox.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.sigrecImpMUpDown.BeginInit();
            this.groupBox4.SuspendLayout();
            this.recClockPercentUpDown.BeginInit();
            this.logSweepGroupBox.SuspendLayout();
            this.signalMUpDown.BeginInit();
            this.logSweepStartFreqUpDown.BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.phaseImportCheckBox);
            this.groupBox1.Controls.Add(this.phaseRadRadioButton);
            this.groupBox1.Controls.Add(this.phaseDegressRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(4, 76);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(151, 49);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // phaseImportCheckBox
            // 
            this.phaseImportCheckBox.AutoSize = true;
            this.phaseImportCheckBox.Checked = true;
            this.phaseImportCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.phaseImportCheckBox.Location = new System.Drawing.Point(9, -1);
            this.phaseImportCheckBox.Name = "phaseImportCheckBox";
            this.phaseImportCheckBox.Size = new System.Drawing.Size(88, 17);
            this.phaseImportCheckBox.TabIndex = 2;
            this.phaseImportCheckBox.Text = "Import Phase";
            this.phaseImportCheckBox.UseVisualStyleBackColor = true;
            // 
            // phaseRadRadioButton
            // 
            this.phaseRadRadioButton.AutoSize = true;
            this.phaseRadRadioButton.Location = new System.Drawing.Point(80, 22);
            this.phaseRadRadioButton.Name = "phaseRadRadioButton";
            this.phaseRadRadioButton.Size = new System.Drawing.Size(64, 17);
            this.phaseRadRadioButton.TabIndex = 1;
            this.phaseRadRadioButton.Text = "Radians";
            this.phaseRadRadioButton.UseVisualStyleBackColor = true;
            // 
            // phaseDegressRadioButton
            // 
            this.phaseDegressRadioButton.AutoSize = true;
            this.phaseDegressRadioButton.Checked = true;
            this.phaseDegressRadioButton.Location = new System.Drawing.Point(9, 22);
            this.phaseDegressRadioButton.Name = "phaseDegressRadioButton";
            this.phaseDegressRadioButton.Size = new System.Drawing.Size(65, 17);
            this.phaseDegressRadioButton.TabIndex = 0;
            this.phaseDegressRadioButton.TabStop = true;
            this.phaseDegressRadioButton.Text = "Degrees";
            this.phaseDegressRadioButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(267, 406);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(66, 21);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "&Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.richTextBox1);
            this.groupBox2.Location = new System.Drawing.Point(4, 131);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(309, 132);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Rules for import";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(3, 16);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(303, 113);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "- Expects data in columns: \nfreq1 spl1 [ph1]\nfreq2 spl2 [ph2]\n..\n\n- Ignores lines " +
                "not starting with a number\n- Accepts , and/or . as decimal point";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.freqTextTabPage);
            this.tabControl.Controls.Add(this.impulseTabPage);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(334, 401);
            this.tabControl.TabIndex = 7;
            // 
            // freqTextTabPage
            // 
            this.freqTextTabPage.Controls.Add(this.freqFilename);
            this.freqTextTabPage.Controls.Add(this.groupBox1);
            this.freqTextTabPage.Controls.Add(this.groupBox2);
            this.freqTextTabPage.Location = new System.Drawing.Point(4, 22);
            this.freqTextTabPage.Name = "freqTextTabPage";
            this.freqTextTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.freqTextTabPage.Size = new System.Drawing.Size(326, 375);
            this.freqTextTabPage.TabIndex = 0;
            this.freqTextTabPage.Text = "Frequency";
            this.freqTextTabPage.UseVisualStyleBackColor = true;
            // 
            // freqFilename
            // 
            this.freqFilename.ActionText = "Import";
            this.freqFilename.Dock = System.Windows.Forms.DockStyle.Top;
            this.freqFilename.Filter = "Txt Files (*.txt)|*.txt|All Files (*.*)|*.*";
            this.freqFilename.Label = "Text-file to import";
            this.freqFilename.Location = new System.Drawing.Point(3, 3);
            this.freqFilename.Name = "freqFilename";
            this.freqFilename.Path = "";
            this.freqFilename.Size = new System.Drawing.Size(320, 67);
            this.freqFilename.TabIndex = 7;
            this.freqFilename.ActionEvent += new System.EventHandler(this.ImportButton_Click);
            // 
            // impulseTabPage
            // 
            this.impulseTabPage.Controls.Add(this.impFilename);
            this.impulseTabPage.Controls.Add(this.groupBox3);
            this.impulseTabPage.Controls.Add(this.impTextfileGroupBox);
            this.impulseTabPage.Controls.Add(this.impTextfileRulesGroupBox);
            this.impulseTabPage.Controls.Add(this.groupBox11);
            this.impulseTabPage.Location = new System.Drawing.Point(4, 22);
            this.impulseTabPage.Name = "impulseTabPage";
            this.impulseTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.impulseTabPage.Size = new System.Drawing.Size(326, 375);
            this.impulseTabPage.TabIndex = 1;
            this.impulseTabPage.Text = "Impulse";
            this.impulseTabPage.UseVisualStyleBackColor = true;
            // 
            // impFilename
            // 
            this.impFilename.ActionText = "Import";
            this.impFilename.Dock = System.Windows.Forms.DockStyle.Top;
            this.impFilename.Filter = "Wav files (*.wav)|*.wav|Txt Files (*.txt)|*.txt|All Files (*.*)|*.*";
            this.impFilename.Label = "Impulse file to import";
            this.impFilename.Location = new System.Drawing.Point(3, 3);
            this.impFilename.Name = "impFilename";
            this.impFilename.Path = "";
            this.impFilename.Size = new System.Drawing.Size(320, 67);
            this.impFilename.TabIndex = 10;
            this.impFilename.ActionEvent += new System.EventHandler(this.ImportButton_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.impAutoOffsetCheckBox);
            this.groupBox3.Location = new System.Drawing.Point(3, 149);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(262, 46);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Options";
            // 
            // impAutoOffsetCheckBox
            // 
            this.impAutoOffsetCheckBox.AutoSize = true;
            this.impAutoOffsetCheckBox.Checked = true;
            this.impAutoOffsetCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.impAutoOffsetCheckBox.Location = new System.Drawing.Point(6, 19);
            this.impAutoOffsetCheckBox.Name = "impAutoOffsetCheckBox";
            this.impAutoOffsetCheckBox.Size = new System.Drawing.Size(161, 17);
            this.impAutoOffsetCheckBox.TabIndex = 1;
            this.impAutoOffsetCheckBox.Text = "Auto detect offset (time zero)";
            this.impAutoOffsetCheckBox.UseVisualStyleBackColor = true;
            // 
            // impTextfileGroupBox
            // 
            this.impTextfileGroupBox.Controls.Add(this.label1);
            this.impTextfileGroupBox.Controls.Add(this.impSampleRateUpDown);
            this.impTextfileGroupBox.Enabled = false;
            this.impTextfileGroupBox.Location = new System.Drawing.Point(3, 201);
            this.impTextfileGroupBox.Name = "impTextfileGroupBox";
            this.impTextfileGroupBox.Size = new System.Drawing.Size(262, 49);
            this.impTextfileGroupBox.TabIndex = 8;
            this.impTextfileGroupBox.TabStop = false;
            this.impTextfileGroupBox.Text = "Textfile options";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Samplerate in kHz:";
            // 
            // impSampleRateUpDown
            // 
            this.impSampleRateUpDown.DecimalPlaces = 1;
            this.impSampleRateUpDown.Location = new System.Drawing.Point(107, 19);
            this.impSampleRateUpDown.Maximum = new decimal(new int[] {
            192,
            0,
            0,
            0});
            this.impSampleRateUpDown.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.impSampleRateUpDown.Name = "impSampleRateUpDown";
            this.impSampleRateUpDown.Size = new System.Drawing.Size(71, 20);
            this.impSampleRateUpDown.TabIndex = 0;
            this.impSampleRateUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.impSampleRateUpDown.Value = new decimal(new int[] {
            441,
            0,
            0,
            65536});
            // 
            // impTextfileRulesGroupBox
            // 
            this.impTextfileRulesGroupBox.Controls.Add(this.richTextBox2);
            this.impTextfileRulesGroupBox.Enabled = false;
            this.impTextfileRulesGroupBox.Location = new System.Drawing.Point(3, 256);
            this.impTextfileRulesGroupBox.Name = "impTextfileRulesGroupBox";
            this.impTextfileRulesGroupBox.Size = new System.Drawing.Size(262, 115);
            this.impTextfileRulesGroupBox.TabIndex = 7;
            this.impTextfileRulesGroupBox.TabStop = false;
            this.impTextfileRulesGroupBox.Text = "Rules for text-file import";
            // 
            // richTextBox2
            // 
            this.richTextBox2.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox2.Location = new System.Drawing.Point(3, 16);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.Size = new System.Drawing.Size(256, 96);
            this.richTextBox2.TabIndex = 0;
            this.richTextBox2.Text = "- Expects data in columns: \nvalue1\nvalue2\n...\n\n- Ignores lines not starting with a" +
                " number\n- Accepts , and/or . as decimal point";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.impulseWaveRadioButton);
            this.groupBox11.Controls.Add(this.impulseTextRadioButton);
            this.groupBox11.Location = new System.Drawing.Point(3, 76);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(262, 67);
            this.groupBox11.TabIndex = 3;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "File Format ";
            // 
            // impulseWaveRadioButton
            // 
            this.impulseWaveRadioButton.AutoSize = true;
            this.impulseWaveRadioButton.Checked = true;
            this.impulseWaveRadioButton.Location = new System.Drawing.Point(6, 17);
            this.impulseWaveRadioButton.Margin = new System.Windows.Forms.Padding(1);
            this.impulseWaveRadioButton.Name = "impulseWaveRadioButton";
            this.impulseWaveRadioButton.Size = new System.Drawing.Size(174, 17);
            this.impulseWaveRadioButton.TabIndex = 16;
            this.impulseWaveRadioButton.TabStop = true;
            this.impulseWaveRadioButton.Text = "Wave file (Data in 1st channel) ";
            this.impulseWaveRadioButton.UseVisualStyleBackColor = true;
            // 
            // impulseTextRadioButton
            // 
            this.impulseTextRadioButton.AutoSize = true;
            this.impulseTextRadioButton.Location = new System.Drawing.Point(6, 41);
            this.impulseTextRadioButton.Margin = new System.Windows.Forms.Padding(1);
            this.impulseTextRadioButton.Name = "impulseTextRadioButton";
            this.impulseTextRadioButton.Size = new System.Drawing.Size(88, 17);
            this.impulseTextRadioButton.TabIndex = 17;
            this.impulseTextRadioButton.Text = "ASCII text-file";
            this.impulseTextRadioButton.UseVisualStyleBackColor = true;
            this.impulseTextRadioButton.CheckedChanged += new System.EventHandler(this.impulseTextRadioButton_CheckedChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.recFilename);
            this.tabPage1.Controls.Add(this.sigFilename);
            this.tabPage1.Controls.Add(this.logsweepCheckBox);
            this.tabPage1.Controls.Add(this.logSweepGroupBox);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(326, 375);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Signal && Recording";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.sigrecImpLengthTextBox);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.sigrecImpMUpDown);
            this.groupBox5.Location = new System.Drawing.Point(3, 300);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(320, 49);
            this.groupBox5.TabIndex = 17;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Maximum length for the resulting impulse response";
            // 
            // sigrecImpLengthTextBox
            // 
            this.sigrecImpLengthTextBox.Location = new System.Drawing.Point(115, 22);
            this.sigrecImpLengthTextBox.Name = "sigrecImpLengthTextBox";
            this.sigrecImpLengthTextBox.ReadOnly = true;
            this.sigrecImpLengthTextBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.sigrecImpLengthTextBox.Size = new System.Drawing.Size(60, 20);
            this.sigrecImpLengthTextBox.TabIndex = 15;
            this.sigrecImpLengthTextBox.TabStop = false;
            this.sigrecImpLengthTextBox.Text = "1048,576";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Length  [ksamples]:";
            // 
            // sigrecImpMUpDown
            // 
            this.sigrecImpMUpDown.Location = new System.Drawing.Point(181, 22);
            this.sigrecImpMUpDown.Maximum = new decimal(new int[] {
            22,
            0,
            0,
            0});
            this.sigrecImpMUpDown.Minimum = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.sigrecImpMUpDown.Name = "sigrecImpMUpDown";
            this.sigrecImpMUpDown.Size = new System.Drawing.Size(41, 20);
            this.sigrecImpMUpDown.TabIndex = 14;
            this.sigrecImpMUpDown.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.sigrecImpMUpDown.ValueChanged += new System.EventHandler(this.sigrecImpMUpDown_ValueChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.speedZeroButton);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.recClockPercentUpDown);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Location = new System.Drawing.Point(3, 236);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(320, 49);
            this.groupBox4.TabIndex = 16;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Clock adjust";
            // 
            // speedZeroButton
            // 
            this.speedZeroButton.Location = new System.Drawing.Point(275, 21);
            this.speedZeroButton.Name = "speedZeroButton";
            this.speedZeroButton.Size = new System.Drawing.Size(40, 21);
            this.speedZeroButton.TabIndex = 8;
            this.speedZeroButton.Text = "Zero";
            this.speedZeroButton.UseVisualStyleBackColor = true;
            this.speedZeroButton.Click += new System.EventHandler(this.speedZeroButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(168, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Recorded wave speed difference:";
            // 
            // recClockPercentUpDown
            // 
            this.recClockPercentUpDown.DecimalPlaces = 6;
            this.recClockPercentUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.recClockPercentUpDown.Location = new System.Drawing.Point(183, 21);
            this.recClockPercentUpDown.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.recClockPercentUpDown.Minimum = new decimal(new int[] {
            9,
            0,
            0,
            -2147483648});
            this.recClockPercentUpDown.Name = "recClockPercentUpDown";
            this.recClockPercentUpDown.Size = new System.Drawing.Size(74, 20);
            this.recClockPercentUpDown.TabIndex = 0;
            this.recClockPercentUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(256, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "%";
            // 
            // recFilename
            // 
            this.recFilename.ActionText = "Import";
            this.recFilename.Dock = System.Windows.Forms.DockStyle.Top;
            this.recFilename.Filter = "Wav files (*.wav)|*.wav|All Files (*.*)|*.*";
            this.recFilename.Label = "Recorded wave-file (Data in 1st channel) ";
            this.recFilename.Location = new System.Drawing.Point(3, 70);
            this.recFilename.Name = "recFilename";
            this.recFilename.Path = "";
            this.recFilename.Size = new System.Drawing.Size(320, 67);
            this.recFilename.TabIndex = 15;
            this.recFilename.ActionEvent += new System.EventHandler(this.ImportButton_Click);
            // 
            // sigFilename
            // 
            this.sigFilename.Dock = System.Windows.Forms.DockStyle.Top;
            this.sigFilename.Filter = "Wav files (*.wav)|*.wav|All Files (*.*)|*.*";
            this.sigFilename.Label = "Signal wave-file (Data in 1st channel) ";
            this.sigFilename.Location = new System.Drawing.Point(3, 3);
            this.sigFilename.Name = "sigFilename";
            this.sigFilename.Path = "";
            this.sigFilename.Size = new System.Drawing.Size(320, 67);
            this.sigFilename.TabIndex = 14;
            // 
            // logsweepCheckBox
            // 
            this.logsweepCheckBox.AutoSize = true;
            this.logsweepCheckBox.Location = new System.Drawing.Point(15, 141);
            this.logsweepCheckBox.Name = "logsweepCheckBox";
            this.logsweepCheckBox.Size = new System.Drawing.Size(282, 30);
            this.logsweepCheckBox.TabIndex = 13;
            this.logsweepCheckBox.Text = "Signal is Logsweep\r\n(Information is needed to calculate harmonic distortion)";
            this.logsweepCheckBox.UseVisualStyleBackColor = true;
            this.logsweepCheckBox.CheckedChanged += new System.EventHandler(this.logsweepCheckBox_CheckedChanged);
            // 
            // logSweepGroupBox
            // 
            this.logSweepGroupBox.Controls.Add(this.signalSamplesTextBox);
            this.logSweepGroupBox.Controls.Add(this.label6);
            this.logSweepGroupBox.Controls.Add(this.signalMUpDown);
            this.logSweepGroupBox.Controls.Add(this.label11);
            this.logSweepGroupBox.Controls.Add(this.logSweepStartFreqUpDown);
            this.logSweepGroupBox.Enabled = false;
            this.logSweepGroupBox.Location = new System.Drawing.Point(3, 149);
            this.logSweepGroupBox.Name = "logSweepGroupBox";
            this.logSweepGroupBox.Size = new System.Drawing.Size(320, 80);
            this.logSweepGroupBox.TabIndex = 12;
            this.logSweepGroupBox.TabStop = false;
            // 
            // signalSamplesTextBox
            // 
            this.signalSamplesTextBox.Location = new System.Drawing.Point(115, 54);
            this.signalSamplesTextBox.Name = "signalSamplesTextBox";
            this.signalSamplesTextBox.ReadOnly = true;
            this.signalSamplesTextBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.signalSamplesTextBox.Size = new System.Drawing.Size(60, 20);
            this.signalSamplesTextBox.TabIndex = 12;
            this.signalSamplesTextBox.TabStop = false;
            this.signalSamplesTextBox.Text = "131,072";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Length  [ksamples]:";
            // 
            // signalMUpDown
            // 
            this.signalMUpDown.Location = new System.Drawing.Point(181, 54);
            this.signalMUpDown.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.signalMUpDown.Minimum = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.signalMUpDown.Name = "signalMUpDown";
            this.signalMUpDown.Size = new System.Drawing.Size(41, 20);
            this.signalMUpDown.TabIndex = 11;
            this.signalMUpDown.Value = new decimal(new int[] {
            17,
            0,
            0,
            0});
            this.signalMUpDown.ValueChanged += new System.EventHandler(this.signalMUpDown_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 30);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(104, 13);
            this.label11.TabIndex = 9;
            this.label11.Text = "Start frequency [Hz]:";
            // 
            // logSweepStartFreqUpDown
            // 
            this.logSweepStartFreqUpDown.Location = new System.Drawing.Point(115, 28);
            this.logSweepStartFreqUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.logSweepStartFreqUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.logSweepStartFreqUpDown.Name = "logSweepStartFreqUpDown";
            this.logSweepStartFreqUpDown.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.logSweepStartFreqUpDown.Size = new System.Drawing.Size(60, 20);
            this.logSweepStartFreqUpDown.TabIndex = 8;
            this.logSweepStartFreqUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.logSweepStartFreqUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // FormMeasImportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 429);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Location = new System.Drawing.Point(63, 64);
            this.Name = "FormMeasImportDialog";
            this.ShowInTaskbar = false;
            this.Text = "Import response from file";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.FormMeasImportDialog_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.freqTextTabPage.ResumeLayout(false);
            this.impulseTabPage.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.impTextfileGroupBox.ResumeLayout(false);
            this.impTextfileGroupBox.PerformLayout();
            this.impSampleRateUpDown.EndInit();
            this.impTextfileRulesGroupBox.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.sigrecImpMUpDown.EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.recClockPercentUpDown.EndInit();
            this.logSweepGroupBox.ResumeLayout(false);
            this.logSweepGroupBox.PerformLayout();
            this.signalMUpDown.EndInit();
            this.logSweepStartFreqUpDown.EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void ImportButton_Click(object sender, System.EventArgs e)
        {
            this.fFreqImport = sender == this.freqFilename;
            this.fSignalRecImport = sender == this.recFilename;
            this.fImpImport = sender == this.impFilename;
            this.Close();
        }

        private void impulseTextRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            this.impTextfileGroupBox.Enabled = this.impulseTextRadioButton.Checked;
            this.impTextfileRulesGroupBox.Enabled = this.impulseTextRadioButton.Checked;
        }

        private void FormMeasImportDialog_Shown(object sender, System.EventArgs e)
        {
            this.fFreqImport = false;
            this.fImpImport = false;
            this.fSignalRecImport = false;
        }

        private void logsweepCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            this.logSweepGroupBox.Enabled = this.logsweepCheckBox.Checked;
        }

        private void signalMUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            decimal M = this.signalMUpDown.Value;
            double len = System.Math.Pow(2.0, decimal.ToDouble(M)) / 1e3;
            this.signalSamplesTextBox.Text = len.ToString("F3");
        }

        private void speedZeroButton_Click(object sender, System.EventArgs e)
        {
            this.recClockPercentUpDown.Value = 0;
        }

        private void sigrecImpMUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            decimal M = this.sigrecImpMUpDown.Value;
            double len = System.Math.Pow(2.0, decimal.ToDouble(M)) / 1e3;
            this.sigrecImpLengthTextBox.Text = len.ToString("F3");
        }
    }
}
