/*
 * Exposes indicator factory methods on a strategy by forwarding each call to one helper Indicator.
 * The constructor creates that helper, sets its parent to the strategy and registers it in the
 * shared NinjaScripts collection. Every method comes in a pair: one overload supplies base.Input,
 * the strategy's own series, and the other takes an explicit ISeries<double>. Both pass the
 * remaining arguments through unchanged and in the same order, and return whatever the helper's
 * same-named method returns. No method here computes a value or keeps state of its own, and the
 * helper always exists before any wrapper can run, because the constructor creates it.
 */
#region Using declarations
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

//This namespace holds Strategies in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Strategies
{
	/// <summary>
	/// Any class deriving from this one inherits every public wrapper below, so it can call, for
	/// example, WoodiesCCI(...) as though the method were its own.
	/// </summary>
	public class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		/// <summary>
		/// The single helper that every wrapper delegates to. It is set once in the constructor and
		/// never reassigned in this class, so all calls from one strategy instance go through the
		/// same Indicator object.
		/// </summary>
		private NinjaTrader.NinjaScript.Indicators.Indicator indicator;

		/// <summary>
		/// Runs for every Strategy instance, so each strategy gets its own helper. Setting Parent =
		/// this in the initializer links the helper back to this strategy before it is added to the
		/// collection.
		/// </summary>
		public Strategy()
		{
			// The lock makes this add wait for, and be waited on by, any other code that locks the
			// same collection. The assignment inside Add stores the same new instance in both the
			// field and the collection.
			lock (NinjaScripts)
				NinjaScripts.Add(indicator = new NinjaTrader.NinjaScript.Indicators.Indicator { Parent = this });
		}

		public NinjaTrader.NinjaScript.Indicators.WoodiesCCI WoodiesCCI(int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			// base.Input is read when this wrapper is called, so the series used is whatever input
			// the strategy has at that moment, not the one it had at construction.
			return indicator.WoodiesCCI(base.Input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}

		/// <summary>
		/// Use this overload to compute on another series, such as another indicator's output. The
		/// nine int settings follow input in the same order as the other overload, and since every
		/// one is an int, swapping period and periodEma still compiles and silently changes the
		/// result.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WoodiesCCI WoodiesCCI(ISeries<double> input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			return indicator.WoodiesCCI(input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}

		/// <summary>
		/// priorDayHlc is an HLCCalculationModeWoodie value and width is an int, so the two cannot
		/// be swapped by mistake. Both are handed on with base.Input as the series.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WoodiesPivots WoodiesPivots(NinjaTrader.NinjaScript.Indicators.HLCCalculationModeWoodie priorDayHlc, int width)
		{
			return indicator.WoodiesPivots(base.Input, priorDayHlc, width);
		}

		/// <summary>
		/// Here input takes the place of base.Input, and the call otherwise matches the overload
		/// above, so both reach the same helper method with three settings after the series.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WoodiesPivots WoodiesPivots(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.HLCCalculationModeWoodie priorDayHlc, int width)
		{
			return indicator.WoodiesPivots(input, priorDayHlc, width);
		}

		/// <summary>
		/// The three periods come before the three offsets. WisemanAlligator(13, 8, 5, 8, 5, 3)
		/// passes jawPeriod 13, teethPeriod 8, lipsPeriod 5, then jawOffset 8, teethOffset 5,
		/// lipsOffset 3. All six are int, so the compiler cannot catch a period placed where an
		/// offset belongs.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WisemanAlligator WisemanAlligator(int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			return indicator.WisemanAlligator(base.Input, jawPeriod, teethPeriod, lipsPeriod, jawOffset, teethOffset, lipsOffset);
		}

		public NinjaTrader.NinjaScript.Indicators.WisemanAlligator WisemanAlligator(ISeries<double> input, int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			return indicator.WisemanAlligator(input, jawPeriod, teethPeriod, lipsPeriod, jawOffset, teethOffset, lipsOffset);
		}

		/// <summary>
		/// Takes no settings, so the two overloads differ only in which series reaches the helper:
		/// this one passes the strategy's primary input, the other passes the given series.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WisemanAwesomeOscillator WisemanAwesomeOscillator()
		{
			return indicator.WisemanAwesomeOscillator(base.Input);
		}

		public NinjaTrader.NinjaScript.Indicators.WisemanAwesomeOscillator WisemanAwesomeOscillator(ISeries<double> input)
		{
			return indicator.WisemanAwesomeOscillator(input);
		}

		/// <summary>
		/// strength and triangleOffset are both int and pass through in that order, so reversing
		/// them compiles without complaint.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WisemanFractal WisemanFractal(int strength, int triangleOffset)
		{
			return indicator.WisemanFractal(base.Input, strength, triangleOffset);
		}

		public NinjaTrader.NinjaScript.Indicators.WisemanFractal WisemanFractal(ISeries<double> input, int strength, int triangleOffset)
		{
			return indicator.WisemanFractal(input, strength, triangleOffset);
		}

		/// <summary>
		/// deltaType and period are distinct enum types and sizeFilter is an int, so a misordered
		/// argument here fails to compile instead of changing results.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowCumulativeDelta OrderFlowCumulativeDelta(NinjaTrader.NinjaScript.Indicators.CumulativeDeltaType deltaType, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaPeriod period, int sizeFilter)
		{
			return indicator.OrderFlowCumulativeDelta(base.Input, deltaType, period, sizeFilter);
		}

		public NinjaTrader.NinjaScript.Indicators.OrderFlowCumulativeDelta OrderFlowCumulativeDelta(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaType deltaType, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaPeriod period, int sizeFilter)
		{
			return indicator.OrderFlowCumulativeDelta(input, deltaType, period, sizeFilter);
		}

		/// <summary>
		/// maxRange comes before minRange, and both are int, so reversing them compiles. The two
		/// trailing bools, extendLastKnown then showBidAskLine, are likewise interchangeable to the
		/// compiler.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowMarketDepthMap OrderFlowMarketDepthMap(NinjaTrader.NinjaScript.Indicators.BaseVolumeRange baseRange, int maxRange, int minRange, NinjaTrader.NinjaScript.Indicators.OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			return indicator.OrderFlowMarketDepthMap(base.Input, baseRange, maxRange, minRange, opacityDistribution, depthMargin, extendLastKnown, showBidAskLine);
		}

		public NinjaTrader.NinjaScript.Indicators.OrderFlowMarketDepthMap OrderFlowMarketDepthMap(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.BaseVolumeRange baseRange, int maxRange, int minRange, NinjaTrader.NinjaScript.Indicators.OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			return indicator.OrderFlowMarketDepthMap(input, baseRange, maxRange, minRange, opacityDistribution, depthMargin, extendLastKnown, showBidAskLine);
		}

		/// <summary>
		/// tradingHoursInstance is passed on as given with no check here, so a null reaches the
		/// helper unchanged. The three multipliers follow numStandardDeviations in the order SD1,
		/// SD2, SD3.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowVWAP OrderFlowVWAP(NinjaTrader.NinjaScript.Indicators.VWAPResolution resolution, NinjaTrader.Data.TradingHours tradingHoursInstance, NinjaTrader.NinjaScript.Indicators.VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			return indicator.OrderFlowVWAP(base.Input, resolution, tradingHoursInstance, numStandardDeviations, sD1Multiplier, sD2Multiplier, sD3Multiplier);
		}

		public NinjaTrader.NinjaScript.Indicators.OrderFlowVWAP OrderFlowVWAP(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.VWAPResolution resolution, NinjaTrader.Data.TradingHours tradingHoursInstance, NinjaTrader.NinjaScript.Indicators.VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			return indicator.OrderFlowVWAP(input, resolution, tradingHoursInstance, numStandardDeviations, sD1Multiplier, sD2Multiplier, sD3Multiplier);
		}

		/// <summary>
		/// minimumVolumeForMarker and maximumMarkerSize are adjacent ints between parameters of
		/// different enum types, so only those two can be swapped without a compile error.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowTradeDetector OrderFlowTradeDetector(NinjaTrader.NinjaScript.Indicators.TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, NinjaTrader.NinjaScript.Indicators.TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			return indicator.OrderFlowTradeDetector(base.Input, baseLargeVolumeOn, minimumVolumeForMarker, maximumMarkerSize, baseMarkerSizeOn, hoverValues);
		}

		/// <summary>
		/// hoverValues is the only bool and sits last. Passing input is the only difference from
		/// the overload above.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowTradeDetector OrderFlowTradeDetector(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, NinjaTrader.NinjaScript.Indicators.TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			return indicator.OrderFlowTradeDetector(input, baseLargeVolumeOn, minimumVolumeForMarker, maximumMarkerSize, baseMarkerSizeOn, hoverValues);
		}

		/// <summary>
		/// Session VWAP on the strategy's primary input. The method is named LT_Current_Day_VWAP
		/// but returns RalbeZo_Day_VWAP, so the names differ here, unlike in the other VWAP
		/// wrappers. The twelve multipliers go in four groups of three, SD, RSD, RMAD, QR, followed
		/// by rangePeriod2 and rangePeriod3. Every one is a double or an int, so a misordered
		/// argument still compiles.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.RalbeZo.RalbeZo_Day_VWAP LT_Current_Day_VWAP(ltSessionTypeVWAPD sessionType, ltBandTypeVWAPD bandType, ltDataInputVWAPD dataInput, int barPeriod, ltCalcModeVWAPD calcMode, ltTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			// s_CustomSessionStart and s_CustomSessionEnd are passed as raw strings. Nothing here
			// parses or validates them, so any format rules lie in the helper's method.
			return indicator.LT_Current_Day_VWAP(base.Input, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}

		public NinjaTrader.NinjaScript.Indicators.RalbeZo.RalbeZo_Day_VWAP LT_Current_Day_VWAP(ISeries<double> input, ltSessionTypeVWAPD sessionType, ltBandTypeVWAPD bandType, ltDataInputVWAPD dataInput, int barPeriod, ltCalcModeVWAPD calcMode, ltTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			// With the explicit input counted, the helper receives 23 arguments, the same count as
			// the base.Input overload above.
			return indicator.LT_Current_Day_VWAP(input, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}

		/// <summary>
		/// Same argument layout as LT_Current_Day_VWAP, with 22 settings after the series. Each
		/// enum parameter uses the type ending in M, so a Day enum value such as one of
		/// ltSessionTypeVWAPD does not compile here.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.RalbeZo.LT_Current_Month_VWAP LT_Current_Month_VWAP(ltSessionTypeVWAPM sessionType, ltBandTypeVWAPM bandType, ltDataInputVWAPM dataInput, int barPeriod, ltCalcModeVWAPM calcMode, ltTimeZonesVWAPM customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			return indicator.LT_Current_Month_VWAP(base.Input, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}

		public NinjaTrader.NinjaScript.Indicators.RalbeZo.LT_Current_Month_VWAP LT_Current_Month_VWAP(ISeries<double> input, ltSessionTypeVWAPM sessionType, ltBandTypeVWAPM bandType, ltDataInputVWAPM dataInput, int barPeriod, ltCalcModeVWAPM calcMode, ltTimeZonesVWAPM customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			return indicator.LT_Current_Month_VWAP(input, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}

		/// <summary>
		/// Week variant with the same 22-setting layout. Its enum parameters use the types ending
		/// in W, and the return type is LT_Current_Week_VWAP.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.RalbeZo.LT_Current_Week_VWAP LT_Current_Week_VWAP(ltSessionTypeVWAPW sessionType, ltBandTypeVWAPW bandType, ltDataInputVWAPW dataInput, int barPeriod, ltCalcModeVWAPW calcMode, ltTimeZonesVWAPW customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			return indicator.LT_Current_Week_VWAP(base.Input, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}

		public NinjaTrader.NinjaScript.Indicators.RalbeZo.LT_Current_Week_VWAP LT_Current_Week_VWAP(ISeries<double> input, ltSessionTypeVWAPW sessionType, ltBandTypeVWAPW bandType, ltDataInputVWAPW dataInput, int barPeriod, ltCalcModeVWAPW calcMode, ltTimeZonesVWAPW customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			return indicator.LT_Current_Week_VWAP(input, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}

		/// <summary>
		/// resetPeriod is added as the first setting, before sessionType. That gives 23 settings
		/// here, and 24 arguments in the helper call once base.Input is prepended. Every later
		/// argument keeps the relative order it has in the Day and Week wrappers.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.RalbeZo.LT_NMonthly_VWAP LT_NMonthly_VWAP(ltResetPeriodVWAPNM resetPeriod, ltSessionTypeVWAPNM sessionType, ltBandTypeVWAPNM bandType, ltDataInputVWAPNM dataInput, int barPeriod, ltCalcModeVWAPNM calcMode, ltTimeZonesVWAPNM customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			return indicator.LT_NMonthly_VWAP(base.Input, resetPeriod, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}

		public NinjaTrader.NinjaScript.Indicators.RalbeZo.LT_NMonthly_VWAP LT_NMonthly_VWAP(ISeries<double> input, ltResetPeriodVWAPNM resetPeriod, ltSessionTypeVWAPNM sessionType, ltBandTypeVWAPNM bandType, ltDataInputVWAPNM dataInput, int barPeriod, ltCalcModeVWAPNM calcMode, ltTimeZonesVWAPNM customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			return indicator.LT_NMonthly_VWAP(input, resetPeriod, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}

		/// <summary>
		/// Has 20 settings rather than 22. A single rollingPeriod takes the place of dataInput,
		/// barPeriod and calcMode, and the trailing ints are rangePeriod1 and rangePeriod2 instead
		/// of rangePeriod2 and rangePeriod3. Arguments copied from a Day call must therefore be
		/// re-mapped by name, not by position.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.RalbeZo.LT_Rolling_VWAP LT_Rolling_VWAP(ltSessionTypeVWAPR sessionType, ltBandTypeVWAPR bandType, int rollingPeriod, ltTimeZonesVWAPR customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod1, int rangePeriod2)
		{
			return indicator.LT_Rolling_VWAP(base.Input, sessionType, bandType, rollingPeriod, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod1, rangePeriod2);
		}

		public NinjaTrader.NinjaScript.Indicators.RalbeZo.LT_Rolling_VWAP LT_Rolling_VWAP(ISeries<double> input, ltSessionTypeVWAPR sessionType, ltBandTypeVWAPR bandType, int rollingPeriod, ltTimeZonesVWAPR customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod1, int rangePeriod2)
		{
			// Passing input first and then the same 20 settings gives the helper 21 arguments,
			// matching the base.Input overload above.
			return indicator.LT_Rolling_VWAP(input, sessionType, bandType, rollingPeriod, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod1, rangePeriod2);
		}
	}
}
