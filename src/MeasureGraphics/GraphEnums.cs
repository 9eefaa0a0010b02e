namespace ELREVIK.MeasureGraphics
{
	public enum ImpulseGraphMode { eModeSamples = 0, eModeTime = 1, eModeDistance = 2 }

	public enum ImpulseMouseMode { zoom, window }

	// The order of the plotHdComboBox items: THD, Noise, 2nd..10th HD; highest is the largest
	// harmonic at each frequency
	public enum PlotHD { THD, Noise, HD2, HD3, HD4, HD5, HD6, HD7, HD8, HD9, HD10, highest }
}
