// Stand-in for the platform's stock indicators that the strategy and column bases name: classes that
// carry their settings, and the factory methods on Indicator that create, set up and cache one instance per
// input and settings as the platform does. They compute nothing here.
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// Settings-only indicator classes and their factory methods on Indicator. Each factory passes
	/// three things to CacheIndicator: its input, an object array of its arguments in parameter
	/// order, and a lambda that copies the same arguments onto the instance's properties. Adding a
	/// setting therefore means touching both the array and the lambda in the same order. The enums
	/// here declare no members, so only their zero value or an explicit cast fills them. The
	/// platform's enums name their choices.
	/// </summary>
	public enum BaseVolumeRange { }
	public enum CumulativeDeltaPeriod { }
	public enum CumulativeDeltaType { }
	public enum HLCCalculationModeWoodie { }
	public enum OpacityDistribution { }
	public enum TradeDetectorBaseLargeVolumeOn { }
	public enum TradeDetectorSizeBase { }
	public enum VWAPResolution { }
	public enum VWAPStandardDeviations { }

	public class WoodiesCCI : Indicator
	{
		public int ChopIndicatorWidth { get; set; }
		public int NeutralBars { get; set; }
		public int Period { get; set; }
		public int PeriodEma { get; set; }
		public int PeriodLinReg { get; set; }
		public int PeriodTurbo { get; set; }
		public int SideWinderLimit0 { get; set; }
		public int SideWinderLimit1 { get; set; }
		public int SideWinderWidth { get; set; }
	}

	public class WoodiesPivots : Indicator
	{
		public HLCCalculationModeWoodie PriorDayHlc { get; set; }
		public int Width { get; set; }
	}

	public class WisemanAlligator : Indicator
	{
		public int JawPeriod { get; set; }
		public int TeethPeriod { get; set; }
		public int LipsPeriod { get; set; }
		public int JawOffset { get; set; }
		public int TeethOffset { get; set; }
		public int LipsOffset { get; set; }
	}

	public class WisemanFractal : Indicator
	{
		public int Strength { get; set; }
		public int TriangleOffset { get; set; }
	}

	public class OrderFlowCumulativeDelta : Indicator
	{
		public CumulativeDeltaType DeltaType { get; set; }
		public CumulativeDeltaPeriod Period { get; set; }
		public int SizeFilter { get; set; }
	}

	public class OrderFlowMarketDepthMap : Indicator
	{
		public BaseVolumeRange BaseRange { get; set; }
		public int MaxRange { get; set; }
		public int MinRange { get; set; }
		public OpacityDistribution OpacityDistribution { get; set; }
		public int DepthMargin { get; set; }
		public bool ExtendLastKnown { get; set; }
		public bool ShowBidAskLine { get; set; }
	}

	public class OrderFlowVWAP : Indicator
	{
		public VWAPResolution Resolution { get; set; }
		public NinjaTrader.Data.TradingHours TradingHoursInstance { get; set; }
		public VWAPStandardDeviations NumStandardDeviations { get; set; }
		public double SD1Multiplier { get; set; }
		public double SD2Multiplier { get; set; }
		public double SD3Multiplier { get; set; }
	}

	public class OrderFlowTradeDetector : Indicator
	{
		public TradeDetectorBaseLargeVolumeOn BaseLargeVolumeOn { get; set; }
		public int MinimumVolumeForMarker { get; set; }
		public int MaximumMarkerSize { get; set; }
		public TradeDetectorSizeBase BaseMarkerSizeOn { get; set; }
		public bool HoverValues { get; set; }
	}

	public class WisemanAwesomeOscillator : Indicator
	{
	}

	public partial class Indicator
	{
		public WoodiesCCI WoodiesCCI(ISeries<double> input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			return CacheIndicator<WoodiesCCI>(input, new object[] { chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth }, i => { i.ChopIndicatorWidth = chopIndicatorWidth; i.NeutralBars = neutralBars; i.Period = period; i.PeriodEma = periodEma; i.PeriodLinReg = periodLinReg; i.PeriodTurbo = periodTurbo; i.SideWinderLimit0 = sideWinderLimit0; i.SideWinderLimit1 = sideWinderLimit1; i.SideWinderWidth = sideWinderWidth; });
		}

		public WoodiesPivots WoodiesPivots(ISeries<double> input, HLCCalculationModeWoodie priorDayHlc, int width)
		{
			return CacheIndicator<WoodiesPivots>(input, new object[] { priorDayHlc, width }, i => { i.PriorDayHlc = priorDayHlc; i.Width = width; });
		}

		public WisemanAlligator WisemanAlligator(ISeries<double> input, int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			return CacheIndicator<WisemanAlligator>(input, new object[] { jawPeriod, teethPeriod, lipsPeriod, jawOffset, teethOffset, lipsOffset }, i => { i.JawPeriod = jawPeriod; i.TeethPeriod = teethPeriod; i.LipsPeriod = lipsPeriod; i.JawOffset = jawOffset; i.TeethOffset = teethOffset; i.LipsOffset = lipsOffset; });
		}

		public WisemanFractal WisemanFractal(ISeries<double> input, int strength, int triangleOffset)
		{
			return CacheIndicator<WisemanFractal>(input, new object[] { strength, triangleOffset }, i => { i.Strength = strength; i.TriangleOffset = triangleOffset; });
		}

		public OrderFlowCumulativeDelta OrderFlowCumulativeDelta(ISeries<double> input, CumulativeDeltaType deltaType, CumulativeDeltaPeriod period, int sizeFilter)
		{
			return CacheIndicator<OrderFlowCumulativeDelta>(input, new object[] { deltaType, period, sizeFilter }, i => { i.DeltaType = deltaType; i.Period = period; i.SizeFilter = sizeFilter; });
		}

		public OrderFlowMarketDepthMap OrderFlowMarketDepthMap(ISeries<double> input, BaseVolumeRange baseRange, int maxRange, int minRange, OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			return CacheIndicator<OrderFlowMarketDepthMap>(input, new object[] { baseRange, maxRange, minRange, opacityDistribution, depthMargin, extendLastKnown, showBidAskLine }, i => { i.BaseRange = baseRange; i.MaxRange = maxRange; i.MinRange = minRange; i.OpacityDistribution = opacityDistribution; i.DepthMargin = depthMargin; i.ExtendLastKnown = extendLastKnown; i.ShowBidAskLine = showBidAskLine; });
		}

		public OrderFlowVWAP OrderFlowVWAP(ISeries<double> input, VWAPResolution resolution, NinjaTrader.Data.TradingHours tradingHoursInstance, VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			return CacheIndicator<OrderFlowVWAP>(input, new object[] { resolution, tradingHoursInstance, numStandardDeviations, sD1Multiplier, sD2Multiplier, sD3Multiplier }, i => { i.Resolution = resolution; i.TradingHoursInstance = tradingHoursInstance; i.NumStandardDeviations = numStandardDeviations; i.SD1Multiplier = sD1Multiplier; i.SD2Multiplier = sD2Multiplier; i.SD3Multiplier = sD3Multiplier; });
		}

		public OrderFlowTradeDetector OrderFlowTradeDetector(ISeries<double> input, TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			return CacheIndicator<OrderFlowTradeDetector>(input, new object[] { baseLargeVolumeOn, minimumVolumeForMarker, maximumMarkerSize, baseMarkerSizeOn, hoverValues }, i => { i.BaseLargeVolumeOn = baseLargeVolumeOn; i.MinimumVolumeForMarker = minimumVolumeForMarker; i.MaximumMarkerSize = maximumMarkerSize; i.BaseMarkerSizeOn = baseMarkerSizeOn; i.HoverValues = hoverValues; });
		}

		public WisemanAwesomeOscillator WisemanAwesomeOscillator(ISeries<double> input)
		{
			return CacheIndicator<WisemanAwesomeOscillator>(input, new object[0], i => { });
		}
	}
}
