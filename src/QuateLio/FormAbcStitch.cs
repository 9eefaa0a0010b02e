using System.Windows.Forms;

namespace ELREVIK.QuateLio
{
	public class FormAbcStitch : Form
	{
		public NumericUpDown centerUpDown = new NumericUpDown();
		public NumericUpDown lengthUpDown = new NumericUpDown();
		public CheckBox matchPhaseCheckBox = new CheckBox();
	}
}
