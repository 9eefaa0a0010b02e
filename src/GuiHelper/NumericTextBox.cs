using System;
using System.Globalization;
using System.Windows.Forms;

namespace ELREVIK.GuiHelper
{
	/// <summary>
	/// A number in a text box of the Options menu. What is typed is parsed when Enter is pressed or
	/// the box is left; text that is no number is replaced by the last good value. SetValue only
	/// shows a value and raises nothing. Under Mono a box in a drop-down menu gets only KeyUp for
	/// Enter and only LostFocus when the user clicks elsewhere, so both are listened to as well.
	/// </summary>
	public class NumericTextBox
	{
		private ToolStripTextBox textBox;
		private double value;

		/// <summary>Raised with this NumericTextBox as sender when the user entered a new value.</summary>
		public event EventHandler ValueChanged;

		public NumericTextBox(ToolStripTextBox textBoxIn)
		{
			textBox = textBoxIn;
			Parse(textBox.Text, out value);
			textBox.KeyDown += new KeyEventHandler(Action_KeyEnter);
			textBox.KeyUp += new KeyEventHandler(Action_KeyEnter);
			textBox.Leave += new EventHandler(Action_Leave);
			textBox.LostFocus += new EventHandler(Action_Leave);
		}

		public void SetValue(double v)
		{
			value = v;
			textBox.Text = v.ToString(CultureInfo.InvariantCulture);
		}

		public void SetValue(decimal v)
		{
			SetValue(decimal.ToDouble(v));
		}

		public double GetValue()
		{
			return value;
		}

		public int GetValueInt()
		{
			return (int)Math.Round(value);
		}

		// A decimal comma is read as a dot.
		private static bool Parse(string text, out double result)
		{
			return double.TryParse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out result);
		}

		private void Commit()
		{
			double typed;
			if (!Parse(textBox.Text, out typed))
			{
				SetValue(value);
				return;
			}
			if (typed != value)
			{
				value = typed;
				if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
		}

		private void Action_KeyEnter(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.SuppressKeyPress = true;
				Commit();
			}
		}

		private void Action_Leave(object sender, EventArgs e)
		{
			Commit();
		}
	}
}
