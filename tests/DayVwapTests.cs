/*
 * Checks the day VWAP against sums computed here from the same synthetic hourly bars. It covers a
 * session's volume-weighted close, the default tick input matching primary bars, the restart at a
 * new trading day with prior-day values carried over, and regular hours counting only the regular
 * session. It also checks that the type converter shows custom-session settings only for
 * Custom_Hours, and that a real-time touch raises the alert. Day builds each indicator past
 * SetDefaults with primary-bar input, and TestBars.Run drives it over the bars.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators.RalbeZo;
using Xunit;

public class DayVwapTests
{
	private static readonly DateTime Monday = new DateTime(2026, 3, 2, 1, 0, 0);
	/// <summary>
	/// i*7 % 11 cycles through 0 to 10, so closes run from 100 to 105 in half steps; i = 3 gives 21
	/// % 11 = 10, a close of 105. Volume adds (i*13) % 50, so i = 4 gives 52 % 50 = 2, a volume of
	/// 102.
	/// </summary>
	private static double Price(int i) { return 100 + (i * 7 % 11) * 0.5; }
	private static long Volume(int i) { return 100 + i * 13 % 50; }

	private static RalbeZo_Day_VWAP Day(ltSessionTypeVWAPD sessionType = ltSessionTypeVWAPD.Electronic_Hours)
	{
		TestBars.Instrument();
		RalbeZo_Day_VWAP indicator = new RalbeZo_Day_VWAP();
		indicator.SetState(State.SetDefaults);
		indicator.DataInput = ltDataInputVWAPD.Primary_Bars;
		indicator.SessionType = sessionType;
		return indicator;
	}

	/// <summary>
	/// Closes 100 and 102 with volumes 100 and 300 give (10000 + 30600) / 400 = 101.5.
	/// </summary>
	private static double Vwap(IEnumerable<Bar> bars) { return bars.Sum(b => b.Close * b.Volume) / bars.Sum(b => b.Volume); }

	[Fact]
	public void ASessionsVwapIsTheVolumeWeightedPriceOfItsBars()
	{
		List<Bar> bars = TestBars.Hourly(Monday, 60, Price, Volume);
		RalbeZo_Day_VWAP indicator = Day();
		TestBars.Run(indicator, bars);

		// Tuesday's session runs from Monday 17:00; index 30 is Tuesday 07:00.
		int tuesdayOpen = bars.FindIndex(b => b.Time == new DateTime(2026, 3, 2, 18, 0, 0));
		Assert.Equal(Vwap(bars.Skip(tuesdayOpen).Take(30 - tuesdayOpen + 1)), indicator.Values[0].GetValueAt(30), 9);
	}

	[Fact]
	public void TheDefaultTickInputGivesThePrimaryBarsVwapAtEachHistoricalBar()
	{
		List<Bar> bars = TestBars.Hourly(Monday, 60, Price, Volume, 1);
		RalbeZo_Day_VWAP primary = Day(), ticks = Day();
		ticks.DataInput = ltDataInputVWAPD.Default;
		TestBars.Run(primary, bars);
		TestBars.Run(ticks, bars);

		// Unset slots map to NaN so both series compare slot by slot, including bars where neither
		// has a value.
		Func<RalbeZo_Day_VWAP, IEnumerable<double>> vwaps = indicator => Enumerable.Range(0, bars.Count).Select(i => indicator.Values[0].IsValidDataPointAt(i) ? indicator.Values[0].GetValueAt(i) : double.NaN);
		Assert.Equal(vwaps(primary), vwaps(ticks));
	}

	[Fact]
	public void TheVwapRestartsAtANewTradingDayAndThePriorDayValuesAreTheEndedDays()
	{
		List<Bar> bars = TestBars.Hourly(Monday, 60, Price, Volume);
		RalbeZo_Day_VWAP indicator = Day();
		TestBars.Run(indicator, bars);

		int lastOfTuesday = bars.FindIndex(b => b.Time == new DateTime(2026, 3, 3, 16, 0, 0)), firstOfWednesday = lastOfTuesday + 1;
		// A day's first bar is its only bar so far, so its VWAP must equal its own close.
		Assert.Equal(bars[firstOfWednesday].Close, indicator.Values[0].GetValueAt(firstOfWednesday), 9);
		Assert.Equal(indicator.Values[0].GetValueAt(lastOfTuesday), indicator.PriorDayVWAP.GetValueAt(firstOfWednesday), 9);
		// Band values at Tuesday's last bar must reappear in the carried-over slots on Wednesday's
		// first bar.
		Assert.Equal(indicator.Values[3].GetValueAt(lastOfTuesday), indicator.Values[14].GetValueAt(firstOfWednesday), 9);
		Assert.Equal(indicator.Values[4].GetValueAt(lastOfTuesday), indicator.Values[15].GetValueAt(firstOfWednesday), 9);
	}

	[Fact]
	public void RegularHoursTakeOnlyTheRegularSessionsBars()
	{
		List<Bar> bars = TestBars.Hourly(Monday, 60, Price, Volume);
		RalbeZo_Day_VWAP eth = Day(), rth = Day(ltSessionTypeVWAPD.Regular_Trading_Hours);
		TestBars.Run(eth, bars);
		TestBars.Run(rth, bars);

		// Tuesday 14:00: regular hours opened at 08:30, so the bars ending 09:00 to 14:00 count.
		int tuesday14 = bars.FindIndex(b => b.Time == new DateTime(2026, 3, 3, 14, 0, 0));
		// The regular-hours sum takes only the six bars ending 09:00 through 14:00, while the
		// electronic-hours VWAP also holds the overnight bars, so they must differ to six places.
		Assert.Equal(Vwap(bars.Where(b => b.Time >= new DateTime(2026, 3, 3, 9, 0, 0) && b.Time <= bars[tuesday14].Time)), rth.Values[0].GetValueAt(tuesday14), 9);
		Assert.NotEqual(eth.Values[0].GetValueAt(tuesday14), rth.Values[0].GetValueAt(tuesday14), 6);
	}

	[Fact]
	public void TheConverterShowsTheCustomSessionOnlyForCustom()
	{
		RalbeZo_Day_VWAP indicator = Day(ltSessionTypeVWAPD.Electronic_Hours);
		// IsBrowsable is asked of the converter for this instance, so the answer follows the
		// indicator's current SessionType.
		Func<string, bool> shown = name => TypeDescriptor.GetConverter(indicator).GetProperties(null, indicator, null).Cast<PropertyDescriptor>().Single(p => p.Name == name).IsBrowsable;

		Assert.False(shown("S_CustomSessionStart"));
		indicator.SessionType = ltSessionTypeVWAPD.Regular_Trading_Hours;
		Assert.False(shown("CustomTZSelector"));
		indicator.SessionType = ltSessionTypeVWAPD.Custom_Hours;
		Assert.True(shown("S_CustomSessionStart"));
		Assert.True(shown("CustomTZSelector"));
	}

	[Fact]
	public void ARealTimeTouchOfTheVwapRaisesItsAlert()
	{
		// Bars at 100 keep the VWAP near 100; the bar before closes away from it, and the real-time
		// bar (Tuesday 15:00) opens away from it and dips to it.
		List<Bar> bars = TestBars.Hourly(Monday, 38, i => i == 36 ? 103 : 100, i => 100);
		// Bar 36 closes at 103, away from the VWAP, and this last bar opens at 102 and dips to
		// 100. Run with realtimeBars: 1 replays only this bar as ticks, where the touch happens.
		bars[37] = new Bar { Time = bars[37].Time, Open = 102, High = 102, Low = 100, Close = 101, Volume = 100 };
		RalbeZo_Day_VWAP indicator = Day();
		indicator.ActivateAlerts = true;
		indicator.VisualAlerts = true;
		TestBars.Run(indicator, bars, realtimeBars: 1);

		Assert.Contains(indicator.Alerts, alert => alert.Id == "CurrentDayVWAP");
	}
}
