using System;
using ELREVIK.Measure;

namespace ELREVIK.MeasureGraphics
{
	partial class MeasurementPresentersImExport
	{
		const string Todo = "Import and export of measurements";

		unsafe public bool ShowImportDialog(Measurement* m) { throw new NotImplementedException(Todo); }
		unsafe public void ShowExportDialog(Measurement* m) { throw new NotImplementedException(Todo); }
		unsafe public void ShowExportListDialog(MeasurementList* list) { throw new NotImplementedException(Todo); }
	}
}
