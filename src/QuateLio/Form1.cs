namespace ELREVIK.QuateLio
{
	using System.Drawing;
	using System.Windows.Forms;

	// ********************************************************
	// The main window: menu, the pages Measurements, Device & Signal
	// and Data analysis, and the status strip. MainCtrl handles
	// everything that happens in it.
	// ********************************************************
	public class Form1 : System.Windows.Forms.Form
	{
		public ControlMenu menu;
		public TabControl mainTabControl;
		public ControlMeasurements meas;
		public ControlDevSignal dev;
		public ControlDataAnalysis analysis;
		public StatusStrip statusStrip;
		public ToolStripStatusLabel toolStripStatusLabel1;
		public ToolTip toolTip;
		private TabPage measPage;
		private TabPage devPage;
		private TabPage analysisPage;
		private System.ComponentModel.IContainer components;

		public Form1()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menu = new ControlMenu();
			this.mainTabControl = new TabControl();
			this.measPage = new TabPage();
			this.devPage = new TabPage();
			this.analysisPage = new TabPage();
			this.meas = new ControlMeasurements();
			this.dev = new ControlDevSignal();
			this.analysis = new ControlDataAnalysis();
			this.statusStrip = new StatusStrip();
			this.toolStripStatusLabel1 = new ToolStripStatusLabel();
			this.toolTip = new ToolTip(this.components);
			this.mainTabControl.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();

			this.menu.Dock = DockStyle.Top;

			// The pages get their size before the pages' controls are docked in, so the anchored
			// graphs keep their margins.
			this.mainTabControl.Location = new Point(0, 23);
			this.mainTabControl.Size = new Size(800, 525);
			this.measPage.Size = new Size(792, 499);
			this.devPage.Size = new Size(792, 499);
			this.analysisPage.Size = new Size(792, 499);

			this.meas.Dock = DockStyle.Fill;
			this.measPage.Controls.Add(this.meas);
			this.measPage.Text = "Measurements";
			this.measPage.UseVisualStyleBackColor = true;

			this.dev.Dock = DockStyle.Fill;
			this.devPage.Controls.Add(this.dev);
			this.devPage.Text = "Device && Signal";
			this.devPage.UseVisualStyleBackColor = true;

			this.analysis.Dock = DockStyle.Fill;
			this.analysisPage.Controls.Add(this.analysis);
			this.analysisPage.Text = "Data analysis";
			this.analysisPage.UseVisualStyleBackColor = true;

			this.mainTabControl.TabPages.Add(this.measPage);
			this.mainTabControl.TabPages.Add(this.devPage);
			this.mainTabControl.TabPages.Add(this.analysisPage);
			this.mainTabControl.Dock = DockStyle.Fill;
			this.mainTabControl.SelectedIndex = 0;

			this.toolStripStatusLabel1.Text = "Ready";
			this.statusStrip.Items.Add(this.toolStripStatusLabel1);

			// 8 points are the 11 pixels of the usual 8.25 points, and leave room for the text of the
			// 20 and 21 pixel high buttons where the font has a taller line
			this.Font = new Font(this.Font.FontFamily, 8F);
			this.AllowDrop = true;
			this.KeyPreview = true;
			this.ClientSize = new Size(800, 570);
			this.MinimumSize = new Size(640, 480);
			this.Controls.Add(this.mainTabControl);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menu);
			this.Name = "Form1";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "QuateLio";
			this.mainTabControl.ResumeLayout(false);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
