/*
 * Lets the user pick a file path. The label sits above a text box that holds the path, with a
 * browse button to its right and an optional action button below. Browse opens an open-file dialog
 * that uses Filter and is titled with the label text, and it writes the chosen name back through
 * Path. The action button only forwards its click as ActionEvent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ELREVIK
{
	/// <summary>
	/// A file name with a label, a browse button that opens a file dialog with Filter, and an
	/// action button (shown when ActionText is set) that raises ActionEvent with this control as
	/// sender.
	/// </summary>
	public class ControlFilename : System.Windows.Forms.UserControl
	{
		private Label label;
		private TextBox pathTextBox;
		private Button browseButton;
		private Button actionButton;

		public event EventHandler ActionEvent;

		public ControlFilename()
		{
			label = new Label();
			pathTextBox = new TextBox();
			browseButton = new Button();
			actionButton = new Button();
			// Layout is held until ResumeLayout(false) at the end, so the children are not relaid
			// out once for each property set here.
			SuspendLayout();
			label.Location = new Point(3, 3);
			label.Size = new Size(314, 16);
			// Anchoring left and right makes the label and text box stretch with the control,
			// while the right-anchored buttons keep their gap to the right edge.
			label.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			pathTextBox.Location = new Point(3, 21);
			pathTextBox.Size = new Size(280, 20);
			pathTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			browseButton.Location = new Point(287, 20);
			browseButton.Size = new Size(30, 21);
			browseButton.Text = "...";
			browseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			browseButton.Click += new EventHandler(Action_Browse);
			actionButton.Location = new Point(217, 43);
			actionButton.Size = new Size(100, 21);
			actionButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			// The button stays hidden until ActionText gets a non-empty value.
			actionButton.Visible = false;
			actionButton.Click += new EventHandler(Action_Action);
			Controls.AddRange(new Control[] { label, pathTextBox, browseButton, actionButton });
			Size = new Size(320, 67);
			// This default means the dialog always has a filter, even if the host never sets one.
			Filter = "All Files (*.*)|*.*";
			ResumeLayout(false);
		}

		[DefaultValue("")]
		public string ActionText
		{
			get { return actionButton.Text; }
			set
			{
				actionButton.Text = value;
				// Both null and "" hide the button.
				actionButton.Visible = !String.IsNullOrEmpty(value);
			}
		}

		public string Filter { get; set; }

		[DefaultValue("")]
		public string Label
		{
			get { return label.Text; }
			set { label.Text = value; }
		}

		[DefaultValue("")]
		public string Path
		{
			get { return pathTextBox.Text; }
			set { pathTextBox.Text = value; }
		}

		private void Action_Browse(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = Filter;
			dialog.Title = label.Text;
			// Path changes only on OK, so cancelling keeps whatever is typed in the box.
			if (dialog.ShowDialog() == DialogResult.OK)
				Path = dialog.FileName;
			dialog.Dispose();
		}

		private void Action_Action(object sender, EventArgs e)
		{
			// With no subscribers, a click on the action button does nothing.
			if (ActionEvent != null) ActionEvent(this, EventArgs.Empty);
		}
	}
}
