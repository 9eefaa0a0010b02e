/*
 * Builds the controls of one measurement slot in code, in two rows at fixed pixel positions with
 * two small info lines beneath. The child controls are public fields so outside code can attach
 * handlers and read them. The properties only change the slot letter, the visibility of
 * import/export, and the options button's caption.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ELREVIK
{
	/// <summary>
	/// The control of one measurement slot (A, B or C): measure button, the slot's name list and
	/// number, plot check box, colour panel, options (or clear) button, import and export buttons and
	/// two info lines. Its presenter joins the controls to the measurement.
	/// </summary>
	public class ControlMeasPresenter : System.Windows.Forms.UserControl
	{
		public Label identifierLabel;
		public Button measureButton;
		public ComboBox listComboBox;
		public NumericUpDown slotUpDown;
		public Panel colorPanel;
		public CheckBox plotCheckBox;
		public Button optionsButton;
		public Button importButton;
		public Button exportButton;
		public Label infoLabel;
		public Label info2Label;
		/// <summary>
		/// Stored only for whoever handles the options click; here it changes just the caption.
		/// </summary>
		private bool fOptionsToClearButton;

		public ControlMeasPresenter()
		{
			InitializeComponent();
		}

		/// <summary>The slot letter shown at the left.</summary>
		[DefaultValue("")]
		public string Identifier
		{
			get { return identifierLabel.Text; }
			set { identifierLabel.Text = value; }
		}

		[DefaultValue(true)]
		public bool ImportExportButtons
		{
			get { return importButton.Visible; }
			// One value drives both buttons; the getter reads the import button alone.
			set
			{
				importButton.Visible = value;
				exportButton.Visible = value;
			}
		}

		/// <summary>The options button clears the slot instead of opening its options.</summary>
		[DefaultValue(false)]
		public bool OptionsToClearButton
		{
			get { return fOptionsToClearButton; }
			set
			{
				fOptionsToClearButton = value;
				optionsButton.Text = value ? "Clear" : "Options";
			}
		}

		/// <summary>
		/// The NumericUpDown setup is bracketed by BeginInit/EndInit, and its range ends at 99,
		/// starting at the control's default minimum.
		/// </summary>
		private void InitializeComponent()
		{
			this.identifierLabel = new Label();
			this.measureButton = new Button();
			this.listComboBox = new ComboBox();
			this.slotUpDown = new NumericUpDown();
			this.colorPanel = new Panel();
			this.plotCheckBox = new CheckBox();
			this.optionsButton = new Button();
			this.importButton = new Button();
			this.exportButton = new Button();
			this.infoLabel = new Label();
			this.info2Label = new Label();
			((ISupportInitialize)this.slotUpDown).BeginInit();
			this.SuspendLayout();

			this.identifierLabel.Font = new Font("Tahoma", 12F, FontStyle.Bold);
			this.identifierLabel.Location = new Point(0, 1);
			this.identifierLabel.Size = new Size(20, 21);
			this.identifierLabel.TextAlign = ContentAlignment.MiddleCenter;

			this.measureButton.Location = new Point(21, 1);
			this.measureButton.Size = new Size(58, 21);
			this.measureButton.Text = "Measure";
			this.measureButton.UseVisualStyleBackColor = true;

			this.listComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.listComboBox.Location = new Point(81, 1);
			this.listComboBox.Size = new Size(105, 21);
			this.listComboBox.MaxDropDownItems = 20;

			this.slotUpDown.Location = new Point(188, 1);
			this.slotUpDown.Maximum = 99;
			this.slotUpDown.Size = new Size(41, 20);

			this.colorPanel.BorderStyle = BorderStyle.FixedSingle;
			this.colorPanel.Location = new Point(4, 27);
			this.colorPanel.Size = new Size(13, 13);

			this.plotCheckBox.Location = new Point(21, 25);
			this.plotCheckBox.Size = new Size(46, 18);
			this.plotCheckBox.Text = "Plot";
			this.plotCheckBox.Checked = true;

			this.optionsButton.Location = new Point(68, 24);
			this.optionsButton.Size = new Size(56, 21);
			this.optionsButton.Text = "Options";
			this.optionsButton.UseVisualStyleBackColor = true;

			this.importButton.Location = new Point(126, 24);
			this.importButton.Size = new Size(51, 21);
			this.importButton.Text = "Import";
			this.importButton.UseVisualStyleBackColor = true;

			this.exportButton.Location = new Point(178, 24);
			this.exportButton.Size = new Size(51, 21);
			this.exportButton.Text = "Export";
			this.exportButton.UseVisualStyleBackColor = true;

			this.infoLabel.Font = new Font("Tahoma", 7F);
			this.infoLabel.Location = new Point(2, 46);
			this.infoLabel.Size = new Size(227, 12);

			this.info2Label.Font = new Font("Tahoma", 7F);
			this.info2Label.Location = new Point(2, 58);
			this.info2Label.Size = new Size(227, 12);

			this.Controls.AddRange(new Control[] {
				this.identifierLabel, this.measureButton, this.listComboBox, this.slotUpDown,
				this.colorPanel, this.plotCheckBox, this.optionsButton, this.importButton,
				this.exportButton, this.infoLabel, this.info2Label });
			this.Name = "ControlMeasPresenter";
			this.Size = new Size(230, 70);
			((ISupportInitialize)this.slotUpDown).EndInit();
			this.ResumeLayout(false);
		}
	}
}
