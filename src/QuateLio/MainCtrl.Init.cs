/*
 * Start-up part of MainCtrl. Initialize creates the main form and then, in a fixed order, the
 * graphs, the four colour controls, the measurement container with its slot presenters, the
 * numeric text boxes of the Options menu and the AudioHelper. It then joins menu items and page
 * controls to the Action_ handlers and finally loads the options into all of them. The objects are
 * kept in MainCtrl fields that the other handlers share. The order matters because each step hands
 * earlier objects to later ones: the form's controls to the graphs, the graphs and colours to the
 * presenters, and the container to the graphs.
 */
namespace ELREVIK.QuateLio
{
	using System;
	using System.Windows.Forms;
	using ELREVIK.GuiHelper;
	using ELREVIK.MeasureGraphics;

	unsafe partial class MainCtrl
	{
		// ****************************************************
		// Initialize()
		// Creates the main form and every part, joins the controls to
		// their handlers and shows the options. Main runs it once, after
		// the constructor and before the message loop.
		// ****************************************************

		public void
		Initialize()
		{
			// Refresh paints the new text at once; with no message loop running yet, the label
			// would otherwise not repaint.
			splashScreen.statusLabel.Text = "Building the main window";
			splashScreen.Refresh();

			// The main form must exist before the AudioHelper is created
			mainForm = new Form1();
			// Local names for the two controls used most below.
			ControlMeasurements meas = mainForm.meas;
			ControlMenu menu = mainForm.menu;

			// ---------------
			// Graphs
			// ---------------
			impulseGraph = new ImpulseGraph(meas.impGraph, 44100);
			freqGraph = new FreqGraph(meas.freqGraph);
			freqGraph.impulseGraphFriend = impulseGraph;
			freqGraph.AssignToolTip(mainForm.toolTip);
			impulseGraph.AssignToolTip(mainForm.toolTip);

			// ---------------
			// Colours in the order A, B, C, signal
			// ---------------
			colorCtrls = new MeasureGraphics.ColorCtrl[4];
			for(int i = 0; i < colorCtrls.Length; i++)
			{
				colorCtrls[i] = new MeasureGraphics.ColorCtrl();
				colorCtrls[i].ColorChanged += new EventHandler(Action_UpdatePlot);
			}
			colorCtrls[3].AssignClickControl(meas.colorSignalPanel, true, false);

			// ---------------
			// Measurements: slots A, B, C and the signal
			// ---------------
			container = new ListMeasurementContainer();
			ControlMeasPresenter[] slotForms = { meas.mA, meas.mB, meas.mC };
			pImExport = new MeasurementPresentersImExport();
			pImExport.options = Conf.Options.Field.ImExport;
			for(int i = 0; i < slotForms.Length; i++)
			{
				ControlMeasPresenterPresenter p = container.formpresenter[i];
				// Set before and after the form is assigned, so the options window's panel and the
				// slot's click panel both show the colour.
				p.SetColorCtrl(colorCtrls[i]);
				p.AssignMeasurementForm(slotForms[i]);
				p.SetColorCtrl(colorCtrls[i]);
				p.AssignImpulseGraph(impulseGraph);
				p.OptionsShowTimeStartLocked();
				// The im/export object holds the options object read at 774;
				// Action_ImExportOptionsRenewed points it at the new object after a reset or a
				// load.
				pImExport.AddControlPresenter(p);
				// The three slots share one Click handler for their measure buttons and one for
				// their plot boxes.
				slotForms[i].measureButton.Click += new EventHandler(Action_MeasStart);
				slotForms[i].plotCheckBox.Click += new EventHandler(Action_PlotSettingsChanged);
			}
			container.presenter[3].AssignColorCtrl(colorCtrls[3]);
			container.UpdatePlotEvent += new EventHandler(Action_UpdatePlot);
			// The container goes to the graphs only after every presenter has its form, colour and
			// impulse graph.
			freqGraph.AssignMeasurements(container);
			impulseGraph.AssignMeasurements(container);
			impulseGraph.Event_Parameters += new EventHandler(Action_ImpulseGraphParemetersChange);

			// ---------------
			// Text boxes of the Options menu
			// ---------------
			freqMinNumTextBox = new NumericTextBox(menu.plotFreqMin);
			freqMaxNumTextBox = new NumericTextBox(menu.plotFreqMax);
			freqTicNumTextBox = new NumericTextBox(menu.plotFreqTics);
			ampMinNumTextBox = new NumericTextBox(menu.plotAmpDBMin);
			ampMaxNumTextBox = new NumericTextBox(menu.plotAmpDBMax);
			ampTicNumTextBox = new NumericTextBox(menu.plotAmpTics);
			phaseHideNumTextBox = new NumericTextBox(menu.plotPhaseHideDB);
			hdHideNumTextBox = new NumericTextBox(menu.plotHDHideDB);
			NumericTextBox[] numTextBoxes = { freqMinNumTextBox, freqMaxNumTextBox, freqTicNumTextBox,
				ampMinNumTextBox, ampMaxNumTextBox, ampTicNumTextBox, phaseHideNumTextBox, hdHideNumTextBox };
			foreach(NumericTextBox box in numTextBoxes)
				box.ValueChanged += new EventHandler(Action_PlotOptionsChanged);

			// ---------------
			// Audio
			// ---------------
			audio = new AudioHelper(this);
			audio.InitializeGuiObjects();

			// ---------------
			// File menu
			// ---------------
			menu.openMenuItem.Click += new EventHandler(Action_OpenFile);
			menu.openAppendMenuItem.Click += new EventHandler(Action_OpenAppendFile);
			menu.clearMenuItem.Click += new EventHandler(Action_ClearMeasurements);
			menu.saveMeasurementsFlac.Click += new EventHandler(Action_SaveMeasurements);
			menu.saveMeasurementsWav.Click += new EventHandler(Action_SaveMeasurements);
			menu.exportAllMeasurements.Click += new EventHandler(Action_MeasListExport);
			menu.rearangeMenuItem.Click += new EventHandler(Action_Rearange);
			menu.organizeMeasurements.Click += new EventHandler(Action_Rearange);
			meas.organizeButton.Click += new EventHandler(Action_Rearange);
			menu.freqSaveBitmapMenuItem.Click += new EventHandler(Action_SaveBitmap);
			menu.freqImpSaveBitmapMenuItem.Click += new EventHandler(Action_SaveBitmap);
			menu.impulseSaveBitmapMenuItem.Click += new EventHandler(Action_SaveBitmap);
			menu.freqToClipBoard.Click += new EventHandler(Action_ToClipBoard);
			menu.freqImpToClipBoard.Click += new EventHandler(Action_ToClipBoard);
			menu.impToClipBoard.Click += new EventHandler(Action_ToClipBoard);
			menu.imageResizeGraph.Click += new EventHandler(Action_ImageGraphResize);
			menu.browseApplicationData.Click += new EventHandler(Action_BrowseAppData);
			menu.exitMenuItem.Click += new EventHandler(Action_Exit);

			// ---------------
			// Options menu
			// ---------------
			menu.colorFgMenuItem.Click += new EventHandler(Action_ColorFgBgClick);
			menu.colorBgMenuItem.Click += new EventHandler(Action_ColorFgBgClick);
			menu.lineWidthComboBox.SelectedIndexChanged += new EventHandler(Action_LineWidthChanged);
			ToolStripMenuItem[] plotOptionItems = { menu.linFreqMenuItem, menu.logFreqMenuItem, menu.linAmpMenuItem,
				menu.decibelAmpMenuItem, menu.optionsImpulseShowHD, menu.optionFreqShowGating, menu.impulseInterpolate };
			foreach(ToolStripMenuItem item in plotOptionItems)
				item.Click += new EventHandler(Action_PlotOptionsChanged);
			// The three impulse display modes share one handler.
			menu.impulseAsSamplesMenuItem.Click += new EventHandler(Action_ImpulseModeChanged);
			menu.impulseAsTimeMenuItem.Click += new EventHandler(Action_ImpulseModeChanged);
			menu.impulseAsDistanceMenuItem.Click += new EventHandler(Action_ImpulseModeChanged);
			menu.resetSettingsMenuItem.Click += new EventHandler(Action_OptionsReset);
			menu.loadSettingsMenuItem.Click += new EventHandler(Action_OptionsLoad);
			menu.saveSettingsMenuItem.Click += new EventHandler(Action_OptionsSave);
			// After a reset or a load the options are a new object; the im/export follows it
			menu.resetSettingsMenuItem.Click += new EventHandler(Action_ImExportOptionsRenewed);
			// Multicast handlers run in the order they were added, so Action_OptionsLoad (853) and
			// Action_OptionsReset (852) have already replaced the options object when this one
			// reads it.
			menu.loadSettingsMenuItem.Click += new EventHandler(Action_ImExportOptionsRenewed);
			menu.showToolTipsMenuItem.Click += new EventHandler(Action_ShowToolTips);
			menu.checkforUpdateAtStart.Click += new EventHandler(Action_CheckForUpdateAtStartup);

			// ---------------
			// Help menu
			// ---------------
			menu.aboutMenuItem.Click += new EventHandler(Action_About);
			menu.checkforUpdate.Click += new EventHandler(Action_CheckForUpdate);
			menu.helpUserGuide.Click += new EventHandler(Action_Help);
			menu.helpMenuItem.Click += new EventHandler(Action_Help);

			// ---------------
			// Manipulation menu
			// ---------------
			menu.manipulateMatchAB.Click += new EventHandler(Action_MatchAToB);
			menu.manipulateAbcStitch.Click += new EventHandler(Action_AbcStitch);
			menu.manipulateAbcMicCal.Click += new EventHandler(Action_AbcCalib);
			// All nine arithmetic, copy and window items go to the same handler.
			ToolStripMenuItem[] manipulateItems = { menu.manipulateMeasDiffMenuItem, menu.manipulateMeasSumMenuItem,
				menu.manipulateMeasProductMenuItem, menu.manipulateMeasDivMenuItem, menu.manipulateMeasInvert,
				menu.manipulateCopyAToBMenuItem, menu.manipulateCopyAToCMenuItem,
				menu.manipulateWindowAToBMenuItem, menu.manipulateWindowAToBAndCMenuItem };
			foreach(ToolStripMenuItem item in manipulateItems)
				item.Click += new EventHandler(Action_Manipulate);
			menu.qboxSlotC.Click += new EventHandler(Action_QBox);

			// ---------------
			// Measurements page
			// ---------------
			meas.plotSignalCheckBox.Click += new EventHandler(Action_PlotSettingsChanged);
			meas.plotAmpCheckBox.Click += new EventHandler(Action_PlotOptionsChanged);
			meas.plotPhaseCheckBox.Click += new EventHandler(Action_PlotOptionsChanged);
			meas.plotHdCheckBox.Click += new EventHandler(Action_PlotOptionsChanged);
			meas.plotHdComboBox.SelectedIndexChanged += new EventHandler(Action_PlotOptionsChanged);
			// The distortion combo starts at THD, so the graph draws the curve the combo shows
			meas.plotHdComboBox.SelectedIndex = (int)PlotHD.THD;
			freqGraph.plotHD = PlotHD.THD;
			meas.freqWindowHighpassCheckBox.Click += new EventHandler(Action_FreqWindowEnabled);
			meas.freqWindowLowpassCheckBox.Click += new EventHandler(Action_FreqWindowEnabled);
			meas.freqWindowHighpassUpDown.ValueChanged += new EventHandler(Action_FreqWindowChanged);
			meas.freqWindowLowpassUpDown.ValueChanged += new EventHandler(Action_FreqWindowChanged);
			meas.nofTapsUpDown.ValueChanged += new EventHandler(Action_FreqWindowChanged);

			// ---------------
			// Data analysis page and the form
			// ---------------
			mainForm.analysis.normalize0dBCheckBox.Click += new EventHandler(Action_PlotOptionsChanged);
			mainForm.DragEnter += new DragEventHandler(Action_DragEnter);
			mainForm.KeyDown += new KeyEventHandler(Action_KeyDown);
			mainForm.Shown += new EventHandler(Action_MainFormShown);

			// ---------------
			// Show the options
			// ---------------
			splashScreen.statusLabel.Text = "Loading the options";
			splashScreen.Refresh();
			audio.LoadFromOptions();
			ApplyGraphicOptions(true);
			LoadConfSlotNumbers();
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

		// **********************************
		// The splash screen closes when the main window is up
		// **********************************
		private void Action_MainFormShown(object sender, EventArgs e)
		{
			splashScreen.Close();
			splashScreen.Dispose();
			if(Conf.Options.Field.Misc.CheckForUpdate)
				updater.CheckAtStartup();
		}

		// **********************************
		// Help > About: the name and version as the splash screen shows them
		// **********************************
		private void Action_About(object sender, EventArgs e)
		{
			dialog.ShowInfoElrevik(versionText);
		}

		private void Action_CheckForUpdate(object sender, EventArgs e)
		{
			updater.CheckNow();
		}

		// **********************************
		// Help > User Guide opens the guide and checks for an update, Help only opens it
		// **********************************
		private void Action_Help(object sender, EventArgs e)
		{
			updater.ShowUserGuide(sender == mainForm.menu.helpUserGuide);
		}

		// **********************************
		// File > Save Measurements (wav-zip-archive) and Save Measurements (Ctrl+S)
		// **********************************
		private void Action_SaveMeasurements(object sender, EventArgs e)
		{
			container.SaveDialog();
		}

		private void Action_ImExportOptionsRenewed(object sender, EventArgs e)
		{
			pImExport.options = Conf.Options.Field.ImExport;
		}
	}
}
