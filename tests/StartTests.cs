using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ELREVIK.Measure;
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

		// whether the tool window cancels a close for that reason
		static bool CloseCancelled(Form form, CloseReason reason)
		{
			FormClosingEventArgs e = new FormClosingEventArgs(reason, false);
			typeof(Form).GetMethod("OnFormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { e });
			return e.Cancel;
		}

		static MainCtrl Start()
		{
			// no update check contacts the net
			Options.Field.Misc.CheckForUpdate = false;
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

			// the tool windows only hide when the user closes them, and let an exit or a shutdown close them
			MainCtrl.mainForm.meas.mA.optionsButton.PerformClick();
			menu = MainCtrl.mainForm.menu;
			menu.manipulateMatchAB.PerformClick();
			menu.manipulateAbcMicCal.PerformClick();
			menu.qboxSlotC.PerformClick();
			Form[] tools = Application.OpenForms.Cast<Form>().Where(f => f != MainCtrl.mainForm).ToArray();
			Assert.Equal(4, tools.Length);
			foreach (Form f in tools)
			{
				Assert.True(CloseCancelled(f, CloseReason.UserClosing));
				Assert.False(f.Visible);
				Assert.False(CloseCancelled(f, CloseReason.WindowsShutDown));
			}
			MainCtrl.mainForm.Close();
			mainCtrl.Dispose();
			File.Delete(Options.AutoSavedFile());
			if (saved != null)
				File.WriteAllText(Options.AutoSavedFile(), saved);
		}

		// a flat response of the given level with phase 0, gating off
		static unsafe void Flat(Measurement* m, double dB)
		{
			double[] h = new double[1024];
			h[0] = 1.0;
			fixed (double* p = h)
				Module1.Measurement_SetImpulse(m, p, h.Length, 0.0, 48000);
			ListMeasurementPresenter.S_SetDBOffset(&m->core, dB);
		}

		static unsafe void AssertFlat(Measurement* m, double dB)
		{
			int k = (int)Math.Round(1000.0 / Module1.Measurement_GetFreqStep(m));
			Assert.Equal(dB, 20.0 * Math.Log10(Module1.Measurement_GetAmplitude(m)[k]), 1);
			Assert.Equal(0.0, Module1.Measurement_GetPhase(m)[k], 1);
		}

		[Fact]
		public unsafe void MatchAndStitchMarkTheirBandAnOctaveWide()
		{
			MainCtrl mainCtrl = Start();
			ControlMenu menu = MainCtrl.mainForm.menu;
			Flat(mainCtrl.container.presenter[0].measPtr, -6.0206);
			Flat(mainCtrl.container.presenter[1].measPtr, 0.0);
			menu.manipulateMatchAB.PerformClick();
			menu.manipulateAbcStitch.PerformClick();
			FreqGraph g = mainCtrl.freqGraph;
			int y = (int)Math.Round(g.YToPix(Module1.DecibelToAmplitude(-45)));
			FormMatchAToB[] forms = Application.OpenForms.OfType<FormMatchAToB>().ToArray();
			Assert.Equal(2, forms.Length);
			foreach (FormMatchAToB form in forms)
			{
				// one octave around 1 kHz: the lines at 707 and 1414 Hz
				form.centerUpDown.Value = 1000;
				foreach (double f in new[] { 707.1, 1414.2 })
					Assert.Equal(g.plotArea.ForeColor.ToArgb(), g.bitmap.GetPixel((int)Math.Round(g.XToPix(f)), y).ToArgb());
			}
			MainCtrl.mainForm.Close();
			mainCtrl.Dispose();
		}

		[Fact]
		public unsafe void TheArithmeticItemsWriteCAndTheInversionB()
		{
			MainCtrl mainCtrl = Start();
			ControlMenu menu = MainCtrl.mainForm.menu;
			Measurement* a = mainCtrl.container.presenter[0].measPtr, b = mainCtrl.container.presenter[1].measPtr;
			Measurement* c = mainCtrl.container.presenter[2].measPtr;
			// A's level is its dB offset: the items take the responses as they are shown
			Flat(a, -6.0206);
			Flat(b, -12.0412);

			menu.manipulateMeasDiffMenuItem.PerformClick();
			AssertFlat(c, -12.04);
			Assert.Equal("A - B", MainCtrl.mainForm.meas.mC.listComboBox.Items[2]);
			menu.manipulateMeasSumMenuItem.PerformClick();
			AssertFlat(c, -2.5);
			menu.manipulateMeasProductMenuItem.PerformClick();
			AssertFlat(c, -18.06);
			menu.manipulateMeasDivMenuItem.PerformClick();
			AssertFlat(c, 6.02);
			menu.manipulateMeasInvert.PerformClick();
			AssertFlat(b, 6.02);

			// with B empty, C stays
			Module1.Measurement_Clear(b);
			menu.manipulateMeasDiffMenuItem.PerformClick();
			AssertFlat(c, 6.02);
			MainCtrl.mainForm.Close();
			mainCtrl.Dispose();
		}

		[Fact]
		public unsafe void TheCopiesOfAAreBsOwnAndTheTimeWindowFollowsA()
		{
			MainCtrl mainCtrl = Start();
			ControlMenu menu = MainCtrl.mainForm.menu;
			Measurement* a = mainCtrl.container.presenter[0].measPtr, b = mainCtrl.container.presenter[1].measPtr;
			Measurement* c = mainCtrl.container.presenter[2].measPtr;
			Flat(a, -6.0206);
			Module1.Measurement_SetName(a, "Woofer");
			Flat(c, 0.0);

			menu.manipulateCopyAToBMenuItem.PerformClick();
			ListMeasurementPresenter.S_SetDBOffset(&a->core, 0.0);
			a->impulse[0] = 2.0;
			AssertFlat(b, -6.02);
			Assert.Equal("Woofer", Module1.Measurement_GetName(b));

			ListMeasurementPresenter.S_SetImpulseWindowAuto(&a->core, true);
			ListMeasurementPresenter.S_SetImpulseWindowStart(&a->core, -22, true);
			ListMeasurementPresenter.S_SetImpulseWindowEndManual(&a->core, 500);
			menu.manipulateWindowAToBMenuItem.PerformClick();
			Assert.Equal("Gate -22..500, -6.0 dB", MainCtrl.mainForm.meas.mB.info2Label.Text);
			Assert.Equal("Raw", MainCtrl.mainForm.meas.mC.info2Label.Text);
			menu.manipulateWindowAToBAndCMenuItem.PerformClick();
			Assert.Equal("Gate -22..500", MainCtrl.mainForm.meas.mC.info2Label.Text);
			MainCtrl.mainForm.Close();
			mainCtrl.Dispose();
		}
	}
}
