/*
 * Holds the state of a NinjaTrader chart indicator declared as a partial class: scalar totals and
 * price levels, flags, per-bar Series, session iterators, and both WPF and Direct2D brushes. The
 * attribute list ranks the property-grid categories by their numbers, so they appear in ascending
 * numeric order, not in the order written: Algorithmic Options comes first at 0, then Custom
 * Session at 5, and Version comes last at 100. Plain fields hold one value shared by every bar,
 * while the Series fields hold one value per bar, so any figure that must be read back for an
 * earlier bar belongs in a Series.
 */
using System;
using System.ComponentModel;

namespace NinjaTrader.NinjaScript.Indicators.RalbeZo {
    [Gui.CategoryOrder("Alerts Log", 85),
     Gui.CategoryOrder("Res. Standard Deviation Bands",15),
     Gui.CategoryOrder("Res. Mean Abs. Deviation Bands",20),
     Gui.CategoryOrder("Visual", 50),
     Gui.CategoryOrder("Alert Categories", 80),
     Gui.CategoryOrder("Alerts", 75),
     TypeConverter("NinjaTrader.NinjaScript.Indicators.SolteNorTypeConverter"),
     Gui.CategoryOrder("Plot Parameters", 60),
     Gui.CategoryOrder("Plot Colors", 55),
     Gui.CategoryOrder("Set up", 45),
     Gui.CategoryOrder("Plot Labels", 65),
     Gui.CategoryOrder("Trading Instruments", 95),
     Gui.CategoryOrder("Sound Alerts", 90),
     Gui.CategoryOrder("Area Colors", 70),
     Gui.CategoryOrder("Data Series", 40),
     Gui.CategoryOrder("Display Options", 35),
     Gui.CategoryOrder("Custom Session", 5),
     Gui.CategoryOrder("Algorithmic Options", 0),
     Gui.CategoryOrder("Version", 100),
     Gui.CategoryOrder("Prior VWAPs", 30),
     Gui.CategoryOrder("Quarter Range Bands", 25),
     Gui.CategoryOrder("Standard Deviation Bands", 10)]

    public partial class RalbeZo_Day_VWAP : Indicator
    {
        /// <summary>
        /// Each of these doubles keeps only its most recent value, so it cannot be read for an
        /// earlier bar.
        /// </summary>
        private double openOffset;
        private double highOffset;
        private double lowOffset;
        private double closeOffset;
        private double typicalOffset;
        private double highLowMid;
        private double openCloseMid;
        private double residual;
        /// <summary>
        /// These are single values kept between updates rather than per-bar history, so code that
        /// reads one must run after the code that last wrote it.
        /// </summary>
        private double prevVolume;
        private double prevMean;
        private double prevResidualMean;
        private double prevSumSquares;
        private double prevSumAbsDev;
        private double prevHigh;
        private double prevLow;
        private double double_29;
        private double dayVolume;
        private double vwap;
        private double double_32;
        private double spread;
        /// <summary>
        /// Each band level has its own field rather than an array, so adding a level means adding
        /// its field and its touch flag below.
        /// </summary>
        private double upperBand3Level;
        private double upperBand2Level;
        private double upperBand1Level;
        private double lowerBand1Level;
        private double lowerBand2Level;
        private double lowerBand3Level;
        private double upperBand25Level;
        private double upperBand15Level;
        private double upperBand05Level;
        private double lowerBand05Level;
        private double lowerBand15Level;
        private double lowerBand25Level;
        /// <summary>
        /// These prior-day levels have matching touched flags further down, one flag per level.
        /// </summary>
        private double priorDayVWAPLevel;
        private double priorDayVAHLevel;
        private double priorDayVALLevel;
        private double priorDayUD3Level;
        private double priorDayUD2Level;
        private double priorDayLD2Level;
        private double priorDayLD3Level;
        /// <summary>
        /// The prior2 and prior3 groups each pair a volume sum with a volume-times-price sum, and a
        /// volume-weighted average comes from dividing the second sum by the first. For example, 10
        /// contracts at 100 and 30 at 104 give 4,420 / 40 = 104.5 when taken per contract. A zero
        /// volume sum would divide by zero.
        /// </summary>
        private double prior2VolumeSum;
        private double prior2VolumePriceSum;
        private double prior2DayVWAP;
        private double prior2MultiDayVWAP;
        private double prior3VolumeSum;
        private double prior3VolumePriceSum;
        private double prior3DayVWAP;
        private double prior3MultiDayVWAP;
        /// <summary>
        /// Holds a price step as a double, so comparisons against levels computed from it are
        /// subject to floating-point rounding.
        /// </summary>
        private double tickIncrement;
        /// <summary>
        /// These int counters share state across bars like the doubles above.
        /// </summary>
        private int maxBars;
        private int plotDisplacement;
        private int currentDayCountdown;
        private int priorDayCountdown;
        private int prior2VWAPCountdown;
        private int prior3VWAPCountdown;
        private int lastChartBar;
        private int lastCalcBar;
        private int int_11;
        private int int_12;
        /// <summary>
        /// These booleans are plain fields, so each keeps one state for the whole run rather than
        /// one per bar.
        /// </summary>
        private bool showPriorDevBands;
        private bool showPriorLabels;
        private bool showParameters;
        private bool showTradingHours;
        private bool showHolidayDates;
        private bool activateAlerts;
        private bool soundAlerts;
        private bool visualAlerts;
        private bool logAlertsOn;
        private bool alertSoundsOn;
        private bool chartStarted;
        private bool calcStarted;
        private bool dayValuesValid;
        private bool newBar;
        private bool newDayOnChart;
        private bool hasPreviousPoint;
        private bool chartDayAfterHoliday;
        private bool calcDayAfterHoliday;
        private bool bool_30;
        private bool bool_33;
        private bool bool_34;
        private bool bool_35;
        private bool useCustomTZO;
        private bool bool_37;
        private bool earlyOpenOverride;
        private bool crossedSessionStart;
        private bool blockOuter;
        private bool useBackupSession;
        private bool bool_41;
        private bool instrumentIsForex;
        private bool bool_43;
        /// <summary>
        /// The global:: qualifier resolves these enum types from the global namespace, so a type
        /// with the same name inside the NinjaTrader namespaces cannot shadow them.
        /// </summary>
        private global::ltSessionTypeVWAPD tradingHours;
        private global::ltBandTypeVWAPD band;
        private global::ltTimeZonesVWAPD timeZone;

