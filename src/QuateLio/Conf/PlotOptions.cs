/*
 * Holds plot display settings that are saved through XML serialization: axis ranges, tic counts,
 * line width, graph flags and colours. The Color fields are marked XmlIgnore and are carried by
 * string twins. SaveColors fills the strings before a save, and PostLoad, through LoadColors,
 * rebuilds the colours after a load. The constructor runs Reset, which sets defaults and also
 * writes to the static Options.colorDialog, so that dialog must exist before any PlotOptions is
 * created, including one made by the deserializer.
 */
using ELREVIK.QuateLio;

namespace ELREVIK.QuateLio.Conf
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public class PlotOptions
    {
        public double PlotFreqMin;
        public double PlotFreqMax;

        // display ranges
        public double PlotDbMin;
        public double PlotDbMax;
        public double PlotImpulseDBMin;
        public int GraphicsNumberOfXTics;
        public int GraphicsNumberOfYTics;
        public int LineWidth;
        public int ImpulseGraphMode;
        public double HidePhaseWhenBelowDB;
        public double HideHDWhenBelowDB;

        // flags in the display
        public bool FreqLogAxis;
        public bool AmpDBAxis;
        public bool PlotPhase;
        public bool PlotAmplitude;
        public bool PlotHD;
        public bool ImpulseInterpolate;
        public bool ImpulseShowHD;
        public bool FreqShowGating;
        // GUI colors
        [XmlElement(IsNullable = false)]
        public string ColorFgString;
        /// <summary>
        /// With IsNullable false, a null string is left out of the XML. On load, a missing element
        /// keeps the value that the constructor's Reset gave it.
        /// </summary>
        [XmlElement(IsNullable = false)]
        public string ColorBgString;
        [XmlElement(IsNullable = false)]
        public string ColorMeasAString;
        [XmlElement(IsNullable = false)]
        public string ColorMeasBString;
        [XmlElement(IsNullable = false)]
        public string ColorMeasCString;
        [XmlElement(IsNullable = false)]
        public string ColorSignalString;

        /// <summary>
        /// Runtime colours used for drawing. They are kept in step with the string fields only
        /// through SaveColors and LoadColors.
        /// </summary>
        [XmlIgnore]
        public Color ColorFg;
        [XmlIgnore]
        public Color ColorBg;
        [XmlIgnore]
        public Color ColorMeasA; // measurement A color
        [XmlIgnore]
        public Color ColorMeasB; // measurement B color
        [XmlIgnore]
        public Color ColorMeasC; // measurement c color
        [XmlIgnore]
        public Color ColorSignal; // measurement signal color

        /// <summary>
        /// Copied to Options.colorDialog by Reset and LoadColors, and read back from it by
        /// SaveColors.
        /// </summary>
        public int[] CustomColors;

        public PlotOptions()
        {
            this.Reset();
        }

        /// <summary>
        /// The colour fields are set before SaveColors runs, so the string twins match the defaults
        /// before any save. The empty CustomColors array is pushed to the dialog before SaveColors
        /// reads it back.
        /// </summary>
        public void Reset()
        {
            this.LineWidth = 2;
            this.PlotFreqMin = 20.0;
            this.PlotFreqMax = 22000.0;
            this.PlotDbMin = -70.0;
            this.PlotDbMax = 10.0;
            this.PlotImpulseDBMin = -70.0;
            this.HidePhaseWhenBelowDB = -50.0;
            this.HideHDWhenBelowDB = -50.0;
            this.ImpulseGraphMode = (int)ELREVIK.MeasureGraphics.ImpulseGraphMode.eModeDistance;
            this.FreqLogAxis = true;
            this.AmpDBAxis = true;
            this.PlotPhase = true;
            this.PlotAmplitude = true;
            this.PlotHD = false;
            this.ImpulseShowHD = true;
            this.FreqShowGating = true;
            this.ImpulseInterpolate = true;
            this.GraphicsNumberOfXTics = 30;
            this.GraphicsNumberOfYTics = 20;
            this.ColorFg = Color.Black;
            this.ColorBg = Color.FromArgb(240, 240, 240);
            this.ColorMeasA = Color.DarkBlue;
            this.ColorMeasB = Color.DarkRed;
            this.ColorMeasC = Color.DarkGreen;
            this.ColorSignal = Color.FromArgb(50, 50, 50);
            this.CustomColors = new Int32[0];
            Options.colorDialog.CustomColors = this.CustomColors;
            this.SaveColors();
        }

        /// <summary>
        /// Runs after deserializing: the colours are rebuilt from their strings, and a line width
        /// outside the 1..5 of the line width combo is set back to the default.
        /// </summary>
        public void PostLoad()
        {
            this.LoadColors();
            if (this.LineWidth < 1 || this.LineWidth > 5)
            {
                this.LineWidth = 2;
            }
        }

        /// <summary>
        /// Each string is parsed with the same ColorConverter that SaveColors wrote it with. For
        /// example, Color.Black round-trips through its name, and FromArgb(240, 240, 240) through a
        /// list of its components.
        /// </summary>
        public void LoadColors()
        {
            ColorConverter colorConverter = new ColorConverter();
            this.ColorFg = (Color)colorConverter.ConvertFromString(this.ColorFgString);
            this.ColorBg = (Color)colorConverter.ConvertFromString(this.ColorBgString);
            this.ColorMeasA = (Color)colorConverter.ConvertFromString(this.ColorMeasAString);
            this.ColorMeasB = (Color)colorConverter.ConvertFromString(this.ColorMeasBString);
            this.ColorMeasC = (Color)colorConverter.ConvertFromString(this.ColorMeasCString);
            this.ColorSignal = (Color)colorConverter.ConvertFromString(this.ColorSignalString);
            Options.colorDialog.CustomColors = this.CustomColors;
        }

        /// <summary>
        /// Must run before serializing, since only the string fields and CustomColors reach the
        /// XML. It also takes in any custom colours the dialog currently holds.
        /// </summary>
        public void SaveColors()
        {
            ColorConverter colorConverter = new ColorConverter();
            this.ColorFgString = colorConverter.ConvertToString(this.ColorFg);
            this.ColorBgString = colorConverter.ConvertToString(this.ColorBg);
            this.ColorMeasAString = colorConverter.ConvertToString(this.ColorMeasA);
            this.ColorMeasBString = colorConverter.ConvertToString(this.ColorMeasB);
            this.ColorMeasCString = colorConverter.ConvertToString(this.ColorMeasC);
            this.ColorSignalString = colorConverter.ConvertToString(this.ColorSignal);
            this.CustomColors = Options.colorDialog.CustomColors;
        }
    }
}
