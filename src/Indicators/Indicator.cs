//This namespace holds Indicators in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// Partial indicator base: every indicator derives from it, and the strategy and column bases
	/// forward their factory methods to a hidden instance of it.
	/// </summary>
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		/// <summary>
		/// Convenience overload that omits the input series. It takes the same 23 settings as the
		/// overload below and returns whatever that overload returns, so both calls give the same
		/// instance for the same settings.
		/// </summary>
		public RalbeZo.LT_NMonthly_VWAP LT_NMonthly_VWAP(ltResetPeriodVWAPNM resetPeriod, ltSessionTypeVWAPNM sessionType, ltBandTypeVWAPNM bandType, ltDataInputVWAPNM dataInput, int barPeriod, ltCalcModeVWAPNM calcMode, ltTimeZonesVWAPNM customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			// Input is the series the calling script itself runs on, so the result is computed
			// from the caller's own data. The settings are passed on in unchanged order.
			return LT_NMonthly_VWAP(Input, resetPeriod, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}

		/// <summary>
		/// The settings are positional, so callers must give them in exactly this order. Swapping
		/// two doubles of the same type, such as multiplierSD1 and multiplierRSD1, still compiles
		/// but configures the wrong band.
		/// </summary>
		public RalbeZo.LT_NMonthly_VWAP LT_NMonthly_VWAP(ISeries<double> input, ltResetPeriodVWAPNM resetPeriod, ltSessionTypeVWAPNM sessionType, ltBandTypeVWAPNM bandType, ltDataInputVWAPNM dataInput, int barPeriod, ltCalcModeVWAPNM calcMode, ltTimeZonesVWAPNM customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			// CacheIndicator looks for an existing LT_NMonthly_VWAP on the same input whose
			// settings equal the values in this array. If it finds one, it returns that instance
			// and does not run the lambda. Otherwise it creates a new instance and the lambda sets
			// it up. For example, two calls that differ only in multiplierSD2 (2.0 versus 2.5)
			// give two separate instances, while two identical calls share one.
			return CacheIndicator<RalbeZo.LT_NMonthly_VWAP>(input,
				new object[] { resetPeriod, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3 },
				indicator =>
				{
					// These assignments follow the same order as the array above. When a setting
					// is added or removed, change the parameter lists, the array and this block
					// together, or the cache comparison and the configured properties fall out of
					// step. ResetPeriod exists only in this family.
					indicator.ResetPeriod = resetPeriod;
					indicator.SessionType = sessionType;
					indicator.BandType = bandType;
					indicator.DataInput = dataInput;
					indicator.BarPeriod = barPeriod;
					indicator.CalcMode = calcMode;
					// The time-zone choice is copied as an enum value. It is not used to convert
					// the session strings at this point.
					indicator.CustomTZSelector = customTZSelector;
					// The custom session start and end are passed as raw strings. Nothing here
					// parses or checks them, so an empty or malformed value reaches the indicator
					// as it is.
					indicator.S_CustomSessionStart = s_CustomSessionStart;
					indicator.S_CustomSessionEnd = s_CustomSessionEnd;
					// All twelve multipliers are copied with no range check at this level, so a
					// zero or negative value is passed on unchanged.
					indicator.MultiplierSD1 = multiplierSD1;
					indicator.MultiplierSD2 = multiplierSD2;
					indicator.MultiplierSD3 = multiplierSD3;
					indicator.MultiplierRSD1 = multiplierRSD1;
					indicator.MultiplierRSD2 = multiplierRSD2;
					indicator.MultiplierRSD3 = multiplierRSD3;
					indicator.MultiplierRMAD1 = multiplierRMAD1;
					indicator.MultiplierRMAD2 = multiplierRMAD2;
					indicator.MultiplierRMAD3 = multiplierRMAD3;
					indicator.MultiplierQR1 = multiplierQR1;
					indicator.MultiplierQR2 = multiplierQR2;
					indicator.MultiplierQR3 = multiplierQR3;
					// This family takes RangePeriod2 and RangePeriod3, whereas the rolling family
					// below takes RangePeriod1 and RangePeriod2.
					indicator.RangePeriod2 = rangePeriod2;
					indicator.RangePeriod3 = rangePeriod3;
				});
		}

		/// <summary>
		/// The weekly factory takes the same settings as the NMonthly one except resetPeriod,
		/// giving 22 parameters. Its enum types end in W and cannot be swapped for the NM, D, M or
		/// R enums.
		/// </summary>
		public RalbeZo.LT_Current_Week_VWAP LT_Current_Week_VWAP(ltSessionTypeVWAPW sessionType, ltBandTypeVWAPW bandType, ltDataInputVWAPW dataInput, int barPeriod, ltCalcModeVWAPW calcMode, ltTimeZonesVWAPW customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			// Uses the caller's own Input series, in the same way as the other no-input overloads.
			return LT_Current_Week_VWAP(Input, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}

		/// <summary>
		/// This is the explicit-series form. Pass a different ISeries&lt;double&gt; here to base
		/// the indicator on something other than the caller's input.
		/// </summary>
		public RalbeZo.LT_Current_Week_VWAP LT_Current_Week_VWAP(ISeries<double> input, ltSessionTypeVWAPW sessionType, ltBandTypeVWAPW bandType, ltDataInputVWAPW dataInput, int barPeriod, ltCalcModeVWAPW calcMode, ltTimeZonesVWAPW customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			// These instances are cached apart from the NMonthly ones because the generic type
			// differs, even when every shared setting is equal.
			return CacheIndicator<RalbeZo.LT_Current_Week_VWAP>(input,
				new object[] { sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3 },
				indicator =>
				{
					// No ResetPeriod is set here. The array and this block each hold 22 entries
					// and must stay aligned.
					indicator.SessionType = sessionType;
					indicator.BandType = bandType;
					indicator.DataInput = dataInput;
					indicator.BarPeriod = barPeriod;
					indicator.CalcMode = calcMode;
					// Each family has its own time-zone enum type, so a value chosen for one
					// family cannot be passed to another without conversion.
					indicator.CustomTZSelector = customTZSelector;
					indicator.S_CustomSessionStart = s_CustomSessionStart;
					indicator.S_CustomSessionEnd = s_CustomSessionEnd;
					indicator.MultiplierSD1 = multiplierSD1;
					indicator.MultiplierSD2 = multiplierSD2;
					indicator.MultiplierSD3 = multiplierSD3;
					indicator.MultiplierRSD1 = multiplierRSD1;
					indicator.MultiplierRSD2 = multiplierRSD2;
					indicator.MultiplierRSD3 = multiplierRSD3;
					indicator.MultiplierRMAD1 = multiplierRMAD1;
					indicator.MultiplierRMAD2 = multiplierRMAD2;
					indicator.MultiplierRMAD3 = multiplierRMAD3;
					indicator.MultiplierQR1 = multiplierQR1;
					indicator.MultiplierQR2 = multiplierQR2;
					indicator.MultiplierQR3 = multiplierQR3;
					indicator.RangePeriod2 = rangePeriod2;
					indicator.RangePeriod3 = rangePeriod3;
				});
		}

		/// <summary>
		/// The method name reads LT_Current_Day_VWAP, but the method returns and caches
		/// RalbeZo.RalbeZo_Day_VWAP. Searching for a type named after the method will not find it.
		/// </summary>
		public RalbeZo.RalbeZo_Day_VWAP LT_Current_Day_VWAP(ltSessionTypeVWAPD sessionType, ltBandTypeVWAPD bandType, ltDataInputVWAPD dataInput, int barPeriod, ltCalcModeVWAPD calcMode, ltTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			// Forwards to the series overload with Input, keeping all 22 settings in order.
			return LT_Current_Day_VWAP(Input, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}

		public RalbeZo.RalbeZo_Day_VWAP LT_Current_Day_VWAP(ISeries<double> input, ltSessionTypeVWAPD sessionType, ltBandTypeVWAPD bandType, ltDataInputVWAPD dataInput, int barPeriod, ltCalcModeVWAPD calcMode, ltTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			// The cache lookup is keyed on RalbeZo_Day_VWAP, the same type this method returns,
			// with the same 22-value array as the weekly family.
			return CacheIndicator<RalbeZo.RalbeZo_Day_VWAP>(input,
				new object[] { sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3 },
				indicator =>
				{
					// The property assignments match the weekly family one for one, but they use
					// the D-suffixed enum types.
					indicator.SessionType = sessionType;
					indicator.BandType = bandType;
					indicator.DataInput = dataInput;
					indicator.BarPeriod = barPeriod;
					indicator.CalcMode = calcMode;
					indicator.CustomTZSelector = customTZSelector;
					indicator.S_CustomSessionStart = s_CustomSessionStart;
					indicator.S_CustomSessionEnd = s_CustomSessionEnd;
					indicator.MultiplierSD1 = multiplierSD1;
					indicator.MultiplierSD2 = multiplierSD2;
					indicator.MultiplierSD3 = multiplierSD3;
					indicator.MultiplierRSD1 = multiplierRSD1;
					indicator.MultiplierRSD2 = multiplierRSD2;
					indicator.MultiplierRSD3 = multiplierRSD3;
					indicator.MultiplierRMAD1 = multiplierRMAD1;
					indicator.MultiplierRMAD2 = multiplierRMAD2;
					indicator.MultiplierRMAD3 = multiplierRMAD3;
					indicator.MultiplierQR1 = multiplierQR1;
					indicator.MultiplierQR2 = multiplierQR2;
					indicator.MultiplierQR3 = multiplierQR3;
					indicator.RangePeriod2 = rangePeriod2;
					indicator.RangePeriod3 = rangePeriod3;
				});
		}

		/// <summary>
		/// The monthly factory has the same 22-setting shape as the weekly and daily ones, with
		/// enum types ending in M.
		/// </summary>
		public RalbeZo.LT_Current_Month_VWAP LT_Current_Month_VWAP(ltSessionTypeVWAPM sessionType, ltBandTypeVWAPM bandType, ltDataInputVWAPM dataInput, int barPeriod, ltCalcModeVWAPM calcMode, ltTimeZonesVWAPM customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			// Passes the caller's Input to the overload below.
			return LT_Current_Month_VWAP(Input, sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3);
		}

		public RalbeZo.LT_Current_Month_VWAP LT_Current_Month_VWAP(ISeries<double> input, ltSessionTypeVWAPM sessionType, ltBandTypeVWAPM bandType, ltDataInputVWAPM dataInput, int barPeriod, ltCalcModeVWAPM calcMode, ltTimeZonesVWAPM customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod2, int rangePeriod3)
		{
			// Apart from the type and the M-suffixed enums, this body matches the weekly and daily
			// ones. A change to one family's setting list usually has to be repeated in the other
			// two.
			return CacheIndicator<RalbeZo.LT_Current_Month_VWAP>(input,
				new object[] { sessionType, bandType, dataInput, barPeriod, calcMode, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod2, rangePeriod3 },
				indicator =>
				{
					indicator.SessionType = sessionType;
					indicator.BandType = bandType;
					indicator.DataInput = dataInput;
					indicator.BarPeriod = barPeriod;
					indicator.CalcMode = calcMode;
					indicator.CustomTZSelector = customTZSelector;
					indicator.S_CustomSessionStart = s_CustomSessionStart;
					indicator.S_CustomSessionEnd = s_CustomSessionEnd;
					indicator.MultiplierSD1 = multiplierSD1;
					indicator.MultiplierSD2 = multiplierSD2;
					indicator.MultiplierSD3 = multiplierSD3;
					indicator.MultiplierRSD1 = multiplierRSD1;
					indicator.MultiplierRSD2 = multiplierRSD2;
					indicator.MultiplierRSD3 = multiplierRSD3;
					indicator.MultiplierRMAD1 = multiplierRMAD1;
					indicator.MultiplierRMAD2 = multiplierRMAD2;
					indicator.MultiplierRMAD3 = multiplierRMAD3;
					indicator.MultiplierQR1 = multiplierQR1;
					indicator.MultiplierQR2 = multiplierQR2;
					indicator.MultiplierQR3 = multiplierQR3;
					indicator.RangePeriod2 = rangePeriod2;
					indicator.RangePeriod3 = rangePeriod3;
				});
		}

		/// <summary>
		/// The rolling factory has 20 settings. rollingPeriod takes the place of dataInput,
		/// barPeriod and calcMode, and its range periods are numbered 1 and 2 instead of 2 and 3.
		/// </summary>
		public RalbeZo.LT_Rolling_VWAP LT_Rolling_VWAP(ltSessionTypeVWAPR sessionType, ltBandTypeVWAPR bandType, int rollingPeriod, ltTimeZonesVWAPR customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod1, int rangePeriod2)
		{
			// Forwards with Input, the same as the other no-input overloads.
			return LT_Rolling_VWAP(Input, sessionType, bandType, rollingPeriod, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod1, rangePeriod2);
		}

		public RalbeZo.LT_Rolling_VWAP LT_Rolling_VWAP(ISeries<double> input, ltSessionTypeVWAPR sessionType, ltBandTypeVWAPR bandType, int rollingPeriod, ltTimeZonesVWAPR customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierRSD1, double multiplierRSD2, double multiplierRSD3, double multiplierRMAD1, double multiplierRMAD2, double multiplierRMAD3, double multiplierQR1, double multiplierQR2, double multiplierQR3, int rangePeriod1, int rangePeriod2)
		{
			// The array holds the 20 values in the same order as the assignments below. Two calls
			// match the same cached instance only when every value in it is equal.
			return CacheIndicator<RalbeZo.LT_Rolling_VWAP>(input,
				new object[] { sessionType, bandType, rollingPeriod, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierRSD1, multiplierRSD2, multiplierRSD3, multiplierRMAD1, multiplierRMAD2, multiplierRMAD3, multiplierQR1, multiplierQR2, multiplierQR3, rangePeriod1, rangePeriod2 },
				indicator =>
				{
					indicator.SessionType = sessionType;
					indicator.BandType = bandType;
					// RollingPeriod is copied as given, and nothing here rejects zero or negative
					// values.
					indicator.RollingPeriod = rollingPeriod;
					indicator.CustomTZSelector = customTZSelector;
					indicator.S_CustomSessionStart = s_CustomSessionStart;
					indicator.S_CustomSessionEnd = s_CustomSessionEnd;
					indicator.MultiplierSD1 = multiplierSD1;
					indicator.MultiplierSD2 = multiplierSD2;
					indicator.MultiplierSD3 = multiplierSD3;
					indicator.MultiplierRSD1 = multiplierRSD1;
					indicator.MultiplierRSD2 = multiplierRSD2;
					indicator.MultiplierRSD3 = multiplierRSD3;
					indicator.MultiplierRMAD1 = multiplierRMAD1;
					indicator.MultiplierRMAD2 = multiplierRMAD2;
					indicator.MultiplierRMAD3 = multiplierRMAD3;
					indicator.MultiplierQR1 = multiplierQR1;
					indicator.MultiplierQR2 = multiplierQR2;
					indicator.MultiplierQR3 = multiplierQR3;
					// Only the rolling family sets a RangePeriod1. The other families have no such
					// property, so this line cannot be copied into them.
					indicator.RangePeriod1 = rangePeriod1;
					indicator.RangePeriod2 = rangePeriod2;
				});
		}
	}
}
