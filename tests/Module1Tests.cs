/*
 * Checks that decibel, amplitude and log values convert into each other and round-trip, and that
 * numbers are formatted to a given number of digits and versions are packed into one decimal
 * number.
 */
using System;
using Xunit;

namespace QuateLio.Tests
{
	public class Module1Tests
	{
		[Fact]
		public void DecibelAndAmplitudeConvertBothWays()
		{
			Assert.Equal(0.1, Module1.DecibelToAmplitude(-20.0), 12);
			Assert.Equal(1.0, Module1.DecibelToAmplitude(0.0), 12);
			// 0.5 as amplitude is 20·log10(0.5) ≈ -6.0206 dB, reached through the log form.
			Assert.Equal(-6.0206, Module1.LogToDecibel(Module1.AmplitudeToLog(0.5)), 4);
			Assert.Equal(-70.0, Module1.LogToDecibel(Module1.AmplitudeToLog(Module1.DecibelToAmplitude(-70.0))), 9);
		}

		[Fact]
		public void NumbersAreRoundedToTheirDigits()
		{
			// 12345 keeps three significant digits and becomes 12300.
			Assert.Equal("12300", Module1.FormatThreeDigits(12345));
			Assert.Equal("0", Module1.FormatThreeDigits(0));
			Assert.Equal("1235", Module1.RoundToDigits(1234.5678, 3));
			Assert.Equal("0.001", Module1.PowerOfTen(-3).ToString());
			Assert.Equal("1.2.0.4", Module1.FormatVersion(1020004));
			Assert.Equal(1020004u, ELREVIK.QuateLio.Core.VersionNo("1.2.0.4"));
			// Text that is not dotted numbers gives 0.
			Assert.Equal(0u, ELREVIK.QuateLio.Core.VersionNo("version two"));
		}
	}
}
