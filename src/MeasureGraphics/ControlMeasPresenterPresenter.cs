/*
 * Binds a native measurement to its host form and a lazily created options dialog.
 * AssignMeasurementForm wires the host's buttons, list, slot spinner and labels. Most dialog edits
 * go through Action_OptionsGuiChanged to UpdateFromOptionsForm, which writes every dialog setting
 * into the measurement and then calls InvokeUpdatePlotAndWait to recompute the info and request a
 * redraw. The inherited fAcceptGuiEvents flag blocks re-entry while the code itself changes
 * controls. Disposal releases the dialog before the base.
 */
using System;
using System.Windows.Forms;
using ELREVIK.GuiHelper;
using ELREVIK.Measure;

namespace ELREVIK.MeasureGraphics
{
    unsafe internal partial class ControlMeasPresenterPresenter : ListMeasurementPresenter
    {
        public FormMeasOptions optionsForm;
        public ControlMeasPresenter mForm;

        protected bool fHideOptionsforExtMeasurements;

        protected ImpulseGraph impulseGraph;

        /// <summary>
        /// If anything before created = true throws, the finally block disposes the base before the
        /// exception propagates.
        /// </summary>
        public ControlMeasPresenterPresenter(MeasurementList* listIn) : base(listIn) {
            bool created = false;
            try{
                optionsForm = null;
                impulseGraph = null;
                mForm = null;
                colorCtrl = null;
                fShowSignalInfo = fShowdBInfo = false;
                fHideOptionsforExtMeasurements = false;
                created = true;
            }
            finally{
                if (!created) base.Dispose(true);
            }
	    }
        //  Class Members  
        void Dispose() {  
            if (optionsForm != null) {
                optionsForm.Dispose();
                optionsForm = null;
            }
		}
        //  Virtual functions
        override public void UpdateInfo() {
            base.UpdateInfo();
            UpdateOptionsForm();
        }

        // Public Methods

        public void AssignImpulseGraph(ImpulseGraph impulseGraphIn) {
            impulseGraph = impulseGraphIn;
            impulseGraph.Event_Parameters += new System.EventHandler(Action_OptionsUpdateOptionsForm);
        }

        public void AssignOptionsButton(Button button) {
            // The dialog is built and wired only once. Later calls just attach another Click
            // handler to the given button.
            if (optionsForm == null) {
                optionsForm = new FormMeasOptions();
                // Binds the dialog's color panel only if a ColorCtrl was set before this call.
                if (colorCtrl != null) colorCtrl.AssignControl(optionsForm.colorPanel, true, false);

                //forward
                optionsForm.ampInvertedCheckBox.Click += new System.EventHandler(Action_OptionsInvertClick);
                // Most controls share one handler, which re-reads the whole dialog rather than
                // only the control that changed.
                optionsForm.timeWindowRadioButton.CheckedChanged += new System.EventHandler(Action_OptionsGuiChanged);
                optionsForm.timeWindowStartUpDown.ValueChanged += new System.EventHandler(Action_OptionsGuiChanged);
                optionsForm.timeWindowEndUpDown.ValueChanged += new System.EventHandler(Action_OptionsGuiChanged);
                optionsForm.timeWindowAutoButton.Click += new System.EventHandler(Action_OptionsImpulseWindowAutoClick);
                optionsForm.timeZeroAutoDetectButton.Click += new System.EventHandler(Action_OptionsTimeOffsetAutodetect);
                optionsForm.timeOffsetUpDown.ValueChanged += new System.EventHandler(Action_OptionsSampleOffsetChanged);
                optionsForm.frSmoothNUpDown.ValueChanged += new System.EventHandler(Action_OptionsGuiChanged);
                optionsForm.frSmoothAmpRadioButton.Click += new System.EventHandler(Action_OptionsGuiChanged);
                optionsForm.frSmoothComplexRadioButton.Click += new System.EventHandler(Action_OptionsGuiChanged);
                optionsForm.frSmoothRadioButton.Click += new System.EventHandler(Action_OptionsGuiChanged);
                optionsForm.rawResponseRadioButton.Click += new System.EventHandler(Action_OptionsGuiChanged);
                optionsForm.shiftDBUpDown.ValueChanged += new System.EventHandler(Action_OptionsAmplifyFactorChanged);
                // Showing or hiding the dialog reloads its controls from the measurement.
                optionsForm.VisibleChanged += new System.EventHandler(Action_OptionsVisibleChanged);

                // Each filter has an on/off box and two spinners; the handler copies the first
                // spinner's value into the second.
                optionsForm.lowpassCheckBox.CheckedChanged += new System.EventHandler(Action_OptionsGuiChanged);
                optionsForm.lowpassUpDown.ValueChanged += new System.EventHandler(Action_OptionsGuiChanged);
                optionsForm.lowpassLUpDown.ValueChanged += new System.EventHandler(Action_OptionsGuiChanged);

                optionsForm.highpassCheckBox.CheckedChanged += new System.EventHandler(Action_OptionsGuiChanged);
                optionsForm.highpassUpDown.ValueChanged += new System.EventHandler(Action_OptionsGuiChanged);
                optionsForm.highpassLUpDown.ValueChanged += new System.EventHandler(Action_OptionsGuiChanged);

                optionsForm.infoButton.Click += new System.EventHandler(Action_Info);
            }
            // Runs on every call, so calling twice with the same button shows the dialog through
            // two handlers.
            button.Click += new System.EventHandler(Action_OptionsButtonClick);
        }

