namespace ELREVIK.QuateLio
{
	using System;
	using System.Windows.Forms;

	// ********************************************************
	// The entry point
	// ********************************************************
	static class Program
	{
		[STAThread]
		static void Main()
		{
			MainCtrl mainCtrl = new MainCtrl();
			mainCtrl.Initialize();
			Application.Run(MainCtrl.mainForm);

			// The GUI state goes into the options, which are written for the next start
			mainCtrl.SaveOptionsOnExit();
			mainCtrl.Dispose();
		}
	}
}
