/*
 * Connects the import and export dialogs to Module1's text and wave import and export functions.
 * Import checks which of three import kinds the dialog flagged and passes that kind's controls to
 * the matching import. Export copies the shared options into the dialog, and only after OK copies
 * the dialog back into the options before writing the file. Each dialog is created on first use
 * and then reused, so its controls keep their last state between showings.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ELREVIK.Measure;
using ELREVIK.QuateLio.Conf;

namespace ELREVIK.MeasureGraphics
{
	partial class MeasurementPresentersImExport
	{
		// ********************************
		// Shows the import dialog and imports into m by the button pressed.
		// Returns true when something was imported.
		// ********************************
		unsafe public bool ShowImportDialog(Measurement* m)
		{
			if (importDialog == null)
				importDialog = new FormMeasImportDialog();
			// The dialog result is not checked: only the dialog's flags decide what is imported,
			// tested in the order frequency, impulse, signal recording.
			importDialog.ShowDialog();

			FormMeasImportDialog d = importDialog;
			string file = null;
			bool fImported = false;
			if (d.fFreqImport)
			{
				file = d.freqFilename.Path;
				fImported = Module1.ImportFrequencyText(m, file, d.phaseImportCheckBox.Checked, d.phaseRadRadioButton.Checked);
			}
			else if (d.fImpImport)
			{
				file = d.impFilename.Path;
				// The box value is multiplied by 1000 and rounded, so 44.1 gives 44100.
				fImported = Module1.ImportImpulse(m, file, d.impulseTextRadioButton.Checked,
					(int)Math.Round(decimal.ToDouble(d.impSampleRateUpDown.Value) * 1000.0), d.impAutoOffsetCheckBox.Checked);
			}
			else if (d.fSignalRecImport)
			{
				// The warning names the recording file; the signal file goes in as a separate
				// argument.
				file = d.recFilename.Path;
				fImported = Module1.ImportSignalRecording(m, d.sigFilename.Path, file, (int)d.sigrecImpMUpDown.Value,
					decimal.ToDouble(d.recClockPercentUpDown.Value), d.logsweepCheckBox.Checked,
					decimal.ToDouble(d.logSweepStartFreqUpDown.Value), (int)d.signalMUpDown.Value);
			}
			// file stays null when no flag was set, so closing the dialog without an import shows
			// no warning.
			if (file != null && !fImported)
				MessageBox.Show("Nothing could be imported from " + file, "Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return fImported;
		}

		// ********************************
		// Export of one measurement
		// ********************************
		unsafe public void ShowExportDialog(Measurement* m)
		{
			if (exportDialog == null)
				exportDialog = new FormMeasExportDialog();
			// A single measurement takes the same export path as a list, as a one-element array.
			ShowExport(exportDialog, new Measurement*[] { m });
		}

		// ********************************
		// Export of every measurement of the list that has data
		// ********************************
		unsafe public void ShowExportListDialog(MeasurementList* list)
		{
			if (exportListDialog == null)
				exportListDialog = new FormMeasListExportDialog();
			// Counting first and filling second makes the array exactly as long as the number of
			// measurements with data. With none, it is empty and the dialog is still shown.
			int count = 0, size = Module1.MeasurementList_Size(list);
			for (int i = 0; i < size; i++)
				if (Module1.Measurement_HasData(Module1.MeasurementList_Get(list, i)))
					count++;
			Measurement*[] ms = new Measurement*[count];
			count = 0;
			for (int i = 0; i < size; i++)
				if (Module1.Measurement_HasData(Module1.MeasurementList_Get(list, i)))
					ms[count++] = Module1.MeasurementList_Get(list, i);
			ShowExport(exportListDialog, ms);
		}

		// ********************************
		// Options into the dialog; after OK the dialog into the options and
		// the export of the selected tab
		// ********************************
		unsafe void ShowExport(FormMeasListExportDialog d, Measurement*[] ms)
		{
			// The controls are filled from the options each time, overwriting what the reused
			// dialog held. A separator or export mode outside the four known values leaves no
			// radio button of its group checked. freqCustomRadioButton is not set here and keeps
			// its last state.
			d.phaseExportCheckBox.Checked = options.ExportPhase;
			d.phaseExtendCheckBox.Checked = options.PhaseUnwrap;
			d.phaseDegressRadioButton.Checked = options.PhaseMode == 0;
			d.phaseRadRadioButton.Checked = options.PhaseMode != 0;
			d.infoCheckBox.Checked = options.IncludeHeader;
			d.commentTextBox.Text = options.CommentString;
			d.decSepDotRadioButton.Checked = options.DecimalSep != ',';
			d.decSepCommaRadioButton.Checked = options.DecimalSep == ',';
			d.sepSemicolonRadioButton.Checked = options.Separator == ';';
			d.sepCommaRadioButton.Checked = options.Separator == ',';
			d.sepTabRadioButton.Checked = options.Separator == '\t';
			d.sepSpaceRadioButton.Checked = options.Separator == ' ';
			d.freqFFTRadioButton.Checked = options.ExportMode == Module1.ExportModeFFT;
			d.freqNonEqRadioButton.Checked = options.ExportMode == Module1.ExportModeNonEquidistant;
			d.freqLinRadioButton.Checked = options.ExportMode == Module1.ExportModeLinear;
			d.freqLogRadioButton.Checked = options.ExportMode == Module1.ExportModeLog;
			Module1.SetClampedValue(d.freqLinUpDown, options.LinearStepsHz);
			Module1.SetClampedValue(d.freqLogNofUpDown, options.LogNofSteps);
			Module1.SetClampedValue(d.freqNonEqDbUpDown, options.NonEqDbChange);
			Module1.SetClampedValue(d.freqNonEqPhaseUpDown, options.NonEqPhaseChange);

			// Cancel leaves the options unchanged and exports nothing.
			if (d.ShowDialog() != DialogResult.OK)
				return;

			options.ExportPhase = d.phaseExportCheckBox.Checked;
			options.PhaseUnwrap = d.phaseExtendCheckBox.Checked;
			options.PhaseMode = d.phaseRadRadioButton.Checked ? 1 : 0;
			options.IncludeHeader = d.infoCheckBox.Checked;
			options.CommentString = d.commentTextBox.Text;
			options.DecimalSep = d.decSepCommaRadioButton.Checked ? ',' : '.';
			// With none of comma, tab or space checked, the separator falls back to a semicolon;
			// the export mode below likewise falls back to FFT.
			options.Separator = d.sepCommaRadioButton.Checked ? ',' : d.sepTabRadioButton.Checked ? '\t'
				: d.sepSpaceRadioButton.Checked ? ' ' : ';';
			options.ExportMode = d.freqNonEqRadioButton.Checked ? Module1.ExportModeNonEquidistant
				: d.freqLinRadioButton.Checked ? Module1.ExportModeLinear
				: d.freqLogRadioButton.Checked ? Module1.ExportModeLog : Module1.ExportModeFFT;
			options.LinearStepsHz = decimal.ToDouble(d.freqLinUpDown.Value);
			options.LogNofSteps = decimal.ToDouble(d.freqLogNofUpDown.Value);
			options.NonEqDbChange = decimal.ToDouble(d.freqNonEqDbUpDown.Value);
			options.NonEqPhaseChange = decimal.ToDouble(d.freqNonEqPhaseUpDown.Value);

			// The options are already stored at this point, so they keep the new settings even
			// when the export below fails.
			string file = d.filenameTextBox.Text;
			try
			{
				// The impulse tab exports the sample range from..to. Otherwise the custom radio
				// button gives freq0..freq1, and the default is 0..infinity, which
				// ExportFrequencies narrows to bin 1 up to the last bin.
				if (d.tabControl.SelectedTab == d.impulseTabPage)
					Module1.ExportImpulseText(file, ms, options, (int)d.impulseFromUpDown.Value, (int)d.impulseToUpDown.Value,
						d.impulseSampleNumbersCheckBox.Checked);
				else if (d.freqCustomRadioButton.Checked)
					Module1.ExportFrequencyText(file, ms, options, decimal.ToDouble(d.freq0.Value), decimal.ToDouble(d.freq1.Value));
				else
					Module1.ExportFrequencyText(file, ms, options, 0, double.PositiveInfinity);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
			{
				// Only file and argument errors are shown as a message; any other exception
				// propagates to the caller.
				MessageBox.Show(e.Message, "Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