        private global::ltDataInputVWAPD selInput;

        private global::ltCalcModeVWAPD calcMode;

        /// <summary>
        /// NinjaTrader session iterators report session boundaries for a bar series. Each one keeps
        /// its own position, so separate iterators can move independently.
        /// </summary>
        private Data.SessionIterator calcSessionIterator;

        private Data.SessionIterator chartSessionIterator;

        private Data.SessionIterator sessionIterator_2;

        /// <summary>
        /// These WPF brushes belong to the UI side. The SharpDX brushes below are Direct2D
        /// resources tied to a render target.
        /// </summary>
        private System.Windows.Media.Brush brushAreaDEV1Fill;

        private System.Windows.Media.Brush brushAreaDEV2Fill;

        private System.Windows.Media.Brush brushAreaDEV3Fill;

        private System.Windows.Media.Brush brushAreaDEVRESFill;

        private System.Windows.Media.Brush brushAreaDEVRES10Fill;

        private System.Windows.Media.Brush brush25;

        /// <summary>
        /// Direct2D brushes are disposable device resources created from a render target, so they
        /// have to be disposed and rebuilt when the target changes.
        /// </summary>
        private SharpDX.Direct2D1.Brush upBrushDX;

        private SharpDX.Direct2D1.Brush downBrushDX;

        private SharpDX.Direct2D1.Brush innerAreaBrushDX;

        private SharpDX.Direct2D1.Brush centralAreaBrushDX;

        private SharpDX.Direct2D1.Brush outerAreaBrushDX;

        private SharpDX.Direct2D1.Brush valueAreaBrushDX;

        private SharpDX.Direct2D1.Brush vwapRangeBrushDX;

        private SharpDX.Direct2D1.SolidColorBrush solidColorBrush_0;

        private SharpDX.Direct2D1.Brush[] brush_33;

        /// <summary>
        /// NinjaTrader font type, used for text drawn on the chart.
        /// </summary>
        private Gui.Tools.SimpleFont txtFont;

        /// <summary>
        /// These opacities are stored as ints, separate from the brushes they go with.
        /// </summary>
        private int opacityDEV2;

        private int opacityDEVRES10;

        /// <summary>
        /// NinjaTrader dash-style setting for a drawn line.
        /// </summary>
        private Gui.DashStyleHelper lineStyleYVWAP;

