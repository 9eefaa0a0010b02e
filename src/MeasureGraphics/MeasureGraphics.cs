/*
 * Two zoomable plot classes are built on MouseZoomGraph and wired to their hosting controls during
 * construction: one plots frequency response with an overlaid phase graph, the other plots impulse
 * response with an overlaid window graph. Each constructor creates its overlay, gives it this
 * graph's bitmapGraphics, hosts it through HostParasite and hooks control events. If any of that
 * throws, the base is disposed before the exception is rethrown. The frequency graph may hold a
 * link to the impulse graph, so that phase readouts follow the impulse graph's mode and sample
 * rate and both bitmaps can be stacked into one image. A plain class carries option fields with
 * their defaults.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using ELREVIK;
using ELREVIK.Graphics;
using ELREVIK.Measure;

namespace ELREVIK.MeasureGraphics
{
	internal partial class FreqGraph : MouseZoomGraph
	{
		/// <summary>
		/// Optional link to the impulse graph. When it is null, phase readouts fall back to
		/// milliseconds and SaveBitmapDialogWithImpulseFriend does nothing.
		/// </summary>
		public ImpulseGraph impulseGraphFriend;

		/// <summary>
		/// Overlay on the same plot area with a fixed y range of -180 to 180 degrees, drawn through
		/// this graph's bitmapGraphics.
		/// </summary>
		public Graph phaseGraph;				
		public DashStyle dashStyleAmplitude;
		public DashStyle dashStyleAmplitudeNext;
		
		/// <summary>
		/// These limits are amplitudes, not dB values; Initialize sets them from -30 dB and -10 dB.
		/// </summary>
		public double HidePhaseAmpLimit;
		public double HideHDAmpLimit;
		public bool fPlotPhase;
		public bool fPlotTarget;
		public bool fPlotHD;
		public PlotHD plotHD;
		public bool fPlotAmplitude;
		public bool fPlotNextChannel;		
		public bool fPlotWindowFrequency;
		public bool fPlotMainChannel;
		
		//measurement container for this graph
		private BasicPresenterContainer                    measurementContainer=null;
		private AbstractFilterPresenterContainer		   filterContainer=null;

		private ControlFrequencyGraph freqGraph; 
		
		/// <summary>
		/// If building the phase graph or running Initialize throws, the base is disposed with
		/// true, so its resources are released before the exception propagates.
		/// </summary>
		public FreqGraph(ControlFrequencyGraph plotArea,double xminin,double xmaxin,double yminin,double ymaxin) : base(plotArea,xminin,xmaxin,yminin,ymaxin) 
		{
			try {
				this.phaseGraph = new Graph(plotArea,xminin,xmaxin,-180,180);
				this.freqGraph = plotArea;
				Initialize();
			} catch {
				base.Dispose(true);
				throw;
			}			
		}
		/// <summary>
		/// The default view spans 10 Hz to 22050 Hz. The y limits are passed as amplitudes
		/// converted from -60 dB and +20 dB, matching the amplitude units that PixYToY returns in
		/// ChildMouseMove.
		/// </summary>
		public FreqGraph(ControlFrequencyGraph plotArea) : base(plotArea,10,22050,Module1.DecibelToAmplitude(-60.0),Module1.DecibelToAmplitude(20.0)) 
		{
			try {
				this.phaseGraph = new Graph(plotArea,10,22050,-180,180);
				this.freqGraph = plotArea;
				Initialize();
			} catch {
				base.Dispose(true);
				throw;
			}
		}			

		private void DisposePhaseGraph()
		{
			if (phaseGraph != null)
				phaseGraph.Dispose();
		}	

		/// <summary>
		/// The phase graph is disposed first, and the finally still disposes the base if that step
		/// throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try {
					DisposePhaseGraph();
				} finally {
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
		
		public void AssignMeasurements(BasicPresenterContainer container)
		{
			this.measurementContainer = container;
		}
		public void AssignFilters(AbstractFilterPresenterContainer container)
		{
			this.filterContainer = container;
		}

		public void AssignToolTip(ToolTip tooltip)
		{
			tooltip.SetToolTip(base.plotArea,"Zoom In:   Hold left cursor button down and define area\r\n" + "Zoom Back: Right-click");
		}
		
		public void PrintLabels()
		{
			SetDrawColor(base.plotArea.ForeColor);
			
			PrintXLabel("Frequency [Hz]");
			// The amplitude label appears only when an amplitude, target or HD trace is enabled,
			// so a phase-only view has none.
			if (fPlotAmplitude || fPlotTarget || fPlotHD)
			{
				if (this.yAxisMode == AxisMode.eDBAmp)
					PrintYLabel("Amplitude [dB]");
				else
					PrintYLabel("Amplitude");
			}
			PrintTitel("Frequency Response",100);
		}				
		
		//mouse move - update coords label
		protected override void ChildMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			if (this.statusLabel !=null)
			{
				string AmpStr;
				string Separator = "; ";
				string TimeStr;
				double cursorYPhase;
				double mT;
			
				double cursorXFreq = PixXToX(e.X);
				double cursorYAmp = PixYToY(e.Y);
				
				//x-value (= frequency)						
				string FreqStr = cursorXFreq.ToString("F0") + "Hz";
				
				//y-value (= amplitude)
				if (this.yAxisMode == AxisMode.eDBAmp)
					AmpStr = Module1.LogToDecibel(Module1.AmplitudeToLog(cursorYAmp)).ToString("F1") + " dB";
				else
					AmpStr = (cursorYAmp).ToString("F4");

				//additional phase plot?
				if ((phaseGraph!=null) && (fPlotPhase))
				{
					//y-value (= phase)
					cursorYPhase = phaseGraph.PixYToY(e.Y);
					// Clamping to the phase graph's range keeps the derived delay within half a
					// period at the cursor frequency.
					if (cursorYPhase<-180)
						cursorYPhase = -180;
					else if(cursorYPhase>180.0)					
						cursorYPhase = 180;
					//[-180 ... 180] degree -> [1/2 ... -1/2]ms
					mT = cursorYPhase / -180.0 / cursorXFreq*0.5*1000.0;
					// mT is the delay equivalent to the phase at the cursor frequency: 90 degrees
					// at 1000 Hz gives 90 / -180 / 1000 * 0.5 * 1000 = -0.25 ms, and -180 degrees
					// gives +0.5 ms.
					TimeStr = cursorYPhase.ToString("F0") + " Deg" + Separator;
					
					//compute time in corresponding xaxis panel mode
					if ((this.impulseGraphFriend==null))					
						TimeStr += (mT).ToString("F2") + "ms";					
					else
					switch (this.impulseGraphFriend.GetMode())
					{
						// For example, 0.25 ms at a 44100 Hz rate shows 11.0 samples.
						case ImpulseGraphMode.eModeSamples:
							// Samples per ms follow the impulse graph's sample rate.
							TimeStr += (mT*this.impulseGraphFriend.GetSamplerate()/1000.0).ToString("F1") + " samples";
							break;
						case ImpulseGraphMode.eModeTime:
							TimeStr += (mT).ToString("F2") + "ms";
							break;
						case ImpulseGraphMode.eModeDistance:
							// 34.4 cm per millisecond corresponds to sound travelling at 344 m/s,
							// so 0.25 ms shows 8.6cm.
							TimeStr += (mT*34.4).ToString("F1") + "cm";
							break;
						default:
							TimeStr += (mT).ToString("F2") + "ms";
							break;						
					}
										
					
					// Without an amplitude-type trace, the amplitude part is left out. If phase is
					// also off, the else branch below does not match and the label keeps its
					// previous text.
					if (!(fPlotAmplitude || fPlotTarget || fPlotHD))
						this.statusLabel.Text = "(" + FreqStr + Separator + TimeStr + ")";
					else
						this.statusLabel.Text = "(" + FreqStr + Separator + AmpStr + Separator + TimeStr + ")";
				}									
				else if ((fPlotAmplitude || fPlotTarget || fPlotHD))
				{
					this.statusLabel.Text = "(" + FreqStr + Separator + AmpStr + ")";
				}
			}
		}
		protected override void ChildMouseLeave()
		{
			statusLabel.Text = "";
		}
		/// <summary>
		/// Each call shifts the right border relative to its current value, so calls must
		/// alternate. Initialize already adds 20, which matches the true state; calling true again
		/// would widen the border by 40.
		/// </summary>
		public void SetGridWith2ndAxis(bool fSecondAxis)
		{
			if (fSecondAxis)
				SetBorders(borderXLeft, borderXRight + 20, borderYTop, borderYBot);
			else
				SetBorders(borderXLeft, borderXRight - 20, borderYTop, borderYBot);
		}

		/// <summary>
		/// Legends are printed before the save, but unlike CopyToClipBoardWithImpulseFriend the
		/// plot is not redrawn afterwards.
		/// </summary>
		public void SaveBitmapDialog(bool showlegends)
		{			
			if (showlegends)
				PrintLegends();
			SaveBitmapDialog();						
		}

		public void SaveBitmapDialogWithImpulseFriend(bool showlegends)
		{
			if (this.impulseGraphFriend!=null)
			{
				SaveFileDialog savedlg = new SaveFileDialog();
				
				savedlg.Filter = 		"Compressed Bitmap (*.png)|*.png|" +
										"Compressed Bitmap (*.jpg)|*.jpg|" +
										"Bitmap (*.bmp)|*.bmp|" +
										"All Files (*.*)|*.*";
				savedlg.Title = "Save graphs as one image";

				if (savedlg.ShowDialog()==System.Windows.Forms.DialogResult.OK)				
				{
					// The combined image is as wide as this graph and stacks the frequency plot, a
					// 2-row gap, then the impulse plot. Heights of 300 and 250 give 300 + 250 + 2
					// = 552 rows.
					int h = base.bitmap.Height;
					int h2 = this.impulseGraphFriend.bitmap.Height + h;
					Bitmap bitmap = new Bitmap(base.bitmap.Width,h2+2);
					System.Drawing.Graphics bitmapGraphics = System.Drawing.Graphics.FromImage(bitmap);
					// Clearing with the foreground colour makes the 2-row gap show as a line in
					// that colour.
					bitmapGraphics.Clear(base.plotArea.ForeColor);
										
					// Legends are printed before the copy, so any drawing they do on this graph's
					// bitmap ends up in the saved image.
					if (showlegends)
							PrintLegends();
					bitmapGraphics.DrawImageUnscaled(base.bitmap,new Point(0,0));
					bitmapGraphics.DrawImageUnscaled(this.impulseGraphFriend.bitmap,new Point(0,h+2));
					Module1.SaveBitmap(bitmap,savedlg.FileName);
					
					// The composite bitmap and its Graphics are local to this save, so both are
					// released once the file is written.
					if (bitmapGraphics!=null)
						bitmapGraphics.Dispose();
					if (bitmap != null)
						bitmap.Dispose();
				}
				
				if (savedlg!=null)
					savedlg.Dispose();
	
			}
		}

		
		public void CopyToClipBoardWithImpulseFriend(bool showlegends)
		{						
			// Uses the same stacked layout as SaveBitmapDialogWithImpulseFriend, with a 2-row gap
			// between the two plots.
			int h = base.bitmap.Height;
			int h2 = this.impulseGraphFriend.bitmap.Height + h;
			Bitmap bitmap = new Bitmap(base.bitmap.Width,h2+2);
			System.Drawing.Graphics bitmapGraphics = System.Drawing.Graphics.FromImage(bitmap);
			bitmapGraphics.Clear(base.plotArea.ForeColor);
				
			if (showlegends)
				PrintLegends();
			bitmapGraphics.DrawImageUnscaled(base.bitmap,new Point(0,0));
			bitmapGraphics.DrawImageUnscaled(this.impulseGraphFriend.bitmap,new Point(0,h+2));
			// The clipboard keeps the bitmap and converts it only when it is pasted, so the
			// bitmap is not disposed here.
			Clipboard.SetImage(bitmap);
					
			if (bitmapGraphics!=null)
				bitmapGraphics.Dispose();
			// the legends were for the image only
			if (showlegends)
				UpdatePlotArea();
		}
		
		private void Initialize()
		{
			SetXTics(20);
			SetYTics(20);
			// Widening the right border by 20 here corresponds to the second-axis state handled by
			// SetGridWith2ndAxis.
			SetBorders(borderXLeft, borderXRight + 20, borderYTop, borderYBot);
			
			HidePhaseAmpLimit = Module1.DecibelToAmplitude(-30.0);
			HideHDAmpLimit = Module1.DecibelToAmplitude(-10.0);
			fPlotPhase = true;
			fPlotTarget = false;
			fPlotAmplitude = true;
			fPlotNextChannel = true;
			fPlotMainChannel = true;								
			fPlotHD = false;
			fPlotWindowFrequency = true;
			plotHD = PlotHD.highest;
			impulseGraphFriend = null;
									
			// Sharing the drawing surface makes the phase curve land on the same bitmap as the
			// amplitude plot.
			phaseGraph.bitmapGraphics = bitmapGraphics;			
			HostParasite(phaseGraph,true);
			// borderXRight already includes the 20 added above, so both graphs use the same plot
			// rectangle.
			phaseGraph.SetBorders(borderXLeft, borderXRight, borderYTop, borderYBot);

			dashStyleAmplitude = DashStyle.Solid;
			dashStyleAmplitudeNext = DashStyle.Dash;
			
			freqGraph.minUpDown.ValueChangedByUpDown += new EventHandler(this.Action_YAxisMin);
			SetStatusLabel(freqGraph.coordsLabel);
		}				
	}
	
	internal partial class ImpulseGraph : MouseZoomGraph
	{		
		/// <summary>
		/// Raised by SetMode with null event args whenever the x-axis mode actually changes.
		/// </summary>
		public event EventHandler Event_Parameters;
		public Graph windowGraph;
		public bool fPlotTarget;
		public bool fShowHDPreTops;
		public bool fInterpolateSamples;
		private ImpulseMouseMode impulseMouseMode;
		private bool fImpulseWindowOntheMove;
		private unsafe Measurement* measOntheMove;
		/// <summary>
		/// Multipliers from a sample index to ms, cm and m. At 44100 Hz one sample is about 0.0227
		/// ms, 0.780 cm or 0.0078 m.
		/// </summary>
		private double SamplesToTime;
		private double SamplesToCM;
		private double SamplesToM;
		private ImpulseGraphMode mode;
		private int samplerate;
		private double minval;
		private double maxval;
		
		private bool fImpulseWindowDefined;
		private int nofMeas;
		
		//measurement container for this graph
		private BasicPresenterContainer    	measurementContainer=null;

		private ControlImpulseGraph impGraph;
		
		
		/// <summary>
		/// The x axis is in samples, spanning -8820 to 8820 around zero, and the y axis runs from
		/// -1 to 1. samplerate is stored before Initialize because Initialize derives the
		/// conversion factors from it.
		/// </summary>
		public ImpulseGraph(ControlImpulseGraph plotArea,int samplerateIn) : base(plotArea,-8820.0,8820.0,-1.0,1.0)
		{
			try {
				this.impGraph = plotArea;
				this.samplerate = samplerateIn;
				Initialize();
			} catch {
				base.Dispose(true);
				throw;
			}
		}
		
		private void DisposeWindowGraph()
		{
			if (windowGraph != null)
				windowGraph.Dispose();
		}		

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try {
					DisposeWindowGraph();
				} finally {
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
				
		/// <summary>
		/// X values stay in samples, and each mode passes DrawXGrid a per-sample factor so the grid
		/// is labelled in that mode's unit.
		/// </summary>
		public void PrintLabels()
		{
			string XString=null;
			
			switch (this.mode)
			{
				case ImpulseGraphMode.eModeSamples:						
					this.fXAxisUseDPrefix = true;
					DrawXGrid(1.0);						
					XString = "Sample No. ( "  + (this.samplerate / 1000.0).ToString("F1") + "k/sec. )" ;												
					break;
				case ImpulseGraphMode.eModeTime:
					this.fXAxisUseDPrefix = false;
					DrawXGrid(this.SamplesToTime);						
					XString = "Time [millisec]";
					break;
				case ImpulseGraphMode.eModeDistance:
					this.fXAxisUseDPrefix = false;
					// Metres are used once the visible span reaches 1000 cm. For example, 2000
					// samples at 44100 Hz is about 1560 cm, so the axis switches to metres.
					if (((GetXMax() - GetXMin()) * this.SamplesToCM) < 1000.0)
					{
						XString = "Distance [cm]";
						DrawXGrid(this.SamplesToCM);
					}
					else
					{
						XString = "Distance [m]";
						DrawXGrid(this.SamplesToM);
					}						      						
					break;
			}
			PrintXLabel(XString);

			// The 0 dB spin control is shown only while the mirrored dB mode is active.
			if (this.yAxisMode == AxisMode.dBMirror0DB)
			{
				this.impGraph.dB0UpDown.Visible = true;
				PrintYLabel("Normalized Value [dB]");	
			}
			else
			{
				this.impGraph.dB0UpDown.Visible = false;
				PrintYLabel("Value");
			}
						
			PrintTitel("Impulse Response",100);			
		}
		
		public void AssignMeasurements(BasicPresenterContainer container)
		{
			this.measurementContainer = container;
		}
		
		public void SetMode(ImpulseGraphMode newMode)
		{
			// Setting the same mode again neither raises the event nor redraws.
			if (this.mode!=newMode)
			{									
				this.mode = newMode;
					
				if (this.Event_Parameters!=null)
					this.Event_Parameters(this,null);
						
				UpdatePlotArea();
			}
		}	
			
		//mouse leave
		protected override void ChildMouseLeave()
		{
			
			statusLabel.Text = "";
					
			// In window mouse mode, the drag flag survives leaving the plot; in any other mode,
			// leaving ends the drag.
			if (this.impulseMouseMode!=ImpulseMouseMode.window)
				fImpulseWindowOntheMove = false;
		}
		
		//mouse up
		protected override void ChildMouseUp(MouseEventArgs e)
		{					
				
			// A left release ends a drag only outside window mouse mode. A right release always
			// triggers auto-zoom.
			if ((e.Button == MouseButtons.Left) && (this.impulseMouseMode != ImpulseMouseMode.window))
				this.fImpulseWindowOntheMove = false;
				
			if (e.Button == MouseButtons.Right)
				//autozoom
				AutoZoom(false);			
		}
		public void SetSamplerate(int samplerateIn) 
		{
			// The ratio must be taken before samplerate is overwritten. Going from 44100 to 48000
			// gives about 1.088, so -8820 becomes -9600.
			double samplefactor = samplerateIn/(double)samplerate;
			samplerate = samplerateIn;

			// ZoomOut is called until it returns false, so the rescale below applies to the
			// outermost range.
			while (ZoomOut()) {}
			
			//change maxvalue / minvalue			
			SetPlotRange(GetXMin()*samplefactor,GetXMax()*samplefactor,GetYMin(),GetYMax());
			// The window graph follows the host's new x range but keeps its own y range.
			windowGraph.SetPlotRange(GetXMin(),GetXMax(),windowGraph.GetYMin(),windowGraph.GetYMax());
			SamplesToTime = 1000.0 / samplerate;
			SamplesToCM = 1000.0 / samplerate * 34.4;
			SamplesToM = SamplesToCM / 100.0;				
		}
		
		//from base-GUI
		public void Action_AutoZoom(object sender,EventArgs e)
		{
			AutoZoom(true);
			UpdatePlotArea();
		}
		
		public int GetSamplerate()
		{
			return samplerate;
		}
				
		public ImpulseGraphMode GetMode()
		{
			return (mode);
		}
		
		//from base-GUI
		public void Action_DBMirrorCheckBox(object sender,EventArgs e)
		{
			// The sender is cast to CheckBox, which matches the only source hooked to this handler
			// in Initialize, dBNormCheckBox.
			if (((CheckBox)sender).Checked)
				SetYAxisMode(AxisMode.dBMirror0DB);
			else
				SetYAxisMode(AxisMode.eLinear);
			AutoZoom(false);
			UpdatePlotArea();
		}
		
		//from base-GUI
		public void Action_YAxisModedBMirror0DBChanged(object sender,EventArgs e)
		{
			SetYAxisModedBMirror0DB(impGraph.dB0UpDown.Value);
			UpdatePlotArea();
		}

		public void AssignToolTip(ToolTip tooltip)
		{
			tooltip.SetToolTip(base.plotArea,
				"Zoom In:   Hold left cursor button down and define area\r\n" +
				"Zoom Back: Right-click\r\n" +
				"\r\n" +
				"Change the Time Window:\r\n" +
				"Move cursor over window-edge and hold Left-button down while moving to the left or right"
				);		
		}

		public void SaveBitmapDialog(bool showlegends)
		{			
			if (showlegends)
				PrintLegends();
			SaveBitmapDialog();						
		}

		
		private void Initialize()
		{			
			windowGraph = new Graph(impGraph,-8820,8820,0,1);
			
			// These factors rely on the samplerate set by the constructor. SetSamplerate
			// recomputes them with the same formulas.
			SamplesToTime = 1000.0 / samplerate;
			SamplesToCM = 1000.0 / samplerate * 34.4;
			SamplesToM = SamplesToCM / 100.0;			
			mode = ImpulseGraphMode.eModeSamples;
			impulseMouseMode = ImpulseMouseMode.window;
			fImpulseWindowOntheMove = false;
		
			fPlotTarget = false;
			fShowHDPreTops = false;
			fInterpolateSamples = true;
			
			minval = -1.0;
			maxval = 1.0;
			
			SetXTics(20);
			SetYTics(8);

			SetBorders(borderXLeft, borderXRight + 20, borderYTop, borderYBot);
					
			windowGraph.bitmapGraphics = bitmapGraphics;
			HostParasite(windowGraph,false);
					
			windowGraph.SetYTics(4);
			windowGraph.SetBorders(borderXLeft, borderXRight, borderYTop, borderYBot);
			// The window overlay shares the host's x range and runs from 0 to 1 on its own y axis.
			windowGraph.SetPlotRange(GetXMin(),GetXMax(),0,1);
							
			SetStatusLabel(impGraph.coordsLabel);

			impGraph.dBNormCheckBox.Click += new EventHandler(this.Action_DBMirrorCheckBox);
			impGraph.reverberationButton.Click += new EventHandler(this.Action_ReverberationButton);
			impGraph.autoZoomButton.Click += new EventHandler(this.Action_AutoZoom);
			impGraph.zoomOutButton.Click += new EventHandler(this.Action_ZoomOut);
			impGraph.dB0UpDown.ValueChangedByUpDown += new EventHandler(this.Action_YAxisModedBMirror0DBChanged);
			
			// The initial mirror level is read from the control, so the graph matches it before
			// any change event fires.
			yAxisModedBMirror0DB = impGraph.dB0UpDown.Value;			
		}		
	}

	public class ImExportOptions
	{
		public bool			ExportPhase;
		public bool			PhaseUnwrap;
		public int			PhaseMode;
		public bool			IncludeHeader;
		public string		CommentString;
		public int			DecimalSep;
		public int			Separator;		
		public int			ExportMode;				
		public double		LinearStepsHz;
		public double		LogNofSteps;
		public double		NonEqDbChange;
		public double		NonEqPhaseChange;		
		public ImExportOptions()
		{
			ExportPhase = true;
			PhaseUnwrap = true;
			PhaseMode = 0;
			IncludeHeader = true;
			CommentString = "#";
			// Separators are stored as character codes: '.' becomes 46 and ';' becomes 59.
			DecimalSep = Convert.ToInt32('.');
			Separator = Convert.ToInt32(';');
			ExportMode = Module1.ExportModeLinear;
			LinearStepsHz = 5;
			LogNofSteps = 1000;
			NonEqDbChange = 0.1;
			NonEqPhaseChange = 1;			
		}
	}
}
