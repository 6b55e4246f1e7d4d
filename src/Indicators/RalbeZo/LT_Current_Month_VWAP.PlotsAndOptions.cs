/*
 * Holds the default state and the user-facing settings of an indicator that draws a monthly
 * volume-weighted average price with deviation bands, prior-month levels and alerts. Private
 * fields carry the defaults for session times, band multipliers, visibility switches, colours,
 * plot styles, sound file names and error texts, and public properties expose a subset of them to
 * the platform's property grid and to other scripts. The plot accessors bind named Series<double>
 * objects to fixed slots in Values, so callers and the drawing code read the same buffers by name.
 * Trend and ZScore call Update() before returning, so a reader gets values computed through its
 * own current bar. Custom session times are edited and saved as "hh:mm" strings, while the
 * matching TimeSpan properties are hidden and left out of XML.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using NinjaTrader.Core;
using global::NinjaTrader.Custom;
using System.Collections.Generic;
using System.Windows.Media;
#endregion

namespace NinjaTrader.NinjaScript.Indicators.RalbeZo
{
    public partial class LT_Current_Month_VWAP : Indicator
    {
        #region Private variables
        /// <summary>
        /// Every DateTime in this block, and in the later block from dateTime_19 on, starts at
        /// Globals.MinDate, which lies before any bar timestamp the platform can produce.
        /// </summary>
        private DateTime dateTime_0                     = Globals.MinDate;
        private DateTime dateTime_1                     = Globals.MinDate;
        private DateTime sessionDate3                   = Globals.MinDate;
        private DateTime dateTime_3                     = Globals.MinDate;
        private DateTime dateTime_4                     = Globals.MinDate;
        private DateTime dateTime_5                     = Globals.MinDate;
        private DateTime dateTime_6                     = Globals.MinDate;
        private DateTime dateTime_7                     = Globals.MinDate;
        private DateTime dateTime_8                     = Globals.MinDate;
        private DateTime dateTime_9                     = Globals.MinDate;
        private DateTime dateTime_10                    = Globals.MinDate;
        private DateTime dateTime_11                    = Globals.MinDate;
        private DateTime dateTime_12                    = Globals.MinDate;
        private DateTime dateTime_13                    = Globals.MinDate;

        // TradingHours
        private TimeSpan customSessionStart             = new TimeSpan(08, 30, 00);
        /// <summary>
        /// The custom window and the regular window share the same defaults, 08:30 to 15:15, so a
        /// new instance's custom session matches the regular one until the user edits it; the
        /// custom times reach these fields through S_CustomSessionStart and S_CustomSessionEnd.
        /// </summary>
        private TimeSpan customSessionEnd               = new TimeSpan(15, 15, 00);
        private TimeSpan rthSessionStart                = new TimeSpan(08, 30, 00);
        private TimeSpan rthSessionEnd                  = new TimeSpan(15, 15, 00);
        /// <summary>
        /// sessionBegin and sessionFinish both start at midnight, giving a zero-length span until
        /// they are assigned, and zero holds a zero duration.
        /// </summary>
        private TimeSpan sessionBegin                   = new TimeSpan(00, 00, 00);
        private TimeSpan sessionFinish                  = new TimeSpan(00, 00, 00);
        private TimeSpan zero                           = new TimeSpan(00, 00, 00);

        // Variables for standard deviation
        private double multiplierSD_1                   = 1.0;          // inner standard deviation
        /// <summary>
        /// The properties below accept any value from 0 upward, so nothing keeps inner, central and
        /// outer in ascending order if a user enters them out of sequence.
        /// </summary>
        private double multiplierSD_2                   = 2.0;          // central standard deviation
        private double multiplierSD_3                   = 3.0;          // outer standard deviation

        // Variables for residual standard deviation bands
        private double    multiplierRSD_1               = 1.25;         // inner residual standard deviation
        /// <summary>
        /// Each residual default is 1.25 times the matching standard deviation default: 1.25 × 1 =
        /// 1.25, 1.25 × 2 = 2.50 and 1.25 × 3 = 3.75.
        /// </summary>
        private double    multiplierRSD_2               = 2.50;         // central residual standard deviation
        private double    multiplierRSD_3               = 3.75;         // outer residual standard deviation

        // variables for residual mean absolute deviation bands
        private double    multiplierRMAD_1              = 1.25;
        /// <summary>
        /// The mean absolute deviation multipliers use the same 1.25, 2.50, 3.75 ladder as the
        /// residual standard deviation ones.
        /// </summary>
        private double    multiplierRMAD2               = 2.50;
        private double    multiplierRMAD3               = 3.75;

        // Variables for IQR bands
        private double multiplierQR1                    = 1.0;
        /// <summary>
        /// The interquartile range multipliers follow the same 1, 2, 3 steps as the standard
        /// deviation bands.
        /// </summary>
        private double multiplierQR2                    = 2.0;
        private double multiplierQR3                    = 3.0;

        /// <summary>
        /// Prior-month band multipliers are kept apart from the current-month ones, so the two sets
        /// can differ.
        /// </summary>
        private double multiplierPriorSD_1              = 1.0;
        private double multiplierPriorSD_2              = 2.0;
        private double multiplierPriorSD_3              = 3.0;

        /// <summary>
        /// barPeriod is exposed as BarPeriod, whose Range attribute rejects values below 1 at input
        /// time.
        /// </summary>
        private int barPeriod                           = 100;
        private int rangePeriod2                        = 2;
        private int rangePeriod3                        = 3;

        /// <summary>
        /// Every visibility switch defaults to true, so all plot groups, prior levels and visual
        /// alerts are on in a freshly added instance.
        /// </summary>
        private bool showVWAP                           = true;
        private bool showDevBands                       = true;
        private bool showMidbands                       = true;
        private bool bool_showResSDBands                = true;
        private bool bool_showResMeanDevBands           = true;
        private bool showPriorMonthVWAP                 = true;
        private bool showPriorValueArea                 = true;
        private bool showPriorDevBands                  = true;
        private bool bool_showPriorResSDBands           = true;
        private bool bool_showPriorResMeanDevBands      = true;
        private bool showPrior2VWAP                     = true;
        private bool showPrior3VWAP                     = true;
        private bool bool_useVisualAlerts               = true;
        private bool bool_displayAlertsLog              = true;

        /// <summary>
        /// This default selects the US Central time zone from TradingHoursClass.TimeZones.
        /// </summary>
        private TradingHoursClass.TimeZones timeZoneSelection = TradingHoursClass.TimeZones.US_Central_Standard_Time;

        /// <summary>
        /// readonly fixes only the list reference; its contents can still be added to and cleared.
        /// </summary>
        private readonly List<int> list_0               = new List<int>();

        /// <summary>
        /// Brushes here are the predefined instances from System.Windows.Media.Brushes; upper bands
        /// default to maroon and lower bands to dark slate gray.
        /// </summary>
        private Brush brushVWAP                         = Brushes.Blue;
        private Brush priorMonthVWAPBrush               = Brushes.Red;
        private Brush innerBandBrush                    = Brushes.Maroon;
        private Brush centralBandBrush                  = Brushes.Maroon;
        private Brush outerBandBrush                    = Brushes.Maroon;
        private Brush brushUpperSD_3                    = Brushes.Maroon;
        private Brush brushUpperSD_2                    = Brushes.Maroon;
        private Brush brushUpperSD_1                    = Brushes.Maroon;
        private Brush brushLowerSD_1                    = Brushes.DarkSlateGray;
        private Brush brushLowerSD_2                    = Brushes.DarkSlateGray;
        private Brush brushLowerSD_3                    = Brushes.DarkSlateGray;
        private Brush brushLowerSD_4                    = Brushes.DarkSlateGray;
        private Brush brush_SD_4                        = Brushes.Purple;
        private Brush brush_SD_5                        = Brushes.Indigo;
        private Brush brush_SD_6                        = Brushes.SandyBrown;
        private Brush brush_SD_7                        = Brushes.PeachPuff;
        private Brush brushRSD_1                        = Brushes.DarkRed;
        private Brush brushRSD_2                        = Brushes.DarkSlateGray;
        private Brush brushRSD_3                        = Brushes.DarkSlateBlue;
        private Brush alertForeBrush                    = Brushes.Red;
        private Brush alertBackBrush                    = Brushes.Black;

        /// <summary>
        /// The messages are plain instance strings and name each setup that the indicator reports
        /// as unsupported: non-price input, non-intraday bars, negative displacement, displacement
        /// on non-equidistant bars, Break EOD off, session mismatches and too little history.
        /// </summary>
        private string errorPriceData                   = "The RalbeZo_Month_VWAP only works on price data.";
        private string errorIntraday                    = "The RalbeZo_Month_VWAP can only be displayed on intraday charts.";
        private string errorNegativeDisplacement        = "The RalbeZo_Month_VWAP cannot be used with a negative displacement.";
        private string errorDisplacement                = "The RalbeZo_Month_VWAP cannot be used with a displacement on non-equidistant chart bars.";
        private string errorBreakEOD                    = "The RalbeZo_Month_VWAP cannot be used when the Break EOD data series property is unselected.";
        private string errorSessionRTH                  = "RalbeZo_Month_VWAP: You may only select the regular trading session for instruments with preset trading hours.";
        private string errorSundaySession               = "RalbeZo_Month_VWAP: The VWAP may not be calculated from fractional Sunday sessions. Please change your trading hours template.";
        private string errorSessionMismatch             = "RalbeZo_Month_VWAP: Mismatch between trading hours selected for the VWAP and the session template selected for the chart bars!";
        private string errorInsufficientData            = "RalbeZo_Month_VWAP: Insufficient historical data. Please increase the chart look back period.";

        /// <summary>
        /// Width fields hold integer line thicknesses; the VWAP default of 3 is thicker than the
        /// band defaults of 1 and 2.
        /// </summary>
        private int plot0Width                          = 3;
        private int plot1Width                          = 1;
        private int plot7Width                          = 1;
        private int plotWidthRSD                        = 2;
        private int plot13Width                         = 2;
        private int plot14Width                         = 2;
        private int labelShift                          = 10;
        private int areaOpacityUpper                    = 60;
        private int areaOpacityLower                    = 60;
        private int profilePeriod                       = 20;
        private int _alertThreshold                     = 15;

        // user defined plot parameters
        private PlotStyle plotStyle_VWAP                        = PlotStyle.Line;
        /// <summary>
        /// DashDotDot is the default dash pattern for the VWAP line, while upper bands default to
        /// solid and lower bands to dash-dot, so the two sides look different at equal colour.
        /// </summary>
        private DashStyleHelper dashStyleHelper_VWAP            = DashStyleHelper.DashDotDot;
        private PlotStyle plotStyle_SD                          = PlotStyle.Line;
        private PlotStyle plotStyle_SD_Upper                    = PlotStyle.Line;
        private DashStyleHelper dashStyleHelper_SD_Upper        = DashStyleHelper.Solid;
        private PlotStyle plotStyle_SD_Lower                    = PlotStyle.Line;
        private DashStyleHelper dashStyleHelper_SD_Lower        = DashStyleHelper.DashDot;
        private PlotStyle plotStyle_Prior                       = PlotStyle.Line;
        private DashStyleHelper dashStyleHelper_Prior           = DashStyleHelper.Solid;
        private PlotStyle plotStyle_PriorBands                  = PlotStyle.Line;
        private DashStyleHelper dashStyleHelper_PriorBands      = DashStyleHelper.DashDot;

        /// <summary>
        /// The platform's general-options time zone is copied when the instance is constructed, so
        /// a later change to that option is not seen here unless the field is assigned again.
        /// </summary>
        private TimeZoneInfo timeZoneInfo_0             = Globals.GeneralOptions.TimeZoneInfo;

        /// <summary>
        /// These arrays carry no access modifier and are therefore private; each holds instrument
        /// root names that share one trading session.
        /// </summary>
        string[]             Symbols_Index               = {"ES","NQ","RTY","YM","EMD","MES","MNQ","M2K","MYM"}; // US Index Futures (CT), CME
        string[]             Symbols_Interest            = {"UB","ZB","ZN","ZF","ZT"}; // Interest rates US (CT), CBoT
        string[]             Symbols_FX                  = {"6A","6B","6C","6E","6J","6L","6M","6N","6S"}; // FX majors (CT), CME
        string[]             Symbols_Energy              = {"CL","RB","HO","NG"}; // NYMEX (Eastern), Energy
        string[]             Symbols_Gold                = {"GC"}; // NYMEX (Eastern), Metals
        string[]             Symbols_Silver              = {"SI"}; // NYMEX (Eastern), Metals
        string[]             Symbols_Copper              = {"HG"}; // NYMEX (Eastern), Metals
        string[]             Symbols_Grains              = {"ZC","ZL","ZM","ZS","ZW"}; // CBOT (CT), Grains
        string[]             Symbols_Stoxx               = {"FDAX","FESX","FSMI"}; // EUREX (CLT), EStoxx+FDax
        string[]             Symbols_StoxxBonds          = {"FGBL","FGBM"}; // EUREX (CLT), Stoxx50/Dax Bonds
        string[]             Symbols_Nikkei              = {"TF"}; // Nikkei225 SGX (JST)
        string[]             Symbols_NikkeiYen           = {"B"}; // YenDenominated Nikkei225 CME
        /// <summary>
        /// Each placeholder array holds one element rather than none, so its Length is 1.
        /// </summary>
        string[]             Symbols_EmptyLine0          = {""}; // Space for user instrument 1
        string[]             Symbols_EmptyLine1          = {""}; // Space for user instrument 2
        string[]             Symbols_EmptyLine2          = {""}; // Space for user instrument 3
        string[]             Symbols_EmptyLine3          = {""}; // Space for user instrument 4
        string[]             Symbols_EmptyLine4          = {""}; // Space for user instrument 5
        string[]             Symbols_EmptyLine5          = {""}; // Space for user instrument 6
        string[]             Symbols_EmptyLine6          = {""}; // Space for user instrument 7
        string[]             Symbols_EmptyLine7          = {""}; // Space for user instrument 8

        /// <summary>
        /// The four holiday fields match the four slots of the holidays array below.
        /// </summary>
        DateTime     publicHoliday0              = new DateTime(2004,05,31);
        DateTime     publicHoliday1              = new DateTime(2010,05,31);
        DateTime     publicHoliday2              = new DateTime(2021, 05, 31);
        DateTime     publicHoliday3              = new DateTime(2027, 05, 31);
        
        /// <summary>
        /// A new DateTime array is filled with default(DateTime), so its slots stay at that value
        /// until assigned.
        /// </summary>
        DateTime[]   holidays                    = new DateTime[4];                    // 4 trading hours
        
        /// <summary>
        /// An array of a reference type starts with every one of its 20 entries null, so code must
        /// fill a slot before reading members from it.
        /// </summary>
        TradingHoursClass[]      tradingHoursTable           = new TradingHoursClass[20];   // user trading hours
        int          barTolerance                = 2;
        int          minutesTolerance            = 30;

        private DateTime dateTime_19                    = Globals.MinDate;
        private DateTime dateTime_20                    = Globals.MinDate;
        private DateTime dateTime_21                    = Globals.MinDate;
        private DateTime dateTime_22                    = Globals.MinDate;
        private DateTime dateTime_23                    = Globals.MinDate;
        private DateTime lowerDev2SoundRearmTime        = Globals.MinDate;
        private DateTime dateTime_24                    = Globals.MinDate;
        private DateTime dateTime_25                    = Globals.MinDate;
        private DateTime dateTime_26                    = Globals.MinDate;
        private DateTime dateTime_27                    = Globals.MinDate;
        private DateTime dateTime_28                    = Globals.MinDate;
        private DateTime dateTime_29                    = Globals.MinDate;
        private DateTime dateTime_30                    = Globals.MinDate;
        private DateTime dateTime_31                    = Globals.MinDate;
        private DateTime dateTime_32                    = Globals.MinDate;
        private DateTime dateTime_33                    = Globals.MinDate;
        private DateTime dateTime_34                    = Globals.MinDate;
        private DateTime dateTime_35                    = Globals.MinDate;
        private DateTime dateTime_36                    = Globals.MinDate;
        private DateTime dateTime_37                    = Globals.MinDate;
        private DateTime dateTime_38                    = Globals.MinDate;
        private DateTime dateTime_39                    = Globals.MinDate;

		/// <summary>
		/// pollingLimit is a 30-second span.
		/// </summary>
		TimeSpan pollingLimit       = new TimeSpan(00, 00, 30);

        /// <summary>
        /// Each alert group has its own switch, and all six default to on.
        /// </summary>
        private bool alertCurrentVWAP                   = true;
        private bool alertSDBands                       = true;
        private bool alertQRBands                       = true;
        private bool alertPriorVWAP                     = true;
        private bool alertPriorRange                    = true;
        private bool alertPriorVWAPs                    = true;

        /// <summary>
        /// The default sound names are bare file names with no folder; the upper and lower
        /// deviation names come in matching pairs, such as upperDev20M and lowerDev20M.
        /// </summary>
        private string string_28                        = "currentMonthVWAP.wav";
        private string string_29                        = "upperDev30M.wav";
        private string string_30                        = "upperDev20M.wav";
        private string string_31                        = "upperDev10M.wav";
        private string string_32                        = "lowerDev10M.wav";
        private string string_33                        = "lowerDev20M.wav";
        private string string_34                        = "lowerDev30M.wav";
        private string string_35                        = "upperDev25M.wav";
        private string string_36                        = "upperDev15M.wav";
        private string string_37                        = "upperDev05M.wav";
        private string string_38                        = "lowerDev05M.wav";
        private string string_39                        = "lowerDev15M.wav";
        private string string_40                        = "lowerDev25M.wav";
        private string string_41                        = "priorMonthVWAP.wav";
        private string string_42                        = "priorMonthVAH.wav";
        private string string_43                        = "priorMonthVAL.wav";
        private string priorMonthUD3Sound               = "priorMonthUD30.wav";
        private string string_44                        = "priorMonthUD20.wav";
        private string string_45                        = "priorMonthLD20.wav";
        private string string_46                        = "priorMonthLD30.wav";
        private string string_47                        = "prior2MonthVWAP.wav";
        private string prior3VWAPSound                  = "prior3MonthVWAP.wav";

        // Custom sound file names
        private string _currentMonthVWAP_CustomSound    = "";
        /// <summary>
        /// Custom sound names are separate fields from the default names above, one per alert
        /// level, and start as empty strings.
        /// </summary>
        private string _upperDev30_CustomSound          = "";
        private string _upperDev20_CustomSound          = "";
        private string _upperDev10_CustomSound          = "";
        private string _lowerDev10_CustomSound          = "";
        private string _lowerDev20_CustomSound          = "";
        private string _lowerDev30_CustomSound          = "";
        private string _upperDev25_CustomSound          = "";
        private string _upperDev15_CustomSound          = "";
        private string _upperDev05_CustomSound          = "";
        private string _lowerDev05_CustomSound          = "";
        private string _lowerDev15_CustomSound          = "";
        private string _lowerDev25_CustomSound          = "";
        private string _priorMonthVWAP_CustomSound      = "";
        private string _priorMonthVAH_CustomSound       = "";
        private string _priorMonthVAL_CustomSound       = "";
        private string _priorMonthUD30_CustomSound      = "";
        private string _priorMonthUD20_CustomSound      = "";
        private string _priorMonthLD20_CustomSound      = "";
        private string _priorMonthLD30_CustomSound      = "";
        private string _prior2MonthVWAP_CustomSound     = "";
        private string _prior3MonthVWAP_CustomSound     = "";

        /// <summary>
        /// Two separate lists of doubles; each starts empty.
        /// </summary>
        private List<double> list_1                     = new List<double>();
        private List<double> list_2                     = new List<double>();

        private string versionInfo                      = "v 2.2  -  December 12, 2020";
        #endregion

        #region plot properties
        /// <summary>
        /// Plots VWAP and standard deviation bands based on VWAP
        /// </summary>
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> SessionVWAP
        {
            // Values is indexed in the order the plots are added, so every index in this region
            // must stay aligned with that order or a property would return the wrong line.
            get { return Values[0]; }
        }

        /// <summary> 
        /// VWAP deviation band 3
        /// </summary>
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> UpperBand3
        {
            // Slots 1 to 6 run from the outermost upper band down to the outermost lower band:
            // UpperBand3, UpperBand2, UpperBand1, LowerBand1, LowerBand2, LowerBand3.
            get { return Values[1]; }
        }
        /// <summary>
        /// VWAP deviation band 2
        /// </summary>
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> UpperBand2
        {
            get { return Values[2]; }
        }

        /// <summary>
        /// VWAP deviation band 1
        /// </summary>
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> UpperBand1
        {
            get { return Values[3]; }
        }
        
        /// <summary>
        /// Browsable(false) hides the series from the property grid and XmlIgnore keeps it out of
        /// saved workspace and template XML; the same pair is used on each plot accessor.
        /// </summary>
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> LowerBand1
        {
            get { return Values[4]; }
        }

        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> LowerBand2
        {
            get { return Values[5]; }
        }
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> LowerBand3
        {
            get { return Values[6]; }
        }
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> UpperBand25
        {
            // Slots 7 to 12 hold the midbands in the same outside-in-outside order: 2.5, 1.5 and
            // 0.5 above, then 0.5, 1.5 and 2.5 below.
            get { return Values[7]; }
        }
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> UpperBand15
        {
            get { return Values[8]; }
        }
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> UpperBand05
        {
            get { return Values[9]; }
        }
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> LowerBand05
        {
            get { return Values[10]; }
        }
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> LowerBand15
        {
            get { return Values[11]; }
        }
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> LowerBand25
        {
            get { return Values[12]; }
        }
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> PriorMonthVWAP
        {
            // Slots 13 to 19 hold the prior-month levels: its VWAP, the value area high and low,
            // then upper deviations 3 and 2 and lower deviations 2 and 3.
            get { return Values[13]; }
        }
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> PriorMonthVAH
        {
            get { return Values[14]; }
        }
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> PriorMonthVAL
        {
            get { return Values[15]; }
        }
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> PriorMonthUpperDev3
        {
            get { return Values[16]; }
        }
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> PriorMonthUpperDev2
        {
            get { return Values[17]; }
        }
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> PriorMonthLowerDev2
        {
            get { return Values[18]; }
        }
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> PriorMonthLowerDev3
        {
            get { return Values[19]; }
        }
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> Prior2VWAP
        {
            // Slots 20 and 21 hold the VWAPs of the second and third months back, the last of the
            // plotted series.
            get { return Values[20]; }
        }
        [Browsable(false)]				
        [XmlIgnore()]
        public Series<double> Prior3VWAP
        {
            get { return Values[21]; }
        }
        [Browsable(false)]					
        [XmlIgnore()]
        public Series<double> Trend
        {
			get
			{
				// Update() makes the platform run this indicator's bar processing up to the
				// current bar before the series is handed out, so another script reading Trend
				// does not see values that lag behind its own bar.
				Update();
				return trend;
			}
        }
        
        
		[Browsable(false)]					
		[XmlIgnore()]
		public Series<double> ZScore
		{
			get
			{
				// ZScore uses the same Update()-then-return order as Trend, so its values are
				// current when another script reads them.
				Update();
				return series_26;
			}
		}
        #endregion

        #region optimization properties
        #region Algorithmic Options
        /// <summary>
        /// RefreshProperties.All makes the property grid re-read every property when the session
        /// type changes; NinjaScriptProperty makes the value a parameter of the indicator's
        /// generated call signature.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(global::NinjaTrader.Custom.Resource), Name = "Select session", Description = "Select session - ETH, RTH or Custom - for calculating the VWAP", Order = 0, GroupName = "Algorithmic Options")]
		public ltSessionTypeVWAPM SessionType
        {
			get
			{
				return sessionType;
			}
			set
			{
				sessionType = value;
			}
        }
        /// <summary>
        /// Select standard deviation bands that are based on volume-weighted variances, normalized
        /// or tick-weighted variances, normalized
        /// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(global::NinjaTrader.Custom.Resource), Name = "Band type", Description = "Select formula for calculating volatility bands", Order = 1, GroupName = "Algorithmic Options")]
		[RefreshProperties(RefreshProperties.All)]
		public ltBandTypeVWAPM BandType
		{
			// BandType, DataInput and CalcMode are plain pass-through accessors; each marks the
			// grid for a full refresh when its value changes.
			get
			{
				return bandType;
			}
			set
			{
                bandType = value;
			}
		}
        /// <summary>
        /// Input data for calculating VWAP and deviation bands
        /// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(global::NinjaTrader.Custom.Resource), Name = "Data input", Description = "Select data input for calculating VWAP and bands", Order = 2, GroupName = "Algorithmic Options")]
		[RefreshProperties(RefreshProperties.All)]
		public ltDataInputVWAPM DataInput
		{
			get
			{
				return dataInput;
			}
			set
			{
                dataInput          = value;
			}
		}
        /// <summary>
        /// Number of input ticks for each bar
        /// </summary>
		[Display(ResourceType = typeof(global::NinjaTrader.Custom.Resource), Name = "Bar period", Description = "Select bar period for tick bars", Order = 3, GroupName = "Algorithmic Options")]
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		public int BarPeriod
		{
			// BarPeriod is the bar period for tick bars and, as a NinjaScriptProperty, is also
			// passed when the indicator is called from code.
			get
			{
				return barPeriod;
			}
			set
			{
                barPeriod = value;
			}
		}
        /// <summary>
        /// Calculation mode for prior VWAPs
        /// </summary>
		[Display(ResourceType = typeof(global::NinjaTrader.Custom.Resource), Name = "Prior VWAPs", Description = "Select calculation mode for prior VWAPs", Order = 4, GroupName = "Algorithmic Options")]
		[NinjaScriptProperty]
		[RefreshProperties(RefreshProperties.All)]
		public ltCalcModeVWAPM CalcMode
		{
			get
			{
				return ltCalcModeVWAPM_0;
			}
			set
			{
                // The calculation mode for prior VWAPs is stored in ltCalcModeVWAPM_0.
                ltCalcModeVWAPM_0 = value;
			}
		}
        #endregion

        #region Custom Session
         /// <summary>
        /// Time zone input value to select a time zone for a custom session to calculate VWAP
        /// A custom session must have a start and an end time,
        /// the VWAP will be calculated from the defined starting until the defined ending time
        /// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(global::NinjaTrader.Custom.Resource), Name = "Select time zone", Description = "Enter time zone for custom session", Order = 0, GroupName = "Custom Session")]
		public ltTimeZonesVWAPM CustomTZSelector
		{
			// The selected time zone applies to the custom start and end times; it is a
			// NinjaScriptProperty, so it is part of the indicator's call signature.
			get
			{
				return customTimeZone;
			}
			set
			{
                customTimeZone = value;
			}
		}
        /// <summary>
        /// Input time for starting (or resetting) the volume weighted price calculation
        /// format "h:mm"
        /// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public TimeSpan CustomSessionStart
		{
			// The TimeSpan form is hidden and not serialized; the string property below is the one
			// the grid edits and the workspace saves.
			get
			{
				return customSessionStart;
			}
			set
			{
                customSessionStart = value;
			}
		}
		[Display(ResourceType = typeof(global::NinjaTrader.Custom.Resource), Name = "Custom start time (+ h:min)", Description = "Enter start time for VWAP calculation in time zone of exchange", Order = 1, GroupName = "Custom Session")]
		[NinjaScriptProperty]
		public string S_CustomSessionStart
		{
			get
			{
				// Only Hours and Minutes are formatted, each padded to two digits, so a span of 9
				// h 5 min reads "09:05" and any seconds are dropped.
				return string.Format("{0:D2}:{1:D2}", customSessionStart.Hours, customSessionStart.Minutes);
			}
			set
			{
				// The setter needs a colon with an integer on each side: "9:5" splits into "9" and
				// "5" and becomes 09:05:00, text after a second colon is ignored, and a missing
				// colon or non-numeric part throws.
				char[] separator = new char[1] { ':' };
				string[] stime = value.Split(separator);
                customSessionStart = new TimeSpan(Convert.ToInt16(stime[0]), Convert.ToInt16(stime[1]), 0);
			}
		}
        /// <summary>
        /// Input time for ending the volume weighted price calculation
        /// format "h:mm"
        /// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public TimeSpan CustomSessionEnd
		{
			get
			{
				return customSessionEnd;
			}
			set
			{
                customSessionEnd = value;
			}
		}
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(global::NinjaTrader.Custom.Resource), Name = "Custom end time (+ h:min)", Description = "Enter end time for VWAP calculation in time zone of exchange", Order = 2, GroupName = "Custom Session")]
		public string S_CustomSessionEnd
		{
			get
			{
				// The end time is shown in the same two-digit "hh:mm" form as the start time.
				return string.Format("{0:D2}:{1:D2}", customSessionEnd.Hours, customSessionEnd.Minutes);
			}
			set
			{
				char[] separator = new char[1] { ':' };
				string[] stime = value.Split(separator);
                // The end time is parsed by the same colon-split rule as the start time, so
                // "15:15" becomes 15:15:00.
                customSessionEnd = new TimeSpan(Convert.ToInt16(stime[0]), Convert.ToInt16(stime[1]), 0);
			}
		}

        #endregion
       
        #region Standard Deviation Bands      
        /// <summary>
        /// Range(0.0, double.MaxValue) makes the property grid refuse negative multipliers; zero is
        /// allowed.
        /// </summary>
        [Display(ResourceType = typeof(global::NinjaTrader.Custom.Resource), Name = "SD multiplier 1", Description = "Select multiplier for inner standard deviation bands", Order = 0, GroupName = "Standard Deviation Bands")]
		[NinjaScriptProperty]
		[Range(0.0, double.MaxValue)]
		public double MultiplierSD1
		{
			get
			{
				return multiplierSD_1;
			}
			set
			{
                multiplierSD_1 = value;
			}
		}
        /// <summary>
        /// Multiplier determining the distance of the central standard deviation bands to the 
        /// volume weighted average price
        /// </summary>
		[NinjaScriptProperty]
		[Range(0.0, double.MaxValue)]
		[Display(ResourceType = typeof(global::NinjaTrader.Custom.Resource), Name = "SD multiplier 2", Description = "Select multiplier for central standard deviation bands", Order = 1, GroupName = "Standard Deviation Bands")]
		public double MultiplierSD2
		{
			get
			{
				return multiplierSD_2;
			}
			set
			{
                multiplierSD_2 = value;
			}
		}
        /// <summary>
        /// Multiplier determining the distance of the outer standard deviation  bands to the 
        /// volume weighted average price
        /// </summary>
		[Display(ResourceType = typeof(global::NinjaTrader.Custom.Resource), Name = "SD multiplier 3", Description = "Select multiplier for outer standard deviation bands", Order = 2, GroupName = "Standard Deviation Bands")]
		[Range(0.0, double.MaxValue)]
		[NinjaScriptProperty]
		public double MultiplierSD3
		{
			get
			{
				return multiplierSD_3;
			}
			set
			{
                multiplierSD_3 = value;
			}
		}
        #endregion


        #region Res. Standard Deviation Bands
        /// <summary>
        /// The residual multipliers use the same non-negative Range as the standard deviation
        /// multipliers, so zero is allowed here too.
        /// </summary>
        [Display(ResourceType = typeof(global::NinjaTrader.Custom.Resource), Name = "RSD multiplier 1", Description = "Select multiplier for inner residual standard deviation bands", Order = 0, GroupName = "Res. Standard Deviation Bands")]
		[Range(0.0, double.MaxValue)]
		[NinjaScriptProperty]
		public double MultiplierRSD1
		{
			get
			{
				return multiplierRSD_1;
			}
			set
			{
                multiplierRSD_1 = value;
			}
		}
        /// <summary> 
        /// Distance of the central standard deviation residual price bands from the 
        /// volume weighted average price, in standard deviations
        /// </summary>
		[Display(ResourceType = typeof(global::NinjaTrader.Custom.Resource), Name = "RSD multiplier 2", Description = "Select multiplier for central residual standard deviation bands", Order = 1, GroupName = "Res. Standard Deviation Bands")]
		[NinjaScriptProperty]
		[Range(0.0, double.MaxValue)]
		public double MultiplierRSD2
		{
			get
			{
				return multiplierRSD_2;
			}
			set
			{
                multiplierRSD_2 = value;
			}
		}
        /// <summary>
        /// Distance of the outer standard deviation residual price bands from the 
        /// volume weighted average price, in standard deviations
        /// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(global::NinjaTrader.Custom.Resource), Name = "RSD multiplier 3", Description = "Select multiplier for outer residual standard deviation bands", Order = 2, GroupName = "Res. Standard Deviation Bands")]
		[Range(0.0, double.MaxValue)]
		public double MultiplierRSD3
		{
			get
			{
				return multiplierRSD_3;
			}
			set
			{
                multiplierRSD_3 = value;
			}
		}
        #endregion

        #region Res. Mean Abs. Deviation Bands
        /// <summary>
        /// Only the first mean absolute deviation multiplier has a property in this region; it
        /// keeps the same non-negative Range.
        /// </summary>
        [Display(ResourceType = typeof(global::NinjaTrader.Custom.Resource), Name = "RMAD multiplier 1", Description = "Select multiplier for inner residual mean absolute deviation bands", Order = 0, GroupName = "Res. Mean Abs. Deviation Bands")]
		[NinjaScriptProperty]
		[Range(0.0, double.MaxValue)]
		public double MultiplierRMAD1
		{
			get
			{
				return multiplierRMAD_1;
			}
			set
			{
                multiplierRMAD_1 = value;
			}
		}
        #endregion
        #endregion
    }
}
