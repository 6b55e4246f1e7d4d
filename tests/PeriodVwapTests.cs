/*
 * Checks the weekly and N-monthly VWAPs, which Made's type constraint requires to derive from the
 * monthly VWAP indicator, and which keep its plot layout. A week boundary must restart the VWAP
 * and move the ended week's value into the prior plot. The quarterly variant must restart only at
 * a new quarter, not at each month. The start must print the week's setup texts, and each
 * converter must show the custom session settings only for its own custom session type. Made sets
 * up the instrument, runs SetDefaults, and then applies the caller's setup action.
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

/// <summary>The weekly and N-monthly VWAPs: the monthly VWAP with another period.</summary>
public class PeriodVwapTests
{
	private static double Price(int i) { return 100 + (i * 7 % 11) * 0.5; }
	private static long Volume(int i) { return 100 + i * 13 % 50; }
	/// <summary>
	/// The bars are flat, so each close is that bar's price and the VWAP is the sum of close times
	/// volume over the sum of volume.
	/// </summary>
	private static double Vwap(IEnumerable<Bar> bars) { return bars.Sum(b => b.Close * b.Volume) / bars.Sum(b => b.Volume); }

	private static T Made<T>(Action<T> setUp) where T : LT_Current_Month_VWAP, new()
	{
		TestBars.Instrument();
		T indicator = new T();
		indicator.SetState(State.SetDefaults);
		setUp(indicator);
		return indicator;
	}

	private static bool Shown(object indicator, string name)
	{
		return TypeDescriptor.GetConverter(indicator).GetProperties(null, indicator, null).Cast<PropertyDescriptor>().Single(p => p.Name == name).IsBrowsable;
	}

	[Fact]
	public void AWeekBoundaryRestartsTheVwapAndSetsThePriorWeekVwap()
	{
		// Three weeks from Monday 2 March; the first is not shown.
		List<Bar> bars = TestBars.Hourly(new DateTime(2026, 3, 2, 1, 0, 0), 330, Price, Volume);
		LT_Current_Week_VWAP indicator = Made<LT_Current_Week_VWAP>(i => i.DataInput = ltDataInputVWAPW.Primary_Bars);
		TestBars.Run(indicator, bars);

		int lastOfSecondWeek = bars.FindIndex(b => b.Time == new DateTime(2026, 3, 13, 16, 0, 0)), firstOfThirdWeek = lastOfSecondWeek + 1;
		// The expected window starts after the break hour that ends the first week. It runs
		// through the second week's last Friday bar.
		Assert.Equal(Vwap(bars.Where(b => b.Time > new DateTime(2026, 3, 8, 17, 0, 0) && b.Time <= bars[lastOfSecondWeek].Time)), indicator.Values[0].GetValueAt(lastOfSecondWeek), 9);
		// The first bar of a new week is the only bar in its VWAP, so the VWAP equals that bar's
		// close.
		Assert.Equal(bars[firstOfThirdWeek].Close, indicator.Values[0].GetValueAt(firstOfThirdWeek), 9);
		// The plot reached through PriorMonthVWAP holds the prior week here, which is why its plot
		// name is checked as PW-VWAP.
		Assert.Equal(indicator.Values[0].GetValueAt(lastOfSecondWeek), indicator.PriorMonthVWAP.GetValueAt(firstOfThirdWeek), 9);
		Assert.Equal("PW-VWAP", indicator.Plots[13].Name);
	}

	[Fact]
	public void TheQuarterlyVwapRestartsAtTheNewQuarterNotAtEachMonth()
	{
		// From mid-March (the first, partial quarter) into May.
		List<Bar> bars = TestBars.Hourly(new DateTime(2026, 3, 16, 1, 0, 0), 850, Price, Volume);
		LT_NMonthly_VWAP indicator = Made<LT_NMonthly_VWAP>(i => i.DataInput = ltDataInputVWAPNM.Primary_Bars);
		TestBars.Run(indicator, bars);

		int last = bars.Count - 1;
		Assert.Equal(5, bars[last].Time.Month);
		// The window starts after March's last break hour and covers both April and May. Matching
		// it shows that the start of May does not reset the VWAP.
		Assert.Equal(Vwap(bars.Where(b => b.Time > new DateTime(2026, 3, 31, 17, 0, 0))), indicator.Values[0].GetValueAt(last), 9);
	}

	[Fact]
	public void TheWeekVwapsSetupTextsNameTheWeekVwap()
	{
		StringWriter output = new StringWriter();

		// Around the clock the template has Sunday sessions and its times are UTC.
		Assert.Equal(0, TestBars.Start("LT_Current_Week_VWAP", "Default 24 x 7", output));
		// The same writer collects both runs, so the two Contains checks can find one text from
		// each run.
		Assert.Equal(0, TestBars.Start("LT_Current_Week_VWAP", "CME US Index Futures ETH", output, "Displacement=-1"));
		Assert.Contains("Text error text 8: RalbeZo_Week_VWAP: Mismatch", output.ToString());
		Assert.Contains("Text error text 3: The RalbeZo_Week_VWAP cannot be used with a negative displacement.", output.ToString());
	}

	[Fact]
	public void TheConvertersShowTheCustomSessionOnlyForCustom()
	{
		// The week's custom member is named Custom, while the N-monthly one is Custom_Hours; the
		// two types use different session enums.
		LT_Current_Week_VWAP week = Made<LT_Current_Week_VWAP>(i => i.SessionType = ltSessionTypeVWAPW.Regular_Trading_Hours);
		LT_NMonthly_VWAP quarter = Made<LT_NMonthly_VWAP>(i => i.SessionType = ltSessionTypeVWAPNM.Regular_Trading_Hours);
		Assert.False(Shown(week, "S_CustomSessionStart"));
		Assert.False(Shown(quarter, "S_CustomSessionStart"));

		week.SessionType = ltSessionTypeVWAPW.Custom;
		quarter.SessionType = ltSessionTypeVWAPNM.Custom_Hours;
		Assert.True(Shown(week, "S_CustomSessionStart"));
		Assert.True(Shown(quarter, "CustomTZSelector"));
	}
}