        public void AssignMeasurementForm(ControlMeasPresenter formIn) {
            mForm = formIn;
            // In this mode the host's options button clears instead, and no dialog is created.
            // optionsForm stays null, so the Options* helpers do nothing.
            if (formIn.OptionsToClearButton) {
                AssignClearButton(mForm.optionsButton);
            }
            else {
                // This must come before the next line, because it creates the optionsForm whose
                // clearButton is used there.
                AssignOptionsButton(mForm.optionsButton);
                AssignClearButton(optionsForm.clearButton);
            }
            AssignComboBox(mForm.listComboBox);
            AssignSlotUpDown(mForm.slotUpDown);
            infoLabel = mForm.infoLabel;
            info2Label = mForm.info2Label;
        }

        /// <summary>
        /// Has an effect only after the dialog exists, so it must be called after
        /// AssignMeasurementForm in the dialog mode.
        /// </summary>
        public void OptionsShowTimeStartLocked() {
            if (optionsForm != null) {
                optionsForm.timeStartLockedCheckBox.Visible = true;
                optionsForm.timeStartLockedCheckBox.Click += new System.EventHandler(Action_OptionsGuiChanged);
            }
        }

        public void OptionsShowFRSmooth(bool fShow) {
            if (optionsForm != null) optionsForm.ShowFRSmooth(fShow);
        }

        public void SetColorCtrl(ColorCtrl colorCtrlIn) {
            AssignColorCtrl(colorCtrlIn);
            // Relies on AssignColorCtrl storing colorCtrlIn; a null argument would fail here
            // when mForm is set.
            if (mForm != null) colorCtrl.AssignClickControl(mForm.colorPanel, true, false);
        }

        public void SetHideOptionsforExtMeasurements(bool fHide) {
            fHideOptionsforExtMeasurements = fHide;
        }

        /// <summary>
        /// Uses base.UpdateInfo rather than this class's override, so the dialog is not rewritten
        /// while one of its own events is being handled. The wait cursor and waiting state apply
        /// only when a dialog exists, and the same tag string pairs Wait with DoNotWait.
        /// </summary>
        public void InvokeUpdatePlotAndWait() {
            if (optionsForm != null) {
                optionsForm.Cursor = Cursors.WaitCursor;
                WaitingCtrl.Wait("ControlMeasPresenterPresenter::InvokeUpdatePlotAndWait()", "Updating response");
            }
            base.UpdateInfo();
            if (fPlot) RaiseUpdatePlotEvent(this, null);
            if (optionsForm != null) {
                optionsForm.Cursor= Cursors.Default;
                WaitingCtrl.DoNotWait("ControlMeasPresenterPresenter::InvokeUpdatePlotAndWait()");
            }
        }

