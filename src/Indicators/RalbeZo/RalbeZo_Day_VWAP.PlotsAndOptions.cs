/*
 * Holds the indicator's settings and working state: private fields with their starting values, the
 * properties the user edits, and the accessors that expose the 22 plotted series plus two derived
 * series to other scripts. Every property setter stores its value as given, with two exceptions:
 * S_CustomSessionStart parses "HH:mm", and BarPeriod carries a Range attribute. The attributes
 * decide how the property grid groups, orders, refreshes and serializes each property. Several
 * parallel structures share one index order: the twenty session-table properties, symbol lists and
 * array slots, and the twenty-two plots, sound names, sound paths and rearm times. Trend and
 * ZScore call Update() before returning a series.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Core;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators.RalbeZo
{
    public partial class RalbeZo_Day_VWAP : Indicator
    {
        #region Private variables
        // Backings of the properties in DisplayProperties and Helpers and of the settings below; the starting values
        // are those of the twin LT_Current_Month_VWAP.PlotsAndOptions, since SetDefaults assigns none.
        private double multiplierSD1                    = 1.0;          // SD multiplier 1
        private double multiplierSD2                    = 2.0;
        private double multiplierSD3                    = 3.0;
        /// <summary>
        /// The RSD trio, like the RMAD trio below, keeps the same 1:2:3 spacing on a base of 1.25.
        /// 2.50 is 2 × 1.25 and 3.75 is 3 × 1.25, so the outer band again lies three times as far
        /// out as the inner one.
        /// </summary>
        private double multiplierRSD1                   = 1.25;         // RSD multiplier 1
        private double multiplierRSD2                   = 2.50;
        private double multiplierRSD3                   = 3.75;
        private double multiplierRMAD1                  = 1.25;         // RMAD multiplier 1
        private double multiplierRMAD2                  = 2.50;
        private double multiplierRMAD3                  = 3.75;
        private double multiplierQR1                    = 1.0;          // QR multiplier 1
        private double multiplierQR2                    = 2.0;
        private double multiplierQR3                    = 3.0;
        /// <summary>
        /// The multipliers of the chosen band type, copied in State.Historical: band 1, 2 and 3.
        /// </summary>
        private double multiplier1;
        /// <summary>
        /// With the RSD type and the defaults above, these become 1.25, 2.50 and 3.75. Until they
        /// are copied they hold 0.0, the default for a double field.
        /// </summary>
        private double multiplier2;
        private double multiplier3;
        private int rangePeriod2                        = 2;
        private int rangePeriod3                        = 3;
        /// <summary>
        /// BarPeriod's Range attribute rejects values below 1 in the property grid only. Code that
        /// sets the property directly is not checked by that attribute.
        /// </summary>
        private int barsSizeTick                        = 100;          // BarPeriod
        /// <summary>
        /// All display toggles start true, so every plot group and the labels begin switched on.
        /// Each one backs the property of the same name in the display settings.
        /// </summary>
        private bool showVWAP                           = true;
        private bool showDevBands                       = true;
        private bool showMidbands                       = true;
        private bool showPriorDayVWAP                   = true;
        private bool showPriorValueArea                 = true;
        private bool showPrior2VWAP                     = true;
        private bool showPrior3VWAP                     = true;
        private bool showLabels                         = true;
        /// <summary>
        /// Alert category switches start true. When the master ActivateAlerts switch is on, every
        /// category is already selected.
        /// </summary>
        private bool selectVWAPAlerts                   = true;
        private bool selectDevBandAlerts                = true;
        private bool selectPriorDayVWAPAlerts           = true;
        private bool selectPriorValueAreaAlerts         = true;
        private bool selectPrior2VWAPAlerts             = true;
        private bool selectPrior3VWAPAlerts             = true;

        /// <summary>
        /// These are the shared predefined brushes from System.Windows.Media.Brushes. Those
        /// instances are frozen, so changing a colour means assigning a new brush, not modifying
        /// the one held here.
        /// </summary>
        private Brush upBrush                           = Brushes.Blue;
        private Brush downBrush                         = Brushes.Red;
        private Brush innerBandBrush                    = Brushes.Maroon;
        private Brush centralBandBrush                  = Brushes.Maroon;
        private Brush outerBandBrush                    = Brushes.Maroon;
        private Brush innerMidbandBrush                 = Brushes.DarkSlateGray;
        private Brush centralMidbandBrush               = Brushes.DarkSlateGray;
        private Brush outerMidbandBrush                 = Brushes.DarkSlateGray;
        private Brush priorDayVWAPBrush                 = Brushes.Red;
        private Brush priorDayDev1Brush                 = Brushes.DarkRed;
        private Brush priorDayDev2Brush                 = Brushes.DarkSlateGray;
        private Brush priorDayDev3Brush                 = Brushes.DarkSlateBlue;
        private Brush prior2VWAPBrush                   = Brushes.Purple;
        private Brush prior3VWAPBrush                   = Brushes.Indigo;
        private Brush alertForeBrush                    = Brushes.Red;              // alert foreground
        private Brush alertBackBrush                    = Brushes.Black;            // alert background
        /// <summary>
        /// Fill brushes for the shaded areas. Each trailing comment says which area the brush
        /// fills.
        /// </summary>
        private Brush brushAreaDEV1                     = Brushes.SandyBrown;       // inner band area
        private Brush brushAreaDEV2                     = Brushes.PeachPuff;        // central band area
        private Brush brushAreaDEV3                     = Brushes.PeachPuff;        // outer band area
        private Brush brushAreaDEVRES                   = Brushes.Gray;             // prior value area
        private Brush brushAreaDEVRES10                 = Brushes.Gray;             // range of prior VWAPs 2 and 3
        /// <summary>
        /// Opacity settings for the DEV1, DEV3 and DEVRES fills. All three start at 60.
        /// </summary>
        private int opacityDEV1                         = 60;
        private int opacityDEV3                         = 60;
        private int opacityDEVRES                       = 60;

        /// <summary>
        /// Line widths of the plot groups. The trailing comments tie each field, including those
        /// with numbered names, to the plot whose width it sets.
        /// </summary>
        private int int_13                              = 3;            // Plot0Width
        private int lineWidthYVWAP                      = 1;            // Plot1Width
        private int lineWidthYBand                      = 1;            // Plot7Width
        private int int_16                              = 2;            // Plot13Width
        private int lineWidthYRES                       = 2;            // Plot14Width
        private int int_18                              = 2;            // Plot20Width
        /// <summary>
        /// Dash styles and plot styles of the same plot groups. Only lineStyleYBand (Dash) and
        /// lineStyleYRES (DashDot) differ from a solid line, and every plot style starts as
        /// PlotStyle.Line.
        /// </summary>
        private DashStyleHelper dashStyleHelper_0       = DashStyleHelper.Solid;
        private DashStyleHelper lineStyleYBand          = DashStyleHelper.Dash;
        private DashStyleHelper dashStyleHelper_3       = DashStyleHelper.Solid;
        private DashStyleHelper lineStyleYRES           = DashStyleHelper.DashDot;
        private DashStyleHelper dashStyleHelper_5       = DashStyleHelper.Solid;
        private PlotStyle plotStyleVWAP                 = PlotStyle.Line;
        private PlotStyle plotStyleYVWAP                = PlotStyle.Line;
        private PlotStyle plotStyleYBand                = PlotStyle.Line;
        private PlotStyle plotStyleYDRES                = PlotStyle.Line;
        private PlotStyle plotStyleYRES                 = PlotStyle.Line;
        private PlotStyle plotStylePriorVWAP            = PlotStyle.Line;

        /// <summary>
        /// The custom session, 08:30 to 15:15 as in the columns. CustomSessionStart has no
        /// property of its own; S_CustomSessionStart reads and writes timeSpan_0.
        /// </summary>
        private TimeSpan timeSpan_0                     = new TimeSpan(08, 30, 00);
        /// <summary>
        /// End of the custom session. With the defaults, 15:15 minus 08:30 gives a session of 6
        /// hours 45 minutes.
        /// </summary>
        private TimeSpan timeSpan_1                     = new TimeSpan(15, 15, 00);

        // OnStateChange state: which series the calculation follows, the session table and the
        // session it gives, and the setup checks.
        private bool quoteCharDetected;
        private bool addDataSeriesAvail;
        private bool barsIsTimeBased;
        private bool barsIsTimeBasedPrimary;
        private bool inputIsPriceSeries;
        /// <summary>
        /// Read from the chart bars in State.Historical; without a chart (a column or a strategy
        /// hosting the indicator) it keeps this value, so the bar-reset check passes.
        /// </summary>
        private bool barReset                           = true;
        /// <summary>
        /// One slot per TradingHoursObject property. The array length of 20 matches the twenty
        /// properties and the twenty symbol lists. As an array of a reference type, every slot is
        /// null until it is assigned.
        /// </summary>
        private TradingHoursClass[] tradingHoursClassArray   = new TradingHoursClass[20];
        /// <summary>
        /// Results of matching the instrument to a session table: whether a symbol matched, the
        /// selected time zone, the open and close times, the holiday flags and the override times.
        /// They are fields so that later steps can read what the matching step set.
        /// </summary>
        private bool hasMatchedSymbol;
        private TradingHoursClass.TimeZoneSelection tzSelector;
        private TimeSpan newOpenTimeUserZoneTrading;
        private TimeSpan newCloseTimeUserZoneTrading;
        private bool hasGlobexHolidays;
        private bool earlyOpen;
        private bool hasGlobexHolidaysOverride;
        private TimeSpan newOpenTimeOverride;
        private TimeSpan newCloseTimeOverride;
        /// <summary>
        /// Messages for the setup checks, kept as fields so each check can hand over its text
        /// directly. The text names the indicator literally, so renaming the class does not change
        /// them.
        /// </summary>
        private string txtError1 = "The RalbeZo_Day_VWAP only works on price data.";
        private string txtError2 = "The RalbeZo_Day_VWAP can only be displayed on intraday charts.";
        private string txtError3 = "The RalbeZo_Day_VWAP cannot be used with a negative displacement.";
        private string txtError4 = "The RalbeZo_Day_VWAP cannot be used with a displacement on non-equidistant chart bars.";
        private string txtError5 = "The RalbeZo_Day_VWAP cannot be used when the Break EOD data series property is unselected.";
        private string txtError6 = "RalbeZo_Day_VWAP: You may only select the regular trading session for instruments with preset trading hours.";

        /// <summary>
        /// Holiday dates 1 to 71; the 72nd is dateTime_80 behind PublicHoliday71. A date left at
        /// default(DateTime) falls on no trading day. dtPrevTradingHoursDayEnd holds the 72 that
        /// apply, or the 1900 sentinel.
        /// </summary>
        private DateTime globexHolidayDate0;
        private DateTime globexHolidayDate1;
        private DateTime globexHolidayDate2;
        private DateTime globexHolidayDate3;
        private DateTime globexHolidayDate4;
        private DateTime globexHolidayDate5;
        private DateTime globexHolidayDate6;
        private DateTime globexHolidayDate7;
        private DateTime globexHolidayDate8;
        private DateTime globexHolidayDate9;
        private DateTime globexHolidayDate10;
        private DateTime globexHolidayDate11;
        private DateTime globexHolidayDate12;
        private DateTime globexHolidayDate13;
        private DateTime globexHolidayDate14;
        private DateTime globexHolidayDate15;
        private DateTime globexHolidayDate16;
        private DateTime globexHolidayDate17;
        private DateTime globexHolidayDate18;
        private DateTime globexHolidayDate19;
        private DateTime globexHolidayDate20;
        private DateTime globexHolidayDate21;
        private DateTime globexHolidayDate22;
        private DateTime globexHolidayDate23;
        private DateTime globexHolidayDate24;
        private DateTime globexHolidayDate25;
        private DateTime globexHolidayDate26;
        private DateTime globexHolidayDate27;
        private DateTime globexHolidayDate28;
        private DateTime globexHolidayDate29;
        private DateTime globexHolidayDate30;
        private DateTime globexHolidayDate31;
        private DateTime globexHolidayDate32;
        private DateTime globexHolidayDate33;
        private DateTime globexHolidayDate34;
        private DateTime globexHolidayDate35;
        private DateTime globexHolidayDate36;
        private DateTime globexHolidayDate37;
        private DateTime globexHolidayDate38;
        private DateTime globexHolidayDate39;
        private DateTime globexHolidayDate40;
        private DateTime globexHolidayDate41;
        private DateTime globexHolidayDate42;
        private DateTime globexHolidayDate43;
        private DateTime globexHolidayDate44;
        private DateTime globexHolidayDate45;
        private DateTime globexHolidayDate46;
        private DateTime globexHolidayDate47;
        private DateTime globexHolidayDate48;
        private DateTime globexHolidayDate49;
        private DateTime globexHolidayDate50;
        private DateTime globexHolidayDate51;
        private DateTime globexHolidayDate52;
        private DateTime globexHolidayDate53;
        private DateTime globexHolidayDate54;
        private DateTime globexHolidayDate55;
        private DateTime globexHolidayDate56;
        private DateTime globexHolidayDate57;
        private DateTime globexHolidayDate58;
        private DateTime globexHolidayDate59;
        private DateTime globexHolidayDate60;
        private DateTime globexHolidayDate61;
        private DateTime globexHolidayDate62;
        private DateTime globexHolidayDate63;
        private DateTime globexHolidayDate64;
        private DateTime globexHolidayDate65;
        private DateTime globexHolidayDate66;
        private DateTime globexHolidayDate67;
        private DateTime globexHolidayDate68;
        private DateTime globexHolidayDate69;
        private DateTime globexHolidayDate70;
        private DateTime dateTime_80;
        /// <summary>
        /// 72 slots, matching the 71 numbered holiday fields plus dateTime_80. Each element starts
        /// at DateTime.MinValue until it is filled.
        /// </summary>
        private DateTime[] dtPrevTradingHoursDayEnd           = new DateTime[72];
        private string string_71;

        // Helpers: the trading days last seen on the chart and on the calculation series, and
        // the chart bar indexes where a new trading day starts (OnRender's regions).
        private DateTime chartTradingDay;
        private DateTime lastChartTradingDay;
        private DateTime calcTradingDay;
        private DateTime lastCalcTradingDay;
        /// <summary>
        /// Starts empty. An index is added only when a new trading day is seen on the chart bars.
        /// </summary>
        private List<int> dayStartBars                  = new List<int>();
        /// <summary>
        /// lastRolledDay is the last trading day rolled into the history, lastCountedDay the last one for
        /// which the plot groups' visibility was set.
        /// </summary>
        private DateTime lastRolledDay                  = Globals.MinDate;
        private DateTime lastCountedDay                 = Globals.MinDate;

        /// <summary>
        /// Volume (dayVolumes) and VWAP (dayVWAPs) of the ended days: index 1 is yesterday, index maxBars the
        /// oldest kept, index 0 is not used.
        /// </summary>
        private List<double> dayVolumes                 = new List<double>();
        /// <summary>
        /// Parallel to dayVolumes: the same index in both lists refers to the same ended day. Both
        /// lists start empty.
        /// </summary>
        private List<double> dayVWAPs                   = new List<double>();
        private bool useBarsAgoVolThrusters;

        // Alerts: offset in ticks (TicksForAlert), rearm seconds (RearmSeconds), and the 22 sound
        // files in plot order: VWAP, upper 3, 2, 1, lower 1, 2, 3, midbands 2.5, 1.5, 0.5, -0.5,
        // -1.5, -2.5, prior day VWAP, VAH, VAL, +3, +2, -2, -3, 2nd and 3rd prior VWAP.
        private int ticksForAlert                       = 4;
        private int rearmSeconds                        = 60;
        /// <summary>
        /// Declared without an initializer, so it is TimeSpan.Zero until it is assigned.
        /// rearmSeconds holds the 60-second default as an int.
        /// </summary>
        private TimeSpan rearmInterval;
        /// <summary>
        /// The 22 slots follow the same order as Values[0] to Values[21] in the plot accessors
        /// below, so slot i can be paired with plot i. Each slot starts at DateTime.MinValue.
        /// </summary>
        private DateTime[] soundRearmTimes              = new DateTime[22];
        /// <summary>
        /// Sound file names for the 22 alert levels, in slot order. As string fields without
        /// initializers they are null until assigned.
        /// </summary>
        private string vwapSound;
        private string upperDev3Sound;
        private string upperDev2Sound;
        private string upperDev1Sound;
        private string lowerDev1Sound;
        private string lowerDev2Sound;
        private string lowerDev3Sound;
        private string upperDev25Sound;
        private string upperDev15Sound;
        private string upperDev05Sound;
        private string lowerDev05Sound;
        private string lowerDev15Sound;
        private string lowerDev25Sound;
        private string priorDayVWAPSound;
        private string priorDayVAHSound;
        private string priorDayVALSound;
        private string priorDayUD3Sound;
        private string priorDayUD2Sound;
        private string priorDayLD2Sound;
        private string priorDayLD3Sound;
        private string prior2VWAPSound;
        private string prior3VWAPSound;
        /// <summary>
        /// One path field for each sound-name field above, in the same order. They are also null
        /// until assigned.
        /// </summary>
        private string vwapSoundPath;
        private string upperDev3SoundPath;
        private string upperDev2SoundPath;
        private string upperDev1SoundPath;
        private string lowerDev1SoundPath;
        private string lowerDev2SoundPath;
        private string lowerDev3SoundPath;
        private string upperDev25SoundPath;
        private string upperDev15SoundPath;
        private string upperDev05SoundPath;
        private string lowerDev05SoundPath;
        private string lowerDev15SoundPath;
        private string lowerDev25SoundPath;
        private string priorDayVWAPSoundPath;
        private string priorDayVAHSoundPath;
        private string priorDayVALSoundPath;
        private string priorDayUD3SoundPath;
        private string priorDayUD2SoundPath;
        private string priorDayLD2SoundPath;
        private string priorDayLD3SoundPath;
        private string prior2VWAPSoundPath;
        private string prior3VWAPSoundPath;

        // The symbol lists of the twenty session tables, as in LT_Current_Month_VWAP.PlotsAndOptions.
        private string[] symbolsTradingHours0 = { "ES","NQ","RTY","YM","EMD","MES","MNQ","M2K","MYM" };
        private string[] symbolsTradingHours1 = { "UB","ZB","ZN","ZF","ZT" };
        private string[] symbolsTradingHours2 = { "6A","6B","6C","6E","6J","6L","6M","6N","6S" };
        private string[] symbolsTradingHours3 = { "CL","RB","HO","NG" };
        private string[] symbolsTradingHours4 = { "GC" };
        private string[] symbolsTradingHours5 = { "SI" };
        private string[] symbolsTradingHours6 = { "HG" };
        private string[] symbolsTradingHours7 = { "ZC","ZL","ZM","ZS","ZW" };
        private string[] symbolsTradingHours8 = { "FDAX","FESX","FSMI" };
        private string[] symbolsTradingHours9 = { "FGBL","FGBM" };
        private string[] symbolsTradingHours10 = { "TF" };
        private string[] symbolsTradingHours11 = { "B" };
        private string[] symbolsTradingHours12 = { "" };
        private string[] symbolsTradingHours13 = { "" };
        private string[] symbolsTradingHours14 = { "" };
        private string[] symbolsTradingHours15 = { "" };
        private string[] symbolsTradingHours16 = { "" };
        private string[] symbolsTradingHours17 = { "" };
        private string[] symbolsTradingHours18 = { "" };
        private string[] symbolsTradingHours19 = { "" };
        #endregion

        #region Algorithmic Options
        /// <summary>
        /// NinjaScriptProperty makes this a parameter of the generated indicator call.
        /// RefreshProperties.All makes the property grid re-read every property after a change, so
        /// entries that depend on the session type update at once. The getter and setter pass the
        /// value straight to tradingHours.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [NinjaScriptProperty]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Select session", Description = "Select session - ETH, RTH or Custom - for calculating the VWAP", Order = 0, GroupName = "Algorithmic Options")]
        public ltSessionTypeVWAPD SessionType
        {
            get { return tradingHours; }
            set { tradingHours = value; }
        }

        /// <summary>
        /// The chosen type decides which trio of multiplier fields (SD, RSD, RMAD or QR) is copied
        /// into multiplier1 to multiplier3. Example: with QR and its defaults, the three bands use
        /// 1.0, 2.0 and 3.0.
        /// </summary>
        [NinjaScriptProperty]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Band type", Description = "Select formula for calculating volatility bands", Order = 1, GroupName = "Algorithmic Options")]
        [RefreshProperties(RefreshProperties.All)]
        public ltBandTypeVWAPD BandType
        {
            get { return band; }
            set { band = value; }
        }

        /// <summary>
        /// Stored in selInput without any check. Being a NinjaScriptProperty, it is part of the
        /// indicator's parameter list.
        /// </summary>
        [NinjaScriptProperty]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Data input", Description = "Select data input for calculating VWAP and bands", Order = 2, GroupName = "Algorithmic Options")]
        [RefreshProperties(RefreshProperties.All)]
        public ltDataInputVWAPD DataInput
        {
            get { return selInput; }
            set { selInput = value; }
        }

        /// <summary>
        /// Backs barsSizeTick, whose default of 100 is used until the user changes it. Attribute
        /// order has no effect; Range, NinjaScriptProperty and Display apply together.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Bar period", Description = "Select bar period for tick bars", Order = 3, GroupName = "Algorithmic Options")]
        [NinjaScriptProperty]
        [Range(1, int.MaxValue)]
        public int BarPeriod
        {
            get { return barsSizeTick; }
            set { barsSizeTick = value; }
        }

        /// <summary>
        /// Stored in calcMode as given. RefreshProperties.All makes the grid re-read the other
        /// properties after a change, as with the other algorithmic options.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Prior VWAPs", Description = "Select calculation mode for prior VWAPs", Order = 4, GroupName = "Algorithmic Options")]
        [NinjaScriptProperty]
        [RefreshProperties(RefreshProperties.All)]
        public ltCalcModeVWAPD CalcMode
        {
            get { return calcMode; }
            set { calcMode = value; }
        }
        #endregion

        #region Custom Session
        /// <summary>
        /// Unlike the algorithmic options, this property has no RefreshProperties attribute, so
        /// changing it does not make the grid re-read other properties.
        /// </summary>
        [NinjaScriptProperty]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Select time zone", Description = "Enter time zone for custom session", Order = 0, GroupName = "Custom Session")]
        public ltTimeZonesVWAPD CustomTZSelector
        {
            get { return timeZone; }
            set { timeZone = value; }
        }

        /// <summary>
        /// The "HH:mm" twin of S_CustomSessionEnd (DisplayProperties): only hours and minutes are kept, and a value
        /// without a colon throws.
        /// </summary>
        [NinjaScriptProperty]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Custom start time (+ h:min)", Description = "Enter start time for VWAP calculation in time zone of exchange", GroupName = "Custom Session", Order = 1)]
        public string S_CustomSessionStart
        {
            // D2 pads each part to two digits: a start of 8 h 30 min reads as "08:30". Seconds are
            // not shown, and whole days are dropped because only Hours and Minutes are used.
            get { return string.Format("{0:D2}:{1:D2}", timeSpan_0.Hours, timeSpan_0.Minutes); }
            set
            {
                char[] delimiterChars = { ':' };
                // Example: "9:5" splits into "9" and "5" and gives 09:05. In "08:30:45", the third
                // part is ignored and seconds are always set to 0.
                string[] parts = value.Split(delimiterChars);
                // Convert.ToInt16 throws a FormatException on non-numeric text. TimeSpan accepts
                // out-of-range parts: "25:00" becomes 1 day 1 hour, and the getter then shows
                // "01:00".
                timeSpan_0 = new TimeSpan(Convert.ToInt16(parts[0]), Convert.ToInt16(parts[1]), 0);
            }
        }
        #endregion

        #region Alerts
        /// <summary>
        /// Not a NinjaScriptProperty, so it is not part of the indicator's parameter list. Being
        /// public and not XmlIgnore, it is still saved with the indicator's settings.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Activate alerts", Description = "Shows alerts and alert settings", Order = 0, GroupName = "Alerts")]
        public bool ActivateAlerts
        {
            get { return activateAlerts; }
            set { activateAlerts = value; }
        }

        /// <summary>
        /// The eight category switches share the "Alert Categories" group and are ordered 0 to 7.
        /// Each one stores its value directly in its backing field.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "VWAP", Description = "Activates alerts for current VWAP being touched from above or below", Order = 0, GroupName = "Alert Categories")]
        public bool SelectVWAPAlerts
        {
            get { return selectVWAPAlerts; }
            set { selectVWAPAlerts = value; }
        }

        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Deviation bands", Description = "Activates alerts for deviation bands being touched from above or below", Order = 1, GroupName = "Alert Categories")]
        public bool SelectDevBandAlerts
        {
            get { return selectDevBandAlerts; }
            set { selectDevBandAlerts = value; }
        }

        /// <summary>
        /// Backs selectMidBandAlerts, which, like selectPriorDevBandAlerts, gets no initializer in
        /// the fields above.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Midbands", Description = "Activates alerts for midbands being touched from above or below", Order = 2, GroupName = "Alert Categories")]
        public bool SelectMidBandAlerts
        {
            get { return selectMidBandAlerts; }
            set { selectMidBandAlerts = value; }
        }

        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Prior day VWAP", Description = "Activates alerts for prior day VWAP being touched from above or below", Order = 3, GroupName = "Alert Categories")]
        public bool SelectPriorDayVWAPAlerts
        {
            get { return selectPriorDayVWAPAlerts; }
            set { selectPriorDayVWAPAlerts = value; }
        }

        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Prior value area", Description = "Activates alerts for prior day value area high or low being touched from above or below", Order = 4, GroupName = "Alert Categories")]
        public bool SelectPriorValueAreaAlerts
        {
            get { return selectPriorValueAreaAlerts; }
            set { selectPriorValueAreaAlerts = value; }
        }

        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Prior dev.bands", Description = "Activates alerts for prior day deviation bands being touched from above or below", Order = 5, GroupName = "Alert Categories")]
        public bool SelectPriorDevBandAlerts
        {
            get { return selectPriorDevBandAlerts; }
            set { selectPriorDevBandAlerts = value; }
        }

        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "2nd prior VWAP", Description = "Activates alerts for second prior day VWAP being touched from above or below", Order = 6, GroupName = "Alert Categories")]
        public bool SelectPrior2VWAPAlerts
        {
            get { return selectPrior2VWAPAlerts; }
            set { selectPrior2VWAPAlerts = value; }
        }

        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "3rd prior VWAP", Description = "Activates alerts for third prior day VWAP being touched from above or below", Order = 7, GroupName = "Alert Categories")]
        public bool SelectPrior3VWAPAlerts
        {
            get { return selectPrior3VWAPAlerts; }
            set { selectPrior3VWAPAlerts = value; }
        }

        /// <summary>
        /// Each alert-related group ("Alerts", "Alert Categories", "Alerts Log", "Sound Alerts")
        /// restarts its Order at 0. Ordering applies only within a group.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Activate alert log", Description = "Activates visual alerts on the alert log", Order = 0, GroupName = "Alerts Log")]
        public bool VisualAlerts
        {
            get { return visualAlerts; }
            set { visualAlerts = value; }
        }

        /// <summary>
        /// Backs soundAlerts. It is kept separate from VisualAlerts, so sounds can be switched on
        /// or off independently of the alert-log entries.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Activate sounds", Description = "Activates sound alerts for real-time data", Order = 0, GroupName = "Sound Alerts")]
        public bool SoundAlerts
        {
            get { return soundAlerts; }
            set { soundAlerts = value; }
        }
        #endregion

        #region Trading Instruments
        /// <summary>
        /// RefreshProperties.All makes the grid re-read the twenty session-table properties that
        /// follow in this group.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Show trading hours", Description = "Select to show preset trading hours for futures", Order = 0, GroupName = "Trading Instruments")]
        public bool ShowTradingHours
        {
            get { return showTradingHours; }
            set { showTradingHours = value; }
        }

        /// <summary>
        /// The twenty session-table properties use a plain Display Name with no ResourceType, so
        /// the name appears as written. Their Orders run from 1 to 20, between ShowTradingHours (0)
        /// and ShowHolidayDates (21).
        /// </summary>
        [Display(Name = "CME Equity Index Futures", GroupName = "Trading Instruments", Order = 1)]
        public TradingHoursClass TradingHoursObject0
        {
            get { return tradingHoursObject0; }
            set { tradingHoursObject0 = value; }
        }

        [Display(Name = "CME Interest Rate Futures", GroupName = "Trading Instruments", Order = 2)]
        public TradingHoursClass TradingHoursObject1
        {
            get { return tradingHoursObject1; }
            set { tradingHoursObject1 = value; }
        }

        [Display(Name = "CME FOREX Futures", GroupName = "Trading Instruments", Order = 3)]
        public TradingHoursClass TradingHoursObject2
        {
            get { return tradingHoursObject2; }
            set { tradingHoursObject2 = value; }
        }

        [Display(Name = "NYMEX Energy Futures", GroupName = "Trading Instruments", Order = 4)]
        public TradingHoursClass TradingHoursObject3
        {
            get { return tradingHoursObject3; }
            set { tradingHoursObject3 = value; }
        }

        [Display(Name = "NYMEX Gold Futures", GroupName = "Trading Instruments", Order = 5)]
        public TradingHoursClass TradingHoursObject4
        {
            get { return tradingHoursObject4; }
            set { tradingHoursObject4 = value; }
        }

        [Display(Name = "NYMEX Silver Futures", GroupName = "Trading Instruments", Order = 6)]
        public TradingHoursClass TradingHoursObject5
        {
            get { return tradingHoursObject5; }
            set { tradingHoursObject5 = value; }
        }

        [Display(Name = "NYMEX Copper Futures", GroupName = "Trading Instruments", Order = 7)]
        public TradingHoursClass TradingHoursObject6
        {
            get { return tradingHoursObject6; }
            set { tradingHoursObject6 = value; }
        }

        [Display(Name = "CBOT Agricultural Futures", GroupName = "Trading Instruments", Order = 8)]
        public TradingHoursClass TradingHoursObject7
        {
            get { return tradingHoursObject7; }
            set { tradingHoursObject7 = value; }
        }

        [Display(Name = "EUREX Equity Index Futures", GroupName = "Trading Instruments", Order = 9)]
        public TradingHoursClass TradingHoursObject8
        {
            get { return tradingHoursObject8; }
            set { tradingHoursObject8 = value; }
        }

        [Display(Name = "EUREX Interest Rate Futures", GroupName = "Trading Instruments", Order = 10)]
        public TradingHoursClass TradingHoursObject9
        {
            get { return tradingHoursObject9; }
            set { tradingHoursObject9 = value; }
        }

        [Display(Name = "ICE Russel 2000 Futures", GroupName = "Trading Instruments", Order = 11)]
        public TradingHoursClass TradingHoursObject10
        {
            get { return tradingHoursObject10; }
            set { tradingHoursObject10 = value; }
        }

        [Display(Name = "ICE Brent Crude Futures", GroupName = "Trading Instruments", Order = 12)]
        public TradingHoursClass TradingHoursObject11
        {
            get { return tradingHoursObject11; }
            set { tradingHoursObject11 = value; }
        }

        /// <summary>
        /// Custom entries 1 to 8 occupy indexes 12 to 19, matching symbolsTradingHours12 to
        /// symbolsTradingHours19.
        /// </summary>
        [Display(Name = "Custom Instruments 1", GroupName = "Trading Instruments", Order = 13)]
        public TradingHoursClass TradingHoursObject12
        {
            get { return tradingHoursObject12; }
            set { tradingHoursObject12 = value; }
        }

        [Display(Name = "Custom Instruments 2", GroupName = "Trading Instruments", Order = 14)]
        public TradingHoursClass TradingHoursObject13
        {
            get { return tradingHoursObject13; }
            set { tradingHoursObject13 = value; }
        }

        [Display(Name = "Custom Instruments 3", GroupName = "Trading Instruments", Order = 15)]
        public TradingHoursClass TradingHoursObject14
        {
            get { return tradingHoursObject14; }
            set { tradingHoursObject14 = value; }
        }

        [Display(Name = "Custom Instruments 4", GroupName = "Trading Instruments", Order = 16)]
        public TradingHoursClass TradingHoursObject15
        {
            get { return tradingHoursObject15; }
            set { tradingHoursObject15 = value; }
        }

        [Display(Name = "Custom Instruments 5", GroupName = "Trading Instruments", Order = 17)]
        public TradingHoursClass TradingHoursObject16
        {
            get { return tradingHoursObject16; }
            set { tradingHoursObject16 = value; }
        }

        [Display(Name = "Custom Instruments 6", GroupName = "Trading Instruments", Order = 18)]
        public TradingHoursClass TradingHoursObject17
        {
            get { return tradingHoursObject17; }
            set { tradingHoursObject17 = value; }
        }

        [Display(Name = "Custom Instruments 7", GroupName = "Trading Instruments", Order = 19)]
        public TradingHoursClass TradingHoursObject18
        {
            get { return tradingHoursObject18; }
            set { tradingHoursObject18 = value; }
        }

        [Display(Name = "Custom Instruments 8", GroupName = "Trading Instruments", Order = 20)]
        public TradingHoursClass TradingHoursObject19
        {
            get { return tradingHoursObject19; }
            set { tradingHoursObject19 = value; }
        }

        /// <summary>
        /// Order 21 places this after all twenty session tables. RefreshProperties.All lets the
        /// grid re-read dependent entries when it is toggled.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Show GLOBEX holidays", Description = "Select to show all holiday dates", Order = 21, GroupName = "Trading Instruments")]
        public bool ShowHolidayDates
        {
            get { return showHolidayDates; }
            set { showHolidayDates = value; }
        }
        #endregion

        #region Plots
        /// <summary>
        /// Browsable(false) hides these accessors from the property grid, and XmlIgnore keeps them
        /// out of saved settings. Values[n] is the n-th plot added, so each index here must follow
        /// the order in which the plots are added.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> SessionVWAP
        {
            get { return Values[0]; }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> UpperBand3
        {
            get { return Values[1]; }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> UpperBand2
        {
            get { return Values[2]; }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> UpperBand1
        {
            get { return Values[3]; }
        }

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

        /// <summary>
        /// Values[7] to Values[12] are the midbands, from +2.5 down to -2.5. They come after the
        /// six full bands and before the prior-day plots.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> UpperBand25
        {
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
        public Series<double> PriorDayVWAP
        {
            get { return Values[13]; }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> PriorDayVAH
        {
            get { return Values[14]; }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> PriorDayVAL
        {
            get { return Values[15]; }
        }

        /// <summary>
        /// Values[16] to Values[19] are the prior day's ±2 and ±3 bands. There is no ±1 pair among
        /// the prior-day plots.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> PriorDayUpperDev3
        {
            get { return Values[16]; }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> PriorDayUpperDev2
        {
            get { return Values[17]; }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> PriorDayLowerDev2
        {
            get { return Values[18]; }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> PriorDayLowerDev3
        {
            get { return Values[19]; }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> Prior2VWAP
        {
            get { return Values[20]; }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> Prior3VWAP
        {
            get { return Values[21]; }
        }

        /// <summary>
        /// +1 while the VWAP rises, -1 while it falls, the last direction while it is flat and 0
        /// when the VWAP is hidden; read by LT_Daily_VWAP_Trend.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> Trend
        {
            get
            {
                // tpVol is not one of the Values plots. Update() first brings the indicator's
                // calculation up to the current bar, so another script never reads a value that
                // has not been computed yet.
                Update();
                return tpVol;
            }
        }

        /// <summary>
        /// The distance of the close from the VWAP in units of the band spread; read by
        /// LT_Daily_VWAP_ZScore.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> ZScore
        {
            get
            {
                // Same pattern as Trend: Update() runs the pending bar updates before plotVol, a
                // series outside Values, is handed out.
                Update();
                return plotVol;
            }
        }
        #endregion
    }
}
