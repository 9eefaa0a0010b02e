using System.Windows.Forms;

namespace ELREVIK.QuateLio
{
	public class FormQBox : Form
	{
		public Button updateButton = new Button();
		public Button fitAButton = new Button();
		public Button fitBButton = new Button();
		public CheckBox autoCheckBox = new CheckBox();
		public NumericUpDown range0UpDown = new NumericUpDown();
		public NumericUpDown range1UpDown = new NumericUpDown();
		public NumericUpDown qtcUpDown = new NumericUpDown();
		public NumericUpDown fbUpDown = new NumericUpDown();
	}
}
