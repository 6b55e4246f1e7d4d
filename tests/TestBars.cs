using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NinjaTrader.Cbi;
using NinjaTrader.Core;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using Xunit;

// The platform's globals (time zone, type registry) are shared by all tests: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Bars and a runner on the stand-in, as the start sets them up.</summary>
static class TestBars
{
	public static Instrument Instrument(string session = "CME US Index Futures ETH")
	{
		TradingHours hours = TradingHours.Get(session);
		Globals.GeneralOptions.TimeZoneInfo = hours.TimeZoneInfo;
		return new Instrument { FullName = "ES 06-26", MasterInstrument = new MasterInstrument { Name = "ES", TickSize = 0.25, TradingHours = hours } };
	}

	/// <summary>One bar an hour from the first end time on, skipping the hour the ETH session is closed and weekends; flat bars at price(i) unless spread is given.</summary>
	public static List<Bar> Hourly(DateTime firstEnd, int count, Func<int, double> price, Func<int, long> volume, double spread = 0)
	{
		List<Bar> bars = new List<Bar>();
		for (DateTime time = firstEnd; bars.Count < count; time = time.AddHours(1))
		{
			if (time.Hour == 17 || time.DayOfWeek == DayOfWeek.Saturday || (time.DayOfWeek == DayOfWeek.Sunday && time.Hour < 18) || (time.DayOfWeek == DayOfWeek.Friday && time.Hour > 16))
				continue;
			double p = price(bars.Count);
			bars.Add(new Bar { Time = time, Open = p, High = p + spread, Low = p - spread, Close = p, Volume = volume(bars.Count) });
		}
		return bars;
	}

	public static ScriptRunner Run(NinjaScriptBase script, List<Bar> bars, int realtimeBars = 0, string session = "CME US Index Futures ETH")
	{
		ScriptRunner runner = new ScriptRunner(Instrument(session), bars, new BarsPeriod { BarsPeriodType = BarsPeriodType.Minute, Value = 60 }, realtimeBars);
		runner.Run(script);
		return runner;
	}

	/// <summary>Runs the start on its sample bars, as the README does; its exit code.</summary>
	public static int Start(string script, string session, TextWriter output, params string[] settings)
	{
		Dictionary<string, string> options = new Dictionary<string, string> { { "instrument", "ES 06-26" }, { "tick", "0.25" }, { "session", session }, { "minutes", "60" }, { "realtime", "8" } };
		return Program.Run(script, "sample-bars.csv", options, settings.ToList(), output);
	}
}
