using System;
using System.Windows.Forms;
using ELREVIK.Measure;

namespace ELREVIK.MeasureGraphics
{
	/// <summary>Presents the measurement in a chosen slot of a measurement list.</summary>
	unsafe internal class ListMeasurementPresenter : BasicMeasurementPresenter
	{
		const string Todo = "Measurement core, presenters and the measurement list";

		protected MeasurementList* list;
		public ComboBox comboBox;
		protected NumericUpDown slotUpDown;
		protected bool fAcceptGuiEvents;

		public event EventHandler ComboBoxUpdateEvent;

		public ListMeasurementPresenter(MeasurementList* listIn)
		{
			list = listIn;
			fAcceptGuiEvents = true;
		}

		public bool SetSlotNumber(int n) { throw new NotImplementedException(Todo); }
		public int GetSlotNumber() { throw new NotImplementedException(Todo); }
		public void NewListPtr(MeasurementList* listIn) { throw new NotImplementedException(Todo); }
		public void AssignComboBox(ComboBox comboBoxIn) { throw new NotImplementedException(Todo); }
		public void AssignSlotUpDown(NumericUpDown upDown) { throw new NotImplementedException(Todo); }
		public void AssignClearButton(Button button) { throw new NotImplementedException(Todo); }
		public void UpdateComboBox() { throw new NotImplementedException(Todo); }
		public void SetText(string text) { throw new NotImplementedException(Todo); }

		// ********************************
		// The measurement option setters of the options window
		// ********************************
		public static void S_SetCompAbsoluteFR(MeasurementCore* m, bool flag) { throw new NotImplementedException(Todo); }
		public static void S_SetImpulseWindowAuto(MeasurementCore* m, bool flag) { throw new NotImplementedException(Todo); }
		public static void S_SetImpulseWindowEndManual(MeasurementCore* m, int end) { throw new NotImplementedException(Todo); }
		public static void S_SetImpulseWindowStart(MeasurementCore* m, int start, bool fManual) { throw new NotImplementedException(Todo); }
		public static void S_SetFRSmoothLinReal(MeasurementCore* m, bool flag) { throw new NotImplementedException(Todo); }
		public static void S_SetFRSmoothN(MeasurementCore* m, double n) { throw new NotImplementedException(Todo); }
		public static void S_SetNegValuesForComplexSmoothing(MeasurementCore* m, bool flag) { throw new NotImplementedException(Todo); }
		public static void S_SetLowPassOnOff(MeasurementCore* m, bool flag) { throw new NotImplementedException(Todo); }
		public static void S_SetLowPass_Freq_dB(MeasurementCore* m, double frequency, double length) { throw new NotImplementedException(Todo); }
		public static void S_SetHighPassOnOff(MeasurementCore* m, bool flag) { throw new NotImplementedException(Todo); }
		public static void S_SetHighPass_Freq_dB(MeasurementCore* m, double frequency, double length) { throw new NotImplementedException(Todo); }
		public static void S_InvertAmpFR(Measurement* m) { throw new NotImplementedException(Todo); }
		public static void S_AutodetectImpulseWindow(Measurement* m) { throw new NotImplementedException(Todo); }
		public static void S_SetAnalysisTimeOffset(MeasurementCore* m, double offset) { throw new NotImplementedException(Todo); }
	}
}
