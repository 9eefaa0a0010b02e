using System;
using ELREVIK.Measure;

namespace ELREVIK.MeasureGraphics
{
	unsafe internal partial class ControlMeasPresenterPresenter
	{
		const string Todo = "Measurement core, presenters and the measurement list";

		protected void UpdateOptionsForm() { throw new NotImplementedException(Todo); }
		protected void Action_Info(Object sender, EventArgs e) { throw new NotImplementedException(Todo); }
		protected void Action_OptionsTimeOffsetAutodetect(Object sender, EventArgs e) { throw new NotImplementedException(Todo); }
		protected void Action_OptionsAmplifyFactorChanged(Object sender, EventArgs e) { throw new NotImplementedException(Todo); }
	}
}
