/*
 * Modal question dialog with three public up-downs and Yes and No buttons. Each up-down allows
 * -200 to 100 dB and starts at 0, since no value is set here. The caller reads the dialog result
 * and the three values once the dialog closes.
 */
namespace ELREVIK.QuateLio
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	// ********************************************************
	// Asks whether the plot limits follow the normalization to 0 dB
	// ********************************************************
	public class FormNormalizationDialog : System.Windows.Forms.Form
	{
		public NumericUpDown maxDBUpDown;
		public NumericUpDown phaseHideDBUpDown;
		public NumericUpDown distortionHideDBUpDown;
		private Button yesButton;
		private Button noButton;

		public FormNormalizationDialog()
		{
			this.maxDBUpDown = new NumericUpDown();
			this.phaseHideDBUpDown = new NumericUpDown();
			this.distortionHideDBUpDown = new NumericUpDown();
			this.yesButton = new Button();
			this.noButton = new Button();
			this.SuspendLayout();

			Label question = new Label();
			question.Location = new Point(12, 10);
			question.Size = new Size(300, 30);
			question.Text = "Change the plot limits to suit the normalization?";
			this.Controls.Add(question);

			// The two arrays are parallel: index i pairs a label with its up-down. Rows sit 28
			// pixels apart, with labels at y 47, 75 and 103 and each up-down 2 pixels higher so
			// the two line up.
			string[] texts = { "Max amplitude [dB]", "Hide phase when below [dB]", "Hide distortion when below [dB]" };
			NumericUpDown[] upDowns = { this.maxDBUpDown, this.phaseHideDBUpDown, this.distortionHideDBUpDown };
			for(int i = 0; i < 3; i++)
			{
				Label label = new Label();
				label.Location = new Point(12, 47 + 28 * i);
				label.Size = new Size(200, 20);
				label.Text = texts[i];
				((ISupportInitialize)upDowns[i]).BeginInit();
				upDowns[i].Location = new Point(220, 45 + 28 * i);
				upDowns[i].Size = new Size(80, 20);
				upDowns[i].Minimum = -200;
				upDowns[i].Maximum = 100;
				((ISupportInitialize)upDowns[i]).EndInit();
				this.Controls.Add(label);
				this.Controls.Add(upDowns[i]);
			}

			// A button's DialogResult closes a form shown with ShowDialog and returns that result,
			// so the dialog needs no click handlers.
			this.yesButton.DialogResult = DialogResult.Yes;
			this.yesButton.Location = new Point(140, 135);
			this.yesButton.Size = new Size(75, 23);
			this.yesButton.Text = "&Yes";
			this.noButton.DialogResult = DialogResult.No;
			this.noButton.Location = new Point(225, 135);
			this.noButton.Size = new Size(75, 23);
			this.noButton.Text = "&No";
			this.Controls.Add(this.yesButton);
			this.Controls.Add(this.noButton);

			// Enter answers Yes and Escape answers No.
			this.AcceptButton = this.yesButton;
			this.CancelButton = this.noButton;
			this.ClientSize = new Size(315, 170);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Normalize to 0 dB";
			this.ResumeLayout(false);
		}
	}
}
