/*
 * Lets a market analyzer column call indicator factory methods directly by forwarding every call
 * to one helper indicator that the column creates and registers when it is constructed. Each
 * indicator appears as a pair of overloads. One uses the column's own Input series, and the other
 * takes an explicit series. Both pass the remaining arguments through unchanged and in the same
 * order. The column's IsDataSeriesRequired flag is copied into the helper at creation and pushed
 * to it by the property setter afterwards. Every indicator method dereferences the helper field,
 * so the constructor must have finished before any of them is called.
 */
#region Using declarations
using System.ComponentModel;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.MarketAnalyzerColumns
{
	/// <summary>
	/// Extend your market analyzer with custom columns
	/// </summary>
	public class MarketAnalyzerColumn : MarketAnalyzerColumnBase
	{
		/// <summary>
		/// The single helper that every indicator method below reaches through. It is assigned once
		/// in the constructor and shared by all calls on this column, so every indicator requested
		/// from one column is obtained from the same helper object.
		/// </summary>
		private Indicators.Indicator indicator;
		/// <summary>
		/// The base constructor runs before this body. The helper field stays null until the
		/// assignment inside the lock below completes.
		/// </summary>
		public MarketAnalyzerColumn() : base()
		{
			// The helper is built with the column's current IsDataSeriesRequired value and with
			// Parent set to this column. It is then added to the shared NinjaScripts collection
			// while holding a lock on that collection, so two columns constructed at the same
			// moment do not add to it at the same time. The field is assigned inside the Add
			// argument, so storing and registering happen in one statement.
			lock (NinjaScripts) { NinjaScripts.Add(indicator = new Indicators.Indicator { IsDataSeriesRequired = IsDataSeriesRequired, Parent = this }); }
		}
		/// <summary>
		/// Hidden from property grids. It is declared without override, so it hides the base
		/// member, and only a set made through a MarketAnalyzerColumn reference runs the setter
		/// that updates the helper.
		/// </summary>
		[Browsable(false)]
		public bool IsDataSeriesRequired
		{ 
			// Reads straight from the base class; the column keeps no separate copy of the flag.
			get { return base.IsDataSeriesRequired; }
			set 
			{ 
				// The base value is written first, then the helper, so after both assignments the
				// column and the helper hold the same value; for example, setting false leaves
				// both at false.
				base.IsDataSeriesRequired = value; 
				// Covers a set made before the constructor has assigned the helper. Such a set
				// updates only the base, and the constructor then copies that base value into the
				// new helper, so the two still end up equal.
				if (indicator != null)
					indicator.IsDataSeriesRequired = value;
			}
		}
		/// <summary>
		/// Woodies CCI
		/// </summary>
		public Indicators.WoodiesCCI WoodiesCCI(int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			// The column's own Input series is the data source. The nine settings are forwarded
			// positionally, so reordering parameters here would silently swap same-typed ints such
			// as the two side winder limits, with no compile error.
			return indicator.WoodiesCCI(Input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}
		/// <summary>
		/// Woodies CCI
		/// </summary>
		public Indicators.WoodiesCCI WoodiesCCI(ISeries<double> input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			// Same forwarding with a caller-chosen series, so the indicator can run on something
			// other than the column's input, for example another indicator's output.
			return indicator.WoodiesCCI(input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}
		/// <summary>
		/// Woodies Pivots
		/// </summary>
		public Indicators.WoodiesPivots WoodiesPivots(Indicators.HLCCalculationModeWoodie priorDayHlc, int width)
		{
			// Passes Input plus the prior-day HLC mode and the width. The width goes through as
			// given, with no range check at this level.
			return indicator.WoodiesPivots(Input, priorDayHlc, width);
		}
		/// <summary>
		/// Woodies Pivots
		/// </summary>
		public Indicators.WoodiesPivots WoodiesPivots(ISeries<double> input, Indicators.HLCCalculationModeWoodie priorDayHlc, int width)
		{
			// Explicit-series form of the pivots call; the column adds no validation of its own to
			// the mode or the width.
			return indicator.WoodiesPivots(input, priorDayHlc, width);
		}
		/// <summary>
		/// Wiseman Alligator
		/// </summary>
		public Indicators.WisemanAlligator WisemanAlligator(int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			// The jaw, teeth and lips periods come before their three offsets. All six are int and
			// forwarded by position, so interleaving periods and offsets at a call site compiles
			// and yields mismatched values.
			return indicator.WisemanAlligator(Input, jawPeriod, teethPeriod, lipsPeriod, jawOffset, teethOffset, lipsOffset);
		}
		/// <summary>
		/// Wiseman Alligator
		/// </summary>
		public Indicators.WisemanAlligator WisemanAlligator(ISeries<double> input, int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			// Explicit-series form; the six int settings keep the same period-then-offset order as
			// the Input overload.
			return indicator.WisemanAlligator(input, jawPeriod, teethPeriod, lipsPeriod, jawOffset, teethOffset, lipsOffset);
		}
		/// <summary>
		/// Wiseman Awesome Oscillator
		/// </summary>
		public Indicators.WisemanAwesomeOscillator WisemanAwesomeOscillator()
		{
			// Takes no settings, so the only choice made is the series, here the column's Input.
			return indicator.WisemanAwesomeOscillator(Input);
		}
		/// <summary>
		/// Wiseman Awesome Oscillator
		/// </summary>
		public Indicators.WisemanAwesomeOscillator WisemanAwesomeOscillator(ISeries<double> input)
		{
			// The only argument is the series, which goes to the helper as given.
			return indicator.WisemanAwesomeOscillator(input);
		}
		/// <summary>
		/// Wiseman Fractal
		/// </summary>
		public Indicators.WisemanFractal WisemanFractal(int strength, int triangleOffset)
		{
			// Strength then triangle offset, both int, forwarded untouched after the column's
			// Input.
			return indicator.WisemanFractal(Input, strength, triangleOffset);
		}
		/// <summary>
		/// Wiseman Fractal
		/// </summary>
		public Indicators.WisemanFractal WisemanFractal(ISeries<double> input, int strength, int triangleOffset)
		{
			// Explicit-series form; strength and triangle offset keep their order.
			return indicator.WisemanFractal(input, strength, triangleOffset);
		}
		/// <summary>
		/// Order Flow + - Cumulative Delta
		/// </summary>
		public Indicators.OrderFlowCumulativeDelta OrderFlowCumulativeDelta(Indicators.CumulativeDeltaType deltaType, Indicators.CumulativeDeltaPeriod period, int sizeFilter)
		{
			// The delta type and period are enum choices and the size filter is an int; all three
			// follow the column's Input unchanged.
			return indicator.OrderFlowCumulativeDelta(Input, deltaType, period, sizeFilter);
		}
		/// <summary>
		/// Order Flow + - Cumulative Delta
		/// </summary>
		public Indicators.OrderFlowCumulativeDelta OrderFlowCumulativeDelta(ISeries<double> input, Indicators.CumulativeDeltaType deltaType, Indicators.CumulativeDeltaPeriod period, int sizeFilter)
		{
			// Explicit-series form of the cumulative delta call with the same three settings.
			return indicator.OrderFlowCumulativeDelta(input, deltaType, period, sizeFilter);
		}
		/// <summary>
		/// Order Flow + - Market Depth Heat Map
		/// </summary>
		public Indicators.OrderFlowMarketDepthMap OrderFlowMarketDepthMap(Indicators.BaseVolumeRange baseRange, int maxRange, int minRange, Indicators.OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			// Seven settings follow the series: base range, maximum range, minimum range, opacity
			// distribution, depth margin, then two flags. Maximum comes before minimum in this
			// signature, so swapping the two ints at a call site still compiles.
			return indicator.OrderFlowMarketDepthMap(Input, baseRange, maxRange, minRange, opacityDistribution, depthMargin, extendLastKnown, showBidAskLine);
		}
		/// <summary>
		/// Order Flow + - Market Depth Heat Map
		/// </summary>
		public Indicators.OrderFlowMarketDepthMap OrderFlowMarketDepthMap(ISeries<double> input, Indicators.BaseVolumeRange baseRange, int maxRange, int minRange, Indicators.OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			// Explicit-series form; the same seven settings keep the maximum-before-minimum order.
			return indicator.OrderFlowMarketDepthMap(input, baseRange, maxRange, minRange, opacityDistribution, depthMargin, extendLastKnown, showBidAskLine);
		}
		/// <summary>
		/// Order Flow + - VWAP
		/// </summary>
		public Indicators.OrderFlowVWAP OrderFlowVWAP(Indicators.VWAPResolution resolution, TradingHours tradingHoursInstance, Indicators.VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			// The TradingHours instance is handed to the helper as received. The column neither
			// creates nor checks it, so a null argument passes straight through to the helper.
			return indicator.OrderFlowVWAP(Input, resolution, tradingHoursInstance, numStandardDeviations, sD1Multiplier, sD2Multiplier, sD3Multiplier);
		}
		/// <summary>
		/// Order Flow + - VWAP
		/// </summary>
		public Indicators.OrderFlowVWAP OrderFlowVWAP(ISeries<double> input, Indicators.VWAPResolution resolution, TradingHours tradingHoursInstance, Indicators.VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			// Explicit-series form; the three standard deviation multipliers are doubles forwarded
			// in the order one, two, three.
			return indicator.OrderFlowVWAP(input, resolution, tradingHoursInstance, numStandardDeviations, sD1Multiplier, sD2Multiplier, sD3Multiplier);
		}
		/// <summary>
		/// Order Flow + - Trade Detector
		/// </summary>
		public Indicators.OrderFlowTradeDetector OrderFlowTradeDetector(Indicators.TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, Indicators.TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			// Five settings follow Input: the large-volume basis, the minimum volume for a marker,
			// the maximum marker size, the marker size basis and the hover flag.
			return indicator.OrderFlowTradeDetector(Input, baseLargeVolumeOn, minimumVolumeForMarker, maximumMarkerSize, baseMarkerSizeOn, hoverValues);
		}
		/// <summary>
		/// Order Flow + - Trade Detector
		/// </summary>
		public Indicators.OrderFlowTradeDetector OrderFlowTradeDetector(ISeries<double> input, Indicators.TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, Indicators.TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			// Explicit-series form of the trade detector call with the same five settings.
			return indicator.OrderFlowTradeDetector(input, baseLargeVolumeOn, minimumVolumeForMarker, maximumMarkerSize, baseMarkerSizeOn, hoverValues);
		}
		/// <summary>
		/// LT - Current Day VWAP
		/// </summary>
		public Indicators.RalbeZo.RalbeZo_Day_VWAP LT_Current_Day_VWAP(ltSessionTypeVWAPD sessionType, ltBandTypeVWAPD bandType, ltDataInputVWAPD dataInput, int barPeriod, ltCalcModeVWAPD calcMode, ltTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			// The method name and the returned type's name differ, so searching for the type name
			// will not find this accessor. Twenty-two settings follow the series: six values for
			// session, bands, data input, bar period, calculation mode and time zone; two custom
			// session strings; twelve multipliers in four groups of three; and two range periods.
			return indicator.LT_Current_Day_VWAP(Input, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}
		/// <summary>
		/// LT - Current Day VWAP
		/// </summary>
		public Indicators.RalbeZo.RalbeZo_Day_VWAP LT_Current_Day_VWAP(ISeries<double> input, ltSessionTypeVWAPD sessionType, ltBandTypeVWAPD bandType, ltDataInputVWAPD dataInput, int barPeriod, ltCalcModeVWAPD calcMode, ltTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			// Explicit-series form. The custom session start and end strings are forwarded as
			// text, with no parsing at this level.
			return indicator.LT_Current_Day_VWAP(input, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}
		/// <summary>
		/// LT Current Month VWAP
		/// </summary>
		public Indicators.RalbeZo.LT_Current_Month_VWAP LT_Current_Month_VWAP(ltSessionTypeVWAPM sessionType, ltBandTypeVWAPM bandType, ltDataInputVWAPM dataInput, int barPeriod, ltCalcModeVWAPM calcMode, ltTimeZonesVWAPM customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			// Same twenty-two-setting layout as the day accessor, but each choice uses its own
			// enum type, so a value of a day enum cannot be passed here.
			return indicator.LT_Current_Month_VWAP(Input, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}
		/// <summary>
		/// LT Current Month VWAP
		/// </summary>
		public Indicators.RalbeZo.LT_Current_Month_VWAP LT_Current_Month_VWAP(ISeries<double> input, ltSessionTypeVWAPM sessionType, ltBandTypeVWAPM bandType, ltDataInputVWAPM dataInput, int barPeriod, ltCalcModeVWAPM calcMode, ltTimeZonesVWAPM customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			// Explicit-series form of the monthly accessor; argument order matches the Input
			// overload exactly.
			return indicator.LT_Current_Month_VWAP(input, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}
		/// <summary>
		/// LT Current Week VWAP
		/// </summary>
		public Indicators.RalbeZo.LT_Current_Week_VWAP LT_Current_Week_VWAP(ltSessionTypeVWAPW sessionType, ltBandTypeVWAPW bandType, ltDataInputVWAPW dataInput, int barPeriod, ltCalcModeVWAPW calcMode, ltTimeZonesVWAPW customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			// Weekly variant with the same twenty-two-setting layout and its own set of enum
			// types.
			return indicator.LT_Current_Week_VWAP(Input, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}
		/// <summary>
		/// LT Current Week VWAP
		/// </summary>
		public Indicators.RalbeZo.LT_Current_Week_VWAP LT_Current_Week_VWAP(ISeries<double> input, ltSessionTypeVWAPW sessionType, ltBandTypeVWAPW bandType, ltDataInputVWAPW dataInput, int barPeriod, ltCalcModeVWAPW calcMode, ltTimeZonesVWAPW customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			// Explicit-series form of the weekly accessor; argument order matches the Input
			// overload exactly.
			return indicator.LT_Current_Week_VWAP(input, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}
		/// <summary>
		/// LT - NMonthly VWAP
		/// </summary>
		public Indicators.RalbeZo.LT_NMonthly_VWAP LT_NMonthly_VWAP(ltResetPeriodVWAPNM resetPeriod, ltSessionTypeVWAPNM sessionType, ltBandTypeVWAPNM bandType, ltDataInputVWAPNM dataInput, int barPeriod, ltCalcModeVWAPNM calcMode, ltTimeZonesVWAPNM customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			// A reset period enum comes first, ahead of the session type, giving twenty-three
			// settings. The rest follow the same order as the day, week and month accessors.
			return indicator.LT_NMonthly_VWAP(Input, resetPeriod, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}
		/// <summary>
		/// LT - NMonthly VWAP
		/// </summary>
		public Indicators.RalbeZo.LT_NMonthly_VWAP LT_NMonthly_VWAP(ISeries<double> input, ltResetPeriodVWAPNM resetPeriod, ltSessionTypeVWAPNM sessionType, ltBandTypeVWAPNM bandType, ltDataInputVWAPNM dataInput, int barPeriod, ltCalcModeVWAPNM calcMode, ltTimeZonesVWAPNM customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			// Explicit-series form; the reset period stays directly after the series.
			return indicator.LT_NMonthly_VWAP(input, resetPeriod, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}
		/// <summary>
		/// LT - Rolling VWAP
		/// </summary>
		public Indicators.RalbeZo.LT_Rolling_VWAP LT_Rolling_VWAP(ltSessionTypeVWAPR sessionType, ltBandTypeVWAPR bandType, int rollingPeriod, ltTimeZonesVWAPR customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod1, int rangePeriod2)
		{
			// The rolling variant has no data input, bar period or calculation mode and takes a
			// rolling period int instead. Its two trailing range periods are named one and two,
			// where the other accessors use two and three. That gives twenty settings after the
			// series.
			return indicator.LT_Rolling_VWAP(Input, sessionType, bandType, rollingPeriod, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod1, rangePeriod2);
		}
		/// <summary>
		/// LT - Rolling VWAP
		/// </summary>
		public Indicators.RalbeZo.LT_Rolling_VWAP LT_Rolling_VWAP(ISeries<double> input, ltSessionTypeVWAPR sessionType, ltBandTypeVWAPR bandType, int rollingPeriod, ltTimeZonesVWAPR customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod1, int rangePeriod2)
		{
			// Explicit-series form of the rolling accessor; the twenty settings keep the same
			// order as the Input overload.
			return indicator.LT_Rolling_VWAP(input, sessionType, bandType, rollingPeriod, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod1, rangePeriod2);
		}
	}
}
