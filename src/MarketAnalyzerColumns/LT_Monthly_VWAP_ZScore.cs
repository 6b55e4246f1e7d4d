/*
 * Shows, in a market analyzer cell, the latest ZScore value of a monthly VWAP indicator built for
 * the row's instrument. OnStateChange sets the column defaults, then in DataLoaded creates the
 * indicator once from the private fields and the properties. OnMarketData copies the newest ZScore
 * into CurrentValue on each last-trade update. The custom session times sit in TimeSpan fields but
 * travel to the indicator, and to saved settings, as "HH:mm" strings, and the inner standard
 * deviation multiplier is editable.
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
	/// These numbers, not the line order, decide the order of the property-grid groups:
	/// "Algorithmic Options" (0) first, "Conditions" (60) last.
	/// </summary>
	[CategoryOrder("Standard Deviation Bands", 10)]
	[CategoryOrder("Res. Standard Deviation Bands", 15)]
	[CategoryOrder("Quarter Range Bands", 25)]
	[CategoryOrder("Res. Mean Abs. Deviation Bands", 20)]
	[CategoryOrder("Prior VWAPs", 30)]
	[CategoryOrder("Trend Filter", 35)]
	[CategoryOrder("Algorithmic Options", 0)] // Session selecting
	[CategoryOrder("Custom Session", 5)]
	[CategoryOrder("Data Series", 40)]
	[CategoryOrder("Set up", 45)]
	[CategoryOrder("Time frame", 50)]
	[CategoryOrder("Conditions", 60)]
	[CategoryOrder("Visual", 55)]
	public class LT_Monthly_VWAP_ZScore : MarketAnalyzerColumn
	{
		/// <summary>
		/// Null until DataLoaded creates the indicator; OnMarketData reads it without checking.
		/// </summary>
		private NinjaTrader.NinjaScript.Indicators.RalbeZo.LT_Current_Month_VWAP		lt_Current_Month_VWAP_0;
      
		#region Variables
	
		private	ltSessionTypeVWAPM sessionType;

        /// <summary>
        /// bandType, period (100), calcMode and every multiplier and band parameter field apart
        /// from multiplierSD1 are private and exposed by no property, so the indicator always
        /// receives their initial values; the enum fields hold the value 0.
        /// </summary>
        private	ltBandTypeVWAPM bandType;

        private int period = 100;

        private	ltCalcModeVWAPM calcMode;

		private	ltTimeZonesVWAPM customTimeZone;

        /// <summary>
        /// The S_ getters turn these defaults into "08:30" and "15:15".
        /// </summary>
        private	TimeSpan customSessionStart = new TimeSpan(8, 30, 0);

        private	TimeSpan customSessionEnd = new TimeSpan(15, 15, 0);
        
        /// <summary>
        /// Editable through MultiplierSD1; the other multipliers keep these initial values.
        /// </summary>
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

        public LT_Monthly_VWAP_ZScore()
        {
            VendorLicense("DradeZa", "SessionVWAPs", "www.vendor.example", "info@vendor.example", null);
        }
       
        protected override void OnStateChange()
		{
			
			if (State == State.SetDefaults)
			{
                Description = "";
                Name = "LT_Monthly_VWAP_ZScore";

                // OnEachTick asks for calculation on each incoming tick, not just at bar close.
                Calculate						= Calculate.OnEachTick;
				DataType						= typeof(double);
				IsEditable						= false;
				// Two decimals: a ZScore of -0.846 shows as -0.85.
				FormatDecimals					= 2;
			}
			else if (State == State.DataLoaded)
			{	
                // Built after SetDefaults so the user's choices are captured; later edits take
                // effect only when the column passes through DataLoaded again. The monthly enums
                // are required, Primary_Bars binds the indicator to the column's bars, and the
                // session times go in as strings.
                lt_Current_Month_VWAP_0 = LT_Current_Month_VWAP(sessionType, bandType, ltDataInputVWAPM.Primary_Bars, period, calcMode,
					customTimeZone, S_CustomSessionStart, S_CustomSessionEnd,
					multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3, multiplierResSD1, multiplierResSD2, multiplierResSD3, multiplierMAD1, multiplierMAD2, multiplierMAD3, bandParameter1, bandParameter2);
			}
		}
              
        protected override void OnMarketData(MarketDataEventArgs marketDataUpdate)
		{
			// Bid, ask and other market data types are ignored, so the cell changes only on
			// trades.
			if (marketDataUpdate.MarketDataType == MarketDataType.Last)
			{
				// Index 0 is the newest bar of the ZScore series.
				CurrentValue = lt_Current_Month_VWAP_0.ZScore[0];
			}
		}
    
			#region Properties

    #region Algorithmic Options

		/// <summary>
		/// RefreshProperties.All redraws every property in the grid when the session choice
		/// changes.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "Select session", Description = "Select session - ETH, RTH or Custom - for calculating the VWAP", Order = 0, GroupName = "Algorithmic Options") ]
		[RefreshProperties(RefreshProperties.All)]
		public ltSessionTypeVWAPM SessionType
		{
			get { return sessionType; }
			set { sessionType = value; }
		}

    #endregion
    #region Custom Session
     
        [NinjaScriptPropertyAttribute]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "Select time zone", Description = "Enter time zone for custom session", Order = 0, GroupName = "Custom Session")]
		public ltTimeZonesVWAPM CustomTZSelector
		{
			get { return customTimeZone; }
			set { customTimeZone = value; }
		}

        /// <summary>
        /// Browsable(false) hides it and XmlIgnore leaves it out of saved settings;
        /// S_CustomSessionStart edits and persists this field.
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
            // Pads each part to two digits: 8 h 30 min gives "08:30", and seconds are not shown.
            return string.Format("{0:D2}:{1:D2}", this.customSessionStart.Hours, this.customSessionStart.Minutes);
        }
        set
        {
            // Takes "h:mm": "9:05" stores 9 h 5 min with zero seconds. A string without a colon
            // has one element, so split[1] throws; non-numeric parts make Convert.ToInt16 throw.
            // "25:00" becomes 1 day 1 hour, read back as "01:00".
            string[] split = value.Split(new Char[]
			{
				':'
			});
            this.customSessionStart = new TimeSpan
            (Convert.ToInt16(split[0]), Convert.ToInt16(split[1]), 0);
        }
        }

		/// <summary>
		/// Same arrangement as the start time: hidden, not serialized, edited through the string
		/// below.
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
            // Same parsing as the start-time setter, with the same failures on malformed input.
            string[] split = value.Split(new Char[]
			{
				':'
			});
            this.customSessionEnd = new TimeSpan
            (Convert.ToInt16(split[0]), Convert.ToInt16(split[1]), 0);
        }
        }
		
    #endregion
    #region Standard Deviation Bands

		/// <summary>
		/// Range makes the grid reject negative values; zero passes through to the indicator
		/// unchanged.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "SD multiplier 1", Description = "Select multiplier for inner standard deviation bands", Order = 0, GroupName = "Standard Deviation Bands")]
		[Range(0, double.MaxValue)]
		public  double MultiplierSD1
		{
			get { return multiplierSD1; }
			set { multiplierSD1 = value; }
		}
        #endregion		
		#endregion
		
	}
}
