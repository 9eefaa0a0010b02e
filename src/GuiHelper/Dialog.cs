/*
 * Wraps MessageBox so every information message shows an OK button, an information icon and the
 * title given at construction; Dispose does nothing.
 */
using System;
using System.Windows.Forms;

namespace ELREVIK.GuiHelper
{
	/// <summary>Shows information dialogs under the program's title.</summary>
	public class Dialog : IDisposable
	{
		private string title;

		public Dialog(string titleIn)
		{
			title = titleIn;
		}

		public void ShowInfoElrevik(string text)
		{
			MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public void Dispose()
		{
		}
	}
}
