using System;
using ELREVIK.GuiHelper;

namespace ELREVIK.Version
{
	/// <summary>
	/// The update checker. Nothing in the program asks it to check, so it only keeps where it would
	/// look and contacts nothing.
	/// </summary>
	public class Updater : IDisposable
	{
		private string url;
		private string product;
		private Dialog dialog;

		public Updater(string urlIn, string productIn, Dialog dialogIn)
		{
			url = urlIn;
			product = productIn;
			dialog = dialogIn;
		}

		public void Dispose()
		{
		}
	}
}
