/*
 * A light-gray 500x200 graph panel with a cross cursor, built by InitializeComponent, with a
 * coordinates label and a vertical up/down control in its bottom-left corner. The child controls
 * are public fields, so the host form reads and sets them directly.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ELREVIK
{
	public class ControlFrequencyGraph : System.Windows.Forms.UserControl
	{
		public Label coordsLabel;
		/// <summary>
		/// Set up to run from -200 to -10 in steps of 10, starting at -70.
		/// </summary>
		public ControlVerticalUpDown minUpDown;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		public ControlFrequencyGraph()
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
				if (components != null) 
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
			this.coordsLabel = new System.Windows.Forms.Label();
			this.minUpDown = new ELREVIK.ControlVerticalUpDown();
			this.SuspendLayout();
			// 
			// coordsLabel
			// 
			this.coordsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.coordsLabel.AutoSize = true;
			this.coordsLabel.Location = new System.Drawing.Point(15, 185);
			this.coordsLabel.Margin = new System.Windows.Forms.Padding(1);
			this.coordsLabel.Name = "coordsLabel";
			this.coordsLabel.Size = new System.Drawing.Size(63, 13);
			this.coordsLabel.TabIndex = 10;
			this.coordsLabel.Text = "Coordinates";
			// 
			// minUpDown
			// 
			this.minUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.minUpDown.BackColor = System.Drawing.Color.Transparent;
			this.minUpDown.Cursor = System.Windows.Forms.Cursors.Default;
			this.minUpDown.Increment = 10;
			this.minUpDown.Location = new System.Drawing.Point(0, 170);
			this.minUpDown.Margin = new System.Windows.Forms.Padding(0);
			this.minUpDown.Max = -10;
			this.minUpDown.Min = -200;
			this.minUpDown.Name = "minUpDown";
			this.minUpDown.Size = new System.Drawing.Size(15, 30);
			this.minUpDown.TabIndex = 11;
			this.minUpDown.Value = -70;
			// 
			// ControlFrequencyGraph
			// 
			this.BackColor = System.Drawing.Color.LightGray;
			this.Controls.Add(this.minUpDown);
			this.Controls.Add(this.coordsLabel);
			this.Cursor = System.Windows.Forms.Cursors.Cross;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ControlFrequencyGraph";
			this.Size = new System.Drawing.Size(500, 200);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
