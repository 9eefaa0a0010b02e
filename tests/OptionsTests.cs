/*
 * Saves the static Options to a file, resets them and loads them back, checking the values that
 * return. The tests share the global Options.Field, so each test starts with Options.Reset().
 * Rewriting the writer version in the saved XML to an older one makes LoadData apply its
 * corrections. A file with another root element makes LoadData return false.
 */
using System;
using System.Drawing;
using System.IO;
using ELREVIK.QuateLio.Conf;
using Xunit;

namespace QuateLio.Tests
{
	[Collection("Options")]
	public class OptionsTests
	{
		[Fact]
		public void SavedOptionsLoadBackWithTheirColours()
		{
			string file = Path.GetTempFileName();
			Options.Reset();
			Options.Field.Plot.ColorMeasB = Color.FromArgb(12, 34, 56);
			Options.Field.Plot.PlotFreqMax = 18000;
			Options.Field.Signal.SignalLength = 16;
			Options.SaveData(file);

			Options.Reset();
			Assert.True(Options.LoadData(file, false));

			// ToArgb compares only the channel values, since Color equality also weighs how the
			// colour was made.
			Assert.Equal(Color.FromArgb(12, 34, 56).ToArgb(), Options.Field.Plot.ColorMeasB.ToArgb());
			Assert.Equal(18000, Options.Field.Plot.PlotFreqMax);
			Assert.Equal(16, Options.Field.Signal.SignalLength);
			File.Delete(file);
		}

		[Fact]
		public void AnOlderFileGetsThePostLoadCorrections()
		{
			string file = Path.GetTempFileName();
			Options.Reset();
			Options.Field.Plot.ImpulseShowHD = false;
			Options.Field.Plot.LineWidth = 9;
			Options.Field.Dev.DelayMS = 300;
			Options.Field.Analysis.MAnalysis = 4;
			Options.SaveData(file);
			// the writer version of a file from 1.1.5.1
			string xml = File.ReadAllText(file);
			// Only the text between the opening and closing tags is replaced; the rest of the XML
			// stays as saved.
			int start = xml.IndexOf("<WriterProductVersion>") + "<WriterProductVersion>".Length;
			int end = xml.IndexOf("</WriterProductVersion>");
			File.WriteAllText(file, xml.Substring(0, start) + "1.1.5.1" + xml.Substring(end));

			Assert.True(Options.LoadData(file, false));

			// Every value set before saving comes back changed, e.g. LineWidth 9 loads as 2 and
			// DelayMS 300 as 1500.
			Assert.True(Options.Field.Plot.ImpulseShowHD);
			Assert.Equal(2, Options.Field.Plot.LineWidth);
			Assert.Equal(1500, Options.Field.Dev.DelayMS);
			Assert.Equal(16, Options.Field.Analysis.MAnalysis);
			File.Delete(file);
		}

		[Fact]
		public void AFileThatIsNoOptionsFileLeavesTheOptions()
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "<other><Plot/></other>");
			Options.Reset();
			OptionsField field = Options.Field;

			Assert.False(Options.LoadData(file, false));
			// A failed load keeps the very same Field instance, not a fresh one.
			Assert.Same(field, Options.Field);
			File.Delete(file);
		}
	}
}
