using System;
using ELREVIK.Measure;

namespace ELREVIK.MeasureGraphics
{
	partial class ListMeasurementContainer
	{
		const string Todo = "Measurement core, presenters and the measurement list";

		unsafe public ListMeasurementContainer() { throw new NotImplementedException(Todo); }
		public bool OpenDialog() { throw new NotImplementedException(Todo); }
		public void OpenAppendDialog() { throw new NotImplementedException(Todo); }
		public void OrganizeDialog() { throw new NotImplementedException(Todo); }
		public void SaveDialog() { throw new NotImplementedException(Todo); }
	}
}