        /// <summary>
        /// Three separate TimeZoneInfo values let different settings resolve times against
        /// different zones.
        /// </summary>
        private TimeZoneInfo userTimeZone;

        private TimeZoneInfo userTimeZoneTrading;

        private TimeZoneInfo userTimeZoneOverride;

        /// <summary>
        /// One touch flag per alert level. Each is a single boolean, not per-bar, so it stays set
        /// across bars until code clears it.
        /// </summary>
        private bool touchedVWAP;

        private bool touchedUpperDev3;

        private bool touchedUpperDev2;

        private bool touchedUpperDev1;

        private bool touchedLowerDev1;

        private bool touchedLowerDev2;

        private bool touchedLowerDev3;

        private bool touchedUpperDev25;

        private bool touchedUpperDev15;

        private bool touchedUpperDev05;

        private bool touchedLowerDev05;

        private bool touchedLowerDev15;

        private bool touchedLowerDev25;

        private bool touchedPriorDayVWAP;

        private bool touchedPriorDayVAH;

        private bool touchedPriorDayVAL;

        private bool touchedPriorDayUD3;

        private bool touchedPriorDayUD2;

        private bool touchedPriorDayLD2;

        private bool touchedPriorDayLD3;

        private bool touchedPrior2VWAP;

        private bool touchedPrior3VWAP;

        /// <summary>
        /// These two switches sit apart from the per-level touch flags and carry no level of their
        /// own.
        /// </summary>
        private bool selectMidBandAlerts;

        private bool selectPriorDevBandAlerts;

        /// <summary>
        /// Series&lt;DateTime&gt; keeps one timestamp per bar, so session boundaries can be read
        /// for past bars by offset. In NinjaScript, a Series must be constructed against the
        /// indicator before use.
        /// </summary>
        private Series<DateTime> dtSessStart;

        private Series<DateTime> dtSessEnd;

        private Series<DateTime> dtTradingDayStart;

        private Series<DateTime> dtTradingDayEnd;

        private Series<DateTime> dtSessPrevEnd;

        /// <summary>
        /// Per-bar boolean series, so the state of each flag on an earlier bar stays readable.
        /// </summary>
        private Series<bool> hasDayValues;

        private Series<bool> currentDayReady;

        private Series<bool> priorDayReady;

        private Series<bool> prior2VWAPReady;

        private Series<bool> prior3VWAPReady;

        private Series<bool> sessionActive;

        private Series<bool> sessionStarted;

        /// <summary>
        /// Per-bar integer count.
        /// </summary>
        private Series<int> barsInDay;

        /// <summary>
        /// Per-bar running sums and levels, which reset or carry over bar by bar as the writing
        /// code decides.
        /// </summary>
        private Series<double> sumVolume;

        private Series<double> sumVolumePrice;

        private Series<double> sumVolumePrice2;

        private Series<double> anchorPrice;

        private Series<double> sessionHigh;

        private Series<double> sessionLow;

        private Series<double> s_d_MAD;

        private Series<double> s_d_RES;

        private Series<double> s_d_SD;

        private Series<double> tpVol;

        private Series<double> plotVol;

        /// <summary>
        /// Twenty TradingHoursClass references, numbered 0 through 19, are each declared as a
        /// separate field rather than as an array.
        /// </summary>
        private TradingHoursClass tradingHoursObject0;

        private TradingHoursClass tradingHoursObject1;

        private TradingHoursClass tradingHoursObject2;

        private TradingHoursClass tradingHoursObject3;

        private TradingHoursClass tradingHoursObject4;

        private TradingHoursClass tradingHoursObject5;

        private TradingHoursClass tradingHoursObject6;

        private TradingHoursClass tradingHoursObject7;

        private TradingHoursClass tradingHoursObject8;

        private TradingHoursClass tradingHoursObject9;

        private TradingHoursClass tradingHoursObject10;

        private TradingHoursClass tradingHoursObject11;

        private TradingHoursClass tradingHoursObject12;

        private TradingHoursClass tradingHoursObject13;

        private TradingHoursClass tradingHoursObject14;

        private TradingHoursClass tradingHoursObject15;

        private TradingHoursClass tradingHoursObject16;

        private TradingHoursClass tradingHoursObject17;

        private TradingHoursClass tradingHoursObject18;

        /// <summary>
        /// Last of the twenty trading-hours fields, so any loop over them has to name each field
        /// explicitly.
        /// </summary>
        private TradingHoursClass tradingHoursObject19;

    }

}
