using System;
using System.Windows.Forms;
using ELREVIK.Measure;

namespace ELREVIK.MeasureGraphics
{
	/// <summary>Presents the measurement in a chosen slot of a measurement list.</summary>
	unsafe internal class ListMeasurementPresenter : BasicMeasurementPresenter
	{
		protected MeasurementList* list;
		public ComboBox comboBox;
		protected NumericUpDown slotUpDown;
		protected bool fAcceptGuiEvents;

		// the slot shown, -1 before the first SetSlotNumber
		protected int slot;
		// false while the combo box and the slot up-down are set in code
		bool fAcceptSlotEvents;

		// raised when this presenter changed a name in the list
		public event EventHandler ComboBoxUpdateEvent;

		public ListMeasurementPresenter(MeasurementList* listIn)
		{
			list = listIn;
			fAcceptGuiEvents = true;
			fAcceptSlotEvents = true;
			slot = -1;
		}

		// ********************************
		// Shows slot n (clamped to the list); true when the slot changed and the
		// presenter has refreshed itself
		// ********************************
		public bool SetSlotNumber(int n)
		{
			n = Math.Max(0, Math.Min(Module1.MeasurementList_Size(list) - 1, n));
			if (n == slot)
				return false;
			slot = n;
			UpdateInfo();
			if (fPlot) RaiseUpdatePlotEvent(this, null);
			return true;
		}

		public int GetSlotNumber()
		{
			return slot;
		}

		public void NewListPtr(MeasurementList* listIn)
		{
			list = listIn;
			UpdateInfo();
		}

		// ********************************
		// The measurement is re-read from its slot, as the list may have been
		// reordered or emptied
		// ********************************
		public override void UpdateInfo()
		{
			if (slot >= 0)
			{
				measPtr = Module1.MeasurementList_Get(list, slot);
				fDataAssigned = true;
			}
			UpdateComboBox();
			base.UpdateInfo();
		}

		// ********************************
		// The combo box lists the names of all slots; its index is the slot
		// ********************************
		public void AssignComboBox(ComboBox comboBoxIn)
		{
			comboBox = comboBoxIn;
			comboBox.Items.Clear();
			for (int i = 0; i < Module1.MeasurementList_Size(list); i++)
				comboBox.Items.Add(Module1.Measurement_GetName(Module1.MeasurementList_Get(list, i)));
			UpdateComboBox();
			comboBox.SelectedIndexChanged += new EventHandler(Action_ComboBoxSelected);
		}

		public void AssignSlotUpDown(NumericUpDown upDown)
		{
			slotUpDown = upDown;
			slotUpDown.Minimum = 0;
			slotUpDown.Maximum = Module1.MeasurementList_Size(list) - 1;
			UpdateComboBox();
			slotUpDown.ValueChanged += new EventHandler(Action_SlotUpDownChanged);
		}

		public void AssignClearButton(Button button)
		{
			button.Click += new EventHandler(Action_ClearClick);
		}

		// ********************************
		// Brings the combo items up to the names in the list and selects the
		// slot in the combo box and the up-down
		// ********************************
		public void UpdateComboBox()
		{
			fAcceptSlotEvents = false;
			if (comboBox != null)
			{
				for (int i = 0; i < comboBox.Items.Count; i++)
				{
					string name = Module1.Measurement_GetName(Module1.MeasurementList_Get(list, i));
					if ((string)comboBox.Items[i] != name)
						comboBox.Items[i] = name;
				}
				if (slot >= 0 && comboBox.SelectedIndex != slot)
					comboBox.SelectedIndex = slot;
			}
			if (slotUpDown != null && slot >= 0 && slotUpDown.Value != slot)
				slotUpDown.Value = slot;
			fAcceptSlotEvents = true;
		}

