// Stand-in for the platform's script bases (NinjaTrader.NinjaScript and NinjaTrader.Gui.NinjaScript):
// the bars context the host sets while it drives a script, plots, alerts, sounds, draw objects and
// the licence check. The platform itself is not rebuilt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.NinjaScript
{
	public enum Calculate { OnBarClose, OnEachTick, OnPriceChange }
	public enum Priority { Low }

	/// <summary>An alert the script raised, as the platform's alerts window would list it.</summary>
	public class AlertEvent
	{
		public string Id, Message, SoundLocation;
		public Priority Priority;
		public int RearmSeconds;
		public Brush BackBrush, ForeBrush;
	}

	public abstract class NinjaScriptBase : NinjaScript
	{
		/// <summary>Where Print writes: the platform's output window.</summary>
		public static TextWriter Output = Console.Out;

		internal readonly List<BarsPeriod> RequestedSeries = new List<BarsPeriod>();
		internal ScriptRunner Runner;
		internal readonly Dictionary<string, List<KeyValuePair<ISeries<double>, IndicatorBase>>> HostedIndicators = new Dictionary<string, List<KeyValuePair<ISeries<double>, IndicatorBase>>>();

		public Calculate Calculate { get; set; }
		public MaximumBarsLookBack MaximumBarsLookBack { get; set; }
		public bool IsDataSeriesRequired { get; set; }
		public bool IsSuspendedWhileInactive { get; set; }
		public int BarsRequiredToPlot { get; set; }
		public NinjaScriptBase Parent { get; set; }
		public List<NinjaScript> NinjaScripts { get; } = new List<NinjaScript>();

		public Bars[] BarsArray { get; internal set; } = new Bars[0];
		public Bars Bars { get { return BarsArray.Length > 0 ? BarsArray[0] : null; } }
		public int[] CurrentBars { get; internal set; } = new int[0];
		public int CurrentBar { get { return CurrentBars[BarsInProgress]; } }
		public int BarsInProgress { get; internal set; }
		public bool IsFirstTickOfBar { get; internal set; }
		public bool[] IsTickReplays { get { return BarsArray.Select(bars => bars.IsTickReplay).ToArray(); } }
		public Instrument Instrument { get { return Bars == null ? null : Bars.Instrument; } }
		public ISeries<double> Input { get; internal set; }

		public ISeries<DateTime>[] Times { get; internal set; }
		public ISeries<double>[] Opens { get; internal set; }
		public ISeries<double>[] Highs { get; internal set; }
		public ISeries<double>[] Lows { get; internal set; }
		public ISeries<double>[] Closes { get; internal set; }
		public ISeries<double>[] Volumes { get; internal set; }
		public ISeries<DateTime> Time { get { return Times[BarsInProgress]; } }
		public ISeries<double> Open { get { return Opens[BarsInProgress]; } }
		public ISeries<double> High { get { return Highs[BarsInProgress]; } }
		public ISeries<double> Low { get { return Lows[BarsInProgress]; } }
		public ISeries<double> Close { get { return Closes[BarsInProgress]; } }
		public ISeries<double> Volume { get { return Volumes[BarsInProgress]; } }

		/// <summary>Set when the licence server refused this script; the host then does not run it.</summary>
		public string LicenseError { get; private set; }
		public List<AlertEvent> Alerts { get; } = new List<AlertEvent>();
		public List<string> PlayedSounds { get; } = new List<string>();
		public Dictionary<string, DrawingTools.TextFixed> DrawObjects { get; } = new Dictionary<string, DrawingTools.TextFixed>();

		protected virtual void OnBarUpdate() { }
		internal void BarUpdate() { OnBarUpdate(); }

		/// <summary>Asks for another series of bars, built by the host from the bars it is given.</summary>
		public void AddDataSeries(BarsPeriodType barsPeriodType, int value)
		{
			RequestedSeries.Add(new BarsPeriod { BarsPeriodType = barsPeriodType, Value = value });
		}

		/// <summary>The host keeps hosted scripts in step with their parent; nothing is left to catch up.</summary>
		public void Update() { }

		public void Print(object value) { Output.WriteLine(value); }

		public void Alert(string id, Priority priority, string message, string soundLocation, int rearmSeconds, Brush backBrush, Brush foreBrush)
		{
			Alerts.Add(new AlertEvent { Id = id, Priority = priority, Message = message, SoundLocation = soundLocation, RearmSeconds = rearmSeconds, BackBrush = backBrush, ForeBrush = foreBrush });
		}

		public void PlaySound(string soundLocation) { PlayedSounds.Add(soundLocation); }

		public void RemoveDrawObject(string tag) { DrawObjects.Remove(tag); }

		/// <summary>The licence server's stand-in: it refuses every script, always.</summary>
		public void VendorLicense(string vendor, string product, string url, string email, Func<bool> custom)
		{
			LicenseError = "The licence server refused " + product + " by " + vendor + " for " + GetType().Name + ": no licence.";
		}
	}

	/// <summary>A plot of an indicator: a stroke with a style and a name.</summary>
	public class Plot : Stroke
	{
		public Plot(Stroke stroke, PlotStyle plotStyle, string name) : base(stroke.Brush, stroke.DashStyleHelper, stroke.Width)
		{
			PlotStyle = plotStyle;
			Name = name;
		}

		public string Name { get; set; }
		public PlotStyle PlotStyle { get; set; }
	}

	public abstract class IndicatorBase : NinjaScriptBase
	{
		private readonly List<Series<Brush>> plotBrushes = new List<Series<Brush>>();
		private readonly List<Series<double>> values = new List<Series<double>>();

		public bool IsOverlay { get; set; }
		public bool IsAutoScale { get; set; }
		public bool ArePlotsConfigurable { get; set; }
		public int ZOrder { get; private set; }
		private readonly List<Plot> plots = new List<Plot>();
		public Plot[] Plots { get { return plots.ToArray(); } }
		/// <summary>How many bars the plots are shifted to the right on the chart.</summary>
		public int Displacement { get; set; }
		public bool IsVisible { get; set; } = true;
		public bool BuiltFromCopiedInstance { get; set; }
		public ISeries<double>[] Inputs { get { return new[] { Input }; } }

		/// <summary>One series a plot, following the primary bars; made when the bars are loaded.</summary>
		public Series<double>[] Values { get { return ValuesFor(values, () => new Series<double>(BarsArray[0], MaximumBarsLookBack.Infinite)); } }
		public Series<double> Value { get { return Values[0]; } }
		/// <summary>A brush a plot and bar, overriding the plot's own brush there.</summary>
		public Series<Brush>[] PlotBrushes { get { return ValuesFor(plotBrushes, () => new Series<Brush>(BarsArray[0], MaximumBarsLookBack.Infinite)); } }

		private T[] ValuesFor<T>(List<T> list, Func<T> create)
		{
			while (list.Count < plots.Count && BarsArray.Length > 0)
				list.Add(create());
			return list.ToArray();
		}

		public void AddPlot(Stroke stroke, PlotStyle plotStyle, string name) { plots.Add(new Plot(stroke, plotStyle, name)); }
		public void SetZOrder(int zOrder) { ZOrder = zOrder; }

		/// <summary>
		/// Hands back the hosted indicator made with the same input and parameters before, or sets up
		/// this new one with them and has the host run it in step with the script that hosts it.
		/// </summary>
		protected T CacheIndicator<T>(ISeries<double> input, object[] parameters, Action<T> setUp) where T : IndicatorBase, new()
		{
			NinjaScriptBase root = this;
			while (root.Runner == null && root.Parent != null)
				root = root.Parent;
			string key = typeof(T).FullName + "|" + string.Join("|", parameters.Select(p => Convert.ToString(p, System.Globalization.CultureInfo.InvariantCulture)));
			List<KeyValuePair<ISeries<double>, IndicatorBase>> cached;
			if (!root.HostedIndicators.TryGetValue(key, out cached))
				root.HostedIndicators[key] = cached = new List<KeyValuePair<ISeries<double>, IndicatorBase>>();
			foreach (KeyValuePair<ISeries<double>, IndicatorBase> entry in cached)
				if (entry.Key == input)
					return (T)entry.Value;
			T indicator = new T { Parent = this };
			indicator.SetState(State.SetDefaults);
			setUp(indicator);
			cached.Add(new KeyValuePair<ISeries<double>, IndicatorBase>(input, indicator));
			if (root.Runner != null)
				root.Runner.Host(indicator, input);
			return indicator;
		}
	}

	public abstract class StrategyBase : NinjaScriptBase
	{
	}

	public abstract class MarketAnalyzerColumnBase : NinjaScriptBase
	{
		public Type DataType { get; set; }
		public bool IsEditable { get; set; }
		public int FormatDecimals { get; set; }
		public double CurrentValue { get; set; }

		protected virtual void OnMarketData(MarketDataEventArgs marketDataUpdate) { }
		internal void MarketData(MarketDataEventArgs marketDataUpdate) { OnMarketData(marketDataUpdate); }
	}
}

namespace NinjaTrader.Gui.NinjaScript
{
	using NinjaTrader.NinjaScript;

	/// <summary>What the chart hands a script that draws: its control, bars, panel and render target.</summary>
	public abstract class IndicatorRenderBase : IndicatorBase
	{
		public ChartControl ChartControl { get; set; }
		public ChartBars ChartBars { get; set; }
		public ChartPanel ChartPanel { get; set; }
		public SharpDX.Direct2D1.RenderTarget RenderTarget { get; set; }

		protected virtual void OnRender(ChartControl chartControl, ChartScale chartScale) { }
		public virtual void OnRenderTargetChanged() { }
		public virtual string FormatPriceMarker(double price) { return Instrument.MasterInstrument.FormatPrice(price); }
		internal void Render(ChartControl chartControl, ChartScale chartScale) { OnRender(chartControl, chartScale); }
	}

	public abstract class StrategyRenderBase : StrategyBase
	{
	}
}
