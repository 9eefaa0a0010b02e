/*
 * A 500x200 graph panel whose bottom strip holds zoom buttons and a coordinates label on the left.
 * On the right it holds a dB checkbox, a vertical up/down and a reverberation button, each hidden
 * at start. The constructor builds this layout. Two properties then show or hide parts of the
 * strip, and ZoomOutVisible also shifts the label so it does not overlap or leave a gap.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ELREVIK
{
	public class ControlImpulseGraph : System.Windows.Forms.UserControl
	{
		public Button zoomOutButton;
		public Button reverberationButton;
		public Label coordsLabel;
		public Button autoZoomButton;
		public CheckBox dBNormCheckBox;
		public ControlVerticalUpDown dB0UpDown;
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ControlImpulseGraph()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.zoomOutButton = new System.Windows.Forms.Button();
			this.reverberationButton = new System.Windows.Forms.Button();
			this.coordsLabel = new System.Windows.Forms.Label();
			this.autoZoomButton = new System.Windows.Forms.Button();
			this.dBNormCheckBox = new System.Windows.Forms.CheckBox();
			this.dB0UpDown = new ELREVIK.ControlVerticalUpDown();
			this.SuspendLayout();
			// 
			// zoomOutButton
			// 
			this.zoomOutButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.zoomOutButton.BackColor = System.Drawing.Color.Transparent;
			this.zoomOutButton.Cursor = System.Windows.Forms.Cursors.Default;
			this.zoomOutButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.zoomOutButton.Location = new System.Drawing.Point(66, 180);
			this.zoomOutButton.Margin = new System.Windows.Forms.Padding(0);
			this.zoomOutButton.Name = "zoomOutButton";
			this.zoomOutButton.Size = new System.Drawing.Size(62, 20);
			this.zoomOutButton.TabIndex = 7;
			this.zoomOutButton.Text = "Zoom Out";
			this.zoomOutButton.UseVisualStyleBackColor = false;
			// 
			// reverberationButton
			// 
			this.reverberationButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.reverberationButton.BackColor = System.Drawing.Color.Transparent;
			this.reverberationButton.Cursor = System.Windows.Forms.Cursors.Default;
			this.reverberationButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.reverberationButton.Location = new System.Drawing.Point(418, 180);
			this.reverberationButton.Margin = new System.Windows.Forms.Padding(0);
			this.reverberationButton.Name = "reverberationButton";
			this.reverberationButton.Size = new System.Drawing.Size(82, 20);
			this.reverberationButton.TabIndex = 9;
			this.reverberationButton.Text = "Reverberation";
			this.reverberationButton.UseVisualStyleBackColor = false;
			this.reverberationButton.Visible = false;
			// 
			// coordsLabel
			// 
			this.coordsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.coordsLabel.AutoSize = true;
			this.coordsLabel.Location = new System.Drawing.Point(128, 184);
			this.coordsLabel.Margin = new System.Windows.Forms.Padding(1);
			this.coordsLabel.Name = "coordsLabel";
			this.coordsLabel.Size = new System.Drawing.Size(63, 13);
			this.coordsLabel.TabIndex = 10;
			this.coordsLabel.Text = "Coordinates";
			// 
			// autoZoomButton
			// 
			this.autoZoomButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.autoZoomButton.BackColor = System.Drawing.Color.Transparent;
			this.autoZoomButton.Cursor = System.Windows.Forms.Cursors.Default;
			this.autoZoomButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.autoZoomButton.Location = new System.Drawing.Point(0, 180);
			this.autoZoomButton.Margin = new System.Windows.Forms.Padding(0);
			this.autoZoomButton.Name = "autoZoomButton";
			this.autoZoomButton.Size = new System.Drawing.Size(67, 20);
			this.autoZoomButton.TabIndex = 6;
			this.autoZoomButton.Text = "Auto Zoom";
			this.autoZoomButton.UseVisualStyleBackColor = false;
			// 
			// dBNormCheckBox
			// 
			this.dBNormCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.dBNormCheckBox.AutoSize = true;
			this.dBNormCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.dBNormCheckBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.dBNormCheckBox.Location = new System.Drawing.Point(376, 183);
			this.dBNormCheckBox.Margin = new System.Windows.Forms.Padding(0);
			this.dBNormCheckBox.Name = "dBNormCheckBox";
			this.dBNormCheckBox.Size = new System.Drawing.Size(45, 17);
			this.dBNormCheckBox.TabIndex = 8;
			this.dBNormCheckBox.Text = "[dB]";
			this.dBNormCheckBox.UseVisualStyleBackColor = false;
			this.dBNormCheckBox.Visible = false;
			// 
			// dB0UpDown
			// 
			this.dB0UpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.dB0UpDown.BackColor = System.Drawing.Color.Transparent;
			this.dB0UpDown.Cursor = System.Windows.Forms.Cursors.Default;
			this.dB0UpDown.Increment = 10;
			this.dB0UpDown.Location = new System.Drawing.Point(342, 183);
			this.dB0UpDown.Margin = new System.Windows.Forms.Padding(0);
			this.dB0UpDown.Max = -10;
			this.dB0UpDown.Min = -200;
			this.dB0UpDown.Name = "dB0UpDown";
			this.dB0UpDown.SideBySide = true;
			this.dB0UpDown.Size = new System.Drawing.Size(30, 15);
			this.dB0UpDown.TabIndex = 11;
			this.dB0UpDown.Value = -70;
			this.dB0UpDown.Visible = false;
			// 
			// ControlImpulseGraph
			// 
			this.BackColor = System.Drawing.Color.LightGray;
			this.Controls.Add(this.dB0UpDown);
			this.Controls.Add(this.zoomOutButton);
			this.Controls.Add(this.reverberationButton);
			this.Controls.Add(this.coordsLabel);
			this.Controls.Add(this.autoZoomButton);
			this.Controls.Add(this.dBNormCheckBox);
			this.Cursor = System.Windows.Forms.Cursors.Cross;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ControlImpulseGraph";
			this.Size = new System.Drawing.Size(500, 200);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		[System.ComponentModel.Category("Layout")]
		[System.ComponentModel.DefaultValue(true)]
		public bool ZoomOutVisible
		{
			get
			{
				return zoomOutButton.Visible;
			}
			set
			{
				this.zoomOutButton.Visible = value;
				// The label sits at the right edge of the last visible left-hand button. Shown
				// gives 66 + 62 = 128, its designer position; hidden gives 0 + 67 = 67, right
				// after Auto Zoom.
				int right;
				if (value)
				{
					right = this.zoomOutButton.Location.X + this.zoomOutButton.Width;
				}
				else
				{
					right = this.autoZoomButton.Location.X + this.autoZoomButton.Width;
				}
				this.coordsLabel.Location = new Point(right, this.coordsLabel.Location.Y);
			}
		}

		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Category("Layout")]
		public bool ReverbdBVisible
		{
			get
			{
				return this.reverberationButton.Visible;
			}
			set
			{
				// The reverberation button and the dB checkbox are always shown or hidden
				// together. The dB0 up/down is not touched here.
				this.reverberationButton.Visible = value;
				this.dBNormCheckBox.Visible = value;
			}
		}
	}
}
