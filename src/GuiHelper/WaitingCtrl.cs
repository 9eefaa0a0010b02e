using System.Collections.Generic;
using System.Windows.Forms;

namespace ELREVIK.GuiHelper
{
	/// <summary>
	/// The wait cursor while something takes a while. Each Wait is paired with the DoNotWait of the
	/// same key; the cursor returns to normal when no wait is open.
	/// </summary>
	public static class WaitingCtrl
	{
		private static HashSet<string> waiting = new HashSet<string>();

		public static void Wait(string key, string message)
		{
			waiting.Add(key);
			Application.UseWaitCursor = true;
			Cursor.Current = Cursors.WaitCursor;
		}

		public static void DoNotWait(string key)
		{
			waiting.Remove(key);
			if (waiting.Count == 0)
			{
				Application.UseWaitCursor = false;
				Cursor.Current = Cursors.Default;
			}
		}
	}
}
