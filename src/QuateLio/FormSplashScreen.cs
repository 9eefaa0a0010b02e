/*
 * Plain start-up window that cannot be closed by the user, since the control box is turned off.
 * Start-up code writes the version and its progress into the two public labels, and MainCtrl
 * closes the window once the main form is shown.
 */
namespace ELREVIK.QuateLio
{
	using System.Drawing;
	using System.Windows.Forms;

	// ********************************************************
	// Shown while the program starts
	// ********************************************************
	public class FormSplashScreen : System.Windows.Forms.Form
	{
		public Label versionLabel;
		public Label statusLabel;
		private Label titleLabel;

		public FormSplashScreen()
		{
			this.titleLabel = new Label();
			this.versionLabel = new Label();
			this.statusLabel = new Label();
			this.SuspendLayout();

			// Only the title gets the large bold font; the two public labels keep the form's
			// default font.
			this.titleLabel.Font = new Font("Tahoma", 24F, FontStyle.Bold);
			this.titleLabel.Location = new Point(20, 30);
			this.titleLabel.Size = new Size(320, 45);
			this.titleLabel.Text = "QuateLio";

			this.versionLabel.Location = new Point(22, 85);
			this.versionLabel.Size = new Size(320, 18);

			this.statusLabel.Location = new Point(22, 115);
			this.statusLabel.Size = new Size(320, 18);

			this.BackColor = Color.White;
			this.ClientSize = new Size(360, 150);
			this.Controls.AddRange(new Control[] { this.titleLabel, this.versionLabel, this.statusLabel });
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "QuateLio";
			this.ResumeLayout(false);
		}
	}
}
