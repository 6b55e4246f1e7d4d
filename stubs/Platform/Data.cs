// Stand-in for the platform's market data (NinjaTrader.Data): bars built from the bars the host is
// given, trading-hours templates and the session iterator computed from them, market data events.
using System;
using System.Collections.Generic;
using NinjaTrader.Cbi;

namespace NinjaTrader.Data
{
	public enum BarsPeriodType { Tick, Minute }

	public class BarsPeriod
	{
		public BarsPeriodType BarsPeriodType { get; set; }
		public int Value { get; set; }
		public override string ToString() { return Value + " " + BarsPeriodType; }
	}

	public class BarsType
	{
		public BarsType(BarsPeriod barsPeriod) { BarsPeriod = barsPeriod; }
		public BarsPeriod BarsPeriod { get; }
		/// <summary>The stand-in builds minute and tick bars only, both intraday.</summary>
		public bool IsIntraday { get { return true; } }
		public bool IsTimeBased { get { return BarsPeriod.BarsPeriodType == BarsPeriodType.Minute; } }
	}

	/// <summary>One bar: its time is the bar's end, in the platform's time zone.</summary>
	public class Bar
	{
		public DateTime Time;
		public double Open, High, Low, Close;
		public long Volume;
	}

	public class Bars
	{
		internal readonly List<Bar> List = new List<Bar>();
		internal readonly List<bool> FirstOfSession = new List<bool>();

		public Bars(Instrument instrument, BarsPeriod barsPeriod, TradingHours tradingHours)
		{
			Instrument = instrument;
			BarsPeriod = barsPeriod;
			TradingHours = tradingHours;
			BarsType = new BarsType(barsPeriod);
		}

		public BarsType BarsType { get; }
		public Instrument Instrument { get; }
		public BarsPeriod BarsPeriod { get; }
		public TradingHours TradingHours { get; }
		public bool IsTickReplay { get; set; }
		public bool IsResetOnNewTradingDay { get; set; } = true;
		public int Count { get { return List.Count; } }
		/// <summary>The bar the host is processing on these bars.</summary>
		public int CurrentBar { get; set; } = -1;
		public bool IsFirstBarOfSession { get { return IsFirstBarOfSessionByIndex(CurrentBar); } }

		public bool IsFirstBarOfSessionByIndex(int index) { return index >= 0 && index < FirstOfSession.Count && FirstOfSession[index]; }
		public DateTime GetTime(int index) { return List[index].Time; }
		public double GetOpen(int index) { return List[index].Open; }
		public double GetHigh(int index) { return List[index].High; }
		public double GetLow(int index) { return List[index].Low; }
		public double GetClose(int index) { return List[index].Close; }
		public long GetVolume(int index) { return List[index].Volume; }

		/// <summary>Adds a bar, marking it first of its session when the session differs from the last bar's.</summary>
		public void Add(Bar bar)
		{
			SessionIterator iterator = new SessionIterator(TradingHours);
			iterator.GetNextSession(bar.Time, true);
			DateTime session = iterator.ActualSessionBegin;
			bool first = List.Count == 0 || session != lastSessionBegin;
			lastSessionBegin = session;
			List.Add(bar);
			FirstOfSession.Add(first);
		}

		private DateTime lastSessionBegin;
	}

	/// <summary>One weekly session of a trading-hours template, times as HHmm in the template's zone.</summary>
	public class Session
	{
		public DayOfWeek BeginDay { get; set; }
		public int BeginTime { get; set; }
		public DayOfWeek EndDay { get; set; }
		public int EndTime { get; set; }
	}

	public class TradingHours
	{
		public string Name { get; set; }
		public TimeZoneInfo TimeZoneInfo { get; set; }
		public List<Session> Sessions { get; } = new List<Session>();

		private static readonly Dictionary<string, TradingHours> templates = new Dictionary<string, TradingHours>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The stand-in's templates: an overnight futures week, its regular day session, and around the clock.</summary>
		static TradingHours()
		{
			TimeZoneInfo central = TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time");
			TradingHours eth = new TradingHours { Name = "CME US Index Futures ETH", TimeZoneInfo = central };
			TradingHours rth = new TradingHours { Name = "CME US Index Futures RTH", TimeZoneInfo = central };
			TradingHours always = new TradingHours { Name = "Default 24 x 7", TimeZoneInfo = TimeZoneInfo.Utc };
			for (DayOfWeek day = DayOfWeek.Monday; day <= DayOfWeek.Friday; day++)
			{
				eth.Sessions.Add(new Session { BeginDay = day - 1, BeginTime = 1700, EndDay = day, EndTime = 1600 });
				rth.Sessions.Add(new Session { BeginDay = day, BeginTime = 830, EndDay = day, EndTime = 1515 });
			}
			for (DayOfWeek day = DayOfWeek.Sunday; day <= DayOfWeek.Saturday; day++)
				always.Sessions.Add(new Session { BeginDay = day, BeginTime = 0, EndDay = (DayOfWeek)(((int)day + 1) % 7), EndTime = 0 });
			foreach (TradingHours hours in new[] { eth, rth, always })
				templates[hours.Name] = hours;
		}

