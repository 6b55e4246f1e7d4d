/*
 * Checks the rolling VWAP with a rolling period of three bars on hourly bars priced 100 + 4i. It
 * covers the VWAP of the last three bars, the plot holding the VWAP one period back, the band
 * widths for two band types, and which custom-session properties the converter shows.
 */
using System;
using System.ComponentModel;
using System.Linq;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators.RalbeZo;
using Xunit;

public class RollingVwapTests
{
	private static readonly DateTime Monday = new DateTime(2026, 3, 2, 1, 0, 0);

	private static LT_Rolling_VWAP Rolling(ltBandTypeVWAPR bandType)
	{
		LT_Rolling_VWAP indicator = new LT_Rolling_VWAP();
		indicator.SetState(State.SetDefaults);
		// With a period of 3, bar i uses bars i-2 to i, so bars 0 and 1 have no value.
		indicator.RollingPeriod = 3;
		indicator.BandType = bandType;
		return indicator;
	}

	[Fact]
	public void TheVwapIsTheVolumeWeightedPriceOfTheLastRollingPeriodBars()
	{
		LT_Rolling_VWAP indicator = Rolling(ltBandTypeVWAPR.Standard_Deviation);
		TestBars.Run(indicator, TestBars.Hourly(Monday, 8, i => 100 + 4 * i, i => 10 * (i + 1)));

		Assert.False(indicator.Values[0].IsValidDataPointAt(1));
		// Bars 3, 4, 5 at 112, 116, 120 with volumes 40, 50, 60.
		Assert.Equal((112 * 40 + 116 * 50 + 120 * 60) / 150.0, indicator.Values[0].GetValueAt(5), 9);
		// Bar 3 covers bars 1 to 3, at 104, 108 and 112 with volumes 20, 30 and 40, which sum to
		// 90.
		Assert.Equal((104 * 20 + 108 * 30 + 112 * 40) / 90.0, indicator.Values[0].GetValueAt(3), 9);
		// Prior1 is the VWAP one rolling period back.
		Assert.Equal(indicator.Values[0].GetValueAt(2), indicator.Values[13].GetValueAt(5), 9);
	}

	[Fact]
	public void EachBandTypeSpreadsTheBandsByItsFormula()
	{
		LT_Rolling_VWAP deviation = Rolling(ltBandTypeVWAPR.Standard_Deviation), quarter = Rolling(ltBandTypeVWAPR.Quarter_Range);
		// Every bar has equal volume. At bar 4 the window holds 108, 112 and 116, so the mean is
		// 112 and the squared deviations are 16, 0 and 16.
		TestBars.Run(deviation, TestBars.Hourly(Monday, 6, i => 100 + 4 * i, i => 10));
		// With spread 1 each high and low lies one point off the price, so the window at bar 4
		// spans 107 to 117, a range of 10.
		TestBars.Run(quarter, TestBars.Hourly(Monday, 6, i => 100 + 4 * i, i => 10, spread: 1));

		// Flat bars at 108, 112, 116 with equal volume: the deviation is sqrt(32 / 3).
		Assert.Equal(Math.Sqrt(32 / 3.0) * deviation.MultiplierSD1, deviation.Values[3].GetValueAt(4) - deviation.Values[0].GetValueAt(4), 9);
		// Highs and lows one point off: a quarter of the window's range 107 to 117.
		Assert.Equal(2.5 * quarter.MultiplierQR1, quarter.Values[3].GetValueAt(4) - quarter.Values[0].GetValueAt(4), 9);
		// The lower band must lie as far below the VWAP as the upper band lies above it.
		Assert.Equal(quarter.Values[3].GetValueAt(4) - quarter.Values[0].GetValueAt(4), quarter.Values[0].GetValueAt(4) - quarter.Values[4].GetValueAt(4), 9);
	}

	[Fact]
	public void TheConverterShowsTheCustomSessionOnlyForCustom()
	{
		LT_Rolling_VWAP indicator = Rolling(ltBandTypeVWAPR.Standard_Deviation);
		// The properties are asked for with the indicator instance, so IsBrowsable follows its
		// current SessionType.
		Func<string, bool> shown = name => TypeDescriptor.GetConverter(indicator).GetProperties(null, indicator, null).Cast<PropertyDescriptor>().Single(p => p.Name == name).IsBrowsable;

		indicator.SessionType = ltSessionTypeVWAPR.Regular_Trading_Hours;
		Assert.False(shown("S_CustomSessionStart"));
		indicator.SessionType = ltSessionTypeVWAPR.Custom_Hours;
		Assert.True(shown("S_CustomSessionStart"));
		Assert.True(shown("CustomTZSelector"));
	}
}
