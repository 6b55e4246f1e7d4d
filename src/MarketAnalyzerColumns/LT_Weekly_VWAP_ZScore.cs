/*
 * Fills a NinjaTrader Market Analyzer cell with the ZScore series of a current-week VWAP
 * indicator, shown with two decimals. The user sets only the session type and the custom session's
 * zone and times; all band settings are fixed private fields. When the column reaches DataLoaded,
 * it builds the indicator from these on the primary bars. Each last-trade update afterwards copies
 * the indicator's current ZScore into the cell. Session times live in TimeSpan properties and are
 * edited as "hh:mm" strings.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript.Indicators.RalbeZo;
using NinjaTrader.Gui;
#endregion

//This namespace holds Market Analyzer columns in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.MarketAnalyzerColumns
{
	/// <summary>
	/// Sorts property groups by number, smallest at the top.
	/// </summary>
	[CategoryOrderAttribute("Trend Filter", 35)]
	[CategoryOrderAttribute("Visual", 55)]
	[CategoryOrderAttribute("Data Series", 40)]
	[CategoryOrderAttribute("Time frame", 50)]
	[CategoryOrderAttribute("Set up", 45)]
	[CategoryOrderAttribute("Quarter Range Bands", 25)]
	[CategoryOrderAttribute("Res. Standard Deviation Bands", 15)]
	[CategoryOrderAttribute("Res. Mean Abs. Deviation Bands", 20)]
	[CategoryOrderAttribute("Conditions", 60)]
	[CategoryOrderAttribute("Prior VWAPs", 30)]
	[CategoryOrderAttribute("Standard Deviation Bands", 10)]
	[CategoryOrderAttribute("Custom Session", 5)]
	[CategoryOrderAttribute("Algorithmic Options", 0)]


	// This class must be made public for your column to load at NinjaTrader start up. 
	public class LT_Weekly_VWAP_ZScore : MarketAnalyzerColumn
	{
	        /// <summary>
	        /// Holds the indicator built at DataLoaded; every last-trade update reads from it.
	        /// </summary>
	        private LT_Current_Week_VWAP lt_CurrentWeekVWAP;
	        /// <summary>
	        /// Never assigned here, like calcMode, so the indicator sees default enum values for
	        /// both.
	        /// </summary>
	        private ltBandTypeVWAPW bandType;
	        private ltCalcModeVWAPW calcMode;

	        /// <summary>
	        /// Constant band and setup inputs; users of this column cannot change them.
	        /// </summary>
	        private double res_std_dev_1 = 1;
	        private double res_std_dev_2 = 2;
	        private double res_std_dev_3 = 3;
	        private double std_dev_1 = 1.25;
	        private double std_dev_2 = 2.5;
	        private double std_dev_3 = 3.75;
	        private double std_dev_4 = 1.25;
	        private double std_dev_5 = 2.5;
	        private double std_dev_6 = 3.75;
	        private double mean_abs_dev_10 = 1;
	        private double mean_abs_dev_11 = 2;
	        private double mean_abs_dev_12 = 3;
	        private int start_calc = 100;
	        private int narrow_width = 2;
	        private int wide_width = 3;

	        public LT_Weekly_VWAP_ZScore()
	        {
	        	// Triggers the platform's vendor license check at construction.
	        	VendorLicense("DradeZa", "SessionVWAPs", "www.vendor.example", "info@vendor.example", null);
	        }
	        
	        	/// <summary>
	        	/// Changing the session refreshes all properties in the grid.
	        	/// </summary>
	        	[NinjaScriptProperty]
        		[Display(ResourceType = typeof(Custom.Resource), Name = "Select session", Description = "Select session - ETH, RTH or Custom - for calculating the VWAP", GroupName = "Algorithmic Options", Order = 0)]
	        	[RefreshProperties(RefreshProperties.All)]
				public ltSessionTypeVWAPW	SessionType
				{ get; set; }

				[NinjaScriptProperty]
				[Display(ResourceType = typeof(Custom.Resource), Name = "Select time zone", Description = "Enter time zone for custom session", GroupName = "Custom Session", Order = 0)]
				public ltTimeZonesVWAPW CustomTZSelector
				{ get; set; }
				
				/// <summary>
				/// Not serialized or shown; its text form is the editable and saved one.
				/// </summary>
				[XmlIgnore]
				[Browsable(false)]
				public TimeSpan		CustomSessionStart
				{ get; set; } = new TimeSpan(8, 30, 0);
				
				[NinjaScriptProperty]
				[Display(ResourceType = typeof(Custom.Resource), Name = "Custom start time (+ h:min)", Description = "Enter start time for VWAP calculation in time zone of exchange", GroupName = "Custom Session", Order = 1)]
				public string S_CustomSessionStart
				{
					get { return string.Format("{0:D2}:{1:D2}", CustomSessionStart.Hours, CustomSessionStart.Minutes); }
					
					set
					{ 
						// Splits on ':'; "10:00" becomes 10:00:00. Without a colon, temp[1]
						// throws, and hours over 23 carry into days.
						var temp = value.Split(new char[] { ':' });
						
						CustomSessionStart = new TimeSpan(Convert.ToInt16(temp[0]), Convert.ToInt16(temp[1]), 0);
					}
				}
				
				[XmlIgnore]
				[Browsable(false)]
				public TimeSpan		CustomSessionEnd
				{ get; set; } = new TimeSpan(15, 15, 0);

				[NinjaScriptProperty]
				[Display(ResourceType = typeof(Custom.Resource), Name = "Custom end time (+ h:min)", Description = "Enter end time for VWAP calculation in time zone of exchange", GroupName = "Custom Session", Order = 2)]
				public string S_CustomSessionEnd
				{
					// "hh:mm" with two-digit padding; 15:15 yields "15:15".
					get { return string.Format("{0:D2}:{1:D2}", CustomSessionEnd.Hours, CustomSessionEnd.Minutes); }
					
					set
					{ 
						var temp = value.Split(new char[] { ':' });
						
						CustomSessionEnd = new TimeSpan(Convert.ToInt16(temp[0]), Convert.ToInt16(temp[1]), 0);
					}
				}



				protected override void OnStateChange()
				{
					if (State == State.SetDefaults)
					{
						Description									= @"";
						Name										= "LT_Weekly_VWAP_ZScore";
						Calculate									= Calculate.OnEachTick;
				        DataType                                    = typeof(double); 
						IsEditable									= false;						
				        // A z-score is fractional, so two decimals are kept.
				        FormatDecimals                              = 2;
					}
					else if (State == State.DataLoaded)
					{
				        // Created after properties are applied and data is loaded. The positional
				        // arguments must keep the indicator's parameter order.
				        lt_CurrentWeekVWAP	= LT_Current_Week_VWAP(SessionType, bandType, ltDataInputVWAPW.Primary_Bars, start_calc, calcMode, CustomTZSelector, S_CustomSessionStart, S_CustomSessionEnd,
				        res_std_dev_1, res_std_dev_2, res_std_dev_3, std_dev_1, std_dev_2, std_dev_3, std_dev_4, std_dev_5, std_dev_6, mean_abs_dev_10, mean_abs_dev_11, mean_abs_dev_12, narrow_width, wide_width);				        
					}
				}
					
				protected override void OnMarketData(MarketDataEventArgs marketDataUpdate)
				{
				    // Only trades, not bid or ask changes, update the cell.
				    if (marketDataUpdate.MarketDataType == MarketDataType.Last)
				    {
				        // Takes the ZScore value of the current bar, index 0.
				        CurrentValue	= lt_CurrentWeekVWAP.ZScore[0];			
				    }
				}
				
	}
}
