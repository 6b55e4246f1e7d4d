/*
 * Holds the private state of the LT_Current_Month_VWAP NinjaScript indicator: double accumulators,
 * int counters, bool flags, enum settings, session iterators, WPF and SharpDX brushes, time zones,
 * per-bar series and trading-hours objects, each starting from its declared default. The
 * CategoryOrder attributes on the class sort the property-grid categories by number, not by where
 * they are listed, so "Algorithmic Options" (0) comes first and "Version" (100) last.
 */
#region Using declarations
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.SuperDom;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using SharpDX;
using SharpDX.Direct2D1;
using SharpDX.DirectWrite;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;
using System.Xml.Serialization;
using IND = NinjaTrader.NinjaScript.Indicators;
#endregion

// This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators.RalbeZo
{
	[CategoryOrder("Plot Parameters", 60)]
	[CategoryOrder("Prior VWAPs", 30)]
	[CategoryOrder("Visual", 50)]
	[CategoryOrder("Data Series", 40)]
	[CategoryOrder("Set up", 45)]
	[CategoryOrder("Area Colors", 70)]
	[CategoryOrder("Sound Alerts", 90)]
	[CategoryOrder("Trading Instruments", 95)]
	[CategoryOrder("Alerts Log", 85)]
	[CategoryOrder("Alerts", 75)]
	[CategoryOrder("Alert Categories", 80)]
	[CategoryOrder("Display Options", 35)]
	[CategoryOrder("Algorithmic Options", 0)]
	[CategoryOrder("Custom Session", 5)]
	[TypeConverter("NinjaTrader.NinjaScript.Indicators.LTCurrentMonthVWAPTypeConverter")]
	[CategoryOrder("Plot Colors", 55)]
	[CategoryOrder("Quarter Range Bands", 25)]
	[CategoryOrder("Plot Labels", 65)]
	[CategoryOrder("Version", 100)]
	[CategoryOrder("Res. Mean Abs. Deviation Bands", 20)]
	[CategoryOrder("Standard Deviation Bands", 10)]
	[CategoryOrder("Res. Standard Deviation Bands", 15)]
	public partial class LT_Current_Month_VWAP : Indicator
	{
		/// <summary>
		/// The double fields from here down start at 0.0 because none has an initializer.
		/// </summary>
		private double double_14;

		private double double_15;

		private double double_16;

		private double closeOffset;

		private double double_17;

		private double double_18;

		private double double_19;

		private double residual;

		private double double_20;

		private double double_21;

		private double double_22;

		private double double_23;

		private double double_24;

		private double double_25;

		private double double_26;

		private double double_27;

		private double double_28;

		private double double_29;

		private double double_30;

		private double double_31;

		private double double_32;

		private double double_33;

		private double double_34;

		private double double_35;

		private double double_36;

		private double double_37;

		private double double_38;

		private double double_39;

		private double double_40;

		private double double_41;

		private double double_42;

		private double double_43;

		private double double_44;

		private double double_45;

		private double double_46;

		private double double_47;

		private double double_48;

		private double double_49;

		private double double_50;

		private double double_51;

		private double double_52;

		private double double_53;

		private double double_54;

		private double double_55;

		private double prior3VolumePriceSum;

		private double double_56;

		private double double_57;

		private double double_58;

		/// <summary>
		/// These int fields start at 0. None has an initializer.
		/// </summary>
		private int bufferSize;

		private int int_3;

		private int currentPeriodCountdown;

		private int priorPeriodCountdown;

		private int prior2VWAPCountdown;

		private int prior3VWAPCountdown;

		private int int_8;

		private int int_9;

		private int int_10;

		private int int_11;

		/// <summary>
		/// Most bool flags here start false, but showPriorLabels and visualAlerts are set to start
		/// true.
		/// </summary>
		private bool showPriorLabels = true;

		private bool showParameters;

		private bool showTradingHours;

		private bool showHolidayDates;

		/// <summary>
		/// activateAlerts and soundAlerts start false and visualAlerts starts true, so by default
		/// only visual alerts are on.
		/// </summary>
		private bool activateAlerts;

		private bool soundAlerts;

		private bool visualAlerts = true;

		private bool bool_16;

		private bool bool_17;

		private bool bool_20;

		private bool bool_21;

		private bool bool_22;

		private bool bool_23;

		private bool bool_24;

		private bool bool_25;

		private bool bool_26;

		private bool bool_27;

		private bool bool_28;

		private bool bool_29;

		private bool bool_32;

		private bool bool_35;

		private bool bool_36;

		private bool bool_37;

		private bool bool_38;

		private bool bool_39;

		private bool earlyOpen;

		private bool bool_41;

		private bool bool_42;

		private bool errorDisplayed;

		private bool bool_44;

		private bool isCrypto;

		private bool bool_46;

		/// <summary>
		/// Each enum field starts at its enum's zero value, whether or not a named member has that
		/// value.
		/// </summary>
		private ltSessionTypeVWAPM sessionType;

		private ltBandTypeVWAPM bandType;

		private ltTimeZonesVWAPM customTimeZone;

		private ltDataInputVWAPM dataInput;

		private ltCalcModeVWAPM ltCalcModeVWAPM_0;

		/// <summary>
		/// These SessionIterator references stay null until they are assigned.
		/// </summary>
		private SessionIterator primarySessionIterator1;

		private SessionIterator primarySessionIterator2;

		private SessionIterator dataSessionIterator1;

		private SessionIterator dataSessionIterator2;

		private SessionIterator chartSessionIterator;

		/// <summary>
		/// These WPF brushes have no initializer and stay null until they are assigned.
		/// </summary>
		private System.Windows.Media.Brush innerAreaFill;

		private System.Windows.Media.Brush centralAreaFill;

		private System.Windows.Media.Brush outerAreaFill;

		private System.Windows.Media.Brush valueAreaFill;

		private System.Windows.Media.Brush vwapRangeFill;

		private System.Windows.Media.Brush axisBrush;

		/// <summary>
		/// SharpDX Direct2D brushes implement IDisposable and are bound to a render target, unlike
		/// the WPF brushes kept alongside them.
		/// </summary>
		private SharpDX.Direct2D1.Brush brush_26;

		private SharpDX.Direct2D1.Brush brush_27;

		private SharpDX.Direct2D1.Brush brush_28;

		private SharpDX.Direct2D1.Brush brush_29;

		private SharpDX.Direct2D1.Brush brush_30;

		private SharpDX.Direct2D1.Brush brush_31;

		private SharpDX.Direct2D1.Brush brush_32;

		private SharpDX.Direct2D1.SolidColorBrush solidColorBrush_0;

		/// <summary>
		/// This array reference is null until it is assigned, so nothing can index it before then.
		/// </summary>
		private SharpDX.Direct2D1.Brush[] brush_33;

		private SimpleFont errorFont;

		/// <summary>
		/// All five opacity fields (centralAreaOpacity, vwapRangeOpacity, innerAreaOpacity,
		/// outerAreaOpacity and valueAreaOpacity) start at 60.
		/// </summary>
		private int centralAreaOpacity = 60;

		private int vwapRangeOpacity = 60;

		private DashStyleHelper dashStyleHelper_1;

		/// <summary>
		/// These TimeZoneInfo references start null.
		/// </summary>
		private TimeZoneInfo timeZoneInfo_1;

		private TimeZoneInfo timeZoneInfo_2;

		private TimeZoneInfo sessionTimeZoneInfo;

		private bool bool_47;

		private bool bool_48;

		private bool bool_49;

		private bool bool_50;

		private bool bool_51;

		private bool bool_52;

		private bool bool_53;

		private bool bool_54;

		private bool bool_55;

		private bool bool_56;

		private bool bool_57;

		private bool bool_58;

		private bool bool_59;

		private bool bool_60;

		private bool bool_61;

		private bool bool_62;

		private bool bool_63;

		private bool bool_64;

		private bool bool_65;

		private bool bool_66;

		private bool bool_67;

		private bool bool_68;

		/// <summary>
		/// Every select...Alerts flag in this class starts true, so each alert category is selected
		/// unless it is turned off.
		/// </summary>
		private bool selectMidBandAlerts = true;

		private bool selectPriorDevBandAlerts = true;

		/// <summary>
		/// NinjaTrader Series&lt;T&gt; fields hold one value per bar of the series they are built
		/// against. They stay null until they are constructed.
		/// </summary>
		private Series<DateTime> series_0;

		private Series<DateTime> series_1;

		private Series<DateTime> series_2;

		private Series<DateTime> series_3;

		private Series<DateTime> series_4;

		private Series<DateTime> series_5;

		private Series<DateTime> series_6;

		private Series<bool> series_7;

		private Series<bool> series_8;

		private Series<bool> series_9;

		private Series<bool> series_10;

		private Series<bool> series_11;

		private Series<bool> series_12;

		private Series<bool> series_13;

		private Series<bool> series_14;

		private Series<bool> series_15;

		private Series<int> series_16;

		private Series<double> series_17;

		private Series<double> series_18;

		private Series<double> series_19;

		private Series<double> series_20;

		private Series<double> series_21;

		private Series<double> series_22;

		private Series<double> series_23;

		private Series<double> series_24;

		private Series<double> series_25;

		private Series<double> trend;

		private Series<double> series_26;

		/// <summary>
		/// There are twenty TradingHoursClass references here, numbered 0 to 19, and each starts
		/// null.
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

		private TradingHoursClass tradingHoursObject19;

		/// <summary>
		/// showLabels and resetsOnNewTradingDay start true. The other flags in this group start
		/// false unless they are shown with "= true".
		/// </summary>
		private bool showLabels = true;

		private bool useSecondarySeries;

		private bool bool_19;

		private bool primaryIsTimeBased;

		private bool dataIsTimeBased;

		private bool selectVWAPAlerts = true;

		private bool selectDevBandAlerts = true;

		private bool selectPriorMonthVWAPAlerts = true;

		private bool selectPriorValueAreaAlerts = true;

		private bool selectPrior2VWAPAlerts = true;

		private bool selectPrior3VWAPAlerts = true;

		private bool nameIsQuoted;

		private bool inputIsPriceSeries;

		private bool resetsOnNewTradingDay = true;

		private bool instrumentFound;

		private bool instrumentGlobexHolidays;

		private bool instrumentEarlyOpen;

		private bool applyGlobexHolidays;

		private bool isCalculated;

		private bool alertTriggered;

		private bool alertRearmed;

		private int sessionIndex;

		private int monthIndex;

		private int innerAreaOpacity = 60;

		private int outerAreaOpacity = 60;

		private int valueAreaOpacity = 60;

		/// <summary>
		/// textFontSize starts at 12 and shiftLabelOffset starts at 10.
		/// </summary>
		private int textFontSize = 12;

		private int shiftLabelOffset = 10;

		/// <summary>
		/// int_24 starts at 1, not 0.
		/// </summary>
		private int int_24 = 1;

		/// <summary>
		/// alertRearmSeconds starts at 60.
		/// </summary>
		private int alertRearmSeconds = 60;

		/// <summary>
		/// plot20Width starts at 2.
		/// </summary>
		private int plot20Width = 2;

		/// <summary>
		/// PlotStyle and DashStyleHelper are enums, so these fields start at their zero values.
		/// </summary>
		private PlotStyle vwapPlotStyle;

		private PlotStyle bandPlotStyle;

		private PlotStyle quarterBandPlotStyle;

		private PlotStyle priorVwapPlotStyle;

		private PlotStyle priorBandPlotStyle;

		private PlotStyle olderVwapPlotStyle;

		private DashStyleHelper dash0Style;

		private DashStyleHelper dash1Style;

		private DashStyleHelper dash7Style;

		private DashStyleHelper dash13Style;

		private DashStyleHelper dash14Style;

		private DashStyleHelper dash20Style;

		/// <summary>
		/// These three doubles start at 0.0.
		/// </summary>
		private double double_11;

		private double double_12;

		private double double_13;

		/// <summary>
		/// These string fields start null, not empty, so code that reads them before they are
		/// assigned gets null.
		/// </summary>
		private string string_48;

		private string string_49;

		private string string_50;

		private string string_51;

		private string string_52;

		private string string_53;

		private string string_54;

		private string string_55;

		private string string_56;

		private string string_57;

		private string string_58;

		private string string_59;

		private string string_60;

		private string string_61;

		private string string_62;

		private string string_63;

		private string string_64;

		private string string_65;

		private string string_66;

		private string string_67;

		private string string_68;

		private string prior3VWAPSoundPath;

		/// <summary>
		/// These defaults are shared predefined System.Windows.Media.Brushes instances, which are
		/// frozen. They can be read from any thread, but a new brush has to be assigned rather than
		/// changing one of these.
		/// </summary>
		private System.Windows.Media.Brush upBrushVWAP = System.Windows.Media.Brushes.Blue;

		private System.Windows.Media.Brush downBrushVWAP = System.Windows.Media.Brushes.Red;

		private System.Windows.Media.Brush innerMidbandBrush = System.Windows.Media.Brushes.Gray;

		private System.Windows.Media.Brush centralMidbandBrush = System.Windows.Media.Brushes.Gray;

		private System.Windows.Media.Brush outerMidbandBrush = System.Windows.Media.Brushes.Gray;

		private System.Windows.Media.Brush priorMonthDev1Brush = System.Windows.Media.Brushes.Red;

		private System.Windows.Media.Brush priorMonthDev2Brush = System.Windows.Media.Brushes.DarkRed;

		private System.Windows.Media.Brush priorMonthDev3Brush = System.Windows.Media.Brushes.Maroon;

		private System.Windows.Media.Brush prior2VWAPBrush = System.Windows.Media.Brushes.Purple;

		private System.Windows.Media.Brush prior3VWAPBrush = System.Windows.Media.Brushes.Indigo;

		/// <summary>
		/// The area-fill defaults are PeachPuff, SandyBrown, DarkSlateGray, Gray and Blue, in
		/// declaration order.
		/// </summary>
		private System.Windows.Media.Brush innerAreaBrushS = System.Windows.Media.Brushes.PeachPuff;

		private System.Windows.Media.Brush centralAreaBrushS = System.Windows.Media.Brushes.SandyBrown;

		private System.Windows.Media.Brush outerAreaBrushS = System.Windows.Media.Brushes.DarkSlateGray;

		private System.Windows.Media.Brush priorValueAreaBrush = System.Windows.Media.Brushes.Gray;

		private System.Windows.Media.Brush vwapRangeBrushS = System.Windows.Media.Brushes.Blue;

		/// <summary>
		/// These TimeSpan fields start at TimeSpan.Zero.
		/// </summary>
		private TimeSpan timeSpan_4;

		private TimeSpan sessionClose;

		private TimeSpan timeSpan_5;

		private TimeSpan rearmInterval;

		private TimeSpan instrumentOpen;

		private TimeSpan instrumentClose;

		/// <summary>
		/// These two TimeZoneInfo references start null.
		/// </summary>
		private TimeZoneInfo customTimeZoneInfo;

		private TimeZoneInfo instrumentTimeZoneInfo;

		/// <summary>
		/// This field starts at the zero value of the nested TradingHoursClass.TimeZones type.
		/// </summary>
		private TradingHoursClass.TimeZones instrumentTimeZone;
	}
}
