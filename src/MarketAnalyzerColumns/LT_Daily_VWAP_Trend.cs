/*
 * Shows, in a market analyzer cell, the latest Trend value of a daily session VWAP indicator built
 * for the row's instrument. OnStateChange sets the column defaults first, then in DataLoaded
 * creates the indicator once from the private fields and the session properties. OnMarketData
 * copies the indicator's newest Trend value into CurrentValue on each last-trade update. The
 * custom session times live in TimeSpan fields but reach the indicator, and the saved settings, as
 * "HH:mm" strings through the S_ properties.
 */
#region Using declarations

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.Gui.Chart;
#endregion

namespace NinjaTrader.NinjaScript.MarketAnalyzerColumns
{
	/// <summary>
	/// CategoryOrder sorts the property-grid groups by their number, not by the order of these
	/// lines, so "Algorithmic Options" (0) comes first and "Conditions" (60) last.
	/// </summary>
	[CategoryOrder("Res. Standard Deviation Bands", 15)]
	[CategoryOrder("Res. Mean Abs. Deviation Bands", 20)]
	[CategoryOrder("Standard Deviation Bands", 10)]
	[CategoryOrder("Quarter Range Bands", 25)]
	[CategoryOrder("Prior VWAPs", 30)]
	[CategoryOrder("Trend Filter", 35)]
	[CategoryOrder("Algorithmic Options", 0)] // Session selecting
	[CategoryOrder("Custom Session", 5)]
	[CategoryOrder("Data Series", 40)]
	[CategoryOrder("Set up", 45)]
	[CategoryOrder("Time frame", 50)]
	[CategoryOrder("Conditions", 60)]
	[CategoryOrder("Visual", 55)]
	public class LT_Daily_VWAP_Trend : MarketAnalyzerColumn
	{
		/// <summary>
		/// Assigned only in DataLoaded and read in OnMarketData, so it is null until that state has
		/// run.
		/// </summary>
		private NinjaTrader.NinjaScript.Indicators.RalbeZo.RalbeZo_Day_VWAP		lt_Current_Day_VWAP_0;
      
		#region Variables
	
	    private	ltSessionTypeVWAPD sessionType;

        /// <summary>
        /// bandType, period, calcMode and every multiplier and band parameter field have no
        /// property in this class and, being private, are only read here, so the indicator always
        /// gets their initial values; the enum fields hold the value 0.
        /// </summary>
        private	ltBandTypeVWAPD bandType;

        private int period = 50;

        private	ltCalcModeVWAPD calcMode;

		private	ltTimeZonesVWAPD customTimeZone;

        /// <summary>
        /// With these defaults the S_ getters report "08:30" and "15:15".
        /// </summary>
        private	TimeSpan customSessionStart = new TimeSpan(8, 30, 0);

        private	TimeSpan customSessionEnd = new TimeSpan(15, 15, 0);

        private	double multiplierSD1 = 1;

        private	double multiplierSD2 = 2;

        private	double multiplierSD3 = 3;

        private	double multiplierQR1 = 1.25;

        private	double multiplierQR2 = 2.5;

        private	double multiplierQR3 = 3.75;

		private	double multiplierResSD1 = 1.25;

        private	double multiplierResSD2 = 2.5;

        private	double multiplierResSD3 = 3.75;

		private double multiplierMAD1 = 1;

        private double multiplierMAD2 = 2;

        private double multiplierMAD3 = 3;

        private int bandParameter1 = 2;

        private	int bandParameter2 = 3;
        #endregion

        public LT_Daily_VWAP_Trend()
        {
            VendorLicense("DradeZa", "SessionVWAPs", "www.vendor.example", "info@vendor.example", null);
        }
       
