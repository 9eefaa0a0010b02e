namespace ELREVIK
{
	/// <summary>The export dialog of one measurement.</summary>
	public class FormMeasExportDialog : FormMeasListExportDialog
	{
		public FormMeasExportDialog()
		{
			this.Text = "Export response to file";
			this.exportImpulseButton.Text = "Export impulse response as text file";
		}
	}
}
