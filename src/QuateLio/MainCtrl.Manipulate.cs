namespace ELREVIK.QuateLio
{
	using System;

	unsafe partial class MainCtrl
	{
		// **********************************
		// QBox simulation into slot C
		// **********************************
		private void Action_QBoxUpdate(object sender, EventArgs e)
		{
			throw new NotImplementedException("Manipulation: match A to B, stitching, reset A, QBox simulation, mic-calibration form");
		}
	}
}
