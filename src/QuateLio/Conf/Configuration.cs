/*
 * Holds the program's settings as groups of public fields that XmlSerializer writes to and reads
 * from an XML file with a QuateLioOptions root. The static Options class builds a default
 * OptionsField through Init in its static constructor, then calls LoadAutoSaved. SaveData puts the
 * running application version into WriterProductVersion before it writes. After a file is read,
 * OptionsField.PostLoad replaces groups that came back null, clamps MAnalysis and resets chosen
 * settings when the file's writer version is below fixed thresholds. It then repairs empty wave
 * paths through MiscOptions.PostLoad.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using ELREVIK.MeasureGraphics;

namespace ELREVIK.QuateLio.Conf {
  /// <summary>
  /// General settings; the constructor points the three measurement wave files at fixed names
  /// inside the folder returned by Module1.GetAppDataFolder.
  /// </summary>
  public class MiscOptions {
    public bool ShowToolTips;
	public bool CheckForUpdate;
    public bool SaveMeasureWaves;
	public int ASlotNr;
	public int BSlotNr;
	public int CSlotNr;
    public int WaveFormat; // PCM16, PCM24, Float32
	public string SaveMeasureOutput;
	public string SaveMeasureRec;
	public string SaveMeasureCorr;

    public MiscOptions() {
      ShowToolTips = true;
      CheckForUpdate = true;
      ASlotNr = 0;
      BSlotNr = 1;
      CSlotNr = 2;
      WaveFormat = 0;
	  SaveMeasureWaves = false;
	  string home = Module1.GetAppDataFolder();
	  SaveMeasureOutput = home + @"\Output.wav";
	  SaveMeasureRec = home + @"\Recording.wav";
	  SaveMeasureCorr = home + @"\Correlation.wav";
	}
	
	
	/// <summary>
	/// Restores any of the three wave paths that came back null or empty to the same default file
	/// the constructor uses, so an element saved as an empty string still yields a usable path.
	/// </summary>
	public void PostLoad() {
	  if(SaveMeasureOutput==null || SaveMeasureOutput.Length<1) {
	    string home = Module1.GetAppDataFolder();
	    SaveMeasureOutput = home + @"\Output.wav";
	  }
	  if(SaveMeasureRec==null || SaveMeasureRec.Length<1) {
	    string home = Module1.GetAppDataFolder();
	    SaveMeasureRec = home + @"\Recording.wav";
	  }
	  if(SaveMeasureCorr==null || SaveMeasureCorr.Length<1) {
	    string home = Module1.GetAppDataFolder();
	    SaveMeasureCorr = home + @"\Correlation.wav";
	  }
	}
  }



  public class FilterOptions {
    public bool HighpassEnabled;
    public bool LowpassEnabled;
    public double HighpassFreq;
    public double LowpassFreq;
    public int NofTaps; // must be uneven

    public FilterOptions() {
      HighpassEnabled = false;
      LowpassEnabled = false;
      HighpassFreq = 500;
      LowpassFreq = 5000;
      NofTaps = 501;
    }
  }


  public class SignalOptions {
    public int SignalType;
    public int SignalLength;
    public double LogSweepStartFreq;
    public double ChirpStartFreq;
    public double ChirpPotens;
    public double SqNoiseFreq; // 0.9
    public double SqNoiseAmplitude; // 0.5
    public float FadeInms;
    public float FadeOutms;
	public bool FadeIn;
	public bool FadeOut;

    public SignalOptions() {
      SignalType = 0;
      LogSweepStartFreq =      10; // 10Hz
      FadeInms = 10;
      FadeOutms = 1;
	  FadeIn = true;
	  FadeOut = true;
      ChirpStartFreq   = 10; // 10Hz
      // SignalLength is an exponent, so 18 gives 2^18 = 262144 samples.
      SignalLength = 18;  // 2 hoch 18 Samples 
      SqNoiseFreq = 0.9;
      SqNoiseAmplitude = 0.5;
      ChirpPotens = 2; // Quadratic ^(x2)
    }
  }


  public class AnalysisOptions {
    public bool NormalizeTo0dB;
    public bool TimeWindowAutoApply;
    public int TimeZeroMethod;
    public bool TimeZeroInterpolate;
    public bool MicCalibration;
    public bool DacAdcCalibration;
    public bool HighpassResult;
    public bool ExtendToNyquist;
    public double ExtendToNyquistFreq;
    public int MAnalysis;

    /// <summary>
    /// XmlSerializer builds groups through this constructor, so any element missing from an older
    /// file keeps the value set here.
    /// </summary>
    public AnalysisOptions() {
      NormalizeTo0dB = false;
      TimeWindowAutoApply = true;
      TimeZeroMethod = 2;
      TimeZeroInterpolate = true;
      MicCalibration = false;
      DacAdcCalibration = false;
      HighpassResult = true;
      ExtendToNyquist = false;
      ExtendToNyquistFreq = 20000;
      MAnalysis = 16;
    }
  }


  public class DevOptions {
    public int SamplerateNo;
    public int InputNumber;
    public int OutputNumber;
	public int ApiNumber;
    public int OutputChMask;
    public int InputChannel;
    public bool InputInvert;
    public double DelayMS;
    public float OutputPCMAmplitude;
    public bool KeepStreamActive;

    public DevOptions() {
      SamplerateNo = 0;
      InputNumber = 0;
      InputInvert = false;
      OutputNumber = 0;
      OutputChMask = 0;
      DelayMS = 1500.0;
      InputChannel = 0;
      KeepStreamActive = true;
      OutputPCMAmplitude = 1.0f;
      ApiNumber = 0;
    }
  }
  
  
  
  public class MakeMicCalOptions {
    public int refCalSlot;
    public int refLowSlot;
    public int refHighSlot;
	public double winHighcm;
	public double winMidcm;
	public double winLowcm;
	
	public double stitchHighCenter;
	public double stitchHighWidth;
	public double stitchLowCenter;
	public double stitchLowWidth;

    public MakeMicCalOptions() {
      refCalSlot = 0;
      refLowSlot = 1;
      refHighSlot = 2;
	  winHighcm = 60;
	  winMidcm = 400;
	  winLowcm = 2000;
	  stitchHighCenter = 600;
	  stitchHighWidth = 60;
	  stitchLowCenter = 100;
      stitchLowWidth = 10;
    }
  }

  // Save only Xml element ProductVersion, for detecting old option files
  [XmlRoot("QuateLioOptions", IsNullable = false)]
  public class OptionsTestField {
    /// <summary>
    /// Uses the same root name as OptionsField, so a full options file can be read with this class
    /// to get just the version; the other elements are unknown to it and are skipped.
    /// </summary>
    [XmlElement(IsNullable = false)] // to test can not be null
    public string WriterProductVersion;
  }
  
  // Save and Load these data
  [XmlRoot("QuateLioOptions", IsNullable = false)]
  public class OptionsField {
    [XmlElement(IsNullable = false)] // to test can not be null
    public string WriterProductVersion;
    [XmlElement(IsNullable = false)] // to test can not be null
    public string Comment; // to test if we have QuateLio write the file
    [XmlElement(IsNullable = false)]
    public PlotOptions Plot;
    [XmlElement(IsNullable = false)]
    public MiscOptions Misc;
    [XmlElement(IsNullable = false)]
    public DevOptions Dev;
    [XmlElement(IsNullable = false)]
    public SignalOptions Signal;
    [XmlElement(IsNullable = false)]
    public AnalysisOptions Analysis;
    [XmlElement(IsNullable = false)]
    public ImExportOptions ImExport;
    [XmlElement(IsNullable = false)]
    public FilterOptions Filter;
    [XmlElement(IsNullable = false)]
    public MakeMicCalOptions MakeMicCal;

    /// <summary>
    /// Creates every option group with its defaults; WriterProductVersion and Comment stay null
    /// until set elsewhere, for example by SaveData.
    /// </summary>
    public void Init() {
      Plot   = new PlotOptions();
      Misc   = new MiscOptions();
      Dev    = new DevOptions();
      ImExport = new ImExportOptions();
      Filter = new FilterOptions();
      MakeMicCal = new MakeMicCalOptions();
      Signal = new SignalOptions();
      Analysis = new AnalysisOptions();
    }

    /// <summary>
    /// OptionsField has no constructor, so a group absent from the file is null after reading; this
    /// method replaces five of them with default instances.
    /// </summary>
    public void PostLoad() {
      Plot.PostLoad();
      if (this.Filter == null) this.Filter = new FilterOptions();
      if (this.MakeMicCal == null) this.MakeMicCal = new MakeMicCalOptions();
      if (this.Signal == null) this.Signal = new SignalOptions();
      if (this.Analysis == null) this.Analysis = new AnalysisOptions();
      if (this.ImExport == null) this.ImExport = new ImExportOptions();
      // A stored MAnalysis below 10 falls back to the default 16, e.g. 8 becomes 16 while 12 is
      // kept.
      if (this.Analysis.MAnalysis < 10) this.Analysis.MAnalysis = 16;
      // Each threshold block below overwrites the listed settings with defaults when the file was
      // written by a version numbered below that threshold; a file with a newer version passes all
      // three checks untouched.
      uint version = Core.VersionNo(this.WriterProductVersion);
      if (version < 1010502) {
        Plot.ImpulseShowHD = true;
        Plot.FreqShowGating = true;
      }
      if (version < 1010909) { // defaults
          Dev.KeepStreamActive = true;
          Dev.DelayMS = 1500;
      }
      if (version < 1020004) { // defaults
          Analysis.ExtendToNyquist = false;
          Analysis.ExtendToNyquistFreq = 20000;
      }
	  // Runs last so the wave paths are repaired after all version handling.
	  Misc.PostLoad();
    }
  }


  public partial class Options {
    /// <summary>
    /// One dialog instance shared by all callers.
    /// </summary>
    public static ColorDialog colorDialog = new ColorDialog();
    public static OptionsField Field;
    public static OptionsTestField TestField;

    /// <summary>
    /// Runs once, on first use of Options; Field already holds full defaults before LoadAutoSaved
    /// is called.
    /// </summary>
    static Options() {
      TestField = new OptionsTestField();
      Field = new OptionsField();
      Field.Init();
      LoadAutoSaved(false);
    }

    public static void SaveData(string filename) {
      // Runs before the serializer reads Field, so whatever this writes into Plot is included in
      // the file.
      Field.Plot.SaveColors();
      XmlSerializer serializer = new XmlSerializer(typeof(OptionsField));
      TextWriter writer = new StreamWriter(filename);
      Field.WriterProductVersion = Application.ProductVersion.Replace(", ", "."); // store Version for Upgrade reasons
      try {
        serializer.Serialize(writer, Field);
      }
      finally {
        // Closing in finally releases the file even when Serialize throws, though the file may
        // then be left partly written.
        writer.Close();
      }
    }


    /// <summary>
    /// Uses the same second argument, true, that LoadAsDialog passes.
    /// </summary>
    public static bool LoadData(string filename) {
      return LoadData(filename, true);
    }

    /// <summary>
    /// Builds and initializes the new field before swapping it in, so readers of Field never see a
    /// half-filled object; nothing is written to disk.
    /// </summary>
    public static void Reset() {
      OptionsField newField = new OptionsField();
      newField.Init();
      Field = newField;
    }

    public static void SaveAsDialog() {
      SaveFileDialog dialog = new SaveFileDialog();
      dialog.Filter = "XML (*.xml)|*.xml|" +
                      "All Files (*.*)|*.*";
      dialog.Title = "Save Options to file";
      // When the user cancels, nothing is saved.
      if (dialog.ShowDialog() == DialogResult.OK) SaveData(dialog.FileName);
      dialog.Dispose();
    }


    /// <summary>
    /// Returns false when the user cancels, otherwise whatever LoadData reports.
    /// </summary>
    public static bool LoadAsDialog() {
      OpenFileDialog dialog = new OpenFileDialog();
      dialog.Filter = "XML (*.xml)|*.xml|" +
                      "All Files (*.*)|*.*";
      dialog.Title = "Load Options";
      bool success = false;
      if (dialog.ShowDialog() == DialogResult.OK) {
        success = LoadData(dialog.FileName, true);
      }
      dialog.Dispose();
      return success;
    }



  }

}
