using System;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using ELREVIK.GuiHelper;
using ELREVIK.QuateLio;

namespace ELREVIK.Version
{
	/// <summary>
	/// The update checker: the newest version number is a text file at the URL, which is also the
	/// page of the user guide.
	/// </summary>
	public class Updater : IDisposable
	{
		// the text file at the URL that holds the newest version number
		private const string VersionFile = "version.txt";

		private string url;
		private string product;
		private Dialog dialog;

		public Updater(string urlIn, string productIn, Dialog dialogIn)
		{
			url = urlIn;
			product = productIn;
			dialog = dialogIn;
		}

		/// <summary>
		/// The newest version at the URL against the running one, as the text for the user; with
		/// fOnlyNewer null unless a newer version is there.
		/// </summary>
		public string Check(bool fOnlyNewer)
		{
			string newest;
			try
			{
				using (WebClient client = new WebClient())
					newest = client.DownloadString(url + VersionFile).Trim();
			}
			catch (WebException e)
			{
				return fOnlyNewer ? null : "The update server could not be reached:\n" + url + "\n" + e.Message;
			}
			string running = Application.ProductVersion;
			if (Core.VersionNo(newest) > Core.VersionNo(running))
				return product + " " + newest + " is available (this is " + running + ").\nDownload it from " + url;
			return fOnlyNewer ? null : "This version of " + product + " (" + running + ") is the newest.";
		}

		/// <summary>The check that the user asks for; the dialog tells its outcome.</summary>
		public void CheckNow()
		{
			dialog.ShowInfoElrevik(Check(false));
		}

		/// <summary>
		/// The check at startup runs in the background, so that a slow net does not hold the
		/// program up; the dialog speaks only of a newer version.
		/// </summary>
		public void CheckAtStartup()
		{
			SynchronizationContext gui = SynchronizationContext.Current;
			ThreadPool.QueueUserWorkItem(delegate
			{
				string text = Check(true);
				if (text != null)
					gui.Post(delegate { dialog.ShowInfoElrevik(text); }, null);
			});
		}

		/// <summary>The user guide in the browser, which explorer opens for a URL; fCheck checks for an update too.</summary>
		public void ShowUserGuide(bool fCheck)
		{
			Process.Start("explorer", url);
			if (fCheck)
				CheckNow();
		}

		public void Dispose()
		{
		}
	}
}
