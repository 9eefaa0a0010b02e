using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ELREVIK.MeasureGraphics;
using ELREVIK.QuateLio;
using ELREVIK.QuateLio.Conf;
using Xunit;

namespace QuateLio.Tests
{
	[Collection("Options")]
	public class StartTests
	{
		// Return in a text box of the Options menu, or a click elsewhere: under Mono the box gets
		// only the Enter KeyUp, or only LostFocus
		static void Type(ToolStripTextBox box, string text, bool fLeave = false)
		{
			box.Text = text;
			typeof(Control).GetMethod(fLeave ? "OnLostFocus" : "OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(box.TextBox, new object[] { fLeave ? EventArgs.Empty : new KeyEventArgs(Keys.Enter) });
		}

		static MainCtrl Start()
		{
			MainCtrl mainCtrl = new MainCtrl();
			mainCtrl.Initialize();
			MainCtrl.mainForm.Show();
			Application.DoEvents();
			return mainCtrl;
		}

		[Fact]
		public void TheMenuReachesItsHandlersAndTheOptionsSurviveARestart()
		{
			// the user's own auto-saved options come back after the test
			string saved = File.Exists(Options.AutoSavedFile()) ? File.ReadAllText(Options.AutoSavedFile()) : null;
			Options.Reset();
			MainCtrl mainCtrl = Start();
			ControlMenu menu = MainCtrl.mainForm.menu;
			Assert.Equal(3, MainCtrl.mainForm.mainTabControl.TabPages.Count);

			Type(menu.plotFreqMax, "18000");
			Assert.Equal(18000, Options.Field.Plot.PlotFreqMax);
			Assert.Equal(18000, mainCtrl.freqGraph.GetXMax(), 6);

			// bad text keeps the last good value
			Type(menu.plotFreqMax, "abc", true);
			Assert.Equal("18000", menu.plotFreqMax.Text);

			menu.resetSettingsMenuItem.PerformClick();
			Assert.Equal("22000", menu.plotFreqMax.Text);
			Assert.Equal(22000, mainCtrl.freqGraph.GetXMax(), 6);

			Type(menu.plotAmpDBMin, "-55");
			menu.impulseAsTimeMenuItem.PerformClick();
			// another option keeps the chosen impulse mode
			menu.optionsImpulseShowHD.PerformClick();
			Assert.True(menu.impulseAsTimeMenuItem.Checked);
			Assert.Equal(ImpulseGraphMode.eModeTime, mainCtrl.impulseGraph.GetMode());
			// a setting that older files get reset, so it survives only if this version is read back
			MainCtrl.mainForm.analysis.extendToNyquistCheckBox.Checked = true;
			mainCtrl.SaveOptionsOnExit();
			MainCtrl.mainForm.Close();
			mainCtrl.Dispose();

			// a new start reads the auto-saved options
			Options.Reset();
			Assert.True(Options.LoadData(Options.AutoSavedFile(), false));
			mainCtrl = Start();
			Assert.Equal("-55", MainCtrl.mainForm.menu.plotAmpDBMin.Text);
			Assert.True(MainCtrl.mainForm.menu.impulseAsTimeMenuItem.Checked);
			Assert.True(MainCtrl.mainForm.analysis.extendToNyquistCheckBox.Checked);
			MainCtrl.mainForm.Close();
			mainCtrl.Dispose();
			File.Delete(Options.AutoSavedFile());
			if (saved != null)
				File.WriteAllText(Options.AutoSavedFile(), saved);
		}
	}
}