        // Protected Methods
        protected void UpdateFromOptionsForm() {
            S_SetCompAbsoluteFR((MeasurementCore*)measPtr, optionsForm.timeStartLockedCheckBox.Checked);
            S_SetImpulseWindowAuto((MeasurementCore*)measPtr, optionsForm.timeWindowRadioButton.Checked);
            // Decimal.ToInt32 truncates toward zero, so a spinner value of 12.7 is sent as 12.
            S_SetImpulseWindowEndManual((MeasurementCore*)measPtr, Decimal.ToInt32(optionsForm.timeWindowEndUpDown.Value));
            S_SetFRSmoothLinReal((MeasurementCore*)measPtr, optionsForm.frSmoothRadioButton.Checked);
            S_SetImpulseWindowStart((MeasurementCore*)measPtr, Decimal.ToInt32(optionsForm.timeWindowStartUpDown.Value), true);
            S_SetFRSmoothN((MeasurementCore*)measPtr, Decimal.ToDouble(optionsForm.frSmoothNUpDown.Value));
            // The complex-smoothing radio button sets the negative-values flag.
            S_SetNegValuesForComplexSmoothing((MeasurementCore*)measPtr, optionsForm.frSmoothComplexRadioButton.Checked);
            S_SetLowPassOnOff((MeasurementCore*)measPtr, optionsForm.lowpassCheckBox.Checked);
            S_SetLowPass_Freq_dB((MeasurementCore*)measPtr, Decimal.ToDouble(optionsForm.lowpassUpDown.Value),
                Decimal.ToDouble(optionsForm.lowpassLUpDown.Value));
            S_SetHighPassOnOff((MeasurementCore*)measPtr, optionsForm.highpassCheckBox.Checked);
            S_SetHighPass_Freq_dB((MeasurementCore*)measPtr, Decimal.ToDouble(optionsForm.highpassUpDown.Value),
                Decimal.ToDouble(optionsForm.highpassLUpDown.Value));
            InvokeUpdatePlotAndWait();
        }
        // Action Methods
        protected void Action_OptionsUpdateOptionsForm(Object sender, EventArgs e) {
            // a dragged window edge changes the gate in the info line as well
            UpdateInfo();
        }

        /// <summary>
        /// This handler is attached only after optionsForm exists, so it is non-null here.
        /// </summary>
        protected void Action_OptionsButtonClick(Object sender, EventArgs e) {
            optionsForm.Show();
        }

        protected void Action_OptionsVisibleChanged(Object sender, EventArgs e) {
            UpdateOptionsForm();

        }
        /// <summary>
        /// Inverts the measurement directly without reading the dialog. Because it is a click, it
        /// is not gated by fAcceptGuiEvents.
        /// </summary>
        protected void Action_OptionsInvertClick(Object sender, EventArgs e) {
            S_InvertAmpFR(measPtr);
            InvokeUpdatePlotAndWait();
        }

        /// <summary>
        /// Forces automatic windowing and turns off linear-real smoothing before detection. It then
        /// loads the detected window into the dialog before redrawing, so the spinners show the new
        /// values.
        /// </summary>
        protected void Action_OptionsImpulseWindowAutoClick(Object sender, EventArgs e) {
            S_SetImpulseWindowAuto((MeasurementCore*)measPtr, true);
            S_SetFRSmoothLinReal((MeasurementCore*)measPtr, false);
            S_AutodetectImpulseWindow(measPtr);
            UpdateOptionsForm();
            InvokeUpdatePlotAndWait();
        }

        /// <summary>
        /// Pushes only the time offset, and only while fAcceptGuiEvents is true.
        /// </summary>
        protected void Action_OptionsSampleOffsetChanged(Object sender, EventArgs e) {
            if (fAcceptGuiEvents) {
                S_SetAnalysisTimeOffset((MeasurementCore*)measPtr, Decimal.ToDouble(optionsForm.timeOffsetUpDown.Value));
                InvokeUpdatePlotAndWait();
            }
        }

        /// <summary>
        /// Clearing the flag makes the ValueChanged events raised by the copies below return at
        /// once. For example, setting highpass to 80 copies 80 into highpassLUpDown without a
        /// second full update. The flag is set again at the end.
        /// </summary>
        protected void Action_OptionsGuiChanged(Object sender, EventArgs e) {
            if (fAcceptGuiEvents) {
                fAcceptGuiEvents = false;
                if (sender == optionsForm.highpassUpDown) {
                    optionsForm.highpassLUpDown.Value = optionsForm.highpassUpDown.Value;
                }
                if (sender == optionsForm.lowpassUpDown) {
                    optionsForm.lowpassLUpDown.Value = optionsForm.lowpassUpDown.Value;
                }
                UpdateFromOptionsForm();
                fAcceptGuiEvents = true;
            }
        }

        /// <summary>
        /// When disposing, the dialog is released first, and the finally block runs base disposal
        /// even if that throws. From a finalizer, only the base is disposed and the managed dialog
        /// is left alone.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    Dispose();  // dispose own objects
			    }
			    finally {
				    base.Dispose(true);
			    }
		    }
		    else {
			    base.Dispose(false);
            }
        }        
    }
}