		// ********************************
		// Renames the measurement in the slot and its combo item
		// ********************************
		public void SetText(string text)
		{
			Module1.Measurement_SetName(measPtr, text);
			UpdateComboBox();
			if (ComboBoxUpdateEvent != null) ComboBoxUpdateEvent(this, null);
		}

		protected void Action_ComboBoxSelected(Object sender, EventArgs e)
		{
			if (fAcceptSlotEvents && comboBox.SelectedIndex >= 0)
				SetSlotNumber(comboBox.SelectedIndex);
		}

		protected void Action_SlotUpDownChanged(Object sender, EventArgs e)
		{
			if (fAcceptSlotEvents)
				SetSlotNumber(Decimal.ToInt32(slotUpDown.Value));
		}

		protected void Action_ClearClick(Object sender, EventArgs e)
		{
			Module1.Measurement_Clear(measPtr);
			UpdateInfo();
			if (ComboBoxUpdateEvent != null) ComboBoxUpdateEvent(this, null);
			RaiseUpdatePlotEvent(this, null);
		}

		// ********************************
		// The measurement option setters of the options window (and of the
		// impulse graph's window drag). Each marks the response for recomputing.
		// ********************************
		// the window start is locked: manual starts are ignored
		public static void S_SetCompAbsoluteFR(MeasurementCore* m, bool flag) { m->fCompAbsoluteFR = flag; m->fDirty = true; }
		// gating on or off
		public static void S_SetImpulseWindowAuto(MeasurementCore* m, bool flag) { m->fWindowAuto = flag; m->fDirty = true; }
		// the window end in samples from time zero
		public static void S_SetImpulseWindowEndManual(MeasurementCore* m, int end) { m->windowEnd = end; m->fDirty = true; }
		// the window start in samples from time zero; a manual start only when the start is not locked
		public static void S_SetImpulseWindowStart(MeasurementCore* m, int start, bool fManual)
		{
			if (!fManual || !m->fCompAbsoluteFR)
				m->windowStart = start;
			m->fDirty = true;
		}
		// 1/N octave smoothing on or off
		public static void S_SetFRSmoothLinReal(MeasurementCore* m, bool flag) { m->fSmooth = flag; m->fDirty = true; }
		public static void S_SetFRSmoothN(MeasurementCore* m, double n) { m->smoothN = n; m->fDirty = true; }
		// complex smoothing (true) or amplitude smoothing
		public static void S_SetNegValuesForComplexSmoothing(MeasurementCore* m, bool flag) { m->fComplexSmooth = flag; m->fDirty = true; }
		public static void S_SetLowPassOnOff(MeasurementCore* m, bool flag) { m->fLowpass = flag; m->fDirty = true; }
		// start frequency and length of the transition, both in Hz
		public static void S_SetLowPass_Freq_dB(MeasurementCore* m, double frequency, double length)
		{
			m->lowpassFreq = frequency;
			m->lowpassLength = length;
			m->fDirty = true;
		}
		public static void S_SetHighPassOnOff(MeasurementCore* m, bool flag) { m->fHighpass = flag; m->fDirty = true; }
		public static void S_SetHighPass_Freq_dB(MeasurementCore* m, double frequency, double length)
		{
			m->highpassFreq = frequency;
			m->highpassLength = length;
			m->fDirty = true;
		}
		// toggles the polarity
		public static void S_InvertAmpFR(Measurement* m) { m->core.fInverted = !m->core.fInverted; m->core.fDirty = true; }
		// the window start and end found in the impulse
		public static void S_AutodetectImpulseWindow(Measurement* m) { Module1.Measurement_AutodetectWindow(m); }
		// time zero moves by offset samples (fractional)
		public static void S_SetAnalysisTimeOffset(MeasurementCore* m, double offset) { m->timeOffset = offset; m->fDirty = true; }
		// a gain in dB on the response and the impulse
		public static void S_SetDBOffset(MeasurementCore* m, double dB) { m->dBOffset = dB; m->fDirty = true; }
	}
}
