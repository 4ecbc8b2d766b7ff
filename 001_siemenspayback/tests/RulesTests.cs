/*
 * Checks the number parsing and display helpers, the interpolated alternative control curve with
 * its fallback for too few points, and a splash form that closes by itself.
 */
using System.Diagnostics;
using System.Windows.Forms;
using siemens.payback;
using siemens.payback.app;
using Xunit;

namespace siemens.payback.tests
{
	/// <summary>
	/// The rules that the results rest on: number parsing and display, the interpolated control
	/// curves, and the splash screen that closes itself.
	/// </summary>
	public class RulesTests
	{
		[Fact]
		public void DecimalParseTakesBothSeparatorsAndSkipsEverythingElse()
		{
			// A comma counts as the decimal separator just like a point, and any other character
			// is skipped, so the minus sign in "-3 h" is dropped along with " h" and the result is
			// 3.
			Assert.Equal(12.5m, Util.DecimalParse("12,5"));
			Assert.Equal(0.15m, Util.DecimalParse("0.150"));
			Assert.Equal(3m, Util.DecimalParse("-3 h"));
			Assert.Equal(0m, Util.DecimalParse(null));
		}

		[Fact]
		public void FixPrecisionStringTruncatesWithinFourDecimals()
		{
			// The digits are cut off, not rounded: -2.56 at one place gives -2.5. A precision
			// above four is held to four, and a negative one is held to zero.
			Assert.Equal("3.14", Util.FixPrecisionString(3.14159m, 2));
			Assert.Equal("-2.5", Util.FixPrecisionString(-2.56m, 1));
			Assert.Equal("3.1415", Util.FixPrecisionString(3.14159m, 9));
			Assert.Equal("3", Util.FixPrecisionString(3.9m, -1));
		}

		[Fact]
		public void AlternativeCurveIsInterpolatedBetweenItsPoints()
		{
			FlowEnergyData data = new FlowEnergyData();
			// With 0 at 0, these twenty values lie at 5, 10, …, 100, so 37 falls two fifths of the
			// way from 70 to 80, which gives 74.
			data.EnergyDataString = "10;20;30;40;50;60;70;80;90;100;100;100;100;100;100;100;100;100;100;100";
			Assert.Equal(0m, data.AlternativeFunction(0));
			Assert.Equal(6m, data.AlternativeFunction(3));
			Assert.Equal(70m, data.AlternativeFunction(35));
			Assert.Equal(74m, data.AlternativeFunction(37));
			Assert.Equal(100m, data.AlternativeFunction(150));
			// 12.5 equals 100 · (50/100)³.
			Assert.Equal(12.5m, FlowEnergyData.VariableSpeedFunction(50));

			// With only three values the curve is all zeros, even at 100.
			data.EnergyDataString = "1;2;3";
			Assert.Equal(0m, data.AlternativeFunction(100));
			Assert.Equal(0, data.AlternativeCurve[0].Y);
		}

		[Fact]
		public void SplashScreenClosesItselfAfterFourAndAHalfSeconds()
		{
			// Application.Run blocks until the form closes itself, so the elapsed time measures
			// its own timer.
			Stopwatch watch = Stopwatch.StartNew();
			Application.Run(new SplashScreen());
			Assert.InRange(watch.ElapsedMilliseconds, 4000, 15000);
		}
	}
}
