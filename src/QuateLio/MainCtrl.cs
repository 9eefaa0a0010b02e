namespace ELREVIK.QuateLio
{
	using System;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
	using System.IO;
	using ELREVIK.Version;
	using ELREVIK.GuiHelper;
	using ELREVIK.MeasureGraphics;
	using ELREVIK.Graphics;
	using ELREVIK.Measure;
	using StandardLibrary;

	// ********************************************************
	// The controller of the QuateLio main capsule, that is,
	// every GUI and action within "Form1".
	// ********************************************************

	// ********************************************************
	// main ctrl
	// ********************************************************

	unsafe partial class MainCtrl : IDisposable
	{
		// ********
		// main form
		// ********
		public static Form1 mainForm;

		// ********
		// dialog
		// ********
		public Dialog dialog;

		// ********
		// updater
		// ********
		public Updater updater;

		// ********
		// container for measurements
		// ********
		public ListMeasurementContainer container;

		// ********
		// export presenter
		// ********
		public MeasurementPresentersImExport pImExport;

		// ********
		// Textboxes on the Graphics "Options" Page
		public NumericTextBox phaseHideNumTextBox;
		public NumericTextBox hdHideNumTextBox;
		public NumericTextBox ampMinNumTextBox;
		public NumericTextBox ampMaxNumTextBox;
		public NumericTextBox ampTicNumTextBox;
		public NumericTextBox freqMinNumTextBox;
		public NumericTextBox freqMaxNumTextBox;
		public NumericTextBox freqTicNumTextBox;

		// ********
		// Graphs
		// ********
		public FreqGraph freqGraph;
		public ImpulseGraph impulseGraph;



		// ====================
		// private
		// ====================

		// ********
		// This controls if measurement parameters are read out after gui changes
		// ********
		bool fReactOnGuiChanges;

		// ********
		// The colorControls
		// ********
		MeasureGraphics.ColorCtrl[] colorCtrls;


		// ********
		// The actual presenter's index
		// ********
		int presenterIndex;


		// ********
		// The actual presenter's measurement string
		// by this the MeasurementInfo class knows, what to display...
		// ********
		string presenterMeasString;



		// ********
		// These are the different "screens" of Dialogs used for filtering measurements
		// ********
		FormSplashScreen splashScreen;
		FormAbcStitch formAbcStitch;
		FormMatchAToB formMatchAToB;
		FormAbcCalib formAbcCalib;
		FormQBox formQBox;

		// ********
		// The name and version that the splash screen and About show
		// ********
		string versionText;


		// ********
		// The audio interface object
		// ********
		AudioHelper audio;
		

		// ****************************************************
		// MainCtrl()
		// ****************************************************

		public MainCtrl()
		{
			// The splash screen
			splashScreen = new FormSplashScreen();
			string versionString = Application.ProductVersion;
			versionString = versionString.Replace(", ", ".");
			versionString = versionString + " (X64)";
			splashScreen.versionLabel.Text = "QuateLio v" + versionString;
			versionText = splashScreen.versionLabel.Text;
			splashScreen.statusLabel.Text = "";
			splashScreen.Show();
			// Refresh paints the splash screen immediately, because the message loop is not
			// running yet during construction.
			splashScreen.Refresh();

			// Simple ctrl object to show Info dialogs
			dialog = new Dialog("QuateLio");

			// The Updater object's ctrl object
			this.updater = new Updater("http://www.vendor.example/downloads/QuateLio/", "QuateLio", dialog);
		}




		// ***************************************************
		// dtor
		// ***************************************************

		private void
		ReleaseResources()
		{
			// The sub-forms are disposed first and the main form after the graphs. The native
			// resources and buffers are released last, after every managed object that holds
			// measurement pointers has been disposed.
			if(formAbcStitch != null)
			{
				formAbcStitch.Dispose();
			}

			if(formAbcCalib != null)
			{
				formAbcCalib.Dispose();
			}

			if(formMatchAToB != null)
			{
				formMatchAToB.Dispose();
			}

			if(pImExport != null)
				pImExport.Dispose();

			Module1.DeleteCliArray(colorCtrls);

			if(container != null) container.Dispose();
			if(audio != null) audio.Dispose();
			if(updater != null) updater.Dispose();
			if(dialog != null) dialog.Dispose();

			if(impulseGraph != null) impulseGraph.Dispose();
			if(freqGraph != null) freqGraph.Dispose();
			// mainForm is static, so disposing it here affects every MainCtrl.
			if(mainForm != null) mainForm.Dispose();

			Module1.releaseNativeResources();
			Module1.releaseNativeBuffers();
		}







		// ***************************************************
		// public functions
		// ***************************************************

		// **********************************
		// Call this to get an updated plot on screen.
		// fRescaleImpulse: indicates that the reso of the impulse to be optimized to maximum height
		// **********************************

		public void UpdatePlot(bool fRescaleImpulse)
		{
			// AutoZoom must run before UpdatePlotArea so that the redraw uses the new vertical
			// scale.
			if(fRescaleImpulse)
				impulseGraph.AutoZoom(false);

			// Update the actual plot
			impulseGraph.UpdatePlotArea();
			freqGraph.UpdatePlotArea();
		}






		// ********************************************************
		// Private Methods
		// ********************************************************

		// **********************************
		// With this function we apply the graphic options that are
		// on the "Options" page to every prominent bit, that is, to
		// the curves, the texts, and the mouse event handlers!
		// fNewFreqRange: indicates that the user has made changes in the
		//					visible frequency range on the Graphics page.
		//					We decline them if false and apply them if true
		// **********************************

		void
		ApplyGraphicOptions(bool fNewFreqRange)
		{
			// Don't take changes of GUI into account, because Text's Changes will be triggered
			fReactOnGuiChanges = false;

			// ---------------
			// Colors
			// ---------------

			// Colors for combo analysis menu
			colorCtrls[0].SetColor(Conf.Options.Field.Plot.ColorMeasA);
			// The colour controls run in the order A, B, C, signal, the same order as presenter
			// indices 0 to 3.
			colorCtrls[1].SetColor(Conf.Options.Field.Plot.ColorMeasB);
			colorCtrls[2].SetColor(Conf.Options.Field.Plot.ColorMeasC);
			colorCtrls[3].SetColor(Conf.Options.Field.Plot.ColorSignal);

			UpdateFgBgColors(); // Foreground and background color

			// ---------------
			// Text values
			// ---------------
			freqMinNumTextBox.SetValue(Conf.Options.Field.Plot.PlotFreqMin);
			freqMaxNumTextBox.SetValue(Conf.Options.Field.Plot.PlotFreqMax);
			freqTicNumTextBox.SetValue((double) Conf.Options.Field.Plot.GraphicsNumberOfXTics);

			// Amplitude
			ampMinNumTextBox.SetValue(Conf.Options.Field.Plot.PlotDbMin);
			ampMaxNumTextBox.SetValue(Conf.Options.Field.Plot.PlotDbMax);
			ampTicNumTextBox.SetValue((double) Conf.Options.Field.Plot.GraphicsNumberOfYTics);

			// Phase
			phaseHideNumTextBox.SetValue(Conf.Options.Field.Plot.HidePhaseWhenBelowDB);

			// Distortion
			hdHideNumTextBox.SetValue(Conf.Options.Field.Plot.HideHDWhenBelowDB);

			// impulse
			mainForm.meas.impGraph.dB0UpDown.Value = Conf.Options.Field.Plot.PlotImpulseDBMin;

			// ---------------
			// Checked
			// ---------------

			// Log/Lin Frequency Axis
			// Log/Lin Amplitude Axis
			mainForm.menu.logFreqMenuItem.Checked = Conf.Options.Field.Plot.FreqLogAxis;
			// The Lin item is always checked opposite to the Log item.
			mainForm.menu.linFreqMenuItem.Checked = !Conf.Options.Field.Plot.FreqLogAxis;
			mainForm.meas.plotPhaseCheckBox.Checked = Conf.Options.Field.Plot.PlotPhase;
			mainForm.meas.plotHdCheckBox.Checked = Conf.Options.Field.Plot.PlotHD;
			mainForm.meas.plotHdComboBox.Enabled = Conf.Options.Field.Plot.PlotHD;
			mainForm.meas.plotAmpCheckBox.Checked = Conf.Options.Field.Plot.PlotAmplitude;

			// Log/Lin Frequency Axis
			// Log/Lin Amplitude Axis
			mainForm.menu.decibelAmpMenuItem.Checked = Conf.Options.Field.Plot.AmpDBAxis;
			mainForm.menu.linAmpMenuItem.Checked = !Conf.Options.Field.Plot.AmpDBAxis;

			// ImpulseShowHD
			mainForm.menu.optionsImpulseShowHD.Checked = Conf.Options.Field.Plot.ImpulseShowHD;
			mainForm.menu.optionFreqShowGating.Checked = Conf.Options.Field.Plot.FreqShowGating;
			mainForm.menu.impulseInterpolate.Checked = Conf.Options.Field.Plot.ImpulseInterpolate;




			// ---------------
			// Number of Bars
			// ---------------

			// Frequency Plot

			if(Conf.Options.Field.Plot.FreqLogAxis)
			{
				// Frequency axis
				freqGraph.SetXAxisMode(AxisMode.eDBLog);
				freqGraph.phaseGraph.SetXAxisMode(AxisMode.eDBLog);
				mainForm.menu.logFreqMenuItem.Checked = true;
				mainForm.menu.linAmpMenuItem.Checked = false;
			}
			else
			{
				freqGraph.SetXAxisMode(AxisMode.eLinear);
				freqGraph.phaseGraph.SetXAxisMode(AxisMode.eLinear);
				mainForm.menu.logFreqMenuItem.Checked = false;
				mainForm.menu.linAmpMenuItem.Checked = true;
			}

			if(Conf.Options.Field.Plot.AmpDBAxis)
			{
				// Frequency axis
				freqGraph.SetYAxisMode(AxisMode.eDBAmp);
				mainForm.menu.decibelAmpMenuItem.Checked = true;
				mainForm.menu.linAmpMenuItem.Checked = false;
			}
			else
			{
				freqGraph.SetYAxisMode(AxisMode.eLinear);
				mainForm.menu.decibelAmpMenuItem.Checked = false;
				mainForm.menu.linAmpMenuItem.Checked = true;
			}

			freqGraph.fPlotAmplitude = Conf.Options.Field.Plot.PlotAmplitude;
			freqGraph.fPlotPhase = Conf.Options.Field.Plot.PlotPhase;
			freqGraph.fPlotHD = Conf.Options.Field.Plot.PlotHD;

			freqGraph.fPlotWindowFrequency = Conf.Options.Field.Plot.FreqShowGating;
			freqGraph.SetXTics(Conf.Options.Field.Plot.GraphicsNumberOfXTics);
			freqGraph.SetYTics(Conf.Options.Field.Plot.GraphicsNumberOfYTics);
			// The phase graph shares the frequency axis, so it must get the same tic counts as the
			// amplitude graph.
			freqGraph.phaseGraph.SetXTics(Conf.Options.Field.Plot.GraphicsNumberOfXTics); // Update the phase, as we share the frequency axis
			freqGraph.phaseGraph.SetYTics(Conf.Options.Field.Plot.GraphicsNumberOfYTics);


			// ---------------
			// Frequency Range
			// ---------------
			if(fNewFreqRange)
			{
				// The graph is rezoomed only on request. Otherwise the text boxes show the
				// configured range while the graph keeps its current zoom.
				Conf.PlotOptions plotOptions = Conf.Options.Field.Plot;
				freqGraph.ZoomOutToNewRange(
					plotOptions.PlotFreqMin,
					plotOptions.PlotFreqMax,
					Module1.DecibelToAmplitude(Conf.Options.Field.Plot.PlotDbMin),
					Module1.DecibelToAmplitude(Conf.Options.Field.Plot.PlotDbMax));
			}

			// ---------------
			// Hide Stuff at low amplitudes
			// ---------------

			freqGraph.HidePhaseAmpLimit = Module1.DecibelToAmplitude(Conf.Options.Field.Plot.HidePhaseWhenBelowDB);
			freqGraph.HideHDAmpLimit = Module1.DecibelToAmplitude(Conf.Options.Field.Plot.HideHDWhenBelowDB);




			// ---------------
			// The Impulse plot
			// ---------------

			// Number of xtics
			impulseGraph.SetXTics(20);
			impulseGraph.SetYTics(10);

			// Show HD preliminary tops as well?
			impulseGraph.fShowHDPreTops = Conf.Options.Field.Plot.ImpulseShowHD;

			// Interpolate samples
			impulseGraph.fInterpolateSamples = Conf.Options.Field.Plot.ImpulseInterpolate;

			// 0 dB yAxis Position in impulse graph
			impulseGraph.SetYAxisModedBMirror0DB(Conf.Options.Field.Plot.PlotImpulseDBMin);

			// This syncs the presenters' fPlot flags from the check boxes before the redraw at the
			// end.
			UpdatePlotSettings();


			// ---------------
			// Misc options
			// ---------------

			// Checkbox "Show ToolTips when cursor moves"
			mainForm.menu.showToolTipsMenuItem.Checked = Conf.Options.Field.Misc.ShowToolTips;

			// Checkbox "Check for Update at startup"
			mainForm.menu.checkforUpdateAtStart.Checked = Conf.Options.Field.Misc.CheckForUpdate;
			mainForm.toolTip.Active = Conf.Options.Field.Misc.ShowToolTips;




			// ---------------
			// The Impulse mode
			// ---------------
			switch(Conf.Options.Field.Plot.ImpulseGraphMode)
			{
				case (int) ImpulseGraphMode.eModeSamples:
					mainForm.menu.impulseAsTimeMenuItem.Checked = false;
					mainForm.menu.impulseAsSamplesMenuItem.Checked = true;
					impulseGraph.SetMode(ImpulseGraphMode.eModeSamples);
					mainForm.menu.impulseAsDistanceMenuItem.Checked = false;
					break;
				case (int) ImpulseGraphMode.eModeTime:
					mainForm.menu.impulseAsTimeMenuItem.Checked = true;
					mainForm.menu.impulseAsSamplesMenuItem.Checked = false;
					mainForm.menu.impulseAsDistanceMenuItem.Checked = false;
					impulseGraph.SetMode(ImpulseGraphMode.eModeTime);
					break;
				case (int) ImpulseGraphMode.eModeDistance:
					mainForm.menu.impulseAsTimeMenuItem.Checked = false;
					mainForm.menu.impulseAsSamplesMenuItem.Checked = false;
					mainForm.menu.impulseAsDistanceMenuItem.Checked = true;
					impulseGraph.SetMode(ImpulseGraphMode.eModeDistance);
					break;
				default:
					mainForm.menu.impulseAsTimeMenuItem.Checked = true;
					mainForm.menu.impulseAsSamplesMenuItem.Checked = false;
					mainForm.menu.impulseAsDistanceMenuItem.Checked = false;
					impulseGraph.SetMode(ImpulseGraphMode.eModeTime);
					break;
			}

			container.SetLineWidth(Conf.Options.Field.Plot.LineWidth);

			// The sample panels take the line width as their height in pixels, so they preview the
			// curve thickness.
			mainForm.meas.plotAmpPanel.Height = Conf.Options.Field.Plot.LineWidth;
			mainForm.meas.plotPhasePanel.Height = Conf.Options.Field.Plot.LineWidth;
			mainForm.meas.plotDistortionPanel.Height = Conf.Options.Field.Plot.LineWidth;

			// LineWidth is 1-based and the combo index is 0-based, so width 1 selects index 0 and
			// width 3 selects index 2. A value with no matching item makes the ComboBox throw.
			mainForm.menu.lineWidthComboBox.SelectedIndex = Conf.Options.Field.Plot.LineWidth - 1;

			// Now update the plot
			impulseGraph.UpdatePlotArea();
			freqGraph.UpdatePlotArea();

			// React on changes from draggers again
			fReactOnGuiChanges = true;
		}








		// **********************************
		// Save all GUI options to the Options structure. 
		// Do not commit to file yet.
		// **********************************
		void
		SaveToOptions()
		{
			audio.SaveToOptions();

			// impulse plot mode
			Conf.Options.Field.Plot.ImpulseGraphMode = (int) impulseGraph.GetMode();

			// Colors
			Conf.Options.Field.Plot.ColorMeasA = colorCtrls[0].GetColor();
			Conf.Options.Field.Plot.ColorMeasB = colorCtrls[1].GetColor();
			Conf.Options.Field.Plot.ColorMeasC = colorCtrls[2].GetColor();
			Conf.Options.Field.Plot.ColorSignal = colorCtrls[3].GetColor();

			// Hide Stuff at low amplitudes
			Conf.Options.Field.Plot.HidePhaseWhenBelowDB = Module1.LogToDecibel(Module1.AmplitudeToLog(freqGraph.HidePhaseAmpLimit));
			Conf.Options.Field.Plot.HideHDWhenBelowDB = Module1.LogToDecibel(Module1.AmplitudeToLog(freqGraph.HideHDAmpLimit));

			// checked
			Conf.Options.Field.Plot.FreqLogAxis = mainForm.menu.logFreqMenuItem.Checked;
			Conf.Options.Field.Plot.AmpDBAxis = mainForm.menu.decibelAmpMenuItem.Checked;

			// Misc
			Conf.Options.Field.Plot.PlotImpulseDBMin = impulseGraph.GetYAxisModedBMirror0DB();
			Conf.Options.Field.Misc.ShowToolTips = mainForm.menu.showToolTipsMenuItem.Checked;


			// The slot numbers are saved here so LoadConfSlotNumbers can restore them.
			// ResetSlotNumbers sets them back to 0, 1 and 2.
			Conf.Options.Field.Misc.ASlotNr = container.formpresenter[0].GetSlotNumber();
			Conf.Options.Field.Misc.BSlotNr = container.formpresenter[1].GetSlotNumber();
			Conf.Options.Field.Misc.CSlotNr = container.formpresenter[2].GetSlotNumber();
		}







		// **********************************
		// Calls all measurements and set their fPlot status to the Plot checkbox on the
		// measurement controller page
		// **********************************
		void
		UpdatePlotSettings()
		{
			// Indices 0 to 2 are slots A to C and index 3 is the excitation signal.
			container.presenter[0].fPlot = mainForm.meas.mA.plotCheckBox.Checked;
			container.presenter[1].fPlot = mainForm.meas.mB.plotCheckBox.Checked;
			container.presenter[2].fPlot = mainForm.meas.mC.plotCheckBox.Checked;
			container.presenter[3].fPlot = mainForm.meas.plotSignalCheckBox.Checked;
		}




		// **********************************
		// Update the fore- and background colors
		// **********************************
		void
		UpdateFgBgColors()
		{
			// Fore- and background color
			freqGraph.SetForeColor(Conf.Options.Field.Plot.ColorFg);
			impulseGraph.SetForeColor(Conf.Options.Field.Plot.ColorFg);
			freqGraph.plotArea.BackColor = Conf.Options.Field.Plot.ColorBg;
			impulseGraph.plotArea.BackColor = Conf.Options.Field.Plot.ColorBg;
		}






		// ********************************************************
		// Action Handlers
		// ********************************************************

		// **********************************
		// Export the measurement container cList to a file
		// **********************************

		private void Action_MeasListExport(object sender, EventArgs e)
		{
			pImExport.ShowExportListDialog(container.list);
		}




		// **********************************
		// Start the Measurement with the corresponding button
		// **********************************

		private void Action_MeasStart(object sender, EventArgs e)
		{
			// The flag is cleared so that ticking the plot check box and renaming the slot below
			// do not set off option handling or a redraw in the middle of the measurement.
			fReactOnGuiChanges = false;

			// Select, Which Presenter to Call
			ControlMeasurements controlMeasurements = mainForm.meas;

			if(sender == controlMeasurements.mA.measureButton)
			{
				presenterIndex = 0;
				presenterMeasString = "A";
			}
			else if(sender == controlMeasurements.mB.measureButton)
			{
				presenterIndex = 1;
				presenterMeasString = "B";
			}
			else if(sender == controlMeasurements.mC.measureButton)
			{
				presenterIndex = 2;
				presenterMeasString = "C";
			}

			// Select the pointer
			BasicMeasurementPresenter present = container.presenter[presenterIndex];

			// always show curve when measurement on button press
			if(!present.fPlot)
			{
				present.fPlot = true;
				// The presenter flag and its check box are set together so they stay consistent.
				container.formpresenter[presenterIndex].mForm.plotCheckBox.Checked = true;
			}

			// Finally conduct the measurement, then update all
			bool fMeasurement = audio.PerformMeasurement(container.presenter[presenterIndex].measPtr,
																			presenterMeasString);

			// The info panel is refreshed even when the measurement failed. The plot is rescaled
			// and redrawn only on success.
			container.formpresenter[presenterIndex].UpdateInfo();
			if(fMeasurement)
			{
				UpdatePlotSettings();
				impulseGraph.AutoZoom(false);
				freqGraph.UpdatePlotArea();
				impulseGraph.UpdatePlotArea();
			}
			mainForm.Refresh();

			// If there was a successful measurement, change the name!
			if((fMeasurement) && (container.formpresenter[presenterIndex].comboBox.Text.StartsWith("Empty")))
			{
				int n = container.formpresenter[presenterIndex].comboBox.SelectedIndex;
				container.formpresenter[presenterIndex].SetText("Unnamed-" + n.ToString());
			}

			fReactOnGuiChanges = true;
		}

		// **********************************
		// Allow dragging of components to this form
		// **********************************

		private void Action_DragEnter(object sender, DragEventArgs e)
		{
			// Every drag is accepted as a copy, whatever data it carries.
			e.Effect = DragDropEffects.Copy;
		}





		// **********************************
		// This Browses the data directory (so that the user can view its contents explicitly
		// **********************************
		private void Action_BrowseAppData(object sender, EventArgs e)
		{
			// UserAppDataPath ends in a product-version folder. Its parent is opened so that data
			// of all versions is visible.
			string s = Directory.GetParent(Application.UserAppDataPath).FullName;
			System.Diagnostics.Process.Start("explorer", s);
		}

		// **********************************
		// Terminate the Program by closing the Main Form
		// **********************************

		private void Action_Exit(object sender, EventArgs e)
		{
			mainForm.Close();
		}

		// **********************************
		// This updates the plot settings
		// as well as the plot !
		// **********************************
		private void Action_PlotSettingsChanged(object sender, EventArgs e)
		{
			UpdatePlotSettings();
			freqGraph.UpdatePlotArea();
			impulseGraph.UpdatePlotArea();
		}





		// **********************************
		// This handles almost all changes made on the "Options" Tab controller
		// The parameters are written to the QuateLio Options,
		// wherein the GUI shows At the End the data are update by clling
		// the GUI-binding function
		// ApplyGraphicOptions();
		// **********************************

		private void Action_PlotOptionsChanged(object sender, EventArgs e)
		{
			if(sender == mainForm.analysis.normalize0dBCheckBox)
			{
				FormNormalizationDialog normalizationDialog = new FormNormalizationDialog();

				// The suggestions depend on the box's new state: when it is checked, +20 dB max
				// with phase and distortion hidden below -20 dB; when unchecked, +5 dB max with
				// both hidden below -50 dB.
				decimal maxVal = +20;
				decimal phaseHideVal = -20;

				if(mainForm.analysis.normalize0dBCheckBox.Checked)
				{
					normalizationDialog.maxDBUpDown.Value = maxVal;
					normalizationDialog.phaseHideDBUpDown.Value = phaseHideVal;
					normalizationDialog.distortionHideDBUpDown.Value = phaseHideVal;
				}
				else
				{
					normalizationDialog.maxDBUpDown.Value = 5;
					normalizationDialog.phaseHideDBUpDown.Value = -50;
					normalizationDialog.distortionHideDBUpDown.Value = -50;
				}

				DialogResult dialogResult = normalizationDialog.ShowDialog();
				// Only DialogResult.Yes copies the values into the text boxes. The dialog is
				// disposed whatever the result.
				if(dialogResult == DialogResult.Yes)
				{
					ampMaxNumTextBox.SetValue(normalizationDialog.maxDBUpDown.Value);
					phaseHideNumTextBox.SetValue(normalizationDialog.phaseHideDBUpDown.Value);
					hdHideNumTextBox.SetValue(normalizationDialog.distortionHideDBUpDown.Value);
					// Pretending the amplitude-max box sent the event makes the range check
					// further down see a range change. A confirmed normalization then reaches
					// ApplyGraphicOptions(true) and zooms to the new dB limits.
					sender = ampMaxNumTextBox;
				}

				normalizationDialog.Dispose();
			}

			// Wait: This takes a while
			WaitingCtrl.Wait("MainCtrl::Action_PlotOptionsChanged", "Updating graphics");

			// Only react on GUI changes - we don't allow Textboxes to do so, otherwise they are
			// updated like HELL for any entry change... which would lead
			// to DOSing the UI by the dragger objects...
			if(fReactOnGuiChanges)
			{
				// ApplyGraphicOptions writes into the text boxes and check boxes, whose change
				// events lead back into this handler. Clearing the flag keeps those events from
				// redrawing a second time. ApplyGraphicOptions sets the flag to true again before
				// it returns.
				fReactOnGuiChanges = false; // Avoid drawing twice


				// Set QuateLio options from GUI curstomized data
				Conf.PlotOptions o = Conf.Options.Field.Plot;

				o.PlotFreqMin = freqMinNumTextBox.GetValue();
				o.PlotFreqMax = freqMaxNumTextBox.GetValue();
				o.GraphicsNumberOfXTics = freqTicNumTextBox.GetValueInt();

				o.PlotDbMin = ampMinNumTextBox.GetValue();
				o.PlotDbMax = ampMaxNumTextBox.GetValue();
				o.PlotImpulseDBMin = mainForm.meas.impGraph.dB0UpDown.Value;
				o.GraphicsNumberOfYTics = ampTicNumTextBox.GetValueInt();

				o.HidePhaseWhenBelowDB = phaseHideNumTextBox.GetValue();
				o.HideHDWhenBelowDB = hdHideNumTextBox.GetValue();

				Conf.Options.Field.Plot.ImpulseShowHD = mainForm.menu.optionsImpulseShowHD.Checked;
				Conf.Options.Field.Plot.FreqShowGating = mainForm.menu.optionFreqShowGating.Checked;

				Conf.Options.Field.Plot.PlotPhase = mainForm.meas.plotPhaseCheckBox.Checked;
				Conf.Options.Field.Plot.PlotAmplitude = mainForm.meas.plotAmpCheckBox.Checked;
				Conf.Options.Field.Plot.PlotHD = mainForm.meas.plotHdCheckBox.Checked;

				Conf.Options.Field.Plot.ImpulseInterpolate = mainForm.menu.impulseInterpolate.Checked;

				mainForm.meas.plotHdComboBox.Enabled = mainForm.meas.plotHdCheckBox.Checked;
				// The combo's item order must match the PlotHD enum values, because the selected
				// index is cast directly.
				freqGraph.plotHD = (PlotHD) mainForm.meas.plotHdComboBox.SelectedIndex;

				ControlMenu controlMenu = mainForm.menu;
				if(sender == controlMenu.linFreqMenuItem)
					Conf.Options.Field.Plot.FreqLogAxis = false;

				else if(sender == controlMenu.logFreqMenuItem)
					Conf.Options.Field.Plot.FreqLogAxis = true;

				else if(sender == controlMenu.linAmpMenuItem)
					Conf.Options.Field.Plot.AmpDBAxis = false;

				else if(sender == controlMenu.decibelAmpMenuItem)
					Conf.Options.Field.Plot.AmpDBAxis = true;



				// Check if the user has made changes about the frequency or
				// amplitude axis'
				bool fNewFreqRange;
				// Only the four min/max boxes, or a confirmed normalization, count as a range
				// change. Tic, hide-level or axis-mode changes keep the current zoom.
				if((sender == freqMinNumTextBox) || (sender == freqMaxNumTextBox)
					|| (sender == ampMinNumTextBox) || (sender == ampMaxNumTextBox))
					fNewFreqRange = true;

				else
					fNewFreqRange = false;

	
				// Apply the new GUI bindings
				ApplyGraphicOptions(fNewFreqRange);


				// React on GUI changes again
				fReactOnGuiChanges = true;
			}

			// Dito
			WaitingCtrl.DoNotWait("MainCtrl::Action_PlotOptionsChanged");
		}




		// **********************************
		// Redraw Graphs by tag
		// **********************************

		private void Action_UpdatePlot(object sender, EventArgs e)
		{
			// Changes made while the flag is false do not redraw, because ApplyGraphicOptions
			// redraws once at its end.
			if(fReactOnGuiChanges)
			{
				impulseGraph.UpdatePlotArea();
				freqGraph.UpdatePlotArea();
			}
		}



		// **********************************
		// Open an impulse file
		// And show dialog before...
		// **********************************

		private void Action_OpenFile(object sender, EventArgs e)
		{
			// Show open file dialog
			// And clear dialog if not cancled
			if(container.OpenDialog())
			{
				// Reset slot numbers
				ResetSlotNumbers();
				// Rescaling and resetting the slot numbers happen only when the open dialog was
				// confirmed. Appending keeps the current slots and zoom.
				impulseGraph.AutoZoom(false);

				impulseGraph.UpdatePlotArea();
				freqGraph.UpdatePlotArea();
			}
		}

		private void Action_OpenAppendFile(object sender, EventArgs e)
		{
			// Show open file dialog
			// And clear dialog if not cancled
			container.OpenAppendDialog();

			impulseGraph.UpdatePlotArea();
			freqGraph.UpdatePlotArea();
		}


		private void Action_ClearMeasurements(object sender, EventArgs e)
		{
			container.Clear();

			impulseGraph.UpdatePlotArea();
			freqGraph.UpdatePlotArea();
		}


		private void Action_Rearange(object sender, EventArgs e)
		{
			ControlMenu controlMenu = mainForm.menu;

			if(sender == controlMenu.rearangeMenuItem)
			{
				container.Rearange();
				impulseGraph.AutoZoom(false);
				impulseGraph.UpdatePlotArea();
				freqGraph.UpdatePlotArea();
			}

			else if((sender == controlMenu.organizeMeasurements) ||
					(sender == mainForm.meas.organizeButton))
			{
				container.OrganizeDialog();
				impulseGraph.AutoZoom(false);
				impulseGraph.UpdatePlotArea();
				freqGraph.UpdatePlotArea();
			}
		}
		// **********************************
		// Switch impulse plot modes
		// **********************************
		private void Action_ImpulseModeChanged(object sender, EventArgs e)
		{
			if(fReactOnGuiChanges)
			{
				ControlMenu controlMenu = mainForm.menu;

				if(sender == controlMenu.impulseAsSamplesMenuItem)
				{
					controlMenu.impulseAsSamplesMenuItem.Checked = true;
					mainForm.menu.impulseAsTimeMenuItem.Checked = false;
					mainForm.menu.impulseAsDistanceMenuItem.Checked = false;
					impulseGraph.SetMode(ImpulseGraphMode.eModeSamples);
				}

				else if(sender == controlMenu.impulseAsTimeMenuItem)
				{
					controlMenu.impulseAsSamplesMenuItem.Checked = false;
					mainForm.menu.impulseAsTimeMenuItem.Checked = true;
					mainForm.menu.impulseAsDistanceMenuItem.Checked = false;
					impulseGraph.SetMode(ImpulseGraphMode.eModeTime);
				}


				else if(sender == controlMenu.impulseAsDistanceMenuItem)
				{
					controlMenu.impulseAsSamplesMenuItem.Checked = false;
					mainForm.menu.impulseAsTimeMenuItem.Checked = false;
					mainForm.menu.impulseAsDistanceMenuItem.Checked = true;
					impulseGraph.SetMode(ImpulseGraphMode.eModeDistance);
				}
				Conf.Options.Field.Plot.ImpulseGraphMode = (int) impulseGraph.GetMode();
			}
		}

		// **********************************
		// Make Bitmaps copies to ClipBoard
		// **********************************
		private void Action_ToClipBoard(object sender, EventArgs e)
		{
			ControlMenu controlMenu = mainForm.menu;

			if(sender == controlMenu.freqToClipBoard)
				freqGraph.CopyToClipBoard();

			else if(sender == controlMenu.freqImpToClipBoard)
				freqGraph.CopyToClipBoardWithImpulseFriend(controlMenu.bitmapLegends.Checked);

			else if(sender == controlMenu.impToClipBoard)
				impulseGraph.CopyToClipBoard();
		}









		// **********************************
		// Save Bitmaps
		// **********************************
		private void Action_SaveBitmap(object sender, EventArgs e)
		{
			ControlMenu controlMenu = mainForm.menu;

			if(sender == controlMenu.freqSaveBitmapMenuItem)
			{
				if(controlMenu.bitmapLegends.Checked)
					freqGraph.PrintLegends();
				freqGraph.SaveBitmapDialog();
			}

			else if(sender == controlMenu.freqImpSaveBitmapMenuItem)
			{
				freqGraph.SaveBitmapDialogWithImpulseFriend(controlMenu.bitmapLegends.Checked);
			}

			else if(sender == controlMenu.impulseSaveBitmapMenuItem)
			{
				if(controlMenu.bitmapLegends.Checked)
					impulseGraph.PrintLegends();
				impulseGraph.SaveBitmapDialog();
			}

			// The legends were drawn into the graphs for the image only
			freqGraph.UpdatePlotArea();
			impulseGraph.UpdatePlotArea();
		}







		// **********************************
		// Make the main window as big as the picture
		// **********************************
		private void Action_ImageGraphResize(object sender, EventArgs e)
		{
			// Actual size of freq and impulse graphs
			int graphWidth = mainForm.meas.freqGraph.Width;
			int graphHeight = mainForm.meas.freqGraph.Height
				+ mainForm.meas.impGraph.Height;



			// Difference of only actual size and size of image
			int diffWidth = 800 - graphWidth;
			// The window grows or shrinks by the difference, so the two graphs together end up 800
			// x 598 pixels while the window's frame and other controls keep their size. For
			// example, graphs 700 wide make the window 100 wider.
			int diffHeight = (598 - graphHeight);



			mainForm.Width = mainForm.Width + diffWidth;
			mainForm.Height = mainForm.Height + diffHeight;
		}







		// **********************************
		// If something changed on the graphics, just update the plot
		// **********************************
		private void Action_ImpulseGraphParemetersChange(object sender, EventArgs e)
		{
			if(fReactOnGuiChanges)
			{
				impulseGraph.UpdatePlotArea();
				freqGraph.UpdatePlotArea();
			}
		}


		//----------------------------
		// Frequency window Gating
		// -------------------------
		private void Action_FreqWindowEnabled(object sender, EventArgs e)
		{
			// The signal is recomputed before the plot flags are synced and before the redraw, so
			// both graphs show the new gate.
			UpdateSignal();
			UpdatePlotSettings();
			impulseGraph.UpdatePlotArea();
			freqGraph.UpdatePlotArea();
		}

		private void Action_FreqWindowChanged(object sender, EventArgs e)
		{
			UpdateSignal();
			impulseGraph.UpdatePlotArea();
			freqGraph.UpdatePlotArea();
		}






		// **********************************
		// Change Colors Fore- and Background
		// **********************************
		private void Action_ColorFgBgClick(object sender, EventArgs e)
		{
			ControlMenu controlMenu = mainForm.menu;

			if(sender == controlMenu.colorBgMenuItem)
			{
				// A cancelled colour dialog changes nothing, but the graphs are still redrawn.
				if(Conf.Options.colorDialog.ShowDialog() == DialogResult.OK)
				{
					Conf.Options.Field.Plot.ColorBg = Conf.Options.colorDialog.Color;
				}
			}

			else if(sender == controlMenu.colorFgMenuItem)
			{
				if(Conf.Options.colorDialog.ShowDialog() == DialogResult.OK)
				{
					Conf.Options.Field.Plot.ColorFg = Conf.Options.colorDialog.Color;
				}
			}

			UpdateFgBgColors();
			impulseGraph.UpdatePlotArea();
			freqGraph.UpdatePlotArea();
		}






		// **********************************
		// Common dimension for Amplitude and phase
		// **********************************

		private void Action_LineWidthChanged(object sender, EventArgs e)
		{
			// Do not allow this curing gui startup, cause otherwise slot numbers
			// are going to be reset; which occurs every time a different menu item has been selected
			if(fReactOnGuiChanges)
			{
				// This is the inverse of the mapping in ApplyGraphicOptions: index 0 is stored as
				// width 1.
				Conf.Options.Field.Plot.LineWidth = mainForm.menu.lineWidthComboBox.SelectedIndex + 1;
				mainForm.menu.optionsMenu.HideDropDown();
				ApplyGraphicOptions(false);
			}
		}









		// **********************************
		// This handles Key Actions. That is, function shortcuts.
		// **********************************
		private void Action_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			int index = mainForm.mainTabControl.SelectedIndex;
		}



		// **********************************
		// Similar to above, this function is attached to the "Reset" button on
		// the Options page.
		// To reset means: Reset empiric data of measurement structure AND clears all slot numbers
		// **********************************

		private void Action_OptionsReset(object sender, EventArgs e)
		{
			// The order matters: the options are reset first, then the audio settings are reloaded
			// from them, then the slots are reset. Finally the GUI is rebuilt with true so the
			// graphs zoom to the default range.
			Conf.Options.Reset();
			audio.LoadFromOptions();
			ResetSlotNumbers();

			// Write options to GUI
			ApplyGraphicOptions(true);
		}




		// **********************************
		// Occurs when the "Load" button is pressed on the "Options" page.
		// That is, the user wishs to load a configuration file.
		// **********************************

		private void Action_OptionsLoad(object sender, EventArgs e)
		{
			// Prompt Dialog to confirm.
			if(Conf.Options.LoadAsDialog())
			{
				// Set up GUI with new empiric data
				audio.LoadFromOptions();

				// Write options to GUI
				ApplyGraphicOptions(true);
			}
		}



		// **********************************
		// Occurs when the 'Save' button is pressed on the "Options" page,
		// that is, the user wants to save all parameters to a new file
		// **********************************

		private void Action_OptionsSave(object sender, EventArgs e)
		{
			SaveToOptions();
			// Prompt the Dialog
			Conf.Options.SaveAsDialog();
		}

		// **********************************
		// Show ToolTips
		// **********************************
		private void Action_ShowToolTips(object sender, EventArgs e)
		{
			// Each call flips the current state, and the menu check mark mirrors the result.
			mainForm.toolTip.Active = !mainForm.toolTip.Active;
			mainForm.menu.showToolTipsMenuItem.Checked = mainForm.toolTip.Active;
		}










		// **********************************
		// Perform a stitching between Mic signals A and B
		// **********************************
		private void Action_AbcStitchUpdate(object sender, EventArgs e)
		{
			// First parameter of Stitching curve shape is the center frequency
			double fCenter = System.Decimal.ToDouble(formAbcStitch.centerUpDown.Value);
	
			// Frequency range around center in octaves
			double nLengthOct = Decimal.ToDouble(formAbcStitch.lengthUpDown.Value);

			// Match phase on shape. True or false
			bool fMatchPhase = formAbcStitch.matchPhaseCheckBox.Checked;

			// stitchABC takes the measurements in slot order: A, B, then C.
			BasicMeasurementPresenter p0 = container.presenter[0], p1 = container.presenter[1], p2 = container.presenter[2];

			// Perform stitching
			Module1.stitchABC(p0.measPtr, p1.measPtr, p2.measPtr,
										fCenter,
										nLengthOct, fMatchPhase);
			UpdateSlotInfos();

			// Which as an update of the plot
			impulseGraph.UpdatePlotArea();
			freqGraph.UpdatePlotArea();


			// Indicate the stitching range with vertical lines
			freqGraph.SetPlotWidth(2);
			freqGraph.SetDrawColor(freqGraph.plotArea.ForeColor);

			double dHalfWidthRange = Math.Pow(2.0, nLengthOct * 0.5);

			freqGraph.DrawLineVertical(fCenter / dHalfWidthRange);
			freqGraph.DrawLineVertical(dHalfWidthRange * fCenter);

			freqGraph.DisplayBitmap();
		}






		private void Action_QBox(object sender, EventArgs e)
		{
			// First time open, create sub form
			if(formQBox == null)
			{
				formQBox = new FormQBox();

				// Assign Buttons and stuff
				formQBox.updateButton.Click += Action_QBoxUpdate;
				formQBox.autoCheckBox.Click += Action_QBoxUpdate;
				formQBox.fitAButton.Click += Action_QBoxUpdate;
				formQBox.fitBButton.Click += Action_QBoxUpdate;
				formQBox.range0UpDown.ValueChanged += Action_QBoxUpdate;
				formQBox.range1UpDown.ValueChanged += Action_QBoxUpdate;
				formQBox.qtcUpDown.ValueChanged += Action_QBoxUpdate;
				formQBox.fbUpDown.ValueChanged += Action_QBoxUpdate;
			}

			// Setting Checked in code raises CheckedChanged, not Click, so this does not start
			// Action_QBoxUpdate. Auto mode is off every time the box is shown.
			formQBox.autoCheckBox.Checked = false;
			formQBox.Show();
		}


		// **********************************
		// Perform a matching between Mic signals A and B
		// **********************************
		private void Action_MatchAToBUpdate(object sender, EventArgs e)
		{
			// First parameter of matching curve shape is the center frequency
			double fCenter = System.Decimal.ToDouble(formMatchAToB.centerUpDown.Value);
	
			// Frequency range around center in octaves
			double dLengthOct = Decimal.ToDouble(formMatchAToB.lengthUpDown.Value);

			// Match phase on shape. True or false
			bool fMatchPhase = formMatchAToB.matchPhaseCheckBox.Checked;

			BasicMeasurementPresenter p0 = container.presenter[0], p1 = container.presenter[1];

			// Perform adjustment
			Module1.matchAToB(p0.measPtr, p1.measPtr, fCenter, dLengthOct, fMatchPhase);
			UpdateSlotInfos();

			// Which as an update of the plot
			freqGraph.UpdatePlotArea();


			// Indicate the matching range with vertical lines
			freqGraph.SetPlotWidth(2);
			freqGraph.SetDrawColor(freqGraph.plotArea.ForeColor);

			double dHalfWidthRange = Math.Pow(2.0, dLengthOct * 0.5);

			freqGraph.DrawLineVertical(fCenter / dHalfWidthRange);
			freqGraph.DrawLineVertical(dHalfWidthRange * fCenter);

			freqGraph.DisplayBitmap();
		}


































		// **********************************
		// Reset A-Mic stitching
		// **********************************
		private void
		Action_AReset(object sender, EventArgs e)
		{
			// Pointer to A Mic.
			Measurement* measA = container.presenter[0].measPtr;
		
			// A factor of 1.0 and an offset of 0.0 leave the data unscaled and unshifted, which
			// undoes any earlier stitching correction on slot A.
			Module1.setCorrectionFactor((MeasurementCore*) measA, 1.0);
			Module1.setCorrectionOffset((MeasurementCore*) measA, 0.0);
			UpdateSlotInfos();

			// Update Graphs
			impulseGraph.UpdatePlotArea();
			freqGraph.UpdatePlotArea();		
		}



		// **********************************
		// Check forUpdate at Startup?
		// **********************************
		private void Action_CheckForUpdateAtStartup(object sender, EventArgs e)
		{
			Conf.MiscOptions miscOptions = Conf.Options.Field.Misc;
			// The new value is read back from Conf.Options, so the check mark shows the stored
			// state.
			miscOptions.CheckForUpdate = !miscOptions.CheckForUpdate;
			mainForm.menu.checkforUpdateAtStart.Checked = Conf.Options.Field.Misc.CheckForUpdate;
		}














		// **********************************
		// Store the reference slots and show their notes (ref up-downs and the update button)
		// **********************************
		private void
		Action_AbcCalibRefChanged(object sender, EventArgs e)
		{
			// Assign local Variables
			Conf.Options.Field.MakeMicCal.refCalSlot = Decimal.ToInt32(formAbcCalib.refCalSlotUpDown.Value);
			// The slot numbers are stored before the notes are read, so each note text belongs to
			// the slot now held in the options.
			Conf.Options.Field.MakeMicCal.refLowSlot = Decimal.ToInt32(formAbcCalib.refLowSlotUpDown.Value);
			Conf.Options.Field.MakeMicCal.refHighSlot = Decimal.ToInt32(formAbcCalib.refHighSlotUpDown.Value);

			// Update texts
			// The slot number from the up-down selects the entry in container.list whose comment
			// is shown.
			formAbcCalib.refCalNoteTextBox.Text = new string(Module1.getCharBufferData(Module1.getMeasurementComment(container.list, Conf.Options.Field.MakeMicCal.refCalSlot)));

			formAbcCalib.refLowNoteTextBox.Text = new string(Module1.getCharBufferData(Module1.getMeasurementComment(container.list, Conf.Options.Field.MakeMicCal.refLowSlot)));

			formAbcCalib.refHighNoteTextBox.Text = new string(Module1.getCharBufferData(Module1.getMeasurementComment(container.list, Conf.Options.Field.MakeMicCal.refHighSlot)));
		}



		// **********************************
		// Copy Values from calculation object to Form
		// **********************************
		private void
		AbcCalibUpdateForm()
		{
			// Ref cal
			Module1.SetClampedValue(formAbcCalib.refCalSlotUpDown, Conf.Options.Field.MakeMicCal.refCalSlot);

			// Ref low
			Module1.SetClampedValue(formAbcCalib.refLowSlotUpDown, Conf.Options.Field.MakeMicCal.refLowSlot);

			// Ref high
			Module1.SetClampedValue(formAbcCalib.refHighSlotUpDown, Conf.Options.Field.MakeMicCal.refHighSlot);

			// Win high
			Module1.SetClampedValue(formAbcCalib.winHighUpDown, Conf.Options.Field.MakeMicCal.winHighcm);

			// Win mid
			Module1.SetClampedValue(formAbcCalib.winMidUpDown, Conf.Options.Field.MakeMicCal.winMidcm);

			// Win low
			Module1.SetClampedValue(formAbcCalib.winLowUpDown, Conf.Options.Field.MakeMicCal.winLowcm);

			// Stitch high center
			Module1.SetClampedValue(	formAbcCalib.stitchHighCenterUpDown,
											Conf.Options.Field.MakeMicCal.stitchHighCenter);
			// Stitch high width
			Module1.SetClampedValue(	formAbcCalib.stitchHighWidthUpDown,
											Conf.Options.Field.MakeMicCal.stitchHighWidth);

			// Stitch low center
			Module1.SetClampedValue(	formAbcCalib.stitchLowCenterUpDown,
											Conf.Options.Field.MakeMicCal.stitchLowCenter);
			// Stitch low width
			Module1.SetClampedValue(	formAbcCalib.stitchLowWidthUpDown,
											Conf.Options.Field.MakeMicCal.stitchLowWidth);
		}









		// **********************************
		// Restore the initial state of the slot numbers
		// That is { 0, 1, 2 }
		// **********************************
		void
		ResetSlotNumbers()
		{
			// These are the default assignments: A is slot 0, B slot 1 and C slot 2.
			Conf.Options.Field.Misc.ASlotNr = 0;
			Conf.Options.Field.Misc.BSlotNr = 1;
			Conf.Options.Field.Misc.CSlotNr = 2;

			// Set this to the Measurement presenter
			container.formpresenter[0].SetSlotNumber(Conf.Options.Field.Misc.ASlotNr);
			container.formpresenter[1].SetSlotNumber(Conf.Options.Field.Misc.BSlotNr);
			container.formpresenter[2].SetSlotNumber(Conf.Options.Field.Misc.CSlotNr);
		}

		void
		LoadConfSlotNumbers()
		{
			// Set this to the Measurement presenter
			container.formpresenter[0].SetSlotNumber(Conf.Options.Field.Misc.ASlotNr);
			container.formpresenter[1].SetSlotNumber(Conf.Options.Field.Misc.BSlotNr);
			container.formpresenter[2].SetSlotNumber(Conf.Options.Field.Misc.CSlotNr);
		}





















		// **********************************
		// The interface function (comes from IDisposable interface)
		// **********************************
		protected virtual void Dispose(bool disposing)
		{
			// Only an explicit Dispose call releases anything. Dispose(false) does nothing.
			if(disposing)
			{
				this.ReleaseResources();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Everything has been released already, so finalization is suppressed.
			GC.SuppressFinalize(this);
		}
	}
}
