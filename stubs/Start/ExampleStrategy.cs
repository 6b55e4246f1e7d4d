// An example strategy for the strategy base in src/Strategies/Strategy.cs, run by the start: it asks
// for the monthly VWAP through the base's wrapper, as a strategy does, and prints its values each bar.
using NinjaTrader.NinjaScript.Indicators.RalbeZo;

namespace NinjaTrader.NinjaScript.Strategies
{
	public class VwapExampleStrategy : Strategy
	{
		private LT_Current_Month_VWAP vwap;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "VwapExampleStrategy";
				Calculate = Calculate.OnBarClose;
			}
			else if (State == State.DataLoaded)
			{
				vwap = LT_Current_Month_VWAP(ltSessionTypeVWAPM.Electronic_Trading_Hours, ltBandTypeVWAPM.Standard_Deviation, ltDataInputVWAPM.Primary_Bars, 100, ltCalcModeVWAPM.CurrentMonthVWAP, ltTimeZonesVWAPM.Exchange_Time,
					"08:30", "15:15", 1, 2, 3, 1.25, 2.5, 3.75, 1.25, 2.5, 3.75, 1, 2, 3, 2, 3);
			}
		}

		protected override void OnBarUpdate()
		{
			Print(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm} close {1} month VWAP {2:F2} upper 1 {3:F2} trend {4} zscore {5:F2}",
				Time[0], Close[0], vwap.Values[0][0], vwap.Values[3][0], vwap.Trend[0], vwap.ZScore[0]));
		}
	}
}
