namespace ELREVIK.QuateLio
{
	public class ControlDevSignal : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.TableLayoutPanel devTableLayoutPanel;
		public System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Button deviceRestartStreamButton;
		public System.Windows.Forms.ComboBox sampleRateComboBox;
		public System.Windows.Forms.CheckBox deviceKeepStreamCheckBox;
		public System.Windows.Forms.ToolTip toolTip;
		public System.Windows.Forms.GroupBox inputDevGroupBox;
		public System.Windows.Forms.RadioButton input2RadioButton;
		public System.Windows.Forms.RadioButton input1RadioButton;
		public System.Windows.Forms.CheckBox inputInvertCheckBox;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.ComboBox inputDevComboBox;
		public System.Windows.Forms.GroupBox outputDevGroupBox;
		public System.Windows.Forms.Button asioControlButton;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.CheckBox output2CheckBox;
		public System.Windows.Forms.CheckBox output1CheckBox;
		public System.Windows.Forms.ComboBox outputDevComboBox;
		private System.Windows.Forms.Label label10;
		public System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox groupBox6;
		public System.Windows.Forms.CheckBox signalSaveExtendZeroesCheckBox;
		public System.Windows.Forms.Button signalSaveButton;
		public System.Windows.Forms.Button signalInverseSaveButton;
		public System.Windows.Forms.RadioButton outputLogSweepRadioButton;
		public System.Windows.Forms.RadioButton outputSqRadioButton;
		public System.Windows.Forms.GroupBox sqNoiseGroupBox;
		private System.Windows.Forms.Label label28;
		public System.Windows.Forms.NumericUpDown outputAmpUpDown;
		private System.Windows.Forms.Label label13;
		public System.Windows.Forms.NumericUpDown sqNoiseUpDown;
		public System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.TextBox signalMsTextBox;
		private System.Windows.Forms.Label SamplesLabel;
		public System.Windows.Forms.TextBox signalSamplesTextBox;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.NumericUpDown signalMUpDown;
		public System.Windows.Forms.GroupBox logSweepGroupBox;
		public System.Windows.Forms.CheckBox signalFadeOutCheckBox;
		public System.Windows.Forms.CheckBox signalFadeInCheckBox;
		public System.Windows.Forms.NumericUpDown signalFadeOutUpDown;
		public System.Windows.Forms.NumericUpDown signalFadeInUpDown;
		private System.Windows.Forms.Label label11;
		public System.Windows.Forms.NumericUpDown logSweepStartFreqUpDown;
		public System.Windows.Forms.RadioButton outputChirpRadioButton;
		public System.Windows.Forms.GroupBox chirpGroupBox;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.NumericUpDown chirpPotensUpDown;
		private System.Windows.Forms.Label label9;
		public System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label17;
		public System.Windows.Forms.TextBox devDelaymsCalTextBox;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.NumericUpDown recMaxDelayUpDown;
		private System.Windows.Forms.Label label24;
		public System.Windows.Forms.NumericUpDown chirpStartFreqUpDown;
		private System.Windows.Forms.GroupBox fadingGroupBox;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.NumericUpDown outputDBUpDown;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		public System.Windows.Forms.NumericUpDown sqNoiseAmpUpDown;
		private System.Windows.Forms.Label label16;
		public System.Windows.Forms.Button devReinitialize;
		private System.Windows.Forms.GroupBox groupBox5;
		public System.Windows.Forms.Button devShowInfoButton;
		public System.Windows.Forms.GroupBox groupBox10;
		public System.Windows.Forms.Button calDacAdcMakeButton;
		public System.Windows.Forms.Button calDacAdcImportButton;
		public System.Windows.Forms.CheckBox calDacAdcCheckBox;
		public System.Windows.Forms.Button calMicImportButton;
		public System.Windows.Forms.CheckBox calMicCheckBox;
		public System.Windows.Forms.RadioButton input4RadioButton;
		public System.Windows.Forms.RadioButton input3RadioButton;
		public System.Windows.Forms.CheckBox output4CheckBox;
		public System.Windows.Forms.CheckBox output3CheckBox;
		public System.Windows.Forms.ComboBox apiComboBox;
		private System.Windows.Forms.Label label18;
		public System.Windows.Forms.Button recordMeterButton;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		System.ComponentModel.IContainer components;
	
