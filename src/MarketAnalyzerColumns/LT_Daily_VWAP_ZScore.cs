/*
 * Shows, in a market analyzer cell, the latest ZScore value of a daily session VWAP indicator
 * built for the row's instrument. OnStateChange sets the column defaults, then in DataLoaded
 * creates the indicator once from the private fields and the session properties. OnMarketData
 * copies the newest ZScore value into CurrentValue on each last-trade update. The custom session
 * times are kept as TimeSpan fields but reach the indicator, and saved settings, as "HH:mm"
 * strings through the S_ properties.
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
	/// The numbers, not the order of these lines, sort the groups in the property grid:
	/// "Algorithmic Options" (0) first, "Conditions" (60) last.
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
	public class LT_Daily_VWAP_ZScore : MarketAnalyzerColumn
	{
		/// <summary>
		/// Null until DataLoaded assigns it; OnMarketData depends on that having happened.
		/// </summary>
		private NinjaTrader.NinjaScript.Indicators.RalbeZo.RalbeZo_Day_VWAP		lt_Current_Day_VWAP_0;
      
		#region Variables
	
		private	ltSessionTypeVWAPD sessionType;

        /// <summary>
        /// bandType, period, calcMode and all multiplier and band parameter fields are private and
        /// exposed by no property here, so the indicator always receives their initial values; the
        /// enum fields hold the value 0.
        /// </summary>
        private	ltBandTypeVWAPD bandType;

        private int period = 50;

        private	ltCalcModeVWAPD calcMode;

		private	ltTimeZonesVWAPD customTimeZone;

        /// <summary>
        /// These defaults read back through the S_ getters as "08:30" and "15:15".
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

        public LT_Daily_VWAP_ZScore()
        {
            VendorLicense("DradeZa", "SessionVWAPs", "www.vendor.example", "info@vendor.example", null);
        }
       
        protected override void OnStateChange()
		{
			
			if (State == State.SetDefaults)
			{
                Description = "";
                Name = "LT_Daily_VWAP_ZScore";

                // OnEachTick asks for calculation on every incoming tick instead of only at bar
                // close.
                Calculate						= Calculate.OnEachTick;
				DataType						= typeof(double);
				IsEditable						= false;
				// Two decimal places: a ZScore of 1.237 shows as 1.24.
				FormatDecimals					= 2;
			}
			else if (State == State.DataLoaded)
			{	
                // Created after SetDefaults, so the property values chosen by the user are
                // captured here; editing them later has no effect until the column runs this state
                // again. Primary_Bars points the indicator at the column's own bars, and the
                // session times are passed as strings.
                lt_Current_Day_VWAP_0 = LT_Current_Day_VWAP(sessionType, bandType, ltDataInputVWAPD.Primary_Bars, period, calcMode, customTimeZone, S_CustomSessionStart, S_CustomSessionEnd,
					multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3, multiplierResSD1, multiplierResSD2, multiplierResSD3, multiplierMAD1, multiplierMAD2, multiplierMAD3, bandParameter1, bandParameter2);
			}
		}
              
        protected override void OnMarketData(MarketDataEventArgs marketDataUpdate)
		{
			// Only last-trade events refresh the cell; bid, ask and other updates leave it as it
			// was.
			if (marketDataUpdate.MarketDataType == MarketDataType.Last)
			{
				// Index 0 reads the newest bar of the ZScore series.
				CurrentValue = lt_Current_Day_VWAP_0.ZScore[0];
			}
		}
    
			#region Properties

#region Algorithmic Options

		/// <summary>
		/// RefreshProperties.All redraws the whole property grid whenever the session choice
		/// changes.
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
        /// Browsable(false) keeps this out of the grid and XmlIgnore out of saved settings;
        /// S_CustomSessionStart edits and stores the same field.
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
            // Each part is padded to two digits, so 8 h 30 min becomes "08:30"; seconds never
            // appear.
            return string.Format("{0:D2}:{1:D2}", this.customSessionStart.Hours, this.customSessionStart.Minutes);
        }
        set
        {
            // Takes "h:mm": "9:05" yields "9" and "05", stored as 9 h 5 min, seconds zero. A value
            // with no colon has one element and split[1] throws; non-numeric parts make
            // Convert.ToInt16 throw. "25:00" stores 1 day 1 hour, and the getter then returns
            // "01:00".
            string[] split = value.Split(new Char[]
			{
				':'
			});
            this.customSessionStart = new TimeSpan
            (Convert.ToInt16(split[0]), Convert.ToInt16(split[1]), 0);
        }
        }

		/// <summary>
		/// Same arrangement as CustomSessionStart: hidden, not serialized, edited through the
		/// string property.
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
            // Same parsing and same failures as the start-time setter.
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
