namespace ELREVIK.QuateLio
{
	using System;

	unsafe partial class MainCtrl
	{
		const string TodoStart = "Start: entry point, main window, MainCtrl set-up and wiring, options persistence";

		// **********************************
		// Creates the main form and every part, and joins the controls
		// to their handlers
		// **********************************
		public void
		Initialize()
		{
			throw new NotImplementedException(TodoStart);
		}

		// **********************************
		// On exit: GUI state to the options, options to the auto-saved file
		// **********************************
		public void
		SaveOptionsOnExit()
		{
			SaveToOptions();
			Conf.Options.SaveAutoSaved();
		}
	}
}
