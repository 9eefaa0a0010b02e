/*
 * A modal dialog that edits a native measurement list in place. Each list row is one slot, shown
 * as a two-digit index and the name, and the row index is the slot index. Every edit goes straight
 * into the list through Module1, and only the affected rows are rebuilt. Selecting a row fills the
 * name box with fAcceptGuiEvents off, so only typing renames. Moving swaps two neighbouring slots
 * and keeps the moved one selected, and clearing empties a slot and reloads its name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ELREVIK.Measure;

namespace ELREVIK.MeasureGraphics
{
	// ********************************************************
	// Organize measurements: the slots listed by name; the selected
	// one can be renamed, moved up or down, or cleared
	// ********************************************************
	unsafe internal class FormOrganizeMeasurements : Form
	{
		public ListBox listBox;
		public TextBox nameTextBox;
		public Button upButton, downButton, clearButton, closeButton;

		MeasurementList* list;
		/// <summary>
		/// Off only while Action_Selected fills the name box in code, so that fill does not rename
		/// the slot.
		/// </summary>
		bool fAcceptGuiEvents = true;

		public FormOrganizeMeasurements(MeasurementList* listIn)
		{
			list = listIn;
			Text = "Organize Measurements";
			ClientSize = new Size(360, 400);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;

			listBox = new ListBox();
			listBox.SetBounds(10, 10, 250, 350);
			nameTextBox = new TextBox();
			nameTextBox.SetBounds(10, 368, 250, 22);
			upButton = NewButton("Up", 10);
			downButton = NewButton("Down", 45);
			clearButton = NewButton("Clear", 80);
			closeButton = NewButton("Close", 365);
			closeButton.DialogResult = DialogResult.OK;
			// Enter and Escape both act on the close button, and its DialogResult of OK ends
			// ShowDialog.
			AcceptButton = CancelButton = closeButton;
			Controls.AddRange(new Control[] { listBox, nameTextBox });

			for (int i = 0; i < Module1.MeasurementList_Size(list); i++)
				listBox.Items.Add(ItemText(i));
			listBox.SelectedIndexChanged += new EventHandler(Action_Selected);
			nameTextBox.TextChanged += new EventHandler(Action_NameChanged);
			upButton.Click += new EventHandler(Action_Move);
			downButton.Click += new EventHandler(Action_Move);
			clearButton.Click += new EventHandler(Action_Clear);
			// This fires Action_Selected to fill the name box, so the list needs at least one slot
			// here.
			listBox.SelectedIndex = 0;
		}

		Button NewButton(string text, int y)
		{
			Button b = new Button();
			b.Text = text;
			b.SetBounds(270, y, 80, 27);
			Controls.Add(b);
			return b;
		}

		string ItemText(int i)
		{
			// For example, slot 7 named "Left" gives "07  Left".
			return i.ToString("00") + "  " + Module1.Measurement_GetName(Module1.MeasurementList_Get(list, i));
		}

		void Action_Selected(object sender, EventArgs e)
		{
			string name = Module1.Measurement_GetName(Module1.MeasurementList_Get(list, listBox.SelectedIndex));
			fAcceptGuiEvents = false;
			if (nameTextBox.Text != name)
				nameTextBox.Text = name;
			fAcceptGuiEvents = true;
		}

		void Action_NameChanged(object sender, EventArgs e)
		{
			if (!fAcceptGuiEvents)
				return;
			int i = listBox.SelectedIndex;
			Module1.Measurement_SetName(Module1.MeasurementList_Get(list, i), nameTextBox.Text);
			// Rebuilding the row keeps the list box in step with the renamed slot.
			listBox.Items[i] = ItemText(i);
		}

		void Action_Move(object sender, EventArgs e)
		{
			int i = listBox.SelectedIndex;
			// Both buttons share this handler. Down on slot 4 swaps slots 4 and 5 and selects 5,
			// while Up on slot 0 gives j = -1 and returns.
			int j = (sender == upButton) ? i - 1 : i + 1;
			if (j < 0 || j >= listBox.Items.Count)
				return;
			Module1.MeasurementList_Swap(list, i, j);
			listBox.Items[i] = ItemText(i);
			listBox.Items[j] = ItemText(j);
			// The selection change runs Action_Selected, which loads the moved measurement's name
			// into the name box.
			listBox.SelectedIndex = j;
		}

		void Action_Clear(object sender, EventArgs e)
		{
			int i = listBox.SelectedIndex;
			Module1.Measurement_Clear(Module1.MeasurementList_Get(list, i));
			listBox.Items[i] = ItemText(i);
			// The selection index did not change, so Action_Selected is called directly to show
			// the cleared slot's name.
			Action_Selected(sender, e);
		}
	}
}
