namespace ELREVIK.QuateLio
{
	using System;
	using System.Windows.Forms;
	using ELREVIK.Measure;
	using ELREVIK.MeasureGraphics;

	unsafe partial class MainCtrl
	{
		// ********
		// Set while the fit writes the QBox up-downs, so their change events do nothing
		// ********
		bool fQBoxFitting;


		// **********************************
		// QBox simulation into slot C
		// **********************************
		private void Action_QBoxUpdate(object sender, EventArgs e)
		{
			if(fQBoxFitting)
				return;

			// Fit Qtc and fb to slot A or B over the range
			if(sender == formQBox.fitAButton || sender == formQBox.fitBButton)
			{
				Measurement* m = container.presenter[sender == formQBox.fitAButton ? 0 : 1].measPtr;
				double qtc, fb;
				if(Module1.qboxFit(m, Decimal.ToDouble(formQBox.range0UpDown.Value),
									Decimal.ToDouble(formQBox.range1UpDown.Value), out qtc, out fb))
				{
					fQBoxFitting = true;
					Module1.SetClampedValue(formQBox.qtcUpDown, qtc);
					Module1.SetClampedValue(formQBox.fbUpDown, fb);
					fQBoxFitting = false;
				}
			}

			// Only the update button and auto mode write slot C
			if(sender != formQBox.updateButton && !formQBox.autoCheckBox.Checked)
				return;

			// The sample rate of slot A, 44100 when A is empty
			Measurement* measA = container.presenter[0].measPtr;
			int samplerate = Module1.Measurement_HasData(measA) ? Module1.Measurement_GetSamplerate(measA) : 44100;

			Module1.qboxSimulate(container.presenter[2].measPtr,
								Decimal.ToDouble(formQBox.qtcUpDown.Value),
								Decimal.ToDouble(formQBox.fbUpDown.Value), samplerate);
			UpdateSlotInfos();

			impulseGraph.UpdatePlotArea();
			freqGraph.UpdatePlotArea();
		}


		// **********************************
		// The slots show the names and info of measurements changed here
		// **********************************
		void
		UpdateSlotInfos()
		{
			foreach(ControlMeasPresenterPresenter p in container.formpresenter)
				p.UpdateInfo();
		}


		// **********************************
		// Open the Match A -> B form
		// **********************************
		private void Action_MatchAToB(object sender, EventArgs e)
		{
			// First time open, create sub form
			if(formMatchAToB == null)
			{
				formMatchAToB = new FormMatchAToB();

				formMatchAToB.updateButton.Click += Action_MatchAToBUpdate;
				formMatchAToB.centerUpDown.ValueChanged += Action_MatchAToBUpdate;
				formMatchAToB.lengthUpDown.ValueChanged += Action_MatchAToBUpdate;
				formMatchAToB.matchPhaseCheckBox.Click += Action_MatchAToBUpdate;
				formMatchAToB.resetAButton.Click += Action_AReset;
			}
			formMatchAToB.Show();
		}


		// **********************************
		// Open the Stitching C = A -> B form
		// **********************************
		private void Action_AbcStitch(object sender, EventArgs e)
		{
			// First time open, create sub form
			if(formAbcStitch == null)
			{
				formAbcStitch = new FormAbcStitch();

				formAbcStitch.updateButton.Click += Action_AbcStitchUpdate;
				formAbcStitch.centerUpDown.ValueChanged += Action_AbcStitchUpdate;
				formAbcStitch.lengthUpDown.ValueChanged += Action_AbcStitchUpdate;
				formAbcStitch.matchPhaseCheckBox.Click += Action_AbcStitchUpdate;
				formAbcStitch.resetAButton.Click += Action_AReset;
			}
			formAbcStitch.Show();
		}


		// **********************************
		// Difference, sum, product and division into C, inversion into B, the
		// copies of A and of A's time-window: the menu item says which
		// **********************************
		private void Action_Manipulate(object sender, EventArgs e)
		{
			ControlMenu menu = mainForm.menu;
			Measurement* a = container.presenter[0].measPtr, b = container.presenter[1].measPtr, c = container.presenter[2].measPtr;

			if(sender == menu.manipulateMeasDiffMenuItem)
				Module1.combineABC(a, b, c, '-');
			else if(sender == menu.manipulateMeasSumMenuItem)
				Module1.combineABC(a, b, c, '+');
			else if(sender == menu.manipulateMeasProductMenuItem)
				Module1.combineABC(a, b, c, '*');
			else if(sender == menu.manipulateMeasDivMenuItem)
				Module1.combineABC(a, b, c, '/');
			else if(sender == menu.manipulateMeasInvert)
				Module1.combineABC(a, null, b, 'i');
			else if(sender == menu.manipulateCopyAToBMenuItem)
				Module1.copyAToB(a, b);
			else if(sender == menu.manipulateCopyAToCMenuItem)
				Module1.copyAToB(a, c);
			else
			{
				Module1.copyWindowAToB(a, b);
				if(sender == menu.manipulateWindowAToBAndCMenuItem)
					Module1.copyWindowAToB(a, c);
			}
			UpdateSlotInfos();

			impulseGraph.UpdatePlotArea();
			freqGraph.UpdatePlotArea();
		}


		// **********************************
		// Open the Mic. calibration form
		// **********************************
		private void Action_AbcCalib(object sender, EventArgs e)
		{
			// First time open, create sub form
			if(formAbcCalib == null)
			{
				formAbcCalib = new FormAbcCalib();

				formAbcCalib.updateButton.Click += Action_AbcCalibRefChanged;
				formAbcCalib.resetButton.Click += Action_AbcCalibReset;
				AbcCalibShowOptions();
			}
			else
			{
				// The form only hides when closed and keeps what was entered; the notes may
				// have changed since
				Action_AbcCalibRefChanged(formAbcCalib, EventArgs.Empty);
			}
			formAbcCalib.Show();
		}


		// **********************************
		// The MakeMicCal defaults back into the options and the form
		// **********************************
		private void Action_AbcCalibReset(object sender, EventArgs e)
		{
			Conf.Options.Field.MakeMicCal = new Conf.MakeMicCalOptions();
			AbcCalibShowOptions();
		}


		// **********************************
		// The options into the calib form, then the notes of the chosen slots.
		// The ref up-downs are set with their handler detached: it stores all
		// three up-downs into the options and would overwrite those not yet set.
		// **********************************
		void
		AbcCalibShowOptions()
		{
			NumericUpDown[] refs = { formAbcCalib.refCalSlotUpDown, formAbcCalib.refLowSlotUpDown, formAbcCalib.refHighSlotUpDown };
			foreach(NumericUpDown u in refs)
				u.ValueChanged -= Action_AbcCalibRefChanged;
			AbcCalibUpdateForm();
			foreach(NumericUpDown u in refs)
				u.ValueChanged += Action_AbcCalibRefChanged;
			Action_AbcCalibRefChanged(formAbcCalib, EventArgs.Empty);
		}
	}
}