        protected override void OnStateChange()
		{
		
			if (State == State.SetDefaults)
			{
                Description = "";
                Name = "LT_Daily_VWAP_Trend";

                // OnEachTick asks for calculation on every incoming tick rather than only when a
                // bar closes.
                Calculate						= Calculate.OnEachTick;
				DataType						= typeof(double);
				IsEditable						= false;
				// No decimal places, so any fractional Trend value is rounded for display.
				FormatDecimals					= 0;
			}
			else if (State == State.DataLoaded)
			{	
                // Built here, after SetDefaults, so the user's property values are already in
                // place when they are captured; later changes reach the indicator only when the
                // column passes through this state again. Primary_Bars ties it to the column's own
                // bar series, and the times go in as the S_ strings.
                lt_Current_Day_VWAP_0 = LT_Current_Day_VWAP(sessionType, bandType, ltDataInputVWAPD.Primary_Bars, period, calcMode,  customTimeZone, S_CustomSessionStart, S_CustomSessionEnd,
                        multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3, multiplierResSD1, multiplierResSD2, multiplierResSD3, multiplierMAD1, multiplierMAD2, multiplierMAD3, bandParameter1, bandParameter2);
			}
		}
              
        protected override void OnMarketData(MarketDataEventArgs marketDataUpdate)
		{
			// Bid, ask and other market data types are ignored and leave the cell unchanged.
			if (marketDataUpdate.MarketDataType == MarketDataType.Last)
			{
                // Index 0 is the newest bar of the indicator's Trend series.
                CurrentValue = lt_Current_Day_VWAP_0.Trend[0];
			}
		}
    
			#region Properties

#region Algorithmic Options

		/// <summary>
		/// RefreshProperties.All makes the property grid redraw every property when the session
		/// choice changes.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "Select session", Description = "Select session - ETH, RTH or Custom - for calculating the VWAP", Order = 0, GroupName = "Algorithmic Options") ]
		[RefreshProperties(RefreshProperties.All)]
		public ltSessionTypeVWAPD SessionType
		{
			get { return sessionType; }
			set { sessionType = value; }
		}

#endregion
#region Custom Session
     
        [NinjaScriptPropertyAttribute]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "Select time zone", Description = "Enter time zone for custom session", Order = 0, GroupName = "Custom Session")]
		public ltTimeZonesVWAPD CustomTZSelector
		{
			get { return customTimeZone; }
			set { customTimeZone = value; }
		}
		
        /// <summary>
        /// Hidden from the grid and skipped by XML serialization; S_CustomSessionStart edits and
        /// persists the same field.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
		public TimeSpan CustomSessionStart
		{
			get { return customSessionStart; }
			set { customSessionStart = value; }
		}
		
        [NinjaScriptPropertyAttribute]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "Custom start time (+ h:min)", Description = "Enter start time for VWAP calculation in time zone of exchange", Order = 1, GroupName = "Custom Session")]
		
        
        public string S_CustomSessionStart
        {
        get
        {
            // D2 pads each part to two digits: 8 h 30 min gives "08:30"; seconds are dropped.
            return string.Format("{0:D2}:{1:D2}", this.customSessionStart.Hours, this.customSessionStart.Minutes);
        }
        set
        {
            // Expects "h:mm": "9:05" splits into "9" and "05" and stores 9 h 5 min with zero
            // seconds. Input without a colon leaves one element, so split[1] throws; non-numeric
            // parts make Convert.ToInt16 throw. Hours above 23 roll into days: "25:00" stores 1
            // day 1 hour, which the getter then shows as "01:00".
            string[] split = value.Split(new Char[]
			{
				':'
			});
            this.customSessionStart = new TimeSpan
            (Convert.ToInt16(split[0]), Convert.ToInt16(split[1]), 0);
        }
        }

		/// <summary>
		/// Hidden and not serialized, like CustomSessionStart; the string property below carries
		/// the value.
		/// </summary>
		[Browsable(false)]
        [XmlIgnore]
		public TimeSpan CustomSessionEnd
		{
			get { return customSessionEnd; }
			set { customSessionEnd = value; }
		}

        [NinjaScriptPropertyAttribute]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "Custom end time (+ h:min)", Description = "Enter end time for VWAP calculation in time zone of exchange", Order = 2, GroupName = "Custom Session")]
		public string S_CustomSessionEnd
        {
        get
        {
			return string.Format("{0:D2}:{1:D2}", this.customSessionEnd.Hours, this.customSessionEnd.Minutes);
        }
        set
        {
            // Parsed the same way as the start time, with the same failures on missing colons or
            // non-numeric parts.
            string[] split = value.Split(new Char[]
			{
				':'
			});
            this.customSessionEnd = new TimeSpan
            (Convert.ToInt16(split[0]), Convert.ToInt16(split[1]), 0);
        }
        }
		   
#endregion
#endregion

    
	}
}
