/*
 * Builds a measurement panel as a Windows Forms user control: three measurement slots (A, B, C)
 * with plot, frequency-window and peak-level controls on the left, and a frequency graph above an
 * impulse graph on the right. The constructor calls InitializeComponent once to create and place
 * every child. Most children are public fields, so other code reads and wires them directly.
 * Dispose releases the component container before the base control.
 */
namespace ELREVIK.QuateLio
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Windows.Forms;
    
    
    public class ControlMeasurements : System.Windows.Forms.UserControl
    {
        
        private System.Windows.Forms.GroupBox groupBox5;
        
        private System.Windows.Forms.Label label11;
        
        private System.Windows.Forms.Label label18;
        
        /// <summary>
        /// Read-only and skipped by Tab, so these only display values.
        /// </summary>
        public System.Windows.Forms.TextBox recLevelAmpTextBox;
        
        public System.Windows.Forms.TextBox recLevelDBTextBox;
        
        private System.Windows.Forms.GroupBox groupBox17;
        
        private System.Windows.Forms.Label label19;
        
        /// <summary>
        /// Disabled at first; ranges from 5 to 4001 in steps of 2. Arrow steps from 501 go to 503
        /// or 499, keeping the count odd.
        /// </summary>
        public System.Windows.Forms.NumericUpDown nofTapsUpDown;
        
        private System.Windows.Forms.Label label35;
        
        public System.Windows.Forms.NumericUpDown freqWindowHighpassUpDown;
        
        public System.Windows.Forms.CheckBox freqWindowHighpassCheckBox;
        
        private System.Windows.Forms.Label label4;
        
        public System.Windows.Forms.NumericUpDown freqWindowLowpassUpDown;
        
        public System.Windows.Forms.CheckBox freqWindowLowpassCheckBox;
        
        /// <summary>
        /// Both panel minimum sizes are 0, so the splitter can collapse either graph completely.
        /// </summary>
        public System.Windows.Forms.SplitContainer splitContainer;
        
        public ControlMeasPresenter mA;
        
        public ControlMeasPresenter mB;
        
        public ControlMeasPresenter mC;
        
        public System.Windows.Forms.GroupBox plotGroupBox;
        
        public System.Windows.Forms.Panel plotPhasePanel;
        
        public System.Windows.Forms.CheckBox plotPhaseCheckBox;
        
        public System.Windows.Forms.Panel plotAmpPanel;
        
        public System.Windows.Forms.CheckBox plotAmpCheckBox;
        
        public System.Windows.Forms.CheckBox plotHdCheckBox;
        
        public System.Windows.Forms.ComboBox plotHdComboBox;
        
        public System.Windows.Forms.ToolTip toolTip;
        
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        
        public System.Windows.Forms.Panel colorSignalPanel;
        
        public System.Windows.Forms.CheckBox plotSignalCheckBox;
        
        public System.Windows.Forms.Panel plotDistortionPanel;
        
        public ControlFrequencyGraph freqGraph;
        
        public ControlImpulseGraph impGraph;
        
        public System.Windows.Forms.Button organizeButton;
        
        private System.ComponentModel.IContainer components;
        
        public ControlMeasurements()
        {
            // If InitializeComponent throws, the finally block disposes the partly built control
            // and the exception still propagates.
            bool fInitialized = false;
            try
            {
                this.InitializeComponent();
                fInitialized = true;
            }
            finally
            {
                if (!fInitialized)
                {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// Null only if InitializeComponent never assigned it.
        /// </summary>
        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// The SuspendLayout and BeginInit calls defer layout and NumericUpDown range checks.
        /// Values such as 5000 are therefore accepted only after Maximum is raised, and the closing
        /// EndInit and ResumeLayout calls must stay last.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            object[] plotHdItems = new object[] { "THD", "Noise", "2nd HD", "3rd HD", "4th HD", "5th HD", "6th HD", "7th HD", "8th HD", "9th HD", "10th HD" };
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlMeasurements));
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.recLevelAmpTextBox = new System.Windows.Forms.TextBox();
            this.recLevelDBTextBox = new System.Windows.Forms.TextBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.nofTapsUpDown = new System.Windows.Forms.NumericUpDown();
            this.label35 = new System.Windows.Forms.Label();
            this.freqWindowHighpassUpDown = new System.Windows.Forms.NumericUpDown();
            this.freqWindowHighpassCheckBox = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.freqWindowLowpassUpDown = new System.Windows.Forms.NumericUpDown();
            this.freqWindowLowpassCheckBox = new System.Windows.Forms.CheckBox();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.freqGraph = new ControlFrequencyGraph();
            this.impGraph = new ControlImpulseGraph();
            this.plotGroupBox = new System.Windows.Forms.GroupBox();
            this.plotHdComboBox = new System.Windows.Forms.ComboBox();
            this.plotDistortionPanel = new System.Windows.Forms.Panel();
            this.plotHdCheckBox = new System.Windows.Forms.CheckBox();
            this.plotPhasePanel = new System.Windows.Forms.Panel();
            this.plotPhaseCheckBox = new System.Windows.Forms.CheckBox();
            this.plotAmpPanel = new System.Windows.Forms.Panel();
            this.plotAmpCheckBox = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.colorSignalPanel = new System.Windows.Forms.Panel();
            this.plotSignalCheckBox = new System.Windows.Forms.CheckBox();
            this.mC = new ControlMeasPresenter();
            this.mB = new ControlMeasPresenter();
            this.mA = new ControlMeasPresenter();
            this.organizeButton = new System.Windows.Forms.Button();
            this.groupBox5.SuspendLayout();
            this.groupBox17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nofTapsUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.freqWindowHighpassUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.freqWindowLowpassUpDown)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.plotGroupBox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.recLevelAmpTextBox);
            this.groupBox5.Controls.Add(this.recLevelDBTextBox);
            this.groupBox5.Location = new System.Drawing.Point(1, 457);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(230, 35);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Peak pcm";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(123, 14);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(13, 13);
            this.label11.TabIndex = 17;
            this.label11.Text = "=";
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(186, 13);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(20, 13);
            this.label18.TabIndex = 16;
            this.label18.Text = "dB";
            this.recLevelAmpTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.recLevelAmpTextBox.Location = new System.Drawing.Point(84, 10);
            this.recLevelAmpTextBox.Name = "recLevelAmpTextBox";
            this.recLevelAmpTextBox.ReadOnly = true;
            this.recLevelAmpTextBox.Size = new System.Drawing.Size(34, 20);
            this.recLevelAmpTextBox.TabIndex = 29;
            this.recLevelAmpTextBox.TabStop = false;
            this.recLevelAmpTextBox.Text = "0.76";
            this.recLevelDBTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.recLevelDBTextBox.Location = new System.Drawing.Point(142, 10);
            this.recLevelDBTextBox.Name = "recLevelDBTextBox";
            this.recLevelDBTextBox.ReadOnly = true;
            this.recLevelDBTextBox.Size = new System.Drawing.Size(41, 20);
            this.recLevelDBTextBox.TabIndex = 30;
            this.recLevelDBTextBox.TabStop = false;
            this.recLevelDBTextBox.Text = "-10.2";
            this.groupBox17.Controls.Add(this.label19);
            this.groupBox17.Controls.Add(this.nofTapsUpDown);
            this.groupBox17.Controls.Add(this.label35);
            this.groupBox17.Controls.Add(this.freqWindowHighpassUpDown);
            this.groupBox17.Controls.Add(this.freqWindowHighpassCheckBox);
            this.groupBox17.Controls.Add(this.label4);
            this.groupBox17.Controls.Add(this.freqWindowLowpassUpDown);
            this.groupBox17.Controls.Add(this.freqWindowLowpassCheckBox);
            this.groupBox17.Location = new System.Drawing.Point(1, 376);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(230, 73);
            this.groupBox17.TabIndex = 12;
            this.groupBox17.TabStop = false;
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(21, 53);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(83, 13);
            this.label19.TabIndex = 13;
            this.label19.Text = "Number of Taps";
            this.nofTapsUpDown.Enabled = false;
            this.nofTapsUpDown.Increment = new decimal(new int[] { 2, 0, 0, 0 });
            this.nofTapsUpDown.Location = new System.Drawing.Point(115, 51);
            this.nofTapsUpDown.Maximum = new decimal(new int[] { 4001, 0, 0, 0 });
            this.nofTapsUpDown.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.nofTapsUpDown.Name = "nofTapsUpDown";
            this.nofTapsUpDown.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nofTapsUpDown.Size = new System.Drawing.Size(61, 20);
            this.nofTapsUpDown.TabIndex = 12;
            this.nofTapsUpDown.TabStop = false;
            this.nofTapsUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nofTapsUpDown.Value = new decimal(new int[] { 501, 0, 0, 0 });
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(182, 14);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(20, 13);
            this.label35.TabIndex = 6;
            this.label35.Text = "Hz";
            this.freqWindowHighpassUpDown.Enabled = false;
            this.freqWindowHighpassUpDown.Location = new System.Drawing.Point(115, 11);
            this.freqWindowHighpassUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.freqWindowHighpassUpDown.Name = "freqWindowHighpassUpDown";
            this.freqWindowHighpassUpDown.Size = new System.Drawing.Size(61, 20);
            this.freqWindowHighpassUpDown.TabIndex = 3;
            this.freqWindowHighpassUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.freqWindowHighpassUpDown.Value = new decimal(new int[] { 500, 0, 0, 0 });
            this.freqWindowHighpassCheckBox.AutoSize = true;
            this.freqWindowHighpassCheckBox.Location = new System.Drawing.Point(6, 13);
            this.freqWindowHighpassCheckBox.Name = "freqWindowHighpassCheckBox";
            this.freqWindowHighpassCheckBox.Size = new System.Drawing.Size(102, 17);
            this.freqWindowHighpassCheckBox.TabIndex = 1;
            this.freqWindowHighpassCheckBox.Text = "Highpass (From)";
            this.freqWindowHighpassCheckBox.UseVisualStyleBackColor = true;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(182, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Hz";
            this.freqWindowLowpassUpDown.Enabled = false;
            this.freqWindowLowpassUpDown.Location = new System.Drawing.Point(115, 31);
            this.freqWindowLowpassUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.freqWindowLowpassUpDown.Name = "freqWindowLowpassUpDown";
            this.freqWindowLowpassUpDown.Size = new System.Drawing.Size(61, 20);
            this.freqWindowLowpassUpDown.TabIndex = 4;
            this.freqWindowLowpassUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.freqWindowLowpassUpDown.Value = new decimal(new int[] { 5000, 0, 0, 0 });
            this.freqWindowLowpassCheckBox.AutoSize = true;
            this.freqWindowLowpassCheckBox.Location = new System.Drawing.Point(6, 31);
            this.freqWindowLowpassCheckBox.Name = "freqWindowLowpassCheckBox";
            this.freqWindowLowpassCheckBox.Size = new System.Drawing.Size(90, 17);
            this.freqWindowLowpassCheckBox.TabIndex = 2;
            this.freqWindowLowpassCheckBox.Text = "Lowpass (To)";
            this.freqWindowLowpassCheckBox.UseVisualStyleBackColor = true;
            this.splitContainer.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | (System.Windows.Forms.AnchorStyles.Left | (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer.Location = new System.Drawing.Point(235, 3);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.freqGraph);
            this.splitContainer.Panel1MinSize = 0;
            this.splitContainer.Panel2.Controls.Add(this.impGraph);
            this.splitContainer.Panel2MinSize = 0;
            this.splitContainer.Size = new System.Drawing.Size(547, 489);
            this.splitContainer.SplitterDistance = 279;
            this.splitContainer.SplitterWidth = 6;
            this.splitContainer.TabIndex = 13;
            this.freqGraph.BackColor = System.Drawing.Color.LightGray;
            this.freqGraph.Cursor = System.Windows.Forms.Cursors.Cross;
            this.freqGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.freqGraph.Location = new System.Drawing.Point(0, 0);
            this.freqGraph.Margin = new System.Windows.Forms.Padding(0);
            this.freqGraph.Name = "freqGraph";
            this.freqGraph.Size = new System.Drawing.Size(543, 275);
            this.freqGraph.TabIndex = 0;
            this.impGraph.BackColor = System.Drawing.Color.LightGray;
            this.impGraph.Cursor = System.Windows.Forms.Cursors.Cross;
            this.impGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.impGraph.Location = new System.Drawing.Point(0, 0);
            this.impGraph.Margin = new System.Windows.Forms.Padding(0);
            this.impGraph.Name = "impGraph";
            this.impGraph.ReverbdBVisible = true;
            this.impGraph.Size = new System.Drawing.Size(543, 200);
            this.impGraph.TabIndex = 0;
            this.plotGroupBox.Controls.Add(this.plotHdComboBox);
            this.plotGroupBox.Controls.Add(this.plotDistortionPanel);
            this.plotGroupBox.Controls.Add(this.plotHdCheckBox);
            this.plotGroupBox.Controls.Add(this.plotPhasePanel);
            this.plotGroupBox.Controls.Add(this.plotPhaseCheckBox);
            this.plotGroupBox.Controls.Add(this.plotAmpPanel);
            this.plotGroupBox.Controls.Add(this.plotAmpCheckBox);
            this.plotGroupBox.Location = new System.Drawing.Point(2, 3);
            this.plotGroupBox.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.plotGroupBox.Name = "plotGroupBox";
            this.plotGroupBox.Padding = new System.Windows.Forms.Padding(0);
            this.plotGroupBox.Size = new System.Drawing.Size(229, 66);
            this.plotGroupBox.TabIndex = 72;
            this.plotGroupBox.TabStop = false;
            this.plotGroupBox.Text = "Frequency components to plot";
            this.plotHdComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.plotHdComboBox.Enabled = false;
            this.plotHdComboBox.FormattingEnabled = true;
            this.plotHdComboBox.ItemHeight = 13;
            this.plotHdComboBox.Items.AddRange(plotHdItems);
            this.plotHdComboBox.Location = new System.Drawing.Point(78, 38);
            this.plotHdComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.plotHdComboBox.MaxDropDownItems = 10;
            this.plotHdComboBox.Name = "plotHdComboBox";
            this.plotHdComboBox.Size = new System.Drawing.Size(68, 21);
            this.plotHdComboBox.TabIndex = 3;
            this.plotDistortionPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plotDistortionPanel.BackgroundImage")));
            this.plotDistortionPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.plotDistortionPanel.Location = new System.Drawing.Point(164, 49);
            this.plotDistortionPanel.Margin = new System.Windows.Forms.Padding(0);
            this.plotDistortionPanel.Name = "plotDistortionPanel";
            this.plotDistortionPanel.Size = new System.Drawing.Size(50, 2);
            this.plotDistortionPanel.TabIndex = 8;
            this.plotHdCheckBox.AutoSize = true;
            this.plotHdCheckBox.Location = new System.Drawing.Point(7, 40);
            this.plotHdCheckBox.Margin = new System.Windows.Forms.Padding(1);
            this.plotHdCheckBox.Name = "plotHdCheckBox";
            this.plotHdCheckBox.Size = new System.Drawing.Size(70, 17);
            this.plotHdCheckBox.TabIndex = 5;
            this.plotHdCheckBox.Text = "Distortion";
            this.toolTip.SetToolTip(this.plotHdCheckBox, "Harmonic Distortion \r\n(Only availbale when using LogSweep)");
            this.plotHdCheckBox.UseVisualStyleBackColor = true;
            this.plotPhasePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plotPhasePanel.BackgroundImage")));
            this.plotPhasePanel.Location = new System.Drawing.Point(184, 25);
            this.plotPhasePanel.Margin = new System.Windows.Forms.Padding(0);
            this.plotPhasePanel.Name = "plotPhasePanel";
            this.plotPhasePanel.Size = new System.Drawing.Size(30, 3);
            this.plotPhasePanel.TabIndex = 4;
            this.plotPhaseCheckBox.AutoSize = true;
            this.plotPhaseCheckBox.Checked = true;
            this.plotPhaseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.plotPhaseCheckBox.Location = new System.Drawing.Point(124, 17);
            this.plotPhaseCheckBox.Margin = new System.Windows.Forms.Padding(1);
            this.plotPhaseCheckBox.Name = "plotPhaseCheckBox";
            this.plotPhaseCheckBox.Size = new System.Drawing.Size(56, 17);
            this.plotPhaseCheckBox.TabIndex = 1;
            this.plotPhaseCheckBox.Text = "Phase";
            this.plotPhaseCheckBox.UseVisualStyleBackColor = true;
            this.plotAmpPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plotAmpPanel.BackgroundImage")));
            this.plotAmpPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.plotAmpPanel.Location = new System.Drawing.Point(77, 25);
            this.plotAmpPanel.Margin = new System.Windows.Forms.Padding(0);
            this.plotAmpPanel.Name = "plotAmpPanel";
            this.plotAmpPanel.Size = new System.Drawing.Size(30, 3);
            this.plotAmpPanel.TabIndex = 3;
            this.plotAmpCheckBox.AutoSize = true;
            this.plotAmpCheckBox.Checked = true;
            this.plotAmpCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.plotAmpCheckBox.Location = new System.Drawing.Point(7, 17);
            this.plotAmpCheckBox.Margin = new System.Windows.Forms.Padding(1);
            this.plotAmpCheckBox.Name = "plotAmpCheckBox";
            this.plotAmpCheckBox.Size = new System.Drawing.Size(72, 17);
            this.plotAmpCheckBox.TabIndex = 2;
            this.plotAmpCheckBox.Text = "Amplitude";
            this.plotAmpCheckBox.UseVisualStyleBackColor = true;
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.colorSignalPanel, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.plotSignalCheckBox, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(1, 359);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(230, 24);
            this.tableLayoutPanel2.TabIndex = 8;
            this.colorSignalPanel.BackColor = System.Drawing.Color.DarkGreen;
            this.colorSignalPanel.Location = new System.Drawing.Point(207, 2);
            this.colorSignalPanel.Margin = new System.Windows.Forms.Padding(0);
            this.colorSignalPanel.Name = "colorSignalPanel";
            this.colorSignalPanel.Size = new System.Drawing.Size(19, 21);
            this.colorSignalPanel.TabIndex = 0;
            this.plotSignalCheckBox.AutoSize = true;
            this.plotSignalCheckBox.Location = new System.Drawing.Point(4, 4);
            this.plotSignalCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.plotSignalCheckBox.Name = "plotSignalCheckBox";
            this.plotSignalCheckBox.Size = new System.Drawing.Size(122, 17);
            this.plotSignalCheckBox.TabIndex = 1;
            this.plotSignalCheckBox.Text = "Measurement Signal";
            this.plotSignalCheckBox.UseVisualStyleBackColor = true;
            this.mC.Identifier = "C";
            this.mC.ImportExportButtons = true;
            this.mC.Location = new System.Drawing.Point(1, 239);
            this.mC.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.mC.Name = "mC";
            this.mC.Size = new System.Drawing.Size(230, 70);
            this.mC.TabIndex = 72;
            this.mB.Identifier = "B";
            this.mB.ImportExportButtons = true;
            this.mB.Location = new System.Drawing.Point(1, 159);
            this.mB.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.mB.Name = "mB";
            this.mB.Size = new System.Drawing.Size(230, 70);
            this.mB.TabIndex = 71;
            this.mA.Identifier = "A";
            this.mA.ImportExportButtons = true;
            this.mA.Location = new System.Drawing.Point(1, 79);
            this.mA.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.mA.Name = "mA";
            this.mA.Size = new System.Drawing.Size(230, 70);
            this.mA.TabIndex = 70;
            this.organizeButton.Location = new System.Drawing.Point(1, 321);
            this.organizeButton.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.organizeButton.Name = "organizeButton";
            this.organizeButton.Size = new System.Drawing.Size(230, 21);
            this.organizeButton.TabIndex = 73;
            this.organizeButton.Text = "Organize measurements";
            this.organizeButton.UseVisualStyleBackColor = true;
            this.Controls.Add(this.organizeButton);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.plotGroupBox);
            this.Controls.Add(this.groupBox17);
            this.Controls.Add(this.mC);
            this.Controls.Add(this.mB);
            this.Controls.Add(this.mA);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.splitContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ControlMeasurements";
            this.Size = new System.Drawing.Size(784, 495);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nofTapsUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.freqWindowHighpassUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.freqWindowLowpassUpDown)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.plotGroupBox.ResumeLayout(false);
            this.plotGroupBox.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }
        
        /// <summary>
        /// The finally block runs base disposal even if releasing components throws. The finalizer
        /// path skips components.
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
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