		public ControlDevSignal()
		{
			try
			{
				InitializeComponent();
				apiComboBox.SelectedIndex = 0; // default to MME
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// Unmanaged resources always released.
		/// Managed resources released if disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					DisposeComponents();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		
		void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		#region Windows Forms Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlDevSignal));
			this.devTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.label4 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label18 = new System.Windows.Forms.Label();
			this.apiComboBox = new System.Windows.Forms.ComboBox();
			this.devShowInfoButton = new System.Windows.Forms.Button();
			this.devReinitialize = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label17 = new System.Windows.Forms.Label();
			this.devDelaymsCalTextBox = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.recMaxDelayUpDown = new System.Windows.Forms.NumericUpDown();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.deviceRestartStreamButton = new System.Windows.Forms.Button();
			this.sampleRateComboBox = new System.Windows.Forms.ComboBox();
			this.deviceKeepStreamCheckBox = new System.Windows.Forms.CheckBox();
			this.inputDevGroupBox = new System.Windows.Forms.GroupBox();
			this.recordMeterButton = new System.Windows.Forms.Button();
			this.input4RadioButton = new System.Windows.Forms.RadioButton();
			this.input3RadioButton = new System.Windows.Forms.RadioButton();
			this.input2RadioButton = new System.Windows.Forms.RadioButton();
			this.input1RadioButton = new System.Windows.Forms.RadioButton();
			this.inputInvertCheckBox = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.inputDevComboBox = new System.Windows.Forms.ComboBox();
			this.outputDevGroupBox = new System.Windows.Forms.GroupBox();
			this.output4CheckBox = new System.Windows.Forms.CheckBox();
			this.asioControlButton = new System.Windows.Forms.Button();
			this.output3CheckBox = new System.Windows.Forms.CheckBox();
			this.outputDBUpDown = new System.Windows.Forms.NumericUpDown();
			this.outputAmpUpDown = new System.Windows.Forms.NumericUpDown();
			this.label28 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.output2CheckBox = new System.Windows.Forms.CheckBox();
			this.output1CheckBox = new System.Windows.Forms.CheckBox();
			this.outputDevComboBox = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.signalSaveExtendZeroesCheckBox = new System.Windows.Forms.CheckBox();
			this.signalSaveButton = new System.Windows.Forms.Button();
			this.signalInverseSaveButton = new System.Windows.Forms.Button();
			this.outputSqRadioButton = new System.Windows.Forms.RadioButton();
			this.fadingGroupBox = new System.Windows.Forms.GroupBox();
			this.signalFadeOutCheckBox = new System.Windows.Forms.CheckBox();
			this.signalFadeInCheckBox = new System.Windows.Forms.CheckBox();
			this.signalFadeInUpDown = new System.Windows.Forms.NumericUpDown();
			this.signalFadeOutUpDown = new System.Windows.Forms.NumericUpDown();
			this.outputLogSweepRadioButton = new System.Windows.Forms.RadioButton();
			this.sqNoiseGroupBox = new System.Windows.Forms.GroupBox();
			this.sqNoiseAmpUpDown = new System.Windows.Forms.NumericUpDown();
			this.label16 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.sqNoiseUpDown = new System.Windows.Forms.NumericUpDown();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.signalMsTextBox = new System.Windows.Forms.TextBox();
			this.SamplesLabel = new System.Windows.Forms.Label();
			this.signalSamplesTextBox = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.signalMUpDown = new System.Windows.Forms.NumericUpDown();
			this.logSweepGroupBox = new System.Windows.Forms.GroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.logSweepStartFreqUpDown = new System.Windows.Forms.NumericUpDown();
			this.outputChirpRadioButton = new System.Windows.Forms.RadioButton();
			this.chirpGroupBox = new System.Windows.Forms.GroupBox();
			this.chirpStartFreqUpDown = new System.Windows.Forms.NumericUpDown();
			this.label24 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.chirpPotensUpDown = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.calDacAdcMakeButton = new System.Windows.Forms.Button();
			this.calDacAdcImportButton = new System.Windows.Forms.Button();
			this.calDacAdcCheckBox = new System.Windows.Forms.CheckBox();
			this.calMicImportButton = new System.Windows.Forms.Button();
			this.calMicCheckBox = new System.Windows.Forms.CheckBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.devTableLayoutPanel.SuspendLayout();
			this.panel3.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.recMaxDelayUpDown)).BeginInit();
			this.groupBox11.SuspendLayout();
			this.inputDevGroupBox.SuspendLayout();
			this.outputDevGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.outputDBUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.outputAmpUpDown)).BeginInit();
			this.panel2.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.fadingGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.signalFadeInUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.signalFadeOutUpDown)).BeginInit();
			this.sqNoiseGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sqNoiseAmpUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sqNoiseUpDown)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.signalMUpDown)).BeginInit();
			this.logSweepGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.logSweepStartFreqUpDown)).BeginInit();
			this.chirpGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chirpStartFreqUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chirpPotensUpDown)).BeginInit();
			this.panel1.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.SuspendLayout();
			// 
			// devTableLayoutPanel
			// 
			this.devTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
			this.devTableLayoutPanel.ColumnCount = 3;
			this.devTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.devTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.devTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.devTableLayoutPanel.Controls.Add(this.label4, 2, 0);
			this.devTableLayoutPanel.Controls.Add(this.panel3, 0, 1);
			this.devTableLayoutPanel.Controls.Add(this.label10, 0, 0);
			this.devTableLayoutPanel.Controls.Add(this.panel2, 1, 1);
			this.devTableLayoutPanel.Controls.Add(this.label9, 1, 0);
			this.devTableLayoutPanel.Controls.Add(this.panel1, 2, 1);
			this.devTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.devTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.devTableLayoutPanel.Name = "devTableLayoutPanel";
			this.devTableLayoutPanel.RowCount = 2;
			this.devTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.devTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.devTableLayoutPanel.Size = new System.Drawing.Size(784, 495);
			this.devTableLayoutPanel.TabIndex = 11;
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(618, 5);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(67, 13);
			this.label4.TabIndex = 7;
			this.label4.Text = "Calibration";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.groupBox5);
			this.panel3.Controls.Add(this.groupBox4);
			this.panel3.Controls.Add(this.groupBox11);
			this.panel3.Controls.Add(this.inputDevGroupBox);
			this.panel3.Controls.Add(this.outputDevGroupBox);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(2, 24);
			this.panel3.Margin = new System.Windows.Forms.Padding(0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(258, 469);
			this.panel3.TabIndex = 2;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.label18);
			this.groupBox5.Controls.Add(this.apiComboBox);
			this.groupBox5.Controls.Add(this.devShowInfoButton);
			this.groupBox5.Controls.Add(this.devReinitialize);
			this.groupBox5.Location = new System.Drawing.Point(3, 6);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(250, 70);
			this.groupBox5.TabIndex = 11;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Audio library";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(7, 49);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(27, 13);
			this.label18.TabIndex = 3;
			this.label18.Text = "API:";
			// 
			// apiComboBox
			// 
			this.apiComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.apiComboBox.FormattingEnabled = true;
			this.apiComboBox.Items.AddRange(new object[] {
			"MME",
			"Direct Sound",
			"ASIO"});
			this.apiComboBox.Location = new System.Drawing.Point(36, 44);
			this.apiComboBox.Name = "apiComboBox";
			this.apiComboBox.Size = new System.Drawing.Size(115, 21);
			this.apiComboBox.TabIndex = 2;
			// 
			// devShowInfoButton
			// 
			this.devShowInfoButton.Location = new System.Drawing.Point(159, 17);
			this.devShowInfoButton.Name = "devShowInfoButton";
			this.devShowInfoButton.Size = new System.Drawing.Size(85, 21);
			this.devShowInfoButton.TabIndex = 1;
			this.devShowInfoButton.Text = "Show info";
			this.devShowInfoButton.UseVisualStyleBackColor = true;
			// 
			// devReinitialize
			// 
			this.devReinitialize.Location = new System.Drawing.Point(6, 17);
			this.devReinitialize.Name = "devReinitialize";
			this.devReinitialize.Size = new System.Drawing.Size(145, 21);
			this.devReinitialize.TabIndex = 0;
			this.devReinitialize.Text = "Reinitialize and refresh";
			this.devReinitialize.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label17);
			this.groupBox4.Controls.Add(this.devDelaymsCalTextBox);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.recMaxDelayUpDown);
			this.groupBox4.Location = new System.Drawing.Point(3, 398);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(250, 68);
			this.groupBox4.TabIndex = 10;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Recording delay";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(7, 42);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(139, 13);
			this.label17.TabIndex = 18;
			this.label17.Text = "Last recording delay [msec]:";
			// 
			// devDelaymsCalTextBox
			// 
			this.devDelaymsCalTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
			this.devDelaymsCalTextBox.Location = new System.Drawing.Point(162, 40);
			this.devDelaymsCalTextBox.Name = "devDelaymsCalTextBox";
			this.devDelaymsCalTextBox.ReadOnly = true;
			this.devDelaymsCalTextBox.Size = new System.Drawing.Size(51, 20);
			this.devDelaymsCalTextBox.TabIndex = 16;
			this.devDelaymsCalTextBox.TabStop = false;
			this.devDelaymsCalTextBox.Text = "243";
			this.devDelaymsCalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(7, 18);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(127, 13);
			this.label7.TabIndex = 4;
			this.label7.Text = "Record extra time [msec]:";
			// 
			// recMaxDelayUpDown
			// 
			this.recMaxDelayUpDown.Location = new System.Drawing.Point(162, 14);
			this.recMaxDelayUpDown.Maximum = new decimal(new int[] {
			5000,
			0,
			0,
			0});
			this.recMaxDelayUpDown.Name = "recMaxDelayUpDown";
			this.recMaxDelayUpDown.Size = new System.Drawing.Size(51, 20);
			this.recMaxDelayUpDown.TabIndex = 1;
			this.recMaxDelayUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.recMaxDelayUpDown.Value = new decimal(new int[] {
			1500,
			0,
			0,
			0});
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.label1);
			this.groupBox11.Controls.Add(this.deviceRestartStreamButton);
			this.groupBox11.Controls.Add(this.sampleRateComboBox);
			this.groupBox11.Controls.Add(this.deviceKeepStreamCheckBox);
			this.groupBox11.Location = new System.Drawing.Point(3, 322);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(250, 70);
			this.groupBox11.TabIndex = 8;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Stream";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(127, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "In/out stream samplerate:";
			// 
			// deviceRestartStreamButton
			// 
			this.deviceRestartStreamButton.Location = new System.Drawing.Point(159, 44);
			this.deviceRestartStreamButton.Name = "deviceRestartStreamButton";
			this.deviceRestartStreamButton.Size = new System.Drawing.Size(85, 21);
			this.deviceRestartStreamButton.TabIndex = 7;
			this.deviceRestartStreamButton.Text = "Restart stream";
			this.deviceRestartStreamButton.UseVisualStyleBackColor = true;
			// 
			// sampleRateComboBox
			// 
			this.sampleRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sampleRateComboBox.FormattingEnabled = true;
			this.sampleRateComboBox.Items.AddRange(new object[] {
			"44.1 kHz",
			"48.0 kHz",
			"88.2 kHz",
			"96.0 kHz",
			"176.4 kHz",
			"192.0 kHz"});
			this.sampleRateComboBox.Location = new System.Drawing.Point(159, 18);
			this.sampleRateComboBox.Name = "sampleRateComboBox";
			this.sampleRateComboBox.Size = new System.Drawing.Size(85, 21);
			this.sampleRateComboBox.TabIndex = 1;
			// 
			// deviceKeepStreamCheckBox
			// 
			this.deviceKeepStreamCheckBox.AutoSize = true;
			this.deviceKeepStreamCheckBox.Checked = true;
			this.deviceKeepStreamCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.deviceKeepStreamCheckBox.Location = new System.Drawing.Point(12, 45);
			this.deviceKeepStreamCheckBox.Name = "deviceKeepStreamCheckBox";
			this.deviceKeepStreamCheckBox.Size = new System.Drawing.Size(148, 17);
			this.deviceKeepStreamCheckBox.TabIndex = 2;
			this.deviceKeepStreamCheckBox.Text = "Keep in/out stream active";
			this.toolTip.SetToolTip(this.deviceKeepStreamCheckBox, resources.GetString("deviceKeepStreamCheckBox.ToolTip"));
			this.deviceKeepStreamCheckBox.UseVisualStyleBackColor = true;
			// 
			// inputDevGroupBox
			// 
			this.inputDevGroupBox.Controls.Add(this.recordMeterButton);
			this.inputDevGroupBox.Controls.Add(this.input4RadioButton);
			this.inputDevGroupBox.Controls.Add(this.input3RadioButton);
			this.inputDevGroupBox.Controls.Add(this.input2RadioButton);
			this.inputDevGroupBox.Controls.Add(this.input1RadioButton);
			this.inputDevGroupBox.Controls.Add(this.inputInvertCheckBox);
			this.inputDevGroupBox.Controls.Add(this.label2);
			this.inputDevGroupBox.Controls.Add(this.inputDevComboBox);
			this.inputDevGroupBox.Location = new System.Drawing.Point(3, 89);
			this.inputDevGroupBox.Name = "inputDevGroupBox";
			this.inputDevGroupBox.Size = new System.Drawing.Size(250, 90);
			this.inputDevGroupBox.TabIndex = 2;
			this.inputDevGroupBox.TabStop = false;
			this.inputDevGroupBox.Text = "Input device (Record)";
			// 
			// recordMeterButton
			// 
			this.recordMeterButton.Location = new System.Drawing.Point(159, 66);
			this.recordMeterButton.Name = "recordMeterButton";
			this.recordMeterButton.Size = new System.Drawing.Size(85, 20);
			this.recordMeterButton.TabIndex = 9;
			this.recordMeterButton.Text = "Record Meter";
			this.recordMeterButton.UseVisualStyleBackColor = true;
			// 
			// input4RadioButton
			// 
			this.input4RadioButton.AutoSize = true;
			this.input4RadioButton.Location = new System.Drawing.Point(189, 44);
			this.input4RadioButton.Margin = new System.Windows.Forms.Padding(0);
			this.input4RadioButton.Name = "input4RadioButton";
			this.input4RadioButton.Size = new System.Drawing.Size(31, 17);
			this.input4RadioButton.TabIndex = 8;
			this.input4RadioButton.Text = "4";
			this.input4RadioButton.UseVisualStyleBackColor = true;
			this.input4RadioButton.Visible = false;
			// 
			// input3RadioButton
			// 
			this.input3RadioButton.AutoSize = true;
			this.input3RadioButton.Location = new System.Drawing.Point(158, 44);
			this.input3RadioButton.Margin = new System.Windows.Forms.Padding(0);
			this.input3RadioButton.Name = "input3RadioButton";
			this.input3RadioButton.Size = new System.Drawing.Size(31, 17);
			this.input3RadioButton.TabIndex = 7;
			this.input3RadioButton.Text = "3";
			this.input3RadioButton.UseVisualStyleBackColor = true;
			this.input3RadioButton.Visible = false;
			// 
			// input2RadioButton
			// 
			this.input2RadioButton.AutoSize = true;
			this.input2RadioButton.Location = new System.Drawing.Point(108, 44);
			this.input2RadioButton.Margin = new System.Windows.Forms.Padding(0);
			this.input2RadioButton.Name = "input2RadioButton";
			this.input2RadioButton.Size = new System.Drawing.Size(50, 17);
			this.input2RadioButton.TabIndex = 2;
			this.input2RadioButton.Text = "Right";
			this.input2RadioButton.UseVisualStyleBackColor = true;
			this.input2RadioButton.Visible = false;
			// 
			// input1RadioButton
			// 
			this.input1RadioButton.AutoSize = true;
			this.input1RadioButton.Checked = true;
			this.input1RadioButton.Location = new System.Drawing.Point(61, 44);
			this.input1RadioButton.Margin = new System.Windows.Forms.Padding(0);
			this.input1RadioButton.Name = "input1RadioButton";
			this.input1RadioButton.Size = new System.Drawing.Size(43, 17);
			this.input1RadioButton.TabIndex = 1;
			this.input1RadioButton.TabStop = true;
			this.input1RadioButton.Text = "Left";
			this.input1RadioButton.UseVisualStyleBackColor = true;
			// 
			// inputInvertCheckBox
			// 
			this.inputInvertCheckBox.AutoSize = true;
			this.inputInvertCheckBox.Location = new System.Drawing.Point(11, 67);
			this.inputInvertCheckBox.Name = "inputInvertCheckBox";
			this.inputInvertCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.inputInvertCheckBox.Size = new System.Drawing.Size(128, 17);
			this.inputInvertCheckBox.TabIndex = 4;
			this.inputInvertCheckBox.Text = "Invert recorded signal";
			this.inputInvertCheckBox.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 46);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(49, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "Channel:";
			// 
			// inputDevComboBox
			// 
			this.inputDevComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.inputDevComboBox.FormattingEnabled = true;
			this.inputDevComboBox.Location = new System.Drawing.Point(6, 19);
			this.inputDevComboBox.Name = "inputDevComboBox";
			this.inputDevComboBox.Size = new System.Drawing.Size(238, 21);
			this.inputDevComboBox.TabIndex = 0;
			// 
			// outputDevGroupBox
			// 
			this.outputDevGroupBox.Controls.Add(this.output4CheckBox);
			this.outputDevGroupBox.Controls.Add(this.asioControlButton);
			this.outputDevGroupBox.Controls.Add(this.output3CheckBox);
			this.outputDevGroupBox.Controls.Add(this.outputDBUpDown);
			this.outputDevGroupBox.Controls.Add(this.outputAmpUpDown);
			this.outputDevGroupBox.Controls.Add(this.label28);
			this.outputDevGroupBox.Controls.Add(this.label3);
			this.outputDevGroupBox.Controls.Add(this.output2CheckBox);
			this.outputDevGroupBox.Controls.Add(this.output1CheckBox);
			this.outputDevGroupBox.Controls.Add(this.outputDevComboBox);
			this.outputDevGroupBox.Controls.Add(this.label14);
			this.outputDevGroupBox.Controls.Add(this.label15);
			this.outputDevGroupBox.Location = new System.Drawing.Point(3, 189);
			this.outputDevGroupBox.Name = "outputDevGroupBox";
			this.outputDevGroupBox.Size = new System.Drawing.Size(250, 120);
			this.outputDevGroupBox.TabIndex = 3;
			this.outputDevGroupBox.TabStop = false;
			this.outputDevGroupBox.Text = "Output Device (Play)";
			// 
			// output4CheckBox
			// 
			this.output4CheckBox.AutoSize = true;
			this.output4CheckBox.Location = new System.Drawing.Point(189, 45);
			this.output4CheckBox.Name = "output4CheckBox";
			this.output4CheckBox.Size = new System.Drawing.Size(32, 17);
			this.output4CheckBox.TabIndex = 22;
			this.output4CheckBox.Text = "4";
			this.output4CheckBox.UseVisualStyleBackColor = true;
			this.output4CheckBox.Visible = false;
			// 
			// asioControlButton
			// 
			this.asioControlButton.Enabled = false;
			this.asioControlButton.Location = new System.Drawing.Point(7, 92);
			this.asioControlButton.Name = "asioControlButton";
			this.asioControlButton.Size = new System.Drawing.Size(85, 20);
			this.asioControlButton.TabIndex = 20;
			this.asioControlButton.Text = "ASIO control";
			this.toolTip.SetToolTip(this.asioControlButton, "Invoke the ASIO control panel");
			this.asioControlButton.UseVisualStyleBackColor = true;
			// 
			// output3CheckBox
			// 
			this.output3CheckBox.AutoSize = true;
			this.output3CheckBox.Location = new System.Drawing.Point(154, 45);
			this.output3CheckBox.Name = "output3CheckBox";
			this.output3CheckBox.Size = new System.Drawing.Size(32, 17);
			this.output3CheckBox.TabIndex = 21;
			this.output3CheckBox.Text = "3";
			this.output3CheckBox.UseVisualStyleBackColor = true;
			this.output3CheckBox.Visible = false;
			// 
			// outputDBUpDown
			// 
			this.outputDBUpDown.Location = new System.Drawing.Point(151, 66);
			this.outputDBUpDown.Maximum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.outputDBUpDown.Minimum = new decimal(new int[] {
			40,
			0,
			0,
			-2147483648});
			this.outputDBUpDown.Name = "outputDBUpDown";
			this.outputDBUpDown.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.outputDBUpDown.Size = new System.Drawing.Size(45, 20);
			this.outputDBUpDown.TabIndex = 10;
			this.outputDBUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// outputAmpUpDown
			// 
			this.outputAmpUpDown.DecimalPlaces = 2;
			this.outputAmpUpDown.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.outputAmpUpDown.Location = new System.Drawing.Point(89, 66);
			this.outputAmpUpDown.Maximum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.outputAmpUpDown.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.outputAmpUpDown.Name = "outputAmpUpDown";
			this.outputAmpUpDown.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.outputAmpUpDown.Size = new System.Drawing.Size(50, 20);
			this.outputAmpUpDown.TabIndex = 6;
			this.outputAmpUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.outputAmpUpDown.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(5, 69);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(82, 13);
			this.label28.TabIndex = 7;
			this.label28.Text = "PCM-Amplitude:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 46);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(49, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "Channel:";
			// 
			// output2CheckBox
			// 
			this.output2CheckBox.AutoSize = true;
			this.output2CheckBox.Location = new System.Drawing.Point(100, 45);
			this.output2CheckBox.Name = "output2CheckBox";
			this.output2CheckBox.Size = new System.Drawing.Size(51, 17);
			this.output2CheckBox.TabIndex = 3;
			this.output2CheckBox.Text = "Right";
			this.output2CheckBox.UseVisualStyleBackColor = true;
			this.output2CheckBox.Visible = false;
			// 
			// output1CheckBox
			// 
			this.output1CheckBox.AutoSize = true;
			this.output1CheckBox.Checked = true;
			this.output1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.output1CheckBox.Location = new System.Drawing.Point(55, 45);
			this.output1CheckBox.Name = "output1CheckBox";
			this.output1CheckBox.Size = new System.Drawing.Size(44, 17);
			this.output1CheckBox.TabIndex = 2;
			this.output1CheckBox.Text = "Left";
			this.output1CheckBox.UseVisualStyleBackColor = true;
			// 
			// outputDevComboBox
			// 
			this.outputDevComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.outputDevComboBox.FormattingEnabled = true;
			this.outputDevComboBox.Location = new System.Drawing.Point(6, 19);
			this.outputDevComboBox.Name = "outputDevComboBox";
			this.outputDevComboBox.Size = new System.Drawing.Size(238, 21);
			this.outputDevComboBox.TabIndex = 1;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(136, 69);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(13, 13);
			this.label14.TabIndex = 9;
			this.label14.Text = "=";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(195, 69);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(33, 13);
			this.label15.TabIndex = 11;
			this.label15.Text = "dBFS";
			// 
			// label10
			// 
			this.label10.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.Location = new System.Drawing.Point(66, 5);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(130, 13);
			this.label10.TabIndex = 5;
			this.label10.Text = "Playing and recording";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.groupBox6);
			this.panel2.Controls.Add(this.outputSqRadioButton);
			this.panel2.Controls.Add(this.fadingGroupBox);
			this.panel2.Controls.Add(this.outputLogSweepRadioButton);
			this.panel2.Controls.Add(this.sqNoiseGroupBox);
			this.panel2.Controls.Add(this.groupBox3);
			this.panel2.Controls.Add(this.logSweepGroupBox);
			this.panel2.Controls.Add(this.outputChirpRadioButton);
			this.panel2.Controls.Add(this.chirpGroupBox);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(262, 24);
			this.panel2.Margin = new System.Windows.Forms.Padding(0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(258, 469);
			this.panel2.TabIndex = 1;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.signalSaveExtendZeroesCheckBox);
			this.groupBox6.Controls.Add(this.signalSaveButton);
			this.groupBox6.Controls.Add(this.signalInverseSaveButton);
			this.groupBox6.Location = new System.Drawing.Point(3, 375);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(250, 91);
			this.groupBox6.TabIndex = 13;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Save measurement signal as wave file";
			// 
			// signalSaveExtendZeroesCheckBox
			// 
			this.signalSaveExtendZeroesCheckBox.AutoSize = true;
			this.signalSaveExtendZeroesCheckBox.Location = new System.Drawing.Point(12, 14);
			this.signalSaveExtendZeroesCheckBox.Name = "signalSaveExtendZeroesCheckBox";
			this.signalSaveExtendZeroesCheckBox.Size = new System.Drawing.Size(115, 17);
			this.signalSaveExtendZeroesCheckBox.TabIndex = 11;
			this.signalSaveExtendZeroesCheckBox.Text = "Extend with zeroes";
			this.signalSaveExtendZeroesCheckBox.UseVisualStyleBackColor = true;
			// 
			// signalSaveButton
			// 
			this.signalSaveButton.Location = new System.Drawing.Point(12, 35);
			this.signalSaveButton.Margin = new System.Windows.Forms.Padding(1);
			this.signalSaveButton.Name = "signalSaveButton";
			this.signalSaveButton.Size = new System.Drawing.Size(190, 21);
			this.signalSaveButton.TabIndex = 10;
			this.signalSaveButton.Text = "Save signal";
			this.toolTip.SetToolTip(this.signalSaveButton, "Save the signal to wave-file");
			this.signalSaveButton.UseVisualStyleBackColor = true;
			// 
			// signalInverseSaveButton
			// 
			this.signalInverseSaveButton.Location = new System.Drawing.Point(12, 59);
			this.signalInverseSaveButton.Margin = new System.Windows.Forms.Padding(1);
			this.signalInverseSaveButton.Name = "signalInverseSaveButton";
			this.signalInverseSaveButton.Size = new System.Drawing.Size(190, 21);
			this.signalInverseSaveButton.TabIndex = 10;
			this.signalInverseSaveButton.Text = "Save inverse signal (normalized)";
			this.signalInverseSaveButton.UseVisualStyleBackColor = true;
			// 
			// outputSqRadioButton
			// 
			this.outputSqRadioButton.AutoSize = true;
			this.outputSqRadioButton.Location = new System.Drawing.Point(15, 197);
			this.outputSqRadioButton.Name = "outputSqRadioButton";
			this.outputSqRadioButton.Size = new System.Drawing.Size(167, 17);
			this.outputSqRadioButton.TabIndex = 3;
			this.outputSqRadioButton.Text = "Square Noise (Improved MLS)";
			this.outputSqRadioButton.UseVisualStyleBackColor = true;
			this.outputSqRadioButton.CheckedChanged += new System.EventHandler(this.outputSqRadioButton_CheckedChanged);
			// 
			// fadingGroupBox
			// 
			this.fadingGroupBox.Controls.Add(this.signalFadeOutCheckBox);
			this.fadingGroupBox.Controls.Add(this.signalFadeInCheckBox);
			this.fadingGroupBox.Controls.Add(this.signalFadeInUpDown);
			this.fadingGroupBox.Controls.Add(this.signalFadeOutUpDown);
			this.fadingGroupBox.Location = new System.Drawing.Point(3, 123);
			this.fadingGroupBox.Name = "fadingGroupBox";
			this.fadingGroupBox.Size = new System.Drawing.Size(250, 65);
			this.fadingGroupBox.TabIndex = 14;
			this.fadingGroupBox.TabStop = false;
			this.fadingGroupBox.Text = "Fading (chirp && logsweep)";
			// 
			// signalFadeOutCheckBox
			// 
			this.signalFadeOutCheckBox.AutoSize = true;
			this.signalFadeOutCheckBox.Location = new System.Drawing.Point(17, 39);
			this.signalFadeOutCheckBox.Margin = new System.Windows.Forms.Padding(1);
			this.signalFadeOutCheckBox.Name = "signalFadeOutCheckBox";
			this.signalFadeOutCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.signalFadeOutCheckBox.Size = new System.Drawing.Size(105, 17);
			this.signalFadeOutCheckBox.TabIndex = 16;
			this.signalFadeOutCheckBox.Text = "Fade out [msec]:";
			this.signalFadeOutCheckBox.UseVisualStyleBackColor = true;
			this.signalFadeOutCheckBox.CheckedChanged += new System.EventHandler(this.signalFadeOutCheckBox_CheckedChanged);
			// 
			// signalFadeInCheckBox
			// 
			this.signalFadeInCheckBox.AutoSize = true;
			this.signalFadeInCheckBox.Location = new System.Drawing.Point(17, 17);
			this.signalFadeInCheckBox.Margin = new System.Windows.Forms.Padding(1);
			this.signalFadeInCheckBox.Name = "signalFadeInCheckBox";
			this.signalFadeInCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.signalFadeInCheckBox.Size = new System.Drawing.Size(98, 17);
			this.signalFadeInCheckBox.TabIndex = 15;
			this.signalFadeInCheckBox.Text = "Fade in [msec]:";
			this.signalFadeInCheckBox.UseVisualStyleBackColor = true;
			this.signalFadeInCheckBox.CheckedChanged += new System.EventHandler(this.signalFadeInCheckBox_CheckedChanged);
			// 
			// signalFadeInUpDown
			// 
			this.signalFadeInUpDown.DecimalPlaces = 1;
			this.signalFadeInUpDown.Enabled = false;
			this.signalFadeInUpDown.Location = new System.Drawing.Point(133, 15);
			this.signalFadeInUpDown.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.signalFadeInUpDown.Name = "signalFadeInUpDown";
			this.signalFadeInUpDown.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.signalFadeInUpDown.Size = new System.Drawing.Size(60, 20);
			this.signalFadeInUpDown.TabIndex = 11;
			this.signalFadeInUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip.SetToolTip(this.signalFadeInUpDown, "Number of milliseconds to fade in\r\nDefault value: 10");
			this.signalFadeInUpDown.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			// 
			// signalFadeOutUpDown
			// 
			this.signalFadeOutUpDown.DecimalPlaces = 1;
			this.signalFadeOutUpDown.Enabled = false;
			this.signalFadeOutUpDown.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.signalFadeOutUpDown.Location = new System.Drawing.Point(133, 38);
			this.signalFadeOutUpDown.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.signalFadeOutUpDown.Name = "signalFadeOutUpDown";
			this.signalFadeOutUpDown.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.signalFadeOutUpDown.Size = new System.Drawing.Size(60, 20);
			this.signalFadeOutUpDown.TabIndex = 13;
			this.signalFadeOutUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip.SetToolTip(this.signalFadeOutUpDown, "Number of milliseconds to fade out\r\nDefault value: 1");
			this.signalFadeOutUpDown.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// outputLogSweepRadioButton
			// 
			this.outputLogSweepRadioButton.AutoSize = true;
			this.outputLogSweepRadioButton.Checked = true;
			this.outputLogSweepRadioButton.Location = new System.Drawing.Point(15, 3);
			this.outputLogSweepRadioButton.Name = "outputLogSweepRadioButton";
			this.outputLogSweepRadioButton.Size = new System.Drawing.Size(135, 17);
			this.outputLogSweepRadioButton.TabIndex = 1;
			this.outputLogSweepRadioButton.TabStop = true;
			this.outputLogSweepRadioButton.Text = "Logarithmic sine sweep";
			this.outputLogSweepRadioButton.UseVisualStyleBackColor = true;
			this.outputLogSweepRadioButton.CheckedChanged += new System.EventHandler(this.outputLogSweepRadioButton_CheckedChanged);
			// 
			// sqNoiseGroupBox
			// 
			this.sqNoiseGroupBox.Controls.Add(this.sqNoiseAmpUpDown);
			this.sqNoiseGroupBox.Controls.Add(this.label16);
			this.sqNoiseGroupBox.Controls.Add(this.label13);
			this.sqNoiseGroupBox.Controls.Add(this.sqNoiseUpDown);
			this.sqNoiseGroupBox.Enabled = false;
			this.sqNoiseGroupBox.Location = new System.Drawing.Point(3, 200);
			this.sqNoiseGroupBox.Name = "sqNoiseGroupBox";
			this.sqNoiseGroupBox.Size = new System.Drawing.Size(250, 68);
			this.sqNoiseGroupBox.TabIndex = 5;
			this.sqNoiseGroupBox.TabStop = false;
			// 
			// sqNoiseAmpUpDown
			// 
			this.sqNoiseAmpUpDown.DecimalPlaces = 2;
			this.sqNoiseAmpUpDown.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.sqNoiseAmpUpDown.Location = new System.Drawing.Point(133, 42);
			this.sqNoiseAmpUpDown.Maximum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.sqNoiseAmpUpDown.Name = "sqNoiseAmpUpDown";
			this.sqNoiseAmpUpDown.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.sqNoiseAmpUpDown.Size = new System.Drawing.Size(60, 20);
			this.sqNoiseAmpUpDown.TabIndex = 8;
			this.sqNoiseAmpUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.sqNoiseAmpUpDown.Value = new decimal(new int[] {
			5,
			0,
			0,
			65536});
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(14, 44);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(56, 13);
			this.label16.TabIndex = 9;
			this.label16.Text = "Amplitude:";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(14, 22);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(76, 13);
			this.label13.TabIndex = 5;
			this.label13.Text = "Flip frequency:";
			// 
			// sqNoiseUpDown
			// 
			this.sqNoiseUpDown.DecimalPlaces = 3;
			this.sqNoiseUpDown.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.sqNoiseUpDown.Location = new System.Drawing.Point(133, 18);
			this.sqNoiseUpDown.Maximum = new decimal(new int[] {
			999,
			0,
			0,
			196608});
			this.sqNoiseUpDown.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.sqNoiseUpDown.Name = "sqNoiseUpDown";
			this.sqNoiseUpDown.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.sqNoiseUpDown.Size = new System.Drawing.Size(60, 20);
			this.sqNoiseUpDown.TabIndex = 5;
			this.sqNoiseUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip.SetToolTip(this.sqNoiseUpDown, "1:         DC (Pink Noise)\r\n0,99:  (Pink Noise  to 100 hz)\r\n0,5:     (MLS flat frequ" +
			"ency response)\r\n\r\n");
			this.sqNoiseUpDown.Value = new decimal(new int[] {
			9,
			0,
			0,
			65536});
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.signalMsTextBox);
			this.groupBox3.Controls.Add(this.SamplesLabel);
			this.groupBox3.Controls.Add(this.signalSamplesTextBox);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.signalMUpDown);
			this.groupBox3.Location = new System.Drawing.Point(3, 277);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(250, 68);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Signal length";
			this.toolTip.SetToolTip(this.groupBox3, "Signal length\r\nDefault value: 18");
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(140, 18);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(32, 13);
			this.label8.TabIndex = 7;
			this.label8.Text = "msec";
			// 
			// signalMsTextBox
			// 
			this.signalMsTextBox.Location = new System.Drawing.Point(143, 39);
			this.signalMsTextBox.Name = "signalMsTextBox";
			this.signalMsTextBox.ReadOnly = true;
			this.signalMsTextBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.signalMsTextBox.Size = new System.Drawing.Size(51, 20);
			this.signalMsTextBox.TabIndex = 6;
			this.signalMsTextBox.TabStop = false;
			this.signalMsTextBox.Text = "743";
			// 
			// SamplesLabel
			// 
			this.SamplesLabel.AutoSize = true;
			this.SamplesLabel.Location = new System.Drawing.Point(79, 19);
			this.SamplesLabel.Name = "SamplesLabel";
			this.SamplesLabel.Size = new System.Drawing.Size(47, 13);
			this.SamplesLabel.TabIndex = 3;
			this.SamplesLabel.Text = "Samples";
			// 
			// signalSamplesTextBox
			// 
			this.signalSamplesTextBox.Location = new System.Drawing.Point(78, 39);
			this.signalSamplesTextBox.Name = "signalSamplesTextBox";
			this.signalSamplesTextBox.ReadOnly = true;
			this.signalSamplesTextBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.signalSamplesTextBox.Size = new System.Drawing.Size(51, 20);
			this.signalSamplesTextBox.TabIndex = 2;
			this.signalSamplesTextBox.TabStop = false;
			this.signalSamplesTextBox.Text = "32768";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(14, 19);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(28, 13);
			this.label6.TabIndex = 1;
			this.label6.Text = "2^M";
			// 
			// signalMUpDown
			// 
			this.signalMUpDown.Location = new System.Drawing.Point(14, 39);
			this.signalMUpDown.Maximum = new decimal(new int[] {
			22,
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
			this.signalMUpDown.TabIndex = 1;
			this.signalMUpDown.Value = new decimal(new int[] {
			17,
			0,
			0,
			0});
			// 
			// logSweepGroupBox
			// 
			this.logSweepGroupBox.Controls.Add(this.label11);
			this.logSweepGroupBox.Controls.Add(this.logSweepStartFreqUpDown);
			this.logSweepGroupBox.Location = new System.Drawing.Point(3, 6);
			this.logSweepGroupBox.Name = "logSweepGroupBox";
			this.logSweepGroupBox.Size = new System.Drawing.Size(250, 42);
			this.logSweepGroupBox.TabIndex = 11;
			this.logSweepGroupBox.TabStop = false;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(9, 17);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(104, 13);
			this.label11.TabIndex = 9;
			this.label11.Text = "Start frequency [Hz]:";
			this.toolTip.SetToolTip(this.label11, "Frequency = A *T\x5eP\r\n\r\nA =  Proportinality constant\r\nT = Time\r\nP = Potens");
			// 
			// logSweepStartFreqUpDown
			// 
			this.logSweepStartFreqUpDown.Location = new System.Drawing.Point(133, 15);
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
			this.toolTip.SetToolTip(this.logSweepStartFreqUpDown, "Starting frequency\r\nDefault value: 10");
			this.logSweepStartFreqUpDown.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			// 
			// outputChirpRadioButton
			// 
			this.outputChirpRadioButton.AutoSize = true;
			this.outputChirpRadioButton.Location = new System.Drawing.Point(16, 53);
			this.outputChirpRadioButton.Name = "outputChirpRadioButton";
			this.outputChirpRadioButton.Size = new System.Drawing.Size(49, 17);
			this.outputChirpRadioButton.TabIndex = 2;
			this.outputChirpRadioButton.Text = "Chirp";
			this.outputChirpRadioButton.UseVisualStyleBackColor = true;
			this.outputChirpRadioButton.CheckedChanged += new System.EventHandler(this.outputChirpRadioButton_CheckedChanged);
			// 
			// chirpGroupBox
			// 
			this.chirpGroupBox.Controls.Add(this.chirpStartFreqUpDown);
			this.chirpGroupBox.Controls.Add(this.label24);
			this.chirpGroupBox.Controls.Add(this.label12);
			this.chirpGroupBox.Controls.Add(this.chirpPotensUpDown);
			this.chirpGroupBox.Enabled = false;
			this.chirpGroupBox.Location = new System.Drawing.Point(3, 54);
			this.chirpGroupBox.Name = "chirpGroupBox";
			this.chirpGroupBox.Size = new System.Drawing.Size(250, 63);
			this.chirpGroupBox.TabIndex = 12;
			this.chirpGroupBox.TabStop = false;
			// 
			// chirpStartFreqUpDown
			// 
			this.chirpStartFreqUpDown.Location = new System.Drawing.Point(133, 15);
			this.chirpStartFreqUpDown.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.chirpStartFreqUpDown.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.chirpStartFreqUpDown.Name = "chirpStartFreqUpDown";
			this.chirpStartFreqUpDown.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chirpStartFreqUpDown.Size = new System.Drawing.Size(60, 20);
			this.chirpStartFreqUpDown.TabIndex = 13;
			this.chirpStartFreqUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip.SetToolTip(this.chirpStartFreqUpDown, "Starting frequency\r\nDefault value: 10");
			this.chirpStartFreqUpDown.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(10, 19);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(104, 13);
			this.label24.TabIndex = 12;
			this.label24.Text = "Start frequency [Hz]:";
			this.toolTip.SetToolTip(this.label24, "Frequency = A *T\x5eP\r\n\r\nA =  Proportinality constant\r\nT = Time\r\nP = Potens");
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(10, 42);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(68, 13);
			this.label12.TabIndex = 4;
			this.label12.Text = "Time potens:";
			this.toolTip.SetToolTip(this.label12, "Frequency = A *T\x5eP\r\n\r\nA =  Proportinality constant\r\nT = Time\r\nP = Potens");
			// 
			// chirpPotensUpDown
			// 
			this.chirpPotensUpDown.DecimalPlaces = 1;
			this.chirpPotensUpDown.Location = new System.Drawing.Point(133, 38);
			this.chirpPotensUpDown.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.chirpPotensUpDown.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.chirpPotensUpDown.Name = "chirpPotensUpDown";
			this.chirpPotensUpDown.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chirpPotensUpDown.Size = new System.Drawing.Size(60, 20);
			this.chirpPotensUpDown.TabIndex = 4;
			this.chirpPotensUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip.SetToolTip(this.chirpPotensUpDown, "Frequency = A *T\x5eP\r\n\r\nA =  Proportinality constant\r\nT = Time\r\nP = Potens");
			this.chirpPotensUpDown.Value = new decimal(new int[] {
			2,
			0,
			0,
			0});
			// 
			// label9
			// 
			this.label9.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.Location = new System.Drawing.Point(331, 5);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(119, 13);
			this.label9.TabIndex = 4;
			this.label9.Text = "Measurement signal";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox10);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(522, 24);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(260, 469);
			this.panel1.TabIndex = 6;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.calDacAdcMakeButton);
			this.groupBox10.Controls.Add(this.calDacAdcImportButton);
			this.groupBox10.Controls.Add(this.calDacAdcCheckBox);
			this.groupBox10.Controls.Add(this.calMicImportButton);
			this.groupBox10.Controls.Add(this.calMicCheckBox);
			this.groupBox10.Location = new System.Drawing.Point(5, 6);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(250, 74);
			this.groupBox10.TabIndex = 10;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Active calibrations";
			// 
			// calDacAdcMakeButton
			// 
			this.calDacAdcMakeButton.Location = new System.Drawing.Point(134, 44);
			this.calDacAdcMakeButton.Margin = new System.Windows.Forms.Padding(1);
			this.calDacAdcMakeButton.Name = "calDacAdcMakeButton";
			this.calDacAdcMakeButton.Size = new System.Drawing.Size(45, 21);
			this.calDacAdcMakeButton.TabIndex = 9;
			this.calDacAdcMakeButton.Text = "Make";
			this.calDacAdcMakeButton.UseVisualStyleBackColor = true;
			// 
			// calDacAdcImportButton
			// 
			this.calDacAdcImportButton.Location = new System.Drawing.Point(185, 44);
			this.calDacAdcImportButton.Name = "calDacAdcImportButton";
			this.calDacAdcImportButton.Size = new System.Drawing.Size(45, 21);
			this.calDacAdcImportButton.TabIndex = 8;
			this.calDacAdcImportButton.Text = "Import";
			this.calDacAdcImportButton.UseVisualStyleBackColor = true;
			// 
			// calDacAdcCheckBox
			// 
			this.calDacAdcCheckBox.AutoSize = true;
			this.calDacAdcCheckBox.Location = new System.Drawing.Point(12, 47);
			this.calDacAdcCheckBox.Name = "calDacAdcCheckBox";
			this.calDacAdcCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.calDacAdcCheckBox.Size = new System.Drawing.Size(124, 17);
			this.calDacAdcCheckBox.TabIndex = 7;
			this.calDacAdcCheckBox.Text = "DAC-ADC calibration";
			this.calDacAdcCheckBox.UseVisualStyleBackColor = true;
			// 
			// calMicImportButton
			// 
			this.calMicImportButton.Location = new System.Drawing.Point(185, 17);
			this.calMicImportButton.Name = "calMicImportButton";
			this.calMicImportButton.Size = new System.Drawing.Size(45, 21);
			this.calMicImportButton.TabIndex = 6;
			this.calMicImportButton.Text = "Import";
			this.calMicImportButton.UseVisualStyleBackColor = true;
			// 
			// calMicCheckBox
			// 
			this.calMicCheckBox.AutoSize = true;
			this.calMicCheckBox.Location = new System.Drawing.Point(12, 19);
			this.calMicCheckBox.Name = "calMicCheckBox";
			this.calMicCheckBox.Size = new System.Drawing.Size(133, 17);
			this.calMicCheckBox.TabIndex = 5;
			this.calMicCheckBox.Text = "Microphone calibration";
			this.calMicCheckBox.UseVisualStyleBackColor = true;
			// 
			// ControlDevSignal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.devTableLayoutPanel);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ControlDevSignal";
			this.Size = new System.Drawing.Size(784, 495);
			this.devTableLayoutPanel.ResumeLayout(false);
			this.devTableLayoutPanel.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.recMaxDelayUpDown)).EndInit();
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.inputDevGroupBox.ResumeLayout(false);
			this.inputDevGroupBox.PerformLayout();
			this.outputDevGroupBox.ResumeLayout(false);
			this.outputDevGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.outputDBUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.outputAmpUpDown)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.fadingGroupBox.ResumeLayout(false);
			this.fadingGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.signalFadeInUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.signalFadeOutUpDown)).EndInit();
			this.sqNoiseGroupBox.ResumeLayout(false);
			this.sqNoiseGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.sqNoiseAmpUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sqNoiseUpDown)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.signalMUpDown)).EndInit();
			this.logSweepGroupBox.ResumeLayout(false);
			this.logSweepGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.logSweepStartFreqUpDown)).EndInit();
			this.chirpGroupBox.ResumeLayout(false);
			this.chirpGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chirpStartFreqUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chirpPotensUpDown)).EndInit();
			this.panel1.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
		
		void outputLogSweepRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			logSweepGroupBox.Enabled = outputLogSweepRadioButton.Checked;
		}
		
		void outputChirpRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			chirpGroupBox.Enabled = outputChirpRadioButton.Checked;
		}
		
		void outputSqRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			sqNoiseGroupBox.Enabled = outputSqRadioButton.Checked;
			
			// Allow fading with anything but with square wave signal
			fadingGroupBox.Enabled = ! outputSqRadioButton.Checked;
		}
		
		void signalFadeInCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			signalFadeInUpDown.Enabled = signalFadeInCheckBox.Checked;
		}
		
		void signalFadeOutCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			signalFadeOutUpDown.Enabled = signalFadeOutCheckBox.Checked;
		}
		
	}
}
