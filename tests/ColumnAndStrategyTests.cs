/*
 * Checks four behaviours. Each VWAP market analyzer column must show its hidden indicator's Trend
 * or ZScore value on every replayed trade, and a column must forward IsDataSeriesRequired to the
 * single script it holds. The start must refuse a licensed column with exit code 3 and a message
 * mentioning the licence. The strategy's rolling VWAP wrapper must return one instance for equal
 * arguments and another when only the period changes. The column test calls the non-public
 * OnMarketData by reflection from the runner's Tick event, so no licence check stands in the way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.MarketAnalyzerColumns;
using NinjaTrader.NinjaScript.Strategies;
using Xunit;

public class ColumnAndStrategyTests
{
	[Theory]
	[InlineData(typeof(LT_Daily_VWAP_Trend), "Trend")]
	[InlineData(typeof(LT_Daily_VWAP_ZScore), "ZScore")]
	[InlineData(typeof(LT_Weekly_VWAP_Trend), "Trend")]
	[InlineData(typeof(LT_Weekly_VWAP_ZScore), "ZScore")]
	[InlineData(typeof(LT_Monthly_VWAP_Trend), "Trend")]
	[InlineData(typeof(LT_Monthly_VWAP_ZScore), "ZScore")]
	[InlineData(typeof(LT_NMonthly_VWAP_Trend), "Trend")]
	[InlineData(typeof(LT_NMonthly_VWAP_ZScore), "ZScore")]
	public void AColumnShowsItsIndicatorsValueOnEachTrade(Type columnType, string series)
	{
		// Behind the licence check, which refuses the column: the test hands it the trades itself.
		MarketAnalyzerColumnBase column = (MarketAnalyzerColumnBase)Activator.CreateInstance(columnType);
		column.SetState(State.SetDefaults);
		// Hourly bars from mid-March into April: a second day, week, month and quarter are shown.
		List<Bar> bars = TestBars.Hourly(new DateTime(2026, 3, 16, 1, 0, 0), 400, i => 100 + (i * 7 % 11) * 0.5 + i * 0.01, i => 100 + i * 13 % 50);
		// The last argument replays the last three bars as real time; the count assertion below
		// expects 12 ticks from them.
		ScriptRunner runner = new ScriptRunner(TestBars.Instrument(), bars, new BarsPeriod { BarsPeriodType = BarsPeriodType.Minute, Value = 60 }, 3);
		MethodInfo onMarketData = typeof(MarketAnalyzerColumnBase).GetMethod("OnMarketData", BindingFlags.NonPublic | BindingFlags.Instance);
		List<double> shown = new List<double>();
		runner.Tick += tick =>
		{
			onMarketData.Invoke(column, new object[] { tick });
			// Single throws unless the column has exactly one non-public field of an indicator
			// type, so giving a column a second such field breaks this lookup.
			object indicator = columnType.GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Single(f => typeof(IndicatorBase).IsAssignableFrom(f.FieldType)).GetValue(column);
			Assert.Equal(((Series<double>)indicator.GetType().GetProperty(series).GetValue(indicator))[0], column.CurrentValue);
			shown.Add(column.CurrentValue);
		};
		runner.Run(column);

		Assert.Equal(12, shown.Count);
		// Without this, a column and indicator that both read zero on every tick would still pass
		// the equality check above.
		Assert.Contains(shown, value => value != 0);
	}

	[Fact]
	public void AColumnsIsDataSeriesRequiredReachesItsHiddenIndicator()
	{
		MarketAnalyzerColumn column = new LT_Monthly_VWAP_Trend();
		column.IsDataSeriesRequired = true;
		Assert.True(((NinjaScriptBase)column.NinjaScripts.Single()).IsDataSeriesRequired);
	}

	[Fact]
	public void TheStartRefusesAColumnForItsLicence()
	{
		StringWriter output = new StringWriter();

		Assert.Equal(3, TestBars.Start("LT_Weekly_VWAP_ZScore", "CME US Index Futures ETH", output));
		Assert.Contains("licence", output.ToString());
	}

	[Fact]
	public void AWrapperHandsBackTheCachedIndicatorForTheSameInputAndParameters()
	{
		Strategy strategy = new Strategy();
		strategy.SetState(State.SetDefaults);
		new ScriptRunner(TestBars.Instrument(), TestBars.Hourly(new DateTime(2026, 3, 2, 1, 0, 0), 10, i => 100, i => 100), new BarsPeriod { BarsPeriodType = BarsPeriodType.Minute, Value = 60 }, 0).Load(strategy);
		Func<int, object> rolling = period => strategy.LT_Rolling_VWAP(ltSessionTypeVWAPR.Electronic_Trading_Hours, ltBandTypeVWAPR.Standard_Deviation, period, ltTimeZonesVWAPR.Exchange_Time, "08:30", "15:15",
			1, 2, 3, 1.25, 2.5, 3.75, 1.25, 2.5, 3.75, 1, 2, 3, 1, 2);

		// Period 20 twice must give the same object, while 30, the only differing argument, must
		// give another.
		Assert.Same(rolling(20), rolling(20));
		Assert.NotSame(rolling(20), rolling(30));
	}
}