		public static TradingHours Get(string name)
		{
			TradingHours hours;
			if (!templates.TryGetValue(name, out hours))
				throw new ArgumentException("no trading hours template named '" + name + "'; known: " + string.Join(", ", templates.Keys));
			return hours;
		}
	}

	/// <summary>Finds the session a time falls in from the trading hours' weekly sessions; times in and out are in the platform's zone.</summary>
	public class SessionIterator
	{
		private readonly TradingHours tradingHours;

		public SessionIterator(TradingHours tradingHours) { this.tradingHours = tradingHours; }
		public SessionIterator(Bars bars) : this(bars.TradingHours) { }

		public DateTime ActualSessionBegin { get; private set; }
		public DateTime ActualSessionEnd { get; private set; }
		/// <summary>The trading day, in the exchange's zone, of the session last found: the date its session ends on.</summary>
		public DateTime ActualTradingDayExchange { get; private set; }
		/// <summary>The end of that trading day's session, in the platform's zone.</summary>
		public DateTime ActualTradingDayEndLocal { get { return ActualSessionEnd; } }

		/// <summary>A time converted between zones, of unspecified kind as the platform's times are (a UTC zone would mark it Utc).</summary>
		private static DateTime Convert(DateTime time, TimeZoneInfo from, TimeZoneInfo to) { return DateTime.SpecifyKind(TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(time, DateTimeKind.Unspecified), from, to), DateTimeKind.Unspecified); }

		/// <summary>The session (begin, end) in the exchange's zone that holds the time, or else the next one after it.</summary>
		private bool Find(DateTime time, bool includesEndTimeStamp, out DateTime begin, out DateTime end)
		{
			TimeZoneInfo zone = tradingHours.TimeZoneInfo;
			DateTime exchange = Convert(time, Core.Globals.GeneralOptions.TimeZoneInfo, zone);
			begin = end = DateTime.MaxValue;
			for (DateTime day = exchange.Date.AddDays(-7); day <= exchange.Date.AddDays(7); day = day.AddDays(1))
				foreach (Session session in tradingHours.Sessions)
				{
					if (session.BeginDay != day.DayOfWeek)
						continue;
					DateTime b = day.AddHours(session.BeginTime / 100).AddMinutes(session.BeginTime % 100);
					int span = ((int)session.EndDay - (int)session.BeginDay + 7) % 7;
					DateTime e = day.AddDays(span).AddHours(session.EndTime / 100).AddMinutes(session.EndTime % 100);
					if (e <= b)
						e = e.AddDays(7);
					bool after = includesEndTimeStamp ? e >= exchange : e > exchange;
					if (after && e < end)
					{
						begin = b;
						end = e;
					}
				}
			return end != DateTime.MaxValue;
		}

		public bool GetNextSession(DateTime time, bool includesEndTimeStamp)
		{
			DateTime begin, end;
			if (!Find(time, includesEndTimeStamp, out begin, out end))
				return false;
			ActualSessionBegin = Convert(begin, tradingHours.TimeZoneInfo, Core.Globals.GeneralOptions.TimeZoneInfo);
			ActualSessionEnd = Convert(end, tradingHours.TimeZoneInfo, Core.Globals.GeneralOptions.TimeZoneInfo);
			ActualTradingDayExchange = end.TimeOfDay == TimeSpan.Zero ? end.Date.AddDays(-1) : end.Date;
			return true;
		}

		public void CalculateTradingDay(DateTime time, bool includesEndTimeStamp) { GetNextSession(time, includesEndTimeStamp); }

		public bool IsInSession(DateTime time, bool includesEndTimeStamp, bool isIntraday)
		{
			DateTime begin, end;
			if (!Find(time, includesEndTimeStamp, out begin, out end))
				return false;
			DateTime exchange = Convert(time, Core.Globals.GeneralOptions.TimeZoneInfo, tradingHours.TimeZoneInfo);
			return includesEndTimeStamp ? exchange > begin : exchange >= begin;
		}
	}

	public enum MarketDataType { Ask, Bid, Last }

	public class MarketDataEventArgs : EventArgs
	{
		public MarketDataType MarketDataType { get; set; }
		public double Price { get; set; }
		public DateTime Time { get; set; }
	}
}
