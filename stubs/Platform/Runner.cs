// Stand-in for the platform's part in running scripts: it loads a script on bars through its states,
// builds the series the script asks for from the bars it is given, feeds the historical bars in time
// order, then replays the last bars as real-time ticks over a playback connection, keeping hosted
// indicators in step with the script that hosts them, and can hand a script a chart to render on.
using System;
using System.Collections.Generic;
using System.Linq;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.NinjaScript;

namespace NinjaTrader.NinjaScript
{
	public class ScriptRunner
	{
		private readonly Instrument instrument;
		private readonly List<Bar> data;
		private readonly int historicalCount;
		private readonly BarsPeriod primaryPeriod;
		/// <summary>How long one of the given bars lasts.</summary>
		private readonly TimeSpan barLength;
		private readonly List<Bars> bars = new List<Bars>();
		private readonly List<NinjaScriptBase> scripts = new List<NinjaScriptBase>();
		private State state = State.Configure;

		/// <param name="data">The bars to run on, in time order, each stamped with its end time.</param>
		/// <param name="primaryPeriod">What the given bars are, such as 1 minute.</param>
		/// <param name="realtimeBars">How many of the last bars are replayed as real-time ticks.</param>
		public ScriptRunner(Instrument instrument, IList<Bar> data, BarsPeriod primaryPeriod, int realtimeBars)
		{
			this.instrument = instrument;
			this.data = data.ToList();
			this.primaryPeriod = primaryPeriod;
			historicalCount = Math.Max(0, this.data.Count - realtimeBars);
			barLength = primaryPeriod.BarsPeriodType == BarsPeriodType.Minute ? TimeSpan.FromMinutes(primaryPeriod.Value) : TimeSpan.FromSeconds(4);
		}

		/// <summary>Called after each tick is handed on in real time, with the tick.</summary>
		public event Action<MarketDataEventArgs> Tick;

		public Bars PrimaryBars { get { return BarsFor(primaryPeriod); } }

		/// <summary>Loads the script (already past SetDefaults, with its settings) and runs it over all the bars.</summary>
		public void Run(NinjaScriptBase script)
		{
			Load(script);
			RunHistorical();
			RunRealtime();
		}

		/// <summary>Loads the script; an indicator is put on a chart of the primary bars, as when it is added to one.</summary>
		public void Load(NinjaScriptBase script)
		{
			IndicatorRenderBase onChart = script as IndicatorRenderBase;
			if (onChart != null)
			{
				onChart.ChartPanel = new ChartPanel { X = 0, Y = 0, H = 600 };
				onChart.ChartControl = new ChartControl(onChart.ChartPanel);
				onChart.ChartBars = new ChartBars { Bars = PrimaryBars };
			}
			Attach(script, null);
		}

		internal void Host(IndicatorBase indicator, ISeries<double> input)
		{
			Attach(indicator, input);
			if (state >= State.Historical)
				indicator.SetState(State.Historical);
			if (state >= State.Realtime)
			{
				indicator.SetState(State.Transition);
				indicator.SetState(State.Realtime);
			}
		}

		private void Attach(NinjaScriptBase script, ISeries<double> input)
		{
			script.Runner = this;
			script.SetState(State.Configure);
			Bars primary = input is BarsSeries<double> ? ((BarsSeries<double>)input).Bars : input is Series<double> ? ((Series<double>)input).Bars : PrimaryBars;
			script.BarsArray = new[] { primary }.Concat(script.RequestedSeries.Select(BarsFor)).ToArray();
			script.CurrentBars = script.BarsArray.Select(b => b.CurrentBar).ToArray();
			script.Times = script.BarsArray.Select(b => (ISeries<DateTime>)new BarsSeries<DateTime>(b, b.GetTime)).ToArray();
			script.Opens = script.BarsArray.Select(b => (ISeries<double>)new PriceSeries(b, b.GetOpen)).ToArray();
			script.Highs = script.BarsArray.Select(b => (ISeries<double>)new PriceSeries(b, b.GetHigh)).ToArray();
			script.Lows = script.BarsArray.Select(b => (ISeries<double>)new PriceSeries(b, b.GetLow)).ToArray();
			script.Closes = script.BarsArray.Select(b => (ISeries<double>)new PriceSeries(b, b.GetClose)).ToArray();
			script.Volumes = script.BarsArray.Select(b => (ISeries<double>)new BarsSeries<double>(b, i => b.GetVolume(i))).ToArray();
			script.Input = input ?? script.Closes[0];
			script.SetState(State.DataLoaded);
			scripts.Add(script);
		}

		private static string Key(BarsPeriod period) { return period.BarsPeriodType + " " + period.Value; }

		/// <summary>The bars of a period, built once from the historical part of the data; a tick series' bar is
		/// stamped halfway through its bar of the data, where its trades were, so it runs before that bar.</summary>
		private Bars BarsFor(BarsPeriod period)
		{
			Bars found = bars.FirstOrDefault(b => Key(b.BarsPeriod) == Key(period));
			if (found != null)
				return found;
			if (Key(period) != Key(primaryPeriod) && period.BarsPeriodType != BarsPeriodType.Tick && period.BarsPeriodType != BarsPeriodType.Minute)
				throw new NotSupportedException("the stand-in builds minute and tick series only, not " + period);
			found = new Bars(instrument, period, instrument.MasterInstrument.TradingHours);
			bars.Add(found);
			TimeSpan inside = period.BarsPeriodType == BarsPeriodType.Tick ? TimeSpan.FromTicks(barLength.Ticks / 2) : TimeSpan.Zero;
			for (int i = 0; i < historicalCount; i++)
				AddOrUpdate(found, data[i].Time - inside, data[i].Open, data[i].High, data[i].Low, data[i].Close, data[i].Volume);
			return found;
		}

