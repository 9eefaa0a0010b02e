/*
 * Copies a measurement's core settings into the options form and handles three of the form's
 * actions: info, time-offset autodetect and the dB offset. UpdateOptionsForm turns
 * fAcceptGuiEvents off while it writes, and handlers such as Action_OptionsAmplifyFactorChanged
 * check that flag, so values written from the measurement are not written back into it. The
 * autodetect action changes the measurement first, then refreshes the form and waits for the plot
 * to redraw.
 */
using System;
using System.Windows.Forms;
using ELREVIK.Measure;

namespace ELREVIK.MeasureGraphics
{
	unsafe internal partial class ControlMeasPresenterPresenter
	{
		// ********************************
		// Writes the measurement's settings into the options form; the form's
		// handlers ignore these writes. Window values are in samples.
		// ********************************
		protected void UpdateOptionsForm()
		{
			if (optionsForm == null || measPtr == null)
				return;
			// The old flag is put back rather than set to true, so a call made while events are
			// already off leaves them off on return.
			bool fAccept = fAcceptGuiEvents;
			fAcceptGuiEvents = false;
			MeasurementCore* c = (MeasurementCore*)measPtr;
			FormMeasOptions f = optionsForm;
			f.Text = "Measurement Options " + ((mForm != null) ? mForm.Identifier + ": " : "") + Module1.Measurement_GetName(measPtr);
			f.timeWindowUnitLabel.Text = "[samples]";
			// The two flags become one radio choice, and gating wins over smoothing: fWindowAuto
			// and fSmooth both true checks only the time-window button.
			f.timeWindowRadioButton.Checked = c->fWindowAuto;
			f.frSmoothRadioButton.Checked = !c->fWindowAuto && c->fSmooth;
			f.rawResponseRadioButton.Checked = !c->fWindowAuto && !c->fSmooth;
			f.timeStartLockedCheckBox.Checked = c->fCompAbsoluteFR;
			// While the start is locked the up-down is disabled, matching S_SetImpulseWindowStart,
			// which ignores manual starts then.
			f.timeWindowStartUpDown.Enabled = !c->fCompAbsoluteFR;
			Module1.SetClampedValue(f.timeWindowStartUpDown, c->windowStart);
			Module1.SetClampedValue(f.timeWindowEndUpDown, c->windowEnd);
			Module1.SetClampedValue(f.frSmoothNUpDown, c->smoothN);
			f.frSmoothComplexRadioButton.Checked = c->fComplexSmooth;
			f.frSmoothAmpRadioButton.Checked = !c->fComplexSmooth;
			f.lowpassCheckBox.Checked = c->fLowpass;
			Module1.SetClampedValue(f.lowpassUpDown, c->lowpassFreq);
			Module1.SetClampedValue(f.lowpassLUpDown, c->lowpassLength);
			f.highpassCheckBox.Checked = c->fHighpass;
			Module1.SetClampedValue(f.highpassUpDown, c->highpassFreq);
			Module1.SetClampedValue(f.highpassLUpDown, c->highpassLength);
			f.ampInvertedCheckBox.Checked = c->fInverted;
			Module1.SetClampedValue(f.shiftDBUpDown, c->dBOffset);
			Module1.SetClampedValue(f.timeOffsetUpDown, c->timeOffset);
			f.noteTextBox.Text = Module1.Measurement_GetComment(measPtr);
			fAcceptGuiEvents = fAccept;
		}

		protected void Action_Info(Object sender, EventArgs e)
		{
			MessageBox.Show(optionsForm, Module1.Measurement_GetInfo(measPtr), "Measurement info");
		}

		protected void Action_OptionsTimeOffsetAutodetect(Object sender, EventArgs e)
		{
			Module1.Measurement_AutodetectTimeOffset(measPtr, optionsForm.timeZeroMethodComboBox.SelectedIndex);
			// Autodetect changes the time offset inside the measurement, so the form is re-read to
			// show the new value.
			UpdateOptionsForm();
			InvokeUpdatePlotAndWait();
		}

		protected void Action_OptionsAmplifyFactorChanged(Object sender, EventArgs e)
		{
			if (fAcceptGuiEvents)
			{
				// The setter marks the response dirty, so the redraw that follows recomputes it
				// with the new gain.
				S_SetDBOffset((MeasurementCore*)measPtr, Decimal.ToDouble(optionsForm.shiftDBUpDown.Value));
				InvokeUpdatePlotAndWait();
			}
		}
	}
}
