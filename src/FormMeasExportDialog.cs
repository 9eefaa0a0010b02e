namespace ELREVIK
{
	/// <summary>The export dialog of one measurement.</summary>
	public class FormMeasExportDialog : FormMeasListExportDialog
	{
	}
}
