/*
 * Drives the measurement-slot controls without showing any window. A ListMeasurementContainer is
 * tied to up to three ControlMeasPresenter forms, one per presenter. The tests set control values
 * directly and raise the protected OnClick by reflection. Measurements live in unmanaged memory
 * reached through Measurement pointers from Module1, so the class is unsafe. The tests check that
 * a slot's up-down and combo stay in step, that renames and clears reach every combo, that the
 * options form writes into the measurement core and shows changes made elsewhere, and that the
 * organize dialog moves and clears entries.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ELREVIK;
using ELREVIK.Measure;
using ELREVIK.MeasureGraphics;
using Xunit;

namespace QuateLio.Tests
{
	public unsafe class PresenterTests
	{
		static ControlMeasPresenter NewForm(string id)
		{
			ControlMeasPresenter f = new ControlMeasPresenter();
			f.Identifier = id;
			return f;
		}

		// a click on a control that is not shown
		static void Click(Control c)
		{
			// OnClick is protected, so it is looked up by reflection on the control's own type and
			// invoked with empty event args.
			c.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
		}

		static ListMeasurementContainer NewContainer(ControlMeasPresenter[] forms)
		{
			ListMeasurementContainer container = new ListMeasurementContainer();
			for (int i = 0; i < forms.Length; i++)
			{
				// Forms get the identifiers A, B and C by index, so at most three forms fit.
				forms[i] = NewForm("ABC".Substring(i, 1));
				// Form i is bound to presenter i, so the container needs at least as many
				// presenters as forms.
				container.formpresenter[i].AssignMeasurementForm(forms[i]);
			}
			return container;
		}

		static void SetImpulse(Measurement* m, double[] h, double zero)
		{
			// fixed pins the array while its address goes to the setter, with 20480 as the rate
			// the info label later shows as 20.5 kHz.
			fixed (double* p = h)
				Module1.Measurement_SetImpulse(m, p, h.Length, zero, 20480);
		}

		[Fact]
		public void SlotComboAndUpDownStayInStepAndRenamesReachEveryCombo()
		{
			ControlMeasPresenter[] forms = new ControlMeasPresenter[3];
			using (ListMeasurementContainer container = NewContainer(forms))
			{
				ControlMeasPresenterPresenter a = container.formpresenter[0];
				int plots = 0;
				container.UpdatePlotEvent += (s, e) => plots++;
				// The presenters start on slots 0, 1 and 2 in order.
				Assert.Equal(new[] { 0, 1, 2 }, Array.ConvertAll(container.formpresenter, p => p.GetSlotNumber()));
				Assert.Equal(100, forms[0].listComboBox.Items.Count);
				Assert.Equal("Empty", forms[2].listComboBox.Text);
				Assert.True(container.presenter[3].measPtr == Module1.MeasurementList_Get(container.basiclist, 0));

				// The up-down moves the slot and the combo selection together; the combo drives
				// the up-down the same way at 162.
				forms[0].slotUpDown.Value = 7;
				Assert.Equal(7, a.GetSlotNumber());
				Assert.Equal(7, forms[0].listComboBox.SelectedIndex);
				Assert.True(a.measPtr == container[7]);
				forms[0].listComboBox.SelectedIndex = 4;
				Assert.Equal(4, a.GetSlotNumber());
				Assert.Equal(4m, forms[0].slotUpDown.Value);

				SetImpulse(container[4], new double[] { 0, 1, 0, 0 }, 1);
				a.UpdateInfo();
				// The impulse {0,1,0,0} with time zero at sample 1 gives 1/20480 s ≈ 0.05 ms of
				// delay, and its peak of 1 gives 0.0 dB.
				Assert.Equal("20.5 kHz, delay 0.05 ms, max 0.0 dB", forms[0].infoLabel.Text);
				Assert.Equal("Raw", forms[0].info2Label.Text);
				a.SetText("Unnamed-4");
				Assert.Equal("Unnamed-4", forms[0].listComboBox.Text);
				// The new name also reaches the other forms' combos, here B's item 4.
				Assert.Equal("Unnamed-4", forms[1].listComboBox.Items[4]);

				// a plotted presenter asks for a redraw when its slot changes
				a.fPlot = true;
				// SetSlotNumber reports whether the slot changed; repeating slot 5 returns false
				// and asks for no second redraw, so plots stays 1.
				Assert.True(a.SetSlotNumber(5));
				Assert.False(a.SetSlotNumber(5));
				Assert.Equal(1, plots);

				// sorting moves the measurement to slot 0, which B and A re-read
				container.formpresenter[1].SetSlotNumber(0);
				container.Rearange();
				// B sits on slot 0, so its combo now shows the moved name.
				Assert.Equal("Unnamed-4", forms[1].listComboBox.Text);
				Assert.Equal("Unnamed-4", forms[0].listComboBox.Items[0]);

				// the clear button empties the slot for every combo
				Click(container.formpresenter[1].optionsForm.clearButton);
				Assert.False(Module1.Measurement_HasData(container[0]));
				Assert.Equal("Empty", forms[2].listComboBox.Items[0]);
				Assert.Equal("No data", forms[1].infoLabel.Text);
				// The clear asks for one more redraw, taking plots from 1 to 2.
				Assert.Equal(2, plots);

				// the lists are freed once, and the using's Dispose after this one frees nothing
				container.Dispose();
				Assert.True(container.list == null && container.basiclist == null);
			}
		}

		[Fact]
		public void TheOptionsWindowSetsTheMeasurementAndShowsIt()
		{
			ControlMeasPresenter[] forms = new ControlMeasPresenter[1];
			using (ListMeasurementContainer container = NewContainer(forms))
			{
				ControlMeasPresenterPresenter a = container.formpresenter[0];
				double[] h = new double[2048];
				h[100] = 1.0;
				h[300] = 0.5;
				// Peak 1.0 at sample 100 and a 0.5 echo at sample 300, with time zero at sample
				// 100.
				SetImpulse(container[0], h, 100);
				Measurement* m = container[0];
				a.UpdateInfo();
				FormMeasOptions o = a.optionsForm;
				Assert.True(o.rawResponseRadioButton.Checked);
				// UpdateInfo loads the form from the measurement core, so the window end box
				// equals core.windowEnd.
				Assert.Equal((decimal)m->core.windowEnd, o.timeWindowEndUpDown.Value);
				Assert.Equal(0m, o.shiftDBUpDown.Value);

				o.timeWindowRadioButton.Checked = true;
				// With the time window on, bin 37 is 1.0; a 6 dB shift scales it by
				// DecibelToAmplitude(6), about 1.995.
				Assert.Equal(1.0, Module1.Measurement_GetAmplitude(m)[37], 9);
				o.shiftDBUpDown.Value = 6;
				Assert.Equal(Module1.DecibelToAmplitude(6), Module1.Measurement_GetAmplitude(m)[37], 9);
				o.lowpassCheckBox.Checked = true;
				o.lowpassUpDown.Value = 1000;
				// Raising lowpassUpDown to 1000 carries lowpassLUpDown to 1000 too.
				Assert.Equal(1000m, o.lowpassLUpDown.Value);
				Assert.Equal(0.0, Module1.Measurement_GetAmplitude(m)[200], 9);
				Click(o.ampInvertedCheckBox);
				Assert.True(m->core.fInverted);

				o.timeOffsetUpDown.Value = 2.5m;
				// Time zero 100 plus the offset 2.5 gives 102.5.
				Assert.Equal(102.5, Module1.Measurement_GetTimeZero(m), 9);
				o.timeZeroMethodComboBox.SelectedIndex = 3;
				Click(o.timeZeroAutoDetectButton);
				// Auto-detect with method 3 sets the offset box back to 0.
				Assert.Equal(0m, o.timeOffsetUpDown.Value);

				// settings made elsewhere show in the form and are not written back
				ListMeasurementPresenter.S_SetImpulseWindowAuto(&m->core, false);
				ListMeasurementPresenter.S_SetFRSmoothLinReal(&m->core, true);
				ListMeasurementPresenter.S_SetImpulseWindowEndManual(&m->core, 777);
				a.UpdateInfo();
				Assert.True(o.frSmoothRadioButton.Checked);
				Assert.Equal(777m, o.timeWindowEndUpDown.Value);
				Assert.True(m->core.fSmooth && !m->core.fWindowAuto);

				// the form, not yet shown, gives up and takes back the boxes' heights
				int height = o.Height;
				a.OptionsShowFRSmooth(false);
				o.ShowPassGroupBox(false);
				// Hiding each group box takes its height off the form, and showing it again
				// restores the height exactly.
				Assert.Equal(height - o.frSmoothGroupBox.Height - o.passGroupBox.Height, o.Height);
				a.OptionsShowFRSmooth(true);
				o.ShowPassGroupBox(true);
				Assert.Equal(height, o.Height);
			}
		}

		[Fact]
		public void OrganizeRenamesMovesAndClears()
		{
			// Three measurements in a new list, and only entry 1 gets data.
			MeasurementList* list = Module1.MeasurementList_New(3);
			SetImpulse(Module1.MeasurementList_Get(list, 1), new double[] { 1 }, 0);
			using (FormOrganizeMeasurements form = new FormOrganizeMeasurements(list))
			{
				form.listBox.SelectedIndex = 1;
				form.nameTextBox.Text = "Room";
				// Up moves entry 1, already renamed "Room", to index 0 and keeps it selected; the
				// list item reads as a two-digit index, two spaces and the name.
				Click(form.upButton);
				Assert.Equal("Room", Module1.Measurement_GetName(Module1.MeasurementList_Get(list, 0)));
				Assert.Equal("00  Room", form.listBox.Items[0]);
				Assert.Equal(0, form.listBox.SelectedIndex);
				// A second Up at index 0 leaves the entry there, so Clear empties entry 0.
				Click(form.upButton);
				Click(form.clearButton);
				Assert.False(Module1.Measurement_HasData(Module1.MeasurementList_Get(list, 0)));
				Assert.Equal("Empty", form.nameTextBox.Text);
			}
			// The list is freed after the form is disposed: first its array, then the list itself.
			Module1.MeasurementList_DeleteArray(list);
			Module1.delete(list);
		}
	}
}
