/*
 * Exposes the indicator's user settings to the NinjaTrader property grid and to saved workspaces
 * and templates, sorting them into categories whose display order comes from the CategoryOrder
 * numbers on the class rather than from their order in source. Every property is a plain
 * pass-through to a private field of the partial class, so the values set here are the same ones
 * the rest of the indicator reads directly. Numeric settings carry Range limits, and seven carry
 * NinjaScriptProperty, which makes them part of the indicator's input parameters. The setters
 * themselves never check anything. Each Brush setting is kept out of XML and paired with a hidden
 * string twin that converts through Serialize, so colors survive saving and reloading.
 */
#region Using declarations

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.Indicators.RalbeZo
{
	[CategoryOrder("Custom Session", 5)]
	[CategoryOrder("Algorithmic Options", 0)]
	[CategoryOrder("Quarter Range Bands", 25)]
	[CategoryOrder("Res. Mean Abs. Deviation Bands", 20)]
	[CategoryOrder("Res. Standard Deviation Bands", 15)]
	[CategoryOrder("Standard Deviation Bands", 10)]
	[CategoryOrder("Prior VWAPs", 30)]
	[CategoryOrder("Display Options", 35)]
	[CategoryOrder("Visual", 50)]
	[CategoryOrder("Plot Colors", 55)]
	[CategoryOrder("Area Colors", 70)]
	[CategoryOrder("Plot Parameters", 60)]
	[CategoryOrder("Plot Labels", 65)]
	[CategoryOrder("Alerts", 75)]
	[CategoryOrder("Alert Categories", 80)]
	[CategoryOrder("Sound Alerts", 90)]
	[CategoryOrder("Alerts Log", 85)]
	[CategoryOrder("Trading Instruments", 95)]
	[CategoryOrder("Data Series", 40)]
	[CategoryOrder("Set up", 45)]
	[CategoryOrder("Version", 100)]
	public partial class LT_Current_Month_VWAP : Indicator
	{
		#region Properties
		
		// Quarter Range settings
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Quarter Range Bands", Name = "QR multiplier 1", Description = "Select multiplier for inner quarter range bands", Order = 0)]
		[Range(0, double.MaxValue), NinjaScriptProperty]
		public double MultiplierQR1
		{
			// Plain read of the backing field with no computation, so whatever the setter or any
			// other code in the class last stored is returned as is.
			get { return multiplierQR1; }
			// Stores the value unchecked. The Range attribute above bounds it to zero or more only
			// where the property grid validates input, so code that assigns this property directly
			// is not held to that range.
			set { multiplierQR1 = value; }
		}

		/// <summary>
		/// Order 1 places this multiplier between QR multiplier 1 (Order 0) and QR multiplier 3
		/// (Order 2) inside the Quarter Range Bands group. That group itself sorts at 25, after the
		/// Standard Deviation Bands group (10) and the two residual band groups (15 and 20).
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Quarter Range Bands", Name = "QR multiplier 2", Description = "Select multiplier for central quarter range bands", Order = 1)]
		[Range(0, double.MaxValue), NinjaScriptProperty]
		public double MultiplierQR2
		{
			// Returns the stored multiplier unchanged; no scaling or default is applied on read.
			get { return multiplierQR2; }
			set { multiplierQR2 = value; }
		}

		/// <summary>
		/// Like the other two quarter range multipliers, this is marked NinjaScriptProperty. It
		/// therefore counts among the indicator's input parameters, together with the two RMAD
		/// multipliers and the two lookback periods.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Quarter Range Bands", Name = "QR multiplier 3", Description = "Select multiplier for outer quarter range bands", Order = 2)]
		[Range(0, double.MaxValue), NinjaScriptProperty]
		public double MultiplierQR3
		{
			// Same pass-through as the other multipliers. A value of 0 is inside the allowed range
			// and is stored as given.
			get { return multiplierQR3; }
			set { multiplierQR3 = value; }
		}
		
		// Residual mean absolute deviation settings
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Res. Mean Abs. Deviation Bands", Name = "RMAD multiplier 2", Description = "Select multiplier for central residual mean absolute deviation bands", Order = 1)]
		[Range(0, double.MaxValue), NinjaScriptProperty]
		public double MultiplierRMAD2
		{
			get { return multiplierRMAD2; }
			set { multiplierRMAD2 = value; }
		}

		/// <summary>
		/// Only multipliers 2 and 3 sit in this group, at Order 1 and Order 2. The grid sorts by
		/// these numbers, so RMAD multiplier 2 is listed above RMAD multiplier 3.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Res. Mean Abs. Deviation Bands", Name = "RMAD multiplier 3", Description = "Select multiplier for outer residual mean absolute deviation bands", Order = 2)]
		[Range(0, double.MaxValue), NinjaScriptProperty]
		public double MultiplierRMAD3
		{
			// Reads the field that the setter below writes; nothing else in this class touches it.
			get { return multiplierRMAD3; }
			set { multiplierRMAD3 = value; }
		}

		/// <summary>
		/// Range(1, int.MaxValue) keeps the lookback at one month or more in the grid. For example,
		/// typing 0 is rejected, while 1 is the smallest value accepted.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Prior VWAPs", Name = "Lookback 2nd prior VWAP", Description = "Select lookback period in months for the second prior VWAP", Order = 0)]
		[Range(1, int.MaxValue), NinjaScriptProperty]
		public int RangePeriod2
		{
			// Returns the stored lookback as an int month count, unchanged.
			get { return rangePeriod2; }
			set { rangePeriod2 = value; }
		}
		
		/// <summary>
		/// Independent of RangePeriod2: nothing here requires the third lookback to exceed the
		/// second, so both may hold the same number of months.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Prior VWAPs", Name = "Lookback 3rd prior VWAP", Description = "Select lookback period in months for the third prior VWAP", Order = 1)]
		[Range(1, int.MaxValue), NinjaScriptProperty]
		public int RangePeriod3
		{
			get { return rangePeriod3; }
			set { rangePeriod3 = value; }
		}

		/// <summary>
		/// RefreshProperties.All makes the property grid re-read every property after this flag
		/// changes. Any property descriptor that depends on the flag is therefore updated at once,
		/// without reopening the dialog.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Display Options", Name = "Show VWAP", Description = "Shows the VWAP plot", Order = 0)]
		[RefreshProperties(RefreshProperties.All)]
		public bool ShowVWAP
		{
			get { return showVWAP; }
			set { showVWAP = value; }
		}
		
		/// <summary>
		/// Carries the same refresh attribute as ShowVWAP. Toggling it re-reads the whole grid, not
		/// just this entry.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Display Options", Name = "Show deviation bands", Description = "Shows deviation bands above and below the VWAP", Order = 1)]
		[RefreshProperties(RefreshProperties.All)]
		public bool ShowDevBands
		{
			get { return showDevBands; }
			set { showDevBands = value; }
		}
		
		/// <summary>
		/// A separate flag from ShowDevBands. Both values are stored independently, and no code
		/// here links one to the other.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Display Options", Name = "Show midbands", Description = "Adds midbands between deviation bands and VWAP", Order = 2)]
		[RefreshProperties(RefreshProperties.All)]
		public bool ShowMidbands
		{
			get { return showMidbands; }
			set { showMidbands = value; }
		}
		
		/// <summary>
		/// First of the prior-month display flags. Its Order 3 follows the three current-month
		/// flags at Orders 0 to 2 within Display Options.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Display Options", Name = "Show prior month VWAP", Description = "Shows the prior month VWAP plot", Order = 3)]
		[RefreshProperties(RefreshProperties.All)]
		public bool ShowPriorMonthVWAP
		{
			get { return showPriorMonthVWAP; }
			set { showPriorMonthVWAP = value; }
		}

		/// <summary>
		/// Stored independently of ShowPriorMonthVWAP; this setter does not change the other flag.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Display Options", Name = "Show prior value area", Description = "Shows the prior month value area", Order = 4)]
		[RefreshProperties(RefreshProperties.All)]
		public bool ShowPriorValueArea
		{
			get { return showPriorValueArea; }
			set { showPriorValueArea = value; }
		}

		/// <summary>
		/// Also refreshes the whole grid when changed, like every display flag above
		/// ShowPriorLabels.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Display Options", Name = "Show prior dev.bands", Description = "Shows the prior month deviation bands", Order = 5)]
		[RefreshProperties(RefreshProperties.All)]
		public bool ShowPriorDevBands
		{
			get { return showPriorDevBands; }
			set { showPriorDevBands = value; }
		}
		
		/// <summary>
		/// The prior VWAP shown by this flag uses the month count in RangePeriod2, set in the Prior
		/// VWAPs group, which sorts at 30, just before Display Options at 35.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Display Options", Name = "Show 2nd prior VWAP", Description = "Shows the second prior month VWAP plot", Order = 6)]
		[RefreshProperties(RefreshProperties.All)]
		public bool ShowPrior2VWAP
		{
			get { return showPrior2VWAP; }
			set { showPrior2VWAP = value; }
		}
		
		/// <summary>
		/// Counterpart of ShowPrior2VWAP, paired with the RangePeriod3 lookback in the same way.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Display Options", Name = "Show 3rd prior VWAP", Description = "Shows the third prior month VWAP plot", Order = 7)]
		[RefreshProperties(RefreshProperties.All)]
		public bool ShowPrior3VWAP
		{
			get { return showPrior3VWAP; }
			set { showPrior3VWAP = value; }
		}

		/// <summary>
		/// The last display flag to carry RefreshProperties. The two flags after it do not trigger
		/// a grid refresh.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Display Options", Name = "Show labels", Description = "Shows labels for prior VWAP and deviation levels", Order = 8)]
		[RefreshProperties(RefreshProperties.All)]
		public bool ShowLabels
		{
			get { return showLabels; }
			set { showLabels = value; }
		}

		/// <summary>
		/// Carries no RefreshProperties attribute, so toggling it does not make the grid re-read
		/// the other properties.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Display Options", Name = "Add prior labels", Description = "Shows labels for all prior months", Order = 9)]
		public bool ShowPriorLabels
		{
			get { return showPriorLabels; }
			set { showPriorLabels = value; }
		}

		/// <summary>
		/// Like ShowPriorLabels, this has no refresh attribute and no NinjaScriptProperty. It is
		/// stored but not part of the input parameters.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Display Options", Name = "Show parameter list", Description = "Allows for adding or removing indicator parameters on the chart panel", Order = 10)]
		public bool ShowParameters
		{
			get { return showParameters; }
			set { showParameters = value; }
		}
		
		/// <summary>
		/// XmlIgnore keeps the Brush object itself out of the saved XML. The color is persisted
		/// instead through UpBrushSerializable below, which reads and writes the same upBrushVWAP
		/// field.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Rising VWAP", Description = "Sets the color for a bullish VWAP", Order = 0)]
		[XmlIgnore]
		public Brush UpBrush
		{
			get { return upBrushVWAP; }
			set { upBrushVWAP = value; }
		}
		/// <summary>
		/// Browsable(false) hides this property from the grid, so it exists only for serialization.
		/// On save, the getter turns the current brush into a string; on load, the setter rebuilds
		/// a Brush and overwrites upBrushVWAP.
		/// </summary>
		[Browsable(false)]
		public string UpBrushSerializable
		{
			// Converted fresh on every read, so the saved string always matches the brush as it
			// stands at that moment, with no cached copy.
			get { return Serialize.BrushToString(upBrushVWAP); }
			// This setter and UpBrush's setter write the same field, so whichever runs last
			// decides the color. A settings load therefore replaces any brush assigned earlier.
			set { upBrushVWAP = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// Paired with DownBrushSerializable in the same way UpBrush is paired with its string
		/// twin. The two pairs write separate fields, so the rising and falling colors are kept
		/// apart.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Falling VWAP", Description = "Sets the color for a bearish VWAP", Order = 1)]
		[XmlIgnore]
		public Brush DownBrush
		{
			get { return downBrushVWAP; }
			set { downBrushVWAP = value; }
		}
		[Browsable(false)]
		public string DownBrushSerializable
		{
			// Serializes downBrushVWAP, the same field DownBrush exposes to the grid.
			get { return Serialize.BrushToString(downBrushVWAP); }
			set { downBrushVWAP = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// The three band colors (1.0, 2.0, 3.0) and the three midband colors (0.5, 1.5, 2.5) each
		/// follow the same Brush and string-twin pattern, one field per setting.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Dev.bands 1.0", Description = "Sets the color for the inner first deviation bands", Order = 2)]
		[XmlIgnore]
		public Brush InnerBandBrush
		{
			get { return innerBandBrush; }
			set { innerBandBrush = value; }
		}
		[Browsable(false)]
		public string InnerBandBrushSerializable
		{
			// The string form is what gets written out. The Brush property above is skipped by
			// XmlIgnore, so without this twin the color would not be saved.
			get { return Serialize.BrushToString(innerBandBrush); }
			set { innerBandBrush = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// Order 3 follows the inner band color at Order 2, keeping the band colors in 1.0, 2.0,
		/// 3.0 sequence in the grid.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Dev.bands 2.0", Description = "Sets the color for the central second deviation bands", Order = 3)]
		[XmlIgnore]
		public Brush CentralBandBrush
		{
			get { return centralBandBrush; }
			set { centralBandBrush = value; }
		}
		[Browsable(false)]
		public string CentralBandBrushSerializable
		{
			get { return Serialize.BrushToString(centralBandBrush); }
			set { centralBandBrush = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// The outer band color at Order 4 closes the band series. The midband colors that follow
		/// continue at Orders 5 to 7.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Dev.bands 3.0", Description = "Sets the color for the outer third deviation bands", Order = 4)]
		[XmlIgnore]
		public Brush OuterBandBrush
		{
			get { return outerBandBrush; }
			set { outerBandBrush = value; }
		}
		[Browsable(false)]
		public string OuterBandBrushSerializable
		{
			get { return Serialize.BrushToString(outerBandBrush); }
			set { outerBandBrush = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// Midband colors are stored in fields separate from the band colors. Changing one never
		/// alters the other.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Midbands 0.5", Description = "Sets the color for the inner midbands", Order = 5)]
		[XmlIgnore]
		public Brush InnerMidbandBrush
		{
			get { return innerMidbandBrush; }
			set { innerMidbandBrush = value; }
		}
		[Browsable(false)]
		public string InnerMidbandBrushSerializable
		{
			get { return Serialize.BrushToString(innerMidbandBrush); }
			set { innerMidbandBrush = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// Order 6 sits between the inner (0.5) and outer (2.5) midband colors.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Midbands 1.5", Description = "Sets the color for the central midbands", Order = 6)]
		[XmlIgnore]
		public Brush CentralMidbandBrush
		{
			get { return centralMidbandBrush; }
			set { centralMidbandBrush = value; }
		}
		[Browsable(false)]
		public string CentralMidbandBrushSerializable
		{
			get { return Serialize.BrushToString(centralMidbandBrush); }
			set { centralMidbandBrush = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// Last of the current-month midband colors. The prior-month colors start at Order 8.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Midbands 2.5", Description = "Sets the color for the outer midbands", Order = 7)]
		[XmlIgnore]
		public Brush OuterMidbandBrush
		{
			get { return outerMidbandBrush; }
			set { outerMidbandBrush = value; }
		}
		[Browsable(false)]
		public string OuterMidbandBrushSerializable
		{
			get { return Serialize.BrushToString(outerMidbandBrush); }
			set { outerMidbandBrush = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// Start of the prior-month colors. Each one follows the same Brush and hidden-string
		/// pairing as the current-month colors.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Prior month VWAP", Description = "Sets the color for the prior month VWAP", Order = 8)]
		[XmlIgnore]
		public Brush PriorMonthVWAPBrush
		{
			get { return priorMonthVWAPBrush; }
			set { priorMonthVWAPBrush = value; }
		}
		[Browsable(false)]
		public string PriorMonthVWAPBrushSerializable
		{
			get { return Serialize.BrushToString(priorMonthVWAPBrush); }
			set { priorMonthVWAPBrush = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// The grid label describes this color as the prior month's value area high and low, while
		/// the property and field keep the name priorMonthDev1Brush.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Prior month VAH & VAL", Description = "Sets the color for the prior month value area high and value area low", Order = 9)]
		[XmlIgnore]
		public Brush PriorMonthDev1Brush
		{
			get { return priorMonthDev1Brush; }
			set { priorMonthDev1Brush = value; }
		}
		[Browsable(false)]
		public string PriorMonthDev1BrushSerializable
		{
			get { return Serialize.BrushToString(priorMonthDev1Brush); }
			set { priorMonthDev1Brush = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// Order 10 continues the prior-month sequence after the value area color at Order 9.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Prior dev.bands 2.0", Description = "Sets the color for the prior month second deviation bands", Order = 10)]
		[XmlIgnore]
		public Brush PriorMonthDev2Brush
		{
			get { return priorMonthDev2Brush; }
			set { priorMonthDev2Brush = value; }
		}
		[Browsable(false)]
		public string PriorMonthDev2BrushSerializable
		{
			get { return Serialize.BrushToString(priorMonthDev2Brush); }
			set { priorMonthDev2Brush = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// Holds the prior-month third-band color in its own field, priorMonthDev3Brush.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Prior dev.bands 3.0", Description = "Sets the color for the prior month third deviation bands", Order = 11)]
		[XmlIgnore]
		public Brush PriorMonthDev3Brush
		{
			get { return priorMonthDev3Brush; }
			set { priorMonthDev3Brush = value; }
		}
		[Browsable(false)]
		public string PriorMonthDev3BrushSerializable
		{
			get { return Serialize.BrushToString(priorMonthDev3Brush); }
			set { priorMonthDev3Brush = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// Each extra prior VWAP gets its own color field, even though the two share a single dash
		/// style and width further down.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "2nd prior VWAP", Description = "Sets the color for the second selected prior VWAP", Order = 12)]
		[XmlIgnore]
		public Brush Prior2VWAPBrush
		{
			get { return prior2VWAPBrush; }
			set { prior2VWAPBrush = value; }
		}
		[Browsable(false)]
		public string Prior2VWAPBrushSerializable
		{
			get { return Serialize.BrushToString(prior2VWAPBrush); }
			set { prior2VWAPBrush = Serialize.StringToBrush(value); }
		}		
		
		/// <summary>
		/// Order 13 makes this the last entry in Plot Colors, which sorts at 55 among the
		/// categories.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "3rd prior VWAP", Description = "Sets the color for the third selected prior VWAP", Order = 13)]
		[XmlIgnore]
		public Brush Prior3VWAPBrush
		{
			get { return prior3VWAPBrush; }
			set { prior3VWAPBrush = value; }
		}
		[Browsable(false)]
		public string Prior3VWAPBrushSerializable
		{
			get { return Serialize.BrushToString(prior3VWAPBrush); }
			set { prior3VWAPBrush = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Each dash style property is followed by a width property with the same numeric suffix,
		/// and each pair styles one group of plots, as the display names state.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Parameters", Name = "Dash style VWAP", Description = "Sets the dash style for the VWAP plot", Order = 0)]
		public DashStyleHelper Dash0Style
		{
			get { return dash0Style; }
			set { dash0Style = value; }
		}

		/// <summary>
		/// A width of 1 is the smallest value the grid accepts, so a width of 0 cannot be entered
		/// there.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Parameters", Name = "Plot width VWAP", Description = "Sets the plot width for the VWAP plot", Order = 1)]
		[Range(1, int.MaxValue)]
		public int Plot0Width
		{
			get { return plot0Width; }
			set { plot0Width = value; }
		}
		
		/// <summary>
		/// The style set here applies to all three deviation band levels, since there is one
		/// property for all of them.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Parameters", Name = "Dash style dev.bands", Description = "Sets the dash style for the volatility bands", Order = 2)]
		public DashStyleHelper Dash1Style
		{
			get { return dash1Style; }
			set { dash1Style = value; }
		}

		/// <summary>
		/// One width is shared by all deviation bands, with the same lower bound of 1 as the VWAP
		/// width.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Parameters", Name = "Plot width dev.bands", Description = "Sets the plot width for the volatility bands", Order = 3)]
		[Range(1, int.MaxValue)]
		public int Plot1Width
		{
			get { return plot1Width; }
			set { plot1Width = value; }
		}
		
		/// <summary>
		/// Midbands get their own dash style, separate from the deviation bands' Dash1Style.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Parameters", Name = "Dash style midbands", Description = "Sets the dash style for the volatility midbands", Order = 4)]
		public DashStyleHelper Dash7Style
		{
			get { return dash7Style; }
			set { dash7Style = value; }
		}

		/// <summary>
		/// Bounded like the other widths: at least 1, with no upper limit below int.MaxValue.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Parameters", Name = "Plot width midbands", Description = "Sets the plot width for the volatility midbands", Order = 5)]
		[Range(1, int.MaxValue)]
		public int Plot7Width
		{
			get { return plot7Width; }
			set { plot7Width = value; }
		}
		
		/// <summary>
		/// Styles only the prior month VWAP; the second and third prior VWAPs use Dash20Style
		/// instead.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Parameters", Name = "Dash style prior VWAP", Description = "Sets the dash style for the prior month VWAP", Order = 6)]
		public DashStyleHelper Dash13Style
		{
			get { return dash13Style; }
			set { dash13Style = value; }
		}

		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Parameters", Name = "Plot width prior VWAP", Description = "Sets the plot width for the prior month VWAP", Order = 7)]
		[Range(1, int.MaxValue)]
		public int Plot13Width
		{
			get { return plot13Width; }
			set { plot13Width = value; }
		}
		
		/// <summary>
		/// Applies to the prior month deviation bands as a whole, matching the single prior-band
		/// width below.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Parameters", Name = "Dash style prior bands", Description = "Sets the dash style for the prior month deviation bands", Order = 8)]
		public DashStyleHelper Dash14Style
		{
			get { return dash14Style; }
			set { dash14Style = value; }
		}

		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Parameters", Name = "Plot width prior bands", Description = "Sets the plot width for the prior month deviation bands", Order = 9)]
		[Range(1, int.MaxValue)]
		public int Plot14Width
		{
			get { return plot14Width; }
			set { plot14Width = value; }
		}
		
		/// <summary>
		/// One dash style and one width serve both the second and third prior VWAP. Their colors,
		/// by contrast, are set separately through Prior2VWAPBrush and Prior3VWAPBrush.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Parameters", Name = "Dash style 2nd+3rd prior VWAP", Description = "Sets the dash style for the second and third prior VWAP", Order = 10)]
		public DashStyleHelper Dash20Style
		{
			get { return dash20Style; }
			set { dash20Style = value; }
		}

		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Parameters", Name = "Plot width 2nd+3rd prior VWAP", Description = "Sets the plot width for the second and third prior VWAP", Order = 11)]
		[Range(1, int.MaxValue)]
		public int Plot20Width
		{
			get { return plot20Width; }
			set { plot20Width = value; }
		}

		/// <summary>
		/// Range(10, 40) bounds the label size in the grid. A single value is shared by every
		/// label, so, for example, 12 makes all labels the same size.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Labels", Name = "Label font size", Description = "Sets the size for all plot labels", Order = 0)]
		[Range(10, 40)]
		public int TextFontSize
		{
			get { return textFontSize; }
			set { textFontSize = value; }
		}

		/// <summary>
		/// Zero is the lower bound, so a negative offset is rejected in the grid. There is no upper
		/// bound below int.MaxValue.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Labels", Name = "Label offset", Description = "Allows for shifting the labels further to the right", Order = 1)]
		[Range(0, int.MaxValue)]
		public int ShiftLabelOffset
		{
			get { return shiftLabelOffset; }
			set { shiftLabelOffset = value; }
		}
		
		/// <summary>
		/// Each area color pairs a Brush with a separate integer opacity. Brush and opacity live in
		/// different fields, so changing one leaves the other untouched.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Area Colors", Name = "Inner bands area", Description = "Sets the color for the inner area between first upper and lower deviation bands", Order = 0)]
		[XmlIgnore]
		public Brush InnerAreaBrushS
		{
			get { return innerAreaBrushS; }
			set { innerAreaBrushS = value; }
		}
		[Browsable(false)]
		public string InnerAreaBrushSSerializable
		{
			get { return Serialize.BrushToString(innerAreaBrushS); }
			set { innerAreaBrushS = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// An int from 0 to 100 in the grid, stored apart from the brush. For example, 40 is
		/// accepted, while 101 fails the Range check.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Area Colors", Name = "Inner area opacity", Description = "Select area opacity between 0 (transparent) and 100 (no opacity)", Order = 1)]
		[Range(0, 100)]
		public int InnerAreaOpacity
		{
			get { return innerAreaOpacity; }
			set { innerAreaOpacity = value; }
		}
		
		/// <summary>
		/// Same brush-plus-opacity arrangement as the inner area, using its own field,
		/// centralAreaBrushS.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Area Colors", Name = "Central bands area", Description = "Sets the color for the central area between first and second deviation bands", Order = 2)]
		[XmlIgnore]
		public Brush CentralAreaBrushS
		{
			get { return centralAreaBrushS; }
			set { centralAreaBrushS = value; }
		}
		[Browsable(false)]
		public string CentralAreaBrushSSerializable
		{
			get { return Serialize.BrushToString(centralAreaBrushS); }
			set { centralAreaBrushS = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// Checked with the same 0 to 100 range as the inner area opacity, but stored in a separate
		/// field.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Area Colors", Name = "Central area opacity", Description = "Select area opacity between 0 (transparent) and 100 (no opacity)", Order = 3)]
		[Range(0, 100)]
		public int CentralAreaOpacity
		{
			get { return centralAreaOpacity; }
			set { centralAreaOpacity = value; }
		}
		
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Area Colors", Name = "Outer bands area", Description = "Sets the color for the outer area between the second and third deviation bands", Order = 4)]
		[XmlIgnore]
		public Brush OuterAreaBrushS
		{
			get { return outerAreaBrushS; }
			set { outerAreaBrushS = value; }
		}
		[Browsable(false)]
		public string OuterAreaBrushSSerializable
		{
			get { return Serialize.BrushToString(outerAreaBrushS); }
			set { outerAreaBrushS = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// Bounded 0 to 100 like the other two area opacities. The prior value area below has no
		/// opacity property of its own here.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Area Colors", Name = "Outer area opacity", Description = "Select area opacity between 0 (transparent) and 100 (no opacity)", Order = 5)]
		[Range(0, 100)]
		public int OuterAreaOpacity
		{
			get { return outerAreaOpacity; }
			set { outerAreaOpacity = value; }
		}
		
		/// <summary>
		/// The public name ValueAreaBrushS differs from the field it wraps, priorValueAreaBrush.
		/// Saved settings are matched by the name of the string twin, ValueAreaBrushSSerializable,
		/// not by the field name.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Area Colors", Name = "Prior value area", Description = "Sets the color for the area between the prior month's value area high and value area low", Order = 6)]
		[XmlIgnore]
		public Brush ValueAreaBrushS
		{
			get { return priorValueAreaBrush; }
			set { priorValueAreaBrush = value; }
		}
		[Browsable(false)]
		public string ValueAreaBrushSSerializable
		{
			// Serializes priorValueAreaBrush, the field ValueAreaBrushS exposes, so the grid and
			// the saved string stay in step.
			get { return Serialize.BrushToString(priorValueAreaBrush); }
			set { priorValueAreaBrush = Serialize.StringToBrush(value); }
		}

		#endregion

	}
}
