/*
 * Runs the monthly VWAP indicator over generated hourly bars and checks its results against sums
 * worked out in the test. The checks cover the month's VWAP, the width of the first band pair for
 * each band type, the prior-month plots once a month ends, the real-time touch alert, and which
 * custom-session properties the type converter shows. Month builds each indicator: it sets up the
 * instrument first so the platform time zone is in place, then runs SetDefaults before the caller
 * sets its inputs. One test runs the command-line start on a sample file instead and reads its
 * printed output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators.RalbeZo;
using Xunit;

public class MonthVwapTests
{
	// Hourly flat bars from Monday 23 February; February is the first, partial month and is not shown.
	private static readonly DateTime February23 = new DateTime(2026, 2, 23, 1, 0, 0);
	/// <summary>
	/// Since 7 and 11 share no factor, i*7 % 11 cycles through 0 to 10, giving prices from 100 to
	/// 105 in half-point steps. For example, bar 3 gives 21 % 11 = 10, so a price of 105.
	/// </summary>
	private static double Price(int i) { return 100 + (i * 7 % 11) * 0.5; }
	/// <summary>
	/// The % binds tighter than the +, so volume runs from 100 to 149. For example, bar 4 gives 52
	/// % 50 = 2, so a volume of 102.
	/// </summary>
	private static long Volume(int i) { return 100 + i * 13 % 50; }

	private static LT_Current_Month_VWAP Month(ltBandTypeVWAPM bandType)
	{
		// The indicator takes the platform's time zone when it is made.
		TestBars.Instrument();
		LT_Current_Month_VWAP indicator = new LT_Current_Month_VWAP();
		indicator.SetState(State.SetDefaults);
		indicator.DataInput = ltDataInputVWAPM.Primary_Bars;
		indicator.BandType = bandType;
		return indicator;
	}

	/// <summary>The bars of the month's trading days up to the bar: those after the first March session opened.</summary>
	private static List<Bar> MarchUpTo(List<Bar> bars, int index)
	{
		// Take(index + 1) keeps the bars up to and including index. The time filter then drops the
		// partial first month, counting March from the evening open of its first session rather
		// than from midnight.
		return bars.Take(index + 1).Where(bar => bar.Time >= new DateTime(2026, 3, 1, 18, 0, 0)).ToList();
	}

	[Fact]
	public void TheVwapIsTheVolumeWeightedPriceOfTheMonthsBars()
	{
		List<Bar> bars = TestBars.Hourly(February23, 200, Price, Volume);
		LT_Current_Month_VWAP indicator = Month(ltBandTypeVWAPM.Standard_Deviation);
		TestBars.Run(indicator, bars);

		List<Bar> march = MarchUpTo(bars, 190);
		Assert.Equal(march.Sum(b => b.Close * b.Volume) / march.Sum(b => b.Volume), indicator.Values[0].GetValueAt(190), 9);
		// Bar 60 still lies in the partial first month, which gets no plotted value.
		Assert.False(indicator.Values[0].IsValidDataPointAt(60));
	}

	[Fact]
	public void EachBandTypeSpreadsTheBandsByItsFormula()
	{
		List<Bar> bars = TestBars.Hourly(February23, 200, Price, Volume, spread: 0);
		List<Bar> march = MarchUpTo(bars, 190);
		// The mean is kept as a running volume-weighted mean. Residual and absolute use the mean
		// as it stands after each bar is added, not the final mean. For example, the first bar's
		// close equals the mean, so that bar adds nothing to either sum.
		double volume = 0, mean = 0, square = 0, residual = 0, absolute = 0;
		foreach (Bar bar in march)
		{
			mean = (volume * mean + bar.Volume * bar.Close) / (volume + bar.Volume);
			volume += bar.Volume;
			square += bar.Volume * bar.Close * bar.Close;
			residual += bar.Volume * (bar.Close - mean);
			absolute += bar.Volume * Math.Abs(bar.Close - mean);
		}
		// The variance is the volume-weighted mean of squares minus the squared mean. The two Res_
		// types subtract the squared mean residual or use the mean absolute deviation, each scaled
		// by 1.25. With spread 0 the quarter range is a quarter of the span of the closes.
		double variance = square / volume - mean * mean;
		var expected = new Dictionary<ltBandTypeVWAPM, double>
		{
			{ ltBandTypeVWAPM.Standard_Deviation, Math.Sqrt(variance) },
			{ ltBandTypeVWAPM.Res_Standard_Deviation, Math.Sqrt(variance - Math.Pow(residual / volume, 2)) * 1.25 },
			{ ltBandTypeVWAPM.Res_Mean_Abs_Deviation, absolute / volume * 1.25 },
			{ ltBandTypeVWAPM.Quarter_Range, 0.25 * (march.Max(b => b.High) - march.Min(b => b.Low)) }
		};
		foreach (var band in expected)
		{
			LT_Current_Month_VWAP indicator = Month(band.Key);
			TestBars.Run(indicator, bars);
			// Plot 3 is the first upper band, plot 4 the first lower band.
			Assert.Equal(band.Value, indicator.Values[3].GetValueAt(190) - indicator.Values[0].GetValueAt(190), 6);
			// The lower band must sit the same distance below the VWAP as the upper band sits
			// above it.
			Assert.Equal(band.Value, indicator.Values[0].GetValueAt(190) - indicator.Values[4].GetValueAt(190), 6);
		}
	}

	[Fact]
	public void ANegativeDisplacementComputesNothingAndTheStartPrintsTheText()
	{
		StringWriter output = new StringWriter();

		// The exit code is still 0. The indicator computes nothing, so the line for the last March
		// bar prints a dash where a value would be, and the error text follows.
		Assert.Equal(0, TestBars.Start("LT_Current_Month_VWAP", "CME US Index Futures ETH", output, "Displacement=-1"));
		Assert.Contains("2026-03-31 16:00\t-\t", output.ToString());
		Assert.Contains("Text error text 3: The RalbeZo_Month_VWAP cannot be used with a negative displacement.", output.ToString());
	}

	[Fact]
	public void AfterAMonthBoundaryThePriorMonthValuesAreTheEndedMonths()
	{
		List<Bar> bars = TestBars.Hourly(February23, 760, Price, Volume);
		LT_Current_Month_VWAP indicator = Month(ltBandTypeVWAPM.Standard_Deviation);
		TestBars.Run(indicator, bars);

		// lastOfMarch is the final bar that ends by the close of March's last session. inApril is
		// the last of the 760 bars, and the next line checks that it falls in April.
		int lastOfMarch = bars.FindLastIndex(b => b.Time <= new DateTime(2026, 3, 31, 16, 0, 0)), inApril = bars.Count - 1;
		Assert.True(bars[inApril].Time.Month == 4);
		// In April, PriorMonthVWAP and plots 14 and 15 carry March's final VWAP and its first band
		// pair. The last assertion shows that the current VWAP itself has moved on from March's
		// value.
		Assert.Equal(indicator.Values[0].GetValueAt(lastOfMarch), indicator.PriorMonthVWAP.GetValueAt(inApril), 9);
		Assert.Equal(indicator.Values[3].GetValueAt(lastOfMarch), indicator.Values[14].GetValueAt(inApril), 9);
		Assert.Equal(indicator.Values[4].GetValueAt(lastOfMarch), indicator.Values[15].GetValueAt(inApril), 9);
		Assert.NotEqual(indicator.Values[0].GetValueAt(lastOfMarch), indicator.Values[0].GetValueAt(inApril), 6);
	}

	[Fact]
	public void TheConverterShowsTheCustomSessionOnlyForCustom()
	{
		LT_Current_Month_VWAP indicator = Month(ltBandTypeVWAPM.Standard_Deviation);
		// The properties are asked for with the indicator instance, so IsBrowsable follows its
		// current SessionType.
		Func<string, bool> shown = name => TypeDescriptor.GetConverter(indicator).GetProperties(null, indicator, null).Cast<PropertyDescriptor>().Single(p => p.Name == name).IsBrowsable;

		indicator.SessionType = ltSessionTypeVWAPM.Regular_Trading_Hours;
		Assert.False(shown("S_CustomSessionStart"));
		Assert.False(shown("CustomTZSelector"));
		indicator.SessionType = ltSessionTypeVWAPM.Custom_Hours;
		Assert.True(shown("S_CustomSessionStart"));
		Assert.True(shown("CustomTZSelector"));
	}

	[Fact]
	public void ARealTimeTouchOfTheVwapRaisesItsAlert()
	{
		// Bars at 100 keep the VWAP near 100; the bar before closes away from it, and the real-time
		// bar opens away from it and dips to it.
		List<Bar> bars = TestBars.Hourly(February23, 200, i => i == 198 ? 103 : 100, i => 100);
		// The bar before closes at 103, away from the VWAP. The last bar opens at 102 and its low
		// of 100 reaches the VWAP; realtimeBars: 1 makes only this bar real time.
		bars[199] = new Bar { Time = bars[199].Time, Open = 102, High = 102, Low = 100, Close = 101, Volume = 100 };
		LT_Current_Month_VWAP indicator = Month(ltBandTypeVWAPM.Standard_Deviation);
		indicator.ActivateAlerts = true;
		TestBars.Run(indicator, bars, realtimeBars: 1);

		Assert.Contains(indicator.Alerts, alert => alert.Id == "CurrentMonthVWAP");
	}
}
