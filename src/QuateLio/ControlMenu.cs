/*
 * Builds the application's top menu bar as a user control with File, Options, Manipulation,
 * Settings, Tools and Help drop-downs. The constructor calls InitializeComponent to create every
 * item and nest it under its parent, then picks the default wave format. Most items are public
 * fields so the hosting form can attach Click handlers and read check marks, combo selections and
 * text box values; no handler is attached here. Bold items act as section headings, and separators
 * divide the groups.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ELREVIK.QuateLio
{
	public class ControlMenu : UserControl
	{
        /// <summary>
        /// Single strip docked at the control's origin; every top-level menu hangs off its Items
        /// collection, in the order given to AddRange.
        /// </summary>
        public MenuStrip mainMenuStrip;
        public ToolStripMenuItem fileToolStripMenuItem;
        public ToolStripMenuItem exportAllMeasurements;
        public ToolStripMenuItem openMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        public ToolStripMenuItem saveMeasurementsWav;
        public ToolStripMenuItem openAppendMenuItem;
        public ToolStripMenuItem clearMenuItem;
        public ToolStripMenuItem rearangeMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem8;
        public ToolStripMenuItem impulseSaveBitmapMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        public ToolStripMenuItem exitMenuItem;
        public ToolStripMenuItem optionsMenu;
        private ToolStripMenuItem toolStripMenuItem9;
        /// <summary>
        /// Uses the default editable DropDown style with Text preset to "2", so a typed value
        /// outside the listed 1 to 5 is possible and must be parsed by whoever reads it.
        /// </summary>
        public ToolStripComboBox lineWidthComboBox;
        public ToolStripMenuItem colorFgMenuItem;
        public ToolStripMenuItem colorBgMenuItem;
        public ToolStripMenuItem toolStripMenuItem10;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripMenuItem4;
        public ToolStripMenuItem decibelAmpMenuItem;
        public ToolStripMenuItem linAmpMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem toolStripMenuItem6;
        public ToolStripMenuItem impulseAsSamplesMenuItem;
        public ToolStripMenuItem impulseAsTimeMenuItem;
        public ToolStripMenuItem impulseAsDistanceMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem toolStripMenuItem5;
        public ToolStripMenuItem hidePhaseWhenAmpMenuItem;
        /// <summary>
        /// Like the other ToolStripTextBox fields, this holds its value only as text, so readers
        /// must parse it.
        /// </summary>
        public ToolStripTextBox plotPhaseHideDB;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem toolStripMenuItem7;
        public ToolStripMenuItem resetSettingsMenuItem;
        public ToolStripMenuItem saveSettingsMenuItem;
        public ToolStripMenuItem loadSettingsMenuItem;
        public ToolStripMenuItem manipulateMenu;
        private ToolStripMenuItem toolStripMenuItem1;
        public ToolStripMenuItem manipulateMeasDiffMenuItem;
        public ToolStripMenuItem manipulateMeasSumMenuItem;
        public ToolStripMenuItem manipulateMeasProductMenuItem;
        public ToolStripMenuItem manipulateMeasDivMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        public ToolStripMenuItem manipulateCopyAToBMenuItem;
        private ToolStripSeparator toolStripSeparator12;
        public ToolStripMenuItem manipulateWindowAToBMenuItem;
        public ToolStripMenuItem manipulateWindowAToBAndCMenuItem;
        public ToolStripMenuItem helpTopMenuItem;
        public ToolStripMenuItem aboutMenuItem;
        public ToolStripMenuItem showToolTipsMenuItem;
        public ToolStripMenuItem helpMenuItem;
        public ToolStripMenuItem plotAmpDBMinMenu;
        public ToolStripTextBox plotAmpDBMin;
        public ToolStripMenuItem plotAmpDBMaxMenu;
        public ToolStripTextBox plotAmpDBMax;
        public ToolStripMenuItem plotAmpTicsMenu;
        public ToolStripTextBox plotAmpTics;
        public ToolStripMenuItem browseApplicationData;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem toolStripMenuItem11;
        public ToolStripMenuItem manipulateAbcStitch;
        public ToolStripMenuItem checkforUpdateAtStart;
        private ToolStripSeparator toolStripSeparator9;
        public ToolStripMenuItem checkforUpdate;
        private ToolStripSeparator toolStripSeparator10;
        public ToolStripMenuItem manipulateMeasInvert;
        private ToolStripSeparator toolStripSeparator13;
        public ToolStripMenuItem toolStripMenuItem12;
        public ToolStripTextBox plotHDHideDB;
        public ToolStripTextBox plotHdHideDB;
        public ToolStripMenuItem bitmapLegends;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem toolStripMenuItem13;
        public ToolStripMenuItem qboxSlotC;
        public ToolStripMenuItem optionsImpulseShowHD;
        public ToolStripMenuItem logFreqMenuItem;
        public ToolStripMenuItem linFreqMenuItem;
        public ToolStripMenuItem frequencyMinMenu;
        public ToolStripTextBox plotFreqMin;
        public ToolStripMenuItem frequencyMaxMenu;
        public ToolStripTextBox plotFreqMax;
        public ToolStripMenuItem plotFreqTicsMenu;
        public ToolStripTextBox plotFreqTics;
        public ToolStripMenuItem optionFreqShowGating;
        public ToolStripMenuItem manipulateMatchAB;
        private ToolStripSeparator toolStripSeparator15;
        public ToolStripMenuItem freqImpSaveBitmapMenuItem;
        public ToolStripMenuItem settingsMenu;
        /// <summary>
        /// Set to DropDownList, so a selection can only come from the four listed formats and Text
        /// cannot be preset; the constructor supplies the initial choice.
        /// </summary>
        public ToolStripComboBox waveFormatComboBox;
        private ToolStripMenuItem waveFileFormatToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator16;
        public ToolStripMenuItem impulseInterpolate;
        public ToolStripMenuItem manipulateAbcMicCal;
        private ToolStripSeparator toolStripSeparator17;
        public ToolStripMenuItem imageResizeGraph;
        public ToolStripMenuItem organizeMeasurements;
        private ToolStripSeparator toolStripSeparator18;
        public ToolStripMenuItem saveMeasurementsFlac;
        public ToolStripMenuItem freqSaveBitmapMenuItem;
        private ToolStripSeparator toolStripSeparator19;
        public ToolStripMenuItem freqImpToClipBoard;
        public ToolStripMenuItem freqToClipBoard;
        public ToolStripMenuItem impToClipBoard;
        public ToolStripMenuItem toolsMenu;
        public ToolStripMenuItem recordMeter;
        private ToolStripSeparator toolStripSeparator20;
        public ToolStripMenuItem helpUserGuide;
        public ToolStripMenuItem manipulateCopyAToCMenuItem;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null unless other code sets it,
        /// which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.Container components;

        public ControlMenu()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the combo and fills its items;
            // index 0 selects "32 bit float".
            this.waveFormatComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The try/finally makes sure the base class still releases the control and its child menu
        /// strip even if disposing the components container throws.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing ) {
                try {
                    if (components != null) {
                        components.Dispose();
                    }
                }
                finally {
                    base.Dispose(disposing);
                }
			}
			else {
				base.Dispose( disposing );
			}
		}

		/// <summary>
		/// Creates all items first, then configures each and adds children to parents with
		/// AddRange, whose array order is the on-screen order. Layout of the strip and the control
		/// is suspended throughout and resumed with ResumeLayout(false) plus PerformLayout, so one
		/// layout pass runs at the end instead of one per change. Items such as the log/linear axis
		/// choices set Checked without CheckOnClick, so clicking does not toggle them; their marks
		/// change only when code sets them. Entries whose Tag is "adv" carry a marker that other
		/// code can test.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.saveMeasurementsFlac = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMeasurementsWav = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openAppendMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportAllMeasurements = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.organizeMeasurements = new System.Windows.Forms.ToolStripMenuItem();
            this.rearangeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.freqImpSaveBitmapMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freqSaveBitmapMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impulseSaveBitmapMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.freqImpToClipBoard = new System.Windows.Forms.ToolStripMenuItem();
            this.freqToClipBoard = new System.Windows.Forms.ToolStripMenuItem();
            this.impToClipBoard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.imageResizeGraph = new System.Windows.Forms.ToolStripMenuItem();
            this.bitmapLegends = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.browseApplicationData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.colorFgMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorBgMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.lineWidthComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.logFreqMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linFreqMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frequencyMinMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.plotFreqMin = new System.Windows.Forms.ToolStripTextBox();
            this.frequencyMaxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.plotFreqMax = new System.Windows.Forms.ToolStripTextBox();
            this.plotFreqTicsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.plotFreqTics = new System.Windows.Forms.ToolStripTextBox();
            this.optionFreqShowGating = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.decibelAmpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linAmpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotAmpDBMinMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.plotAmpDBMin = new System.Windows.Forms.ToolStripTextBox();
            this.plotAmpDBMaxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.plotAmpDBMax = new System.Windows.Forms.ToolStripTextBox();
            this.plotAmpTicsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.plotAmpTics = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.plotHDHideDB = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.impulseAsSamplesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impulseAsTimeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impulseAsDistanceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsImpulseShowHD = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.impulseInterpolate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.hidePhaseWhenAmpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotPhaseHideDB = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.resetSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manipulateMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.manipulateMeasDiffMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manipulateMeasSumMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manipulateMeasProductMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manipulateMeasDivMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manipulateMeasInvert = new System.Windows.Forms.ToolStripMenuItem();
            this.manipulateMatchAB = new System.Windows.Forms.ToolStripMenuItem();
            this.manipulateAbcStitch = new System.Windows.Forms.ToolStripMenuItem();
            this.manipulateAbcMicCal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.manipulateCopyAToBMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manipulateCopyAToCMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.manipulateWindowAToBMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manipulateWindowAToBAndCMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.qboxSlotC = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.waveFileFormatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.waveFormatComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.recordMeter = new System.Windows.Forms.ToolStripMenuItem();
            this.helpTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showToolTipsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.helpUserGuide = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.checkforUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.checkforUpdateAtStart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenuStrip.SuspendLayout();
            this.SuspendLayout();
            //
            // mainMenuStrip
            //
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsMenu,
            this.manipulateMenu,
            this.settingsMenu,
            this.toolsMenu,
            this.helpTopMenuItem});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(800, 24);
            this.mainMenuStrip.TabIndex = 3;
            this.mainMenuStrip.Text = "menuStrip1";
            //
            // fileToolStripMenuItem
            //
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripSeparator18,
            this.saveMeasurementsFlac,
            this.saveMeasurementsWav,
            this.openMenuItem,
            this.openAppendMenuItem,
            this.clearMenuItem,
            this.exportAllMeasurements,
            this.toolStripSeparator13,
            this.organizeMeasurements,
            this.rearangeMenuItem,
            this.toolStripSeparator1,
            this.toolStripMenuItem8,
            this.freqImpSaveBitmapMenuItem,
            this.freqSaveBitmapMenuItem,
            this.impulseSaveBitmapMenuItem,
            this.toolStripSeparator19,
            this.freqImpToClipBoard,
            this.freqToClipBoard,
            this.impToClipBoard,
            this.toolStripSeparator17,
            this.imageResizeGraph,
            this.bitmapLegends,
            this.toolStripSeparator2,
            this.browseApplicationData,
            this.toolStripSeparator7,
            this.exitMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            //
            // toolStripMenuItem2
            //
            this.toolStripMenuItem2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(302, 22);
            this.toolStripMenuItem2.Text = "Measurements";
            //
            // toolStripSeparator18
            //
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(299, 6);
            //
            // saveMeasurementsFlac
            //
            this.saveMeasurementsFlac.Name = "saveMeasurementsFlac";
            this.saveMeasurementsFlac.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveMeasurementsFlac.Size = new System.Drawing.Size(302, 22);
            this.saveMeasurementsFlac.Text = "&Save Measurements";
            //
            // saveMeasurementsWav
            //
            this.saveMeasurementsWav.Name = "saveMeasurementsWav";
            this.saveMeasurementsWav.Size = new System.Drawing.Size(302, 22);
            this.saveMeasurementsWav.Text = "&Save Measurements (wav-zip-archive)";
            //
            // openMenuItem
            //
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openMenuItem.Size = new System.Drawing.Size(302, 22);
            this.openMenuItem.Text = "&Open Measurements";
            //
            // openAppendMenuItem
            //
            this.openAppendMenuItem.Name = "openAppendMenuItem";
            this.openAppendMenuItem.Size = new System.Drawing.Size(302, 22);
            this.openAppendMenuItem.Text = "Open (&Append) Measurements";
            //
            // clearMenuItem
            //
            this.clearMenuItem.Name = "clearMenuItem";
            this.clearMenuItem.Size = new System.Drawing.Size(302, 22);
            this.clearMenuItem.Text = "Clear Measurements";
            //
            // exportAllMeasurements
            //
            this.exportAllMeasurements.Name = "exportAllMeasurements";
            this.exportAllMeasurements.Size = new System.Drawing.Size(302, 22);
            this.exportAllMeasurements.Text = "Export all measurements (dialog)";
            //
            // toolStripSeparator13
            //
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(299, 6);
            //
            // organizeMeasurements
            //
            this.organizeMeasurements.Name = "organizeMeasurements";
            this.organizeMeasurements.Size = new System.Drawing.Size(302, 22);
            this.organizeMeasurements.Text = "Organize Measurements";
            //
            // rearangeMenuItem
            //
            this.rearangeMenuItem.Name = "rearangeMenuItem";
            this.rearangeMenuItem.Size = new System.Drawing.Size(302, 22);
            this.rearangeMenuItem.Text = "Sort Measurements (Empty last)";
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(299, 6);
            //
            // toolStripMenuItem8
            //
            this.toolStripMenuItem8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(302, 22);
            this.toolStripMenuItem8.Text = "Save bitmap images";
            //
            // freqImpSaveBitmapMenuItem
            //
            this.freqImpSaveBitmapMenuItem.Name = "freqImpSaveBitmapMenuItem";
            this.freqImpSaveBitmapMenuItem.Size = new System.Drawing.Size(302, 22);
            this.freqImpSaveBitmapMenuItem.Text = "Save Frequency- && Impulse-Response";
            //
            // freqSaveBitmapMenuItem
            //
            this.freqSaveBitmapMenuItem.Name = "freqSaveBitmapMenuItem";
            this.freqSaveBitmapMenuItem.Size = new System.Drawing.Size(302, 22);
            this.freqSaveBitmapMenuItem.Text = "Save Frequency-Response";
            //
            // impulseSaveBitmapMenuItem
            //
            this.impulseSaveBitmapMenuItem.Name = "impulseSaveBitmapMenuItem";
            this.impulseSaveBitmapMenuItem.Size = new System.Drawing.Size(302, 22);
            this.impulseSaveBitmapMenuItem.Text = "Save Impulse-Response";
            //
            // toolStripSeparator19
            //
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(299, 6);
            //
            // freqImpToClipBoard
            //
            this.freqImpToClipBoard.Name = "freqImpToClipBoard";
            this.freqImpToClipBoard.Size = new System.Drawing.Size(302, 22);
            this.freqImpToClipBoard.Text = "Frequency- && Impulse-Response to ClipBoard";
            //
            // freqToClipBoard
            //
            this.freqToClipBoard.Name = "freqToClipBoard";
            this.freqToClipBoard.Size = new System.Drawing.Size(302, 22);
            this.freqToClipBoard.Text = "Frequency-Response to ClipBoard";
            //
            // impToClipBoard
            //
            this.impToClipBoard.Name = "impToClipBoard";
            this.impToClipBoard.Size = new System.Drawing.Size(302, 22);
            this.impToClipBoard.Text = "Impulse-Response to ClipBoard";
            //
            // toolStripSeparator17
            //
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(299, 6);
            //
            // imageResizeGraph
            //
            this.imageResizeGraph.Name = "imageResizeGraph";
            this.imageResizeGraph.Size = new System.Drawing.Size(302, 22);
            this.imageResizeGraph.Text = "Resize graph area to 800x600";
            //
            // bitmapLegends
            //
            this.bitmapLegends.Checked = true;
            this.bitmapLegends.CheckOnClick = true;
            this.bitmapLegends.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bitmapLegends.Name = "bitmapLegends";
            this.bitmapLegends.Size = new System.Drawing.Size(302, 22);
            this.bitmapLegends.Text = "Show Legends on images";
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(299, 6);
            //
            // browseApplicationData
            //
            this.browseApplicationData.Name = "browseApplicationData";
            this.browseApplicationData.Size = new System.Drawing.Size(302, 22);
            this.browseApplicationData.Text = "Browse Application Data";
            //
            // toolStripSeparator7
            //
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(299, 6);
            //
            // exitMenuItem
            //
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.exitMenuItem.Size = new System.Drawing.Size(302, 22);
            this.exitMenuItem.Text = "E&xit";
            //
            // optionsMenu
            //
            this.optionsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem9,
            this.colorFgMenuItem,
            this.colorBgMenuItem,
            this.toolStripMenuItem10,
            this.toolStripSeparator8,
            this.toolStripMenuItem3,
            this.logFreqMenuItem,
            this.linFreqMenuItem,
            this.frequencyMinMenu,
            this.frequencyMaxMenu,
            this.plotFreqTicsMenu,
            this.optionFreqShowGating,
            this.toolStripSeparator3,
            this.toolStripMenuItem4,
            this.decibelAmpMenuItem,
            this.linAmpMenuItem,
            this.plotAmpDBMinMenu,
            this.plotAmpDBMaxMenu,
            this.plotAmpTicsMenu,
            this.toolStripMenuItem12,
            this.toolStripSeparator4,
            this.toolStripMenuItem6,
            this.impulseAsSamplesMenuItem,
            this.impulseAsTimeMenuItem,
            this.impulseAsDistanceMenuItem,
            this.toolStripSeparator15,
            this.optionsImpulseShowHD,
            this.toolStripSeparator16,
            this.impulseInterpolate,
            this.toolStripSeparator5,
            this.toolStripMenuItem5,
            this.hidePhaseWhenAmpMenuItem,
            this.toolStripSeparator6,
            this.toolStripMenuItem7,
            this.resetSettingsMenuItem,
            this.saveSettingsMenuItem,
            this.loadSettingsMenuItem});
            this.optionsMenu.Name = "optionsMenu";
            this.optionsMenu.Size = new System.Drawing.Size(56, 20);
            this.optionsMenu.Text = "&Options";
            //
            // toolStripMenuItem9
            //
            this.toolStripMenuItem9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(237, 22);
            this.toolStripMenuItem9.Text = "Colors && Linewidth";
            //
            // colorFgMenuItem
            //
            this.colorFgMenuItem.Name = "colorFgMenuItem";
            this.colorFgMenuItem.Size = new System.Drawing.Size(237, 22);
            this.colorFgMenuItem.Text = "Grid && Text Color";
            //
            // colorBgMenuItem
            //
            this.colorBgMenuItem.Name = "colorBgMenuItem";
            this.colorBgMenuItem.Size = new System.Drawing.Size(237, 22);
            this.colorBgMenuItem.Text = "Background Color";
            //
            // toolStripMenuItem10
            //
            this.toolStripMenuItem10.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lineWidthComboBox});
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(237, 22);
            this.toolStripMenuItem10.Text = "Linewidth [pixels]";
            //
            // lineWidthComboBox
            //
            this.lineWidthComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.lineWidthComboBox.Name = "lineWidthComboBox";
            this.lineWidthComboBox.Size = new System.Drawing.Size(75, 21);
            this.lineWidthComboBox.Text = "2";
            //
            // toolStripSeparator8
            //
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(234, 6);
            //
            // toolStripMenuItem3
            //
            this.toolStripMenuItem3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(237, 22);
            this.toolStripMenuItem3.Text = "Frequency axis";
            //
            // logFreqMenuItem
            //
            this.logFreqMenuItem.Checked = true;
            this.logFreqMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.logFreqMenuItem.Name = "logFreqMenuItem";
            this.logFreqMenuItem.Size = new System.Drawing.Size(237, 22);
            this.logFreqMenuItem.Text = "Logarithmic frequency axis";
            //
            // linFreqMenuItem
            //
            this.linFreqMenuItem.Name = "linFreqMenuItem";
            this.linFreqMenuItem.Size = new System.Drawing.Size(237, 22);
            this.linFreqMenuItem.Text = "Linear frequency axis";
            //
            // frequencyMinMenu
            //
            this.frequencyMinMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plotFreqMin});
            this.frequencyMinMenu.Name = "frequencyMinMenu";
            this.frequencyMinMenu.Size = new System.Drawing.Size(237, 22);
            this.frequencyMinMenu.Tag = "adv";
            this.frequencyMinMenu.Text = "Min frequency [Hz]";
            //
            // plotFreqMin
            //
            this.plotFreqMin.MaxLength = 5;
            this.plotFreqMin.Name = "plotFreqMin";
            this.plotFreqMin.Size = new System.Drawing.Size(40, 21);
            this.plotFreqMin.Text = "20";
            //
            // frequencyMaxMenu
            //
            this.frequencyMaxMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plotFreqMax});
            this.frequencyMaxMenu.Name = "frequencyMaxMenu";
            this.frequencyMaxMenu.Size = new System.Drawing.Size(237, 22);
            this.frequencyMaxMenu.Tag = "adv";
            this.frequencyMaxMenu.Text = "Max frequency [Hz]";
            //
            // plotFreqMax
            //
            this.plotFreqMax.MaxLength = 5;
            this.plotFreqMax.Name = "plotFreqMax";
            this.plotFreqMax.Size = new System.Drawing.Size(40, 21);
            this.plotFreqMax.Text = "20000";
            //
            // plotFreqTicsMenu
            //
            this.plotFreqTicsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plotFreqTics});
            this.plotFreqTicsMenu.Name = "plotFreqTicsMenu";
            this.plotFreqTicsMenu.Size = new System.Drawing.Size(237, 22);
            this.plotFreqTicsMenu.Tag = "adv";
            this.plotFreqTicsMenu.Text = "Number of gridlines (Max)";
            //
            // plotFreqTics
            //
            this.plotFreqTics.MaxLength = 2;
            this.plotFreqTics.Name = "plotFreqTics";
            this.plotFreqTics.Size = new System.Drawing.Size(30, 21);
            this.plotFreqTics.Text = "30";
            //
            // optionFreqShowGating
            //
            this.optionFreqShowGating.Checked = true;
            this.optionFreqShowGating.CheckOnClick = true;
            this.optionFreqShowGating.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optionFreqShowGating.Name = "optionFreqShowGating";
            this.optionFreqShowGating.Size = new System.Drawing.Size(237, 22);
            this.optionFreqShowGating.Text = "Show gating frequency (If any)";
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(234, 6);
            //
            // toolStripMenuItem4
            //
            this.toolStripMenuItem4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(237, 22);
            this.toolStripMenuItem4.Text = "Amplitude axis";
            //
            // decibelAmpMenuItem
            //
            this.decibelAmpMenuItem.Checked = true;
            this.decibelAmpMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.decibelAmpMenuItem.Name = "decibelAmpMenuItem";
            this.decibelAmpMenuItem.Size = new System.Drawing.Size(237, 22);
            this.decibelAmpMenuItem.Text = "Decibel amplitude axis";
            //
            // linAmpMenuItem
            //
            this.linAmpMenuItem.Name = "linAmpMenuItem";
            this.linAmpMenuItem.Size = new System.Drawing.Size(237, 22);
            this.linAmpMenuItem.Text = "Linear amplitude axis";
            //
            // plotAmpDBMinMenu
            //
            this.plotAmpDBMinMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plotAmpDBMin});
            this.plotAmpDBMinMenu.Name = "plotAmpDBMinMenu";
            this.plotAmpDBMinMenu.Size = new System.Drawing.Size(237, 22);
            this.plotAmpDBMinMenu.Tag = "adv";
            this.plotAmpDBMinMenu.Text = "Min amplitude [dB]";
            //
            // plotAmpDBMin
            //
            this.plotAmpDBMin.MaxLength = 4;
            this.plotAmpDBMin.Name = "plotAmpDBMin";
            this.plotAmpDBMin.Size = new System.Drawing.Size(30, 21);
            this.plotAmpDBMin.Text = "-60";
            //
            // plotAmpDBMaxMenu
            //
            this.plotAmpDBMaxMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plotAmpDBMax});
            this.plotAmpDBMaxMenu.Name = "plotAmpDBMaxMenu";
            this.plotAmpDBMaxMenu.Size = new System.Drawing.Size(237, 22);
            this.plotAmpDBMaxMenu.Tag = "adv";
            this.plotAmpDBMaxMenu.Text = "Max amplitude [dB]";
            //
            // plotAmpDBMax
            //
            this.plotAmpDBMax.MaxLength = 4;
            this.plotAmpDBMax.Name = "plotAmpDBMax";
            this.plotAmpDBMax.Size = new System.Drawing.Size(30, 21);
            this.plotAmpDBMax.Text = "1";
            //
            // plotAmpTicsMenu
            //
            this.plotAmpTicsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plotAmpTics});
            this.plotAmpTicsMenu.Name = "plotAmpTicsMenu";
            this.plotAmpTicsMenu.Size = new System.Drawing.Size(237, 22);
            this.plotAmpTicsMenu.Tag = "adv";
            this.plotAmpTicsMenu.Text = "Number of gridlines (Max)";
            //
            // plotAmpTics
            //
            this.plotAmpTics.MaxLength = 2;
            this.plotAmpTics.Name = "plotAmpTics";
            this.plotAmpTics.Size = new System.Drawing.Size(30, 21);
            this.plotAmpTics.Text = "10";
            //
            // toolStripMenuItem12
            //
            this.toolStripMenuItem12.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plotHDHideDB});
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(237, 22);
            this.toolStripMenuItem12.Text = "Hide distortion when below [dB]";
            //
            // plotHDHideDB
            //
            this.plotHDHideDB.Name = "plotHDHideDB";
            this.plotHDHideDB.Size = new System.Drawing.Size(30, 21);
            this.plotHDHideDB.Text = "-20";
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(234, 6);
            //
            // toolStripMenuItem6
            //
            this.toolStripMenuItem6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(237, 22);
            this.toolStripMenuItem6.Text = "Impulse axis";
            //
            // impulseAsSamplesMenuItem
            //
            this.impulseAsSamplesMenuItem.Checked = true;
            this.impulseAsSamplesMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.impulseAsSamplesMenuItem.Name = "impulseAsSamplesMenuItem";
            this.impulseAsSamplesMenuItem.Size = new System.Drawing.Size(237, 22);
            this.impulseAsSamplesMenuItem.Text = "Impulse as samples";
            //
            // impulseAsTimeMenuItem
            //
            this.impulseAsTimeMenuItem.Name = "impulseAsTimeMenuItem";
            this.impulseAsTimeMenuItem.Size = new System.Drawing.Size(237, 22);
            this.impulseAsTimeMenuItem.Text = "Impulse as time [millisec]";
            //
            // impulseAsDistanceMenuItem
            //
            this.impulseAsDistanceMenuItem.Name = "impulseAsDistanceMenuItem";
            this.impulseAsDistanceMenuItem.Size = new System.Drawing.Size(237, 22);
            this.impulseAsDistanceMenuItem.Text = "Impulse as distance [cm]";
            //
            // toolStripSeparator15
            //
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(234, 6);
            //
            // optionsImpulseShowHD
            //
            this.optionsImpulseShowHD.Checked = true;
            this.optionsImpulseShowHD.CheckOnClick = true;
            this.optionsImpulseShowHD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optionsImpulseShowHD.Name = "optionsImpulseShowHD";
            this.optionsImpulseShowHD.Size = new System.Drawing.Size(237, 22);
            this.optionsImpulseShowHD.Text = "Indicate harmonic pre tops";
            //
            // toolStripSeparator16
            //
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(234, 6);
            //
            // impulseInterpolate
            //
            this.impulseInterpolate.Checked = true;
            this.impulseInterpolate.CheckOnClick = true;
            this.impulseInterpolate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.impulseInterpolate.Name = "impulseInterpolate";
            this.impulseInterpolate.Size = new System.Drawing.Size(237, 22);
            this.impulseInterpolate.Text = "Interpolate with splines";
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(234, 6);
            //
            // toolStripMenuItem5
            //
            this.toolStripMenuItem5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(237, 22);
            this.toolStripMenuItem5.Text = "Phase axis";
            //
            // hidePhaseWhenAmpMenuItem
            //
            this.hidePhaseWhenAmpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plotPhaseHideDB});
            this.hidePhaseWhenAmpMenuItem.Name = "hidePhaseWhenAmpMenuItem";
            this.hidePhaseWhenAmpMenuItem.Size = new System.Drawing.Size(237, 22);
            this.hidePhaseWhenAmpMenuItem.Text = "Hide phase when below [dB]";
            //
            // plotPhaseHideDB
            //
            this.plotPhaseHideDB.Name = "plotPhaseHideDB";
            this.plotPhaseHideDB.Size = new System.Drawing.Size(30, 21);
            this.plotPhaseHideDB.Text = "-20";
            //
            // toolStripSeparator6
            //
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(234, 6);
            //
            // toolStripMenuItem7
            //
            this.toolStripMenuItem7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(237, 22);
            this.toolStripMenuItem7.Text = "Miscellaneous";
            //
            // resetSettingsMenuItem
            //
            this.resetSettingsMenuItem.Name = "resetSettingsMenuItem";
            this.resetSettingsMenuItem.Size = new System.Drawing.Size(237, 22);
            this.resetSettingsMenuItem.Text = "Reset Settings";
            //
            // saveSettingsMenuItem
            //
            this.saveSettingsMenuItem.Name = "saveSettingsMenuItem";
            this.saveSettingsMenuItem.Size = new System.Drawing.Size(237, 22);
            this.saveSettingsMenuItem.Text = "Save Settings As...";
            //
            // loadSettingsMenuItem
            //
            this.loadSettingsMenuItem.Name = "loadSettingsMenuItem";
            this.loadSettingsMenuItem.Size = new System.Drawing.Size(237, 22);
            this.loadSettingsMenuItem.Text = "Load Settings";
            //
            // manipulateMenu
            //
            this.manipulateMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.manipulateMeasDiffMenuItem,
            this.manipulateMeasSumMenuItem,
            this.manipulateMeasProductMenuItem,
            this.manipulateMeasDivMenuItem,
            this.manipulateMeasInvert,
            this.manipulateMatchAB,
            this.manipulateAbcStitch,
            this.manipulateAbcMicCal,
            this.toolStripSeparator11,
            this.toolStripMenuItem11,
            this.manipulateCopyAToBMenuItem,
            this.manipulateCopyAToCMenuItem,
            this.toolStripSeparator12,
            this.manipulateWindowAToBMenuItem,
            this.manipulateWindowAToBAndCMenuItem,
            this.toolStripSeparator14,
            this.toolStripMenuItem13,
            this.qboxSlotC});
            this.manipulateMenu.Name = "manipulateMenu";
            this.manipulateMenu.Size = new System.Drawing.Size(79, 20);
            this.manipulateMenu.Text = "Manipulation";
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(266, 22);
            this.toolStripMenuItem1.Text = "Frequency domain manipulation";
            //
            // manipulateMeasDiffMenuItem
            //
            this.manipulateMeasDiffMenuItem.Name = "manipulateMeasDiffMenuItem";
            this.manipulateMeasDiffMenuItem.Size = new System.Drawing.Size(266, 22);
            this.manipulateMeasDiffMenuItem.Text = "Difference (C = A - B)";
            //
            // manipulateMeasSumMenuItem
            //
            this.manipulateMeasSumMenuItem.Name = "manipulateMeasSumMenuItem";
            this.manipulateMeasSumMenuItem.Size = new System.Drawing.Size(266, 22);
            this.manipulateMeasSumMenuItem.Text = "Sum (C = A + B)";
            //
            // manipulateMeasProductMenuItem
            //
            this.manipulateMeasProductMenuItem.Name = "manipulateMeasProductMenuItem";
            this.manipulateMeasProductMenuItem.Size = new System.Drawing.Size(266, 22);
            this.manipulateMeasProductMenuItem.Text = "Product (C = A * B)";
            //
            // manipulateMeasDivMenuItem
            //
            this.manipulateMeasDivMenuItem.Name = "manipulateMeasDivMenuItem";
            this.manipulateMeasDivMenuItem.Size = new System.Drawing.Size(266, 22);
            this.manipulateMeasDivMenuItem.Text = "Division (C = A / B)";
            //
            // manipulateMeasInvert
            //
            this.manipulateMeasInvert.Name = "manipulateMeasInvert";
            this.manipulateMeasInvert.Size = new System.Drawing.Size(266, 22);
            this.manipulateMeasInvert.Text = "Inversion  (B = 1/A)";
            //
            // manipulateMatchAB
            //
            this.manipulateMatchAB.Name = "manipulateMatchAB";
            this.manipulateMatchAB.Size = new System.Drawing.Size(266, 22);
            this.manipulateMatchAB.Text = "Match  (A -> B)";
            //
            // manipulateAbcStitch
            //
            this.manipulateAbcStitch.Name = "manipulateAbcStitch";
            this.manipulateAbcStitch.Size = new System.Drawing.Size(266, 22);
            this.manipulateAbcStitch.Text = "Stitching  (C = A -> B)";
            //
            // manipulateAbcMicCal
            //
            this.manipulateAbcMicCal.Name = "manipulateAbcMicCal";
            this.manipulateAbcMicCal.Size = new System.Drawing.Size(266, 22);
            this.manipulateAbcMicCal.Text = "Mic.  C = Calibration(A -> B)";
            //
            // toolStripSeparator11
            //
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(263, 6);
            //
            // toolStripMenuItem11
            //
            this.toolStripMenuItem11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(266, 22);
            this.toolStripMenuItem11.Text = "Other manipulation";
            //
            // manipulateCopyAToBMenuItem
            //
            this.manipulateCopyAToBMenuItem.Name = "manipulateCopyAToBMenuItem";
            this.manipulateCopyAToBMenuItem.Size = new System.Drawing.Size(266, 22);
            this.manipulateCopyAToBMenuItem.Text = "Copy A to B";
            //
            // manipulateCopyAToCMenuItem
            //
            this.manipulateCopyAToCMenuItem.Name = "manipulateCopyAToCMenuItem";
            this.manipulateCopyAToCMenuItem.Size = new System.Drawing.Size(266, 22);
            this.manipulateCopyAToCMenuItem.Text = "Copy A to C";
            //
            // toolStripSeparator12
            //
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(263, 6);
            //
            // manipulateWindowAToBMenuItem
            //
            this.manipulateWindowAToBMenuItem.Name = "manipulateWindowAToBMenuItem";
            this.manipulateWindowAToBMenuItem.Size = new System.Drawing.Size(266, 22);
            this.manipulateWindowAToBMenuItem.Text = "Copy time-window from A to B";
            //
            // manipulateWindowAToBAndCMenuItem
            //
            this.manipulateWindowAToBAndCMenuItem.Name = "manipulateWindowAToBAndCMenuItem";
            this.manipulateWindowAToBAndCMenuItem.Size = new System.Drawing.Size(266, 22);
            this.manipulateWindowAToBAndCMenuItem.Text = "Copy time-window from A to B,C";
            //
            // toolStripSeparator14
            //
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(263, 6);
            //
            // toolStripMenuItem13
            //
            this.toolStripMenuItem13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(266, 22);
            this.toolStripMenuItem13.Text = "Generate Responses";
            //
            // qboxSlotC
            //
            this.qboxSlotC.Name = "qboxSlotC";
            this.qboxSlotC.Size = new System.Drawing.Size(266, 22);
            this.qboxSlotC.Text = "QBox Simulation (Slot C)";
            //
            // settingsMenu
            //
            this.settingsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.waveFileFormatToolStripMenuItem,
            this.waveFormatComboBox});
            this.settingsMenu.Name = "settingsMenu";
            this.settingsMenu.Size = new System.Drawing.Size(58, 20);
            this.settingsMenu.Text = "Settings";
            //
            // waveFileFormatToolStripMenuItem
            //
            this.waveFileFormatToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.waveFileFormatToolStripMenuItem.Name = "waveFileFormatToolStripMenuItem";
            this.waveFileFormatToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.waveFileFormatToolStripMenuItem.Text = "Save wave file format:";
            //
            // waveFormatComboBox
            //
            this.waveFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.waveFormatComboBox.DropDownWidth = 50;
            this.waveFormatComboBox.Items.AddRange(new object[] {
            "32 bit float",
            "16 bit PCM",
            "24 bit PCM",
            "32 bit PCM"});
            this.waveFormatComboBox.Name = "waveFormatComboBox";
            this.waveFormatComboBox.Size = new System.Drawing.Size(121, 21);
            //
            // toolsMenu
            //
            this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recordMeter});
            this.toolsMenu.Name = "toolsMenu";
            this.toolsMenu.Size = new System.Drawing.Size(44, 20);
            this.toolsMenu.Text = "Tools";
            //
            // recordMeter
            //
            this.recordMeter.Name = "recordMeter";
            this.recordMeter.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F1)));
            this.recordMeter.Size = new System.Drawing.Size(190, 22);
            this.recordMeter.Text = "Record Meter";
            //
            // helpTopMenuItem
            //
            this.helpTopMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutMenuItem,
            this.showToolTipsMenuItem,
            this.toolStripSeparator20,
            this.helpUserGuide,
            this.toolStripSeparator10,
            this.checkforUpdate,
            this.checkforUpdateAtStart,
            this.toolStripSeparator9,
            this.helpMenuItem});
            this.helpTopMenuItem.Name = "helpTopMenuItem";
            this.helpTopMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpTopMenuItem.Text = "Help";
            //
            // aboutMenuItem
            //
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Size = new System.Drawing.Size(236, 22);
            this.aboutMenuItem.Text = "About";
            //
            // showToolTipsMenuItem
            //
            this.showToolTipsMenuItem.Checked = true;
            this.showToolTipsMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showToolTipsMenuItem.Name = "showToolTipsMenuItem";
            this.showToolTipsMenuItem.Size = new System.Drawing.Size(236, 22);
            this.showToolTipsMenuItem.Text = "Show ToolTips";
            //
            // toolStripSeparator20
            //
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(233, 6);
            //
            // helpUserGuide
            //
            this.helpUserGuide.Name = "helpUserGuide";
            this.helpUserGuide.Size = new System.Drawing.Size(236, 22);
            this.helpUserGuide.Text = "User Guide (Checks for update)";
            //
            // toolStripSeparator10
            //
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(233, 6);
            //
            // checkforUpdate
            //
            this.checkforUpdate.Name = "checkforUpdate";
            this.checkforUpdate.Size = new System.Drawing.Size(236, 22);
            this.checkforUpdate.Text = "Check for update online now";
            //
            // checkforUpdateAtStart
            //
            this.checkforUpdateAtStart.Checked = true;
            this.checkforUpdateAtStart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkforUpdateAtStart.Name = "checkforUpdateAtStart";
            this.checkforUpdateAtStart.Size = new System.Drawing.Size(236, 22);
            this.checkforUpdateAtStart.Text = "Check for update at startup";
            //
            // toolStripSeparator9
            //
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(233, 6);
            //
            // helpMenuItem
            //
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Size = new System.Drawing.Size(236, 22);
            this.helpMenuItem.Text = "Help";
            //
            // ControlMenu
            //
            this.Controls.Add(this.mainMenuStrip);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ControlMenu";
            this.Size = new System.Drawing.Size(800, 23);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