		/// <summary>Where a bar of these bars holding this time ends: the next multiple of its minutes, cut at the session's end.</summary>
		private static DateTime EndOf(Bars target, DateTime time)
		{
			if (target.BarsPeriod.BarsPeriodType != BarsPeriodType.Minute)
				return time;
			long step = TimeSpan.FromMinutes(target.BarsPeriod.Value).Ticks;
			DateTime end = new DateTime((time.Ticks + step - 1) / step * step);
			SessionIterator iterator = new SessionIterator(target.TradingHours);
			iterator.GetNextSession(time, true);
			return end > iterator.ActualSessionEnd ? iterator.ActualSessionEnd : end;
		}

		/// <summary>Adds a bar, or folds the prices into the last bar if they belong to it; true for a new bar.</summary>
		private static bool AddOrUpdate(Bars target, DateTime time, double open, double high, double low, double close, long volume)
		{
			DateTime end = EndOf(target, time);
			bool isNew = target.BarsPeriod.BarsPeriodType == BarsPeriodType.Tick || target.Count == 0 || target.List[target.Count - 1].Time != end;
			if (isNew)
			{
				target.Add(new Bar { Time = end, Open = open, High = high, Low = low, Close = close, Volume = volume });
				return true;
			}
			Bar last = target.List[target.Count - 1];
			last.High = Math.Max(last.High, high);
			last.Low = Math.Min(last.Low, low);
			last.Close = close;
			last.Volume += volume;
			return false;
		}

		private void Dispatch(Bars target, bool isFirstTick, Func<NinjaScriptBase, bool> takes)
		{
			foreach (NinjaScriptBase script in scripts.ToList())
			{
				int index = Array.IndexOf(script.BarsArray, target);
				if (index < 0 || script.LicenseError != null || !takes(script))
					continue;
				script.CurrentBars = script.BarsArray.Select(b => b.CurrentBar).ToArray();
				script.BarsInProgress = index;
				script.IsFirstTickOfBar = isFirstTick;
				script.BarUpdate();
			}
		}

		private void SetState(State next)
		{
			state = next;
			foreach (NinjaScriptBase script in scripts.ToList())
				script.SetState(next);
		}

		public void RunHistorical()
		{
			SetState(State.Historical);
			var events = bars.SelectMany((b, rank) => Enumerable.Range(0, b.Count).Select(i => new { Bars = b, Index = i, Rank = rank }))
				.OrderBy(e => e.Bars.GetTime(e.Index)).ThenBy(e => e.Rank).ToList();
			foreach (var e in events)
			{
				e.Bars.CurrentBar = e.Index;
				Dispatch(e.Bars, true, s => true);
			}
		}

		/// <summary>Replays each remaining bar as four ticks (open, high, low, close) spread over the bar, its volume split among them.</summary>
		public void RunRealtime()
		{
			SetState(State.Transition);
			SetState(State.Realtime);
			instrument.Connection.PriceStatus = ConnectionStatus.Connected;
			for (int i = historicalCount; i < data.Count; i++)
			{
				Bar bar = data[i];
				double[] prices = { bar.Open, bar.High, bar.Low, bar.Close };
				for (int k = 0; k < 4; k++)
				{
					DateTime time = bar.Time - TimeSpan.FromTicks(barLength.Ticks * (3 - k) / 4);
					long volume = k < 3 ? bar.Volume / 4 : bar.Volume - 3 * (bar.Volume / 4);
					instrument.Connection.Now = time;
					foreach (Bars target in bars.ToList())
					{
						bool isNew = AddOrUpdate(target, time, prices[k], prices[k], prices[k], prices[k], volume);
						if (isNew && target.Count > 1)
						{
							target.CurrentBar = target.Count - 2;
							Dispatch(target, true, s => s.Calculate == Calculate.OnBarClose);
						}
						target.CurrentBar = target.Count - 1;
						Dispatch(target, isNew, s => s.Calculate != Calculate.OnBarClose);
					}
					MarketDataEventArgs tick = new MarketDataEventArgs { MarketDataType = MarketDataType.Last, Price = prices[k], Time = time };
					foreach (MarketAnalyzerColumnBase column in scripts.OfType<MarketAnalyzerColumnBase>().Where(c => c.LicenseError == null).ToList())
						column.MarketData(tick);
					if (Tick != null)
						Tick(tick);
				}
			}
		}

		public void Terminate() { SetState(State.Terminated); }

		/// <summary>Shows all the primary bars on the script's chart and has it render on a render target that counts the draw calls.</summary>
		public SharpDX.Direct2D1.RenderTarget Render(IndicatorRenderBase script)
		{
			Bars primary = script.BarsArray[0];
			script.ChartPanel.W = script.ChartControl.BarDistance * primary.Count + 60;
			script.ChartBars.ToIndex = primary.Count - 1;
			double min = Enumerable.Range(0, primary.Count).Min(i => primary.GetLow(i)), max = Enumerable.Range(0, primary.Count).Max(i => primary.GetHigh(i));
			SharpDX.Direct2D1.RenderTarget renderTarget = new SharpDX.Direct2D1.RenderTarget();
			script.RenderTarget = renderTarget;
			foreach (Plot plot in script.Plots)
				plot.RenderTarget = renderTarget;
			script.OnRenderTargetChanged();
			script.Render(script.ChartControl, new ChartScale(script.ChartPanel, min - 1, max + 1));
			return renderTarget;
		}
	}
}
