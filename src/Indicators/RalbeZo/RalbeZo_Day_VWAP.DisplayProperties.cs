using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators.RalbeZo
{
	public partial class RalbeZo_Day_VWAP : Indicator
	{
		#region Properties

		/// <summary>
		/// The TimeSpan itself is neither shown in the property grid nor written to XML. The string
		/// property S_CustomSessionEnd is the edited and saved form, and both read and write the
		/// same timeSpan_1.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public TimeSpan CustomSessionEnd
		{
			get { return timeSpan_1; }
			set { timeSpan_1 = value; }
		}

		/// <summary>
		/// NinjaScriptProperty makes this setting part of the indicator's parameter signature.
		/// Callers that pass parameters positionally depend on it staying in place.
		/// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Custom end time (+ h:min)", Description = "Enter end time for VWAP calculation in time zone of exchange", GroupName = "Custom Session", Order = 2)]
		public string S_CustomSessionEnd
		{
			// Only the Hours and Minutes components are emitted, so seconds and whole days are
			// dropped. For example, a stored 1.01:00:00 reads back as "01:00".
			get { return string.Format("{0:D2}:{1:D2}", timeSpan_1.Hours, timeSpan_1.Minutes); }
			// The value must hold at least two ':'-separated parts. Fewer parts throws
			// IndexOutOfRangeException, and a null value throws before the split. Parts after the
			// second are ignored, so "09:30:15" stores 09:30:00.
			set
			{
				char[] delimiterChars = { ':' };
				string[] parts = value.Split(delimiterChars);
				// Convert.ToInt16 throws FormatException on non-numeric text and OverflowException
				// outside the Int16 range. The TimeSpan constructor rolls over large values, so
				// "25:00" becomes 1.01:00:00 and then displays as "01:00".
				timeSpan_1 = new TimeSpan(Convert.ToInt16(parts[0]), Convert.ToInt16(parts[1]), 0);
			}
		}

		/// <summary>
		/// The Range attribute declares the accepted input as non-negative. The setter does not
		/// check it, so values assigned in code bypass the limit.
		/// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "SD multiplier 1", Description = "Select multiplier for inner standard deviation bands", GroupName = "Standard Deviation Bands", Order = 0)]
		[Range(0d, double.MaxValue)]
		public double MultiplierSD1
		{
			get { return double_0; }
			set { double_0 = value; }
		}

		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "SD multiplier 2", Description = "Select multiplier for central standard deviation bands", GroupName = "Standard Deviation Bands", Order = 1)]
		[Range(0d, double.MaxValue)]
		public double MultiplierSD2
		{
			get { return double_1; }
			set { double_1 = value; }
		}

		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "SD multiplier 3", Description = "Select multiplier for outer standard deviation bands", GroupName = "Standard Deviation Bands", Order = 2)]
		[Range(0d, double.MaxValue)]
		public double MultiplierSD3
		{
			get { return double_2; }
			set { double_2 = value; }
		}

		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "RSD multiplier 1", Description = "Select multiplier for inner residual standard deviation bands", GroupName = "Res. Standard Deviation Bands", Order = 0)]
		[Range(0d, double.MaxValue)]
		public double MultiplierRSD1
		{
			get { return double_3; }
			set { double_3 = value; }
		}

		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "RSD multiplier 2", Description = "Select multiplier for central residual standard deviation bands", GroupName = "Res. Standard Deviation Bands", Order = 1)]
		[Range(0d, double.MaxValue)]
		public double MultiplierRSD2
		{
			get { return double_4; }
			set { double_4 = value; }
		}

		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "RSD multiplier 3", Description = "Select multiplier for outer residual standard deviation bands", GroupName = "Res. Standard Deviation Bands", Order = 2)]
		[Range(0d, double.MaxValue)]
		public double MultiplierRSD3
		{
			get { return double_5; }
			set { double_5 = value; }
		}

		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "RMAD multiplier 1", Description = "Select multiplier for inner residual mean absolute deviation bands", GroupName = "Res. Mean Abs. Deviation Bands", Order = 0)]
		[Range(0d, double.MaxValue)]
		public double MultiplierRMAD1
		{
			get { return double_6; }
			set { double_6 = value; }
		}

		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "RMAD multiplier 2", Description = "Select multiplier for central residual mean absolute deviation bands", GroupName = "Res. Mean Abs. Deviation Bands", Order = 1)]
		[Range(0d, double.MaxValue)]
		public double MultiplierRMAD2
		{
			get { return double_7; }
			set { double_7 = value; }
		}

		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "RMAD multiplier 3", Description = "Select multiplier for outer residual mean absolute deviation bands", GroupName = "Res. Mean Abs. Deviation Bands", Order = 2)]
		[Range(0d, double.MaxValue)]
		public double MultiplierRMAD3
		{
			get { return double_8; }
			set { double_8 = value; }
		}

		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "QR multiplier 1", Description = "Select multiplier for inner quarter range bands", GroupName = "Quarter Range Bands", Order = 0)]
		[Range(0d, double.MaxValue)]
		public double MultiplierQR1
		{
			get { return double_9; }
			set { double_9 = value; }
		}

		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "QR multiplier 2", Description = "Select multiplier for central quarter range bands", GroupName = "Quarter Range Bands", Order = 1)]
		[Range(0d, double.MaxValue)]
		public double MultiplierQR2
		{
			get { return double_10; }
			set { double_10 = value; }
		}

		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "QR multiplier 3", Description = "Select multiplier for outer quarter range bands", GroupName = "Quarter Range Bands", Order = 2)]
		[Range(0d, double.MaxValue)]
		public double MultiplierQR3
		{
			get { return double_11; }
			set { double_11 = value; }
		}

		/// <summary>
		/// Lookback is declared as at least one day. The setter stores any int given to it in code.
		/// </summary>
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Lookback 2nd prior VWAP", Description = "Select lookback period in days for the second prior VWAP", GroupName = "Prior VWAPs", Order = 0)]
		public int RangePeriod2
		{
			get { return int_1; }
			set { int_1 = value; }
		}

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Lookback 3rd prior VWAP", Description = "Select lookback period in days for the third prior VWAP", GroupName = "Prior VWAPs", Order = 1)]
		public int RangePeriod3
		{
			get { return int_2; }
			set { int_2 = value; }
		}

		/// <summary>
		/// RefreshProperties.All makes the property grid re-read every property when this toggle
		/// changes. Keep it on toggles that other settings depend on.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show VWAP", Description = "Shows the VWAP plot", GroupName = "Display Options", Order = 0)]
		public bool ShowVWAP
		{
			get { return bool_0; }
			set { bool_0 = value; }
		}

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show deviation bands", Description = "Shows deviation bands above and below the VWAP", GroupName = "Display Options", Order = 1)]
		public bool ShowDevBands
		{
			get { return bool_1; }
			set { bool_1 = value; }
		}

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show midbands", Description = "Adds midbands between deviation bands and VWAP", GroupName = "Display Options", Order = 2)]
		public bool ShowMidbands
		{
			get { return bool_2; }
			set { bool_2 = value; }
		}

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show prior day VWAP", Description = "Shows the prior day VWAP plot", GroupName = "Display Options", Order = 3)]
		public bool ShowPriorDayVWAP
		{
			get { return bool_3; }
			set { bool_3 = value; }
		}

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show prior value area", Description = "Shows the prior day value area", GroupName = "Display Options", Order = 4)]
		public bool ShowPriorValueArea
		{
			get { return bool_4; }
			set { bool_4 = value; }
		}

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show prior dev.bands", Description = "Shows the prior day deviation bands", GroupName = "Display Options", Order = 5)]
		public bool ShowPriorDevBands
		{
			get { return bool_5; }
			set { bool_5 = value; }
		}

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show 2nd prior VWAP", Description = "Shows the second prior day VWAP plot", GroupName = "Display Options", Order = 6)]
		public bool ShowPrior2VWAP
		{
			get { return bool_6; }
			set { bool_6 = value; }
		}

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show 3rd prior VWAP", Description = "Shows the third prior day VWAP plot", GroupName = "Display Options", Order = 7)]
		public bool ShowPrior3VWAP
		{
			get { return bool_7; }
			set { bool_7 = value; }
		}

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show labels", Description = "Shows labels for prior VWAP and deviation levels", GroupName = "Display Options", Order = 8)]
		public bool ShowLabels
		{
			get { return bool_8; }
			set { bool_8 = value; }
		}

		/// <summary>
		/// This toggle has no RefreshProperties and no NinjaScriptProperty. Changing it does not
		/// refresh the grid, and it does not enter the parameter signature.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Add prior labels", Description = "Shows labels for all prior days", GroupName = "Display Options", Order = 9)]
		public bool ShowPriorLabels
		{
			get { return bool_9; }
			set { bool_9 = value; }
		}

		/// <summary>
		/// This toggle has no RefreshProperties and no NinjaScriptProperty, like ShowPriorLabels.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show parameter list", Description = "Allows for adding or removing indicator parameters on the chart panel", GroupName = "Display Options", Order = 10)]
		public bool ShowParameters
		{
			get { return bool_10; }
			set { bool_10 = value; }
		}


		/// <summary>
		/// WPF Brush cannot be written by XmlSerializer, so it is excluded here. Its color is saved
		/// through UpBrushSerializable, which shares brush_0.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Rising VWAP", Description = "Sets the color for a bullish VWAP", GroupName = "Plot Colors", Order = 0)]
		public Brush UpBrush
		{
			get { return brush_0; }
			set { brush_0 = value; }
		}

		/// <summary>
		/// This is hidden from the grid and exists only for XML persistence. XmlSerializer matches
		/// by property name, so renaming it stops saved colors from loading back.
		/// </summary>
		[Browsable(false)]
		public string UpBrushSerializable
		{
			// Serialize.BrushToString and StringToBrush must stay paired, so that a saved string
			// restores the same brush.
			get { return Serialize.BrushToString(brush_0); }
			set { brush_0 = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML like UpBrush. It is persisted through DownBrushSerializable on
		/// brush_1.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Falling VWAP", Description = "Sets the color for a bearish VWAP", GroupName = "Plot Colors", Order = 1)]
		public Brush DownBrush
		{
			get { return brush_1; }
			set { brush_1 = value; }
		}

		[Browsable(false)]
		public string DownBrushSerializable
		{
			get { return Serialize.BrushToString(brush_1); }
			set { brush_1 = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML. It is persisted through InnerBandBrushSerializable on brush_2.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Dev.bands 1.0", Description = "Sets the color for the inner first deviation bands", GroupName = "Plot Colors", Order = 2)]
		public Brush InnerBandBrush
		{
			get { return brush_2; }
			set { brush_2 = value; }
		}

		[Browsable(false)]
		public string InnerBandBrushSerializable
		{
			get { return Serialize.BrushToString(brush_2); }
			set { brush_2 = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML. It is persisted through CentralBandBrushSerializable on brush_3.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Dev.bands 2.0", Description = "Sets the color for the central second deviation bands", GroupName = "Plot Colors", Order = 3)]
		public Brush CentralBandBrush
		{
			get { return brush_3; }
			set { brush_3 = value; }
		}

		[Browsable(false)]
		public string CentralBandBrushSerializable
		{
			get { return Serialize.BrushToString(brush_3); }
			set { brush_3 = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML. It is persisted through OuterBandBrushSerializable on brush_4.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Dev.bands 3.0", Description = "Sets the color for the outer third deviation bands", GroupName = "Plot Colors", Order = 4)]
		public Brush OuterBandBrush
		{
			get { return brush_4; }
			set { brush_4 = value; }
		}

		[Browsable(false)]
		public string OuterBandBrushSerializable
		{
			get { return Serialize.BrushToString(brush_4); }
			set { brush_4 = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML. It is persisted through InnerMidbandBrushSerializable on brush_5.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Midbands 0.5", Description = "Sets the color for the inner midbands", GroupName = "Plot Colors", Order = 5)]
		public Brush InnerMidbandBrush
		{
			get { return brush_5; }
			set { brush_5 = value; }
		}

		[Browsable(false)]
		public string InnerMidbandBrushSerializable
		{
			get { return Serialize.BrushToString(brush_5); }
			set { brush_5 = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML. It is persisted through CentralMidbandBrushSerializable, which uses
		/// the same field.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Midbands 1.5", Description = "Sets the color for the central midbands", GroupName = "Plot Colors", Order = 6)]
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
		/// Excluded from XML. It is persisted through OuterMidbandBrushSerializable on brush_6.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Midbands 2.5", Description = "Sets the color for the outer midbands", GroupName = "Plot Colors", Order = 7)]
		public Brush OuterMidbandBrush
		{
			get { return brush_6; }
			set { brush_6 = value; }
		}

		[Browsable(false)]
		public string OuterMidbandBrushSerializable
		{
			get { return Serialize.BrushToString(brush_6); }
			set { brush_6 = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML. It is persisted through PriorDayVWAPBrushSerializable on brush_7.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior day VWAP", Description = "Sets the color for the prior day VWAP", GroupName = "Plot Colors", Order = 8)]
		public Brush PriorDayVWAPBrush
		{
			get { return brush_7; }
			set { brush_7 = value; }
		}

		[Browsable(false)]
		public string PriorDayVWAPBrushSerializable
		{
			get { return Serialize.BrushToString(brush_7); }
			set { brush_7 = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML. It is persisted through PriorDayDev1BrushSerializable on brush_8.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior day VAH & VAL", Description = "Sets the color for the prior day value area high and value area low", GroupName = "Plot Colors", Order = 9)]
		public Brush PriorDayDev1Brush
		{
			get { return brush_8; }
			set { brush_8 = value; }
		}

		[Browsable(false)]
		public string PriorDayDev1BrushSerializable
		{
			get { return Serialize.BrushToString(brush_8); }
			set { brush_8 = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML. It is persisted through PriorDayDev2BrushSerializable on brush_9.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior dev.bands 2.0", Description = "Sets the color for the prior day second deviation bands", GroupName = "Plot Colors", Order = 10)]
		public Brush PriorDayDev2Brush
		{
			get { return brush_9; }
			set { brush_9 = value; }
		}

		[Browsable(false)]
		public string PriorDayDev2BrushSerializable
		{
			get { return Serialize.BrushToString(brush_9); }
			set { brush_9 = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML. It is persisted through PriorDayDev3BrushSerializable on brush_10.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior dev.bands 3.0", Description = "Sets the color for the prior day third deviation bands", GroupName = "Plot Colors", Order = 11)]
		public Brush PriorDayDev3Brush
		{
			get { return brush_10; }
			set { brush_10 = value; }
		}

		[Browsable(false)]
		public string PriorDayDev3BrushSerializable
		{
			get { return Serialize.BrushToString(brush_10); }
			set { brush_10 = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML. It is persisted through Prior2VWAPBrushSerializable on brush_11.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "2nd prior VWAP", Description = "Sets the color for the second selected prior VWAP", GroupName = "Plot Colors", Order = 12)]
		public Brush Prior2VWAPBrush
		{
			get { return brush_11; }
			set { brush_11 = value; }
		}

		[Browsable(false)]
		public string Prior2VWAPBrushSerializable
		{
			get { return Serialize.BrushToString(brush_11); }
			set { brush_11 = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML. It is persisted through Prior3VWAPBrushSerializable on brush_12.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "3rd prior VWAP", Description = "Sets the color for the third selected prior VWAP", GroupName = "Plot Colors", Order = 13)]
		public Brush Prior3VWAPBrush
		{
			get { return brush_12; }
			set { brush_12 = value; }
		}

		[Browsable(false)]
		public string Prior3VWAPBrushSerializable
		{
			get { return Serialize.BrushToString(brush_12); }
			set { brush_12 = Serialize.StringToBrush(value); }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name = "Dash style VWAP", Description = "Sets the dash style for the VWAP plot", GroupName = "Plot Parameters", Order = 0)]
		public DashStyleHelper Dash0Style
		{
			get { return dashStyleHelper_0; }
			set { dashStyleHelper_0 = value; }
		}

		/// <summary>
		/// A width below 1 is declared invalid in the grid. The setter itself accepts any int.
		/// </summary>
		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Plot width VWAP", Description = "Sets the plot width for the VWAP plot", GroupName = "Plot Parameters", Order = 1)]
		public int Plot0Width
		{
			get { return int_13; }
			set { int_13 = value; }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name = "Dash style dev.bands", Description = "Sets the dash style for the volatility bands", GroupName = "Plot Parameters", Order = 2)]
		public DashStyleHelper Dash1Style
		{
			get { return lineStyleYVWAP; }
			set { lineStyleYVWAP = value; }
		}

		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Plot width dev.bands", Description = "Sets the plot width for the volatility bands", GroupName = "Plot Parameters", Order = 3)]
		public int Plot1Width
		{
			get { return lineWidthYVWAP; }
			set { lineWidthYVWAP = value; }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name = "Dash style midbands", Description = "Sets the dash style for the volatility midbands", GroupName = "Plot Parameters", Order = 4)]
		public DashStyleHelper Dash7Style
		{
			get { return lineStyleYBand; }
			set { lineStyleYBand = value; }
		}

		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Plot width midbands", Description = "Sets the plot width for the volatility midbands", GroupName = "Plot Parameters", Order = 5)]
		public int Plot7Width
		{
			get { return lineWidthYBand; }
			set { lineWidthYBand = value; }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name = "Dash style prior VWAP", Description = "Sets the dash style for the prior day VWAP", GroupName = "Plot Parameters", Order = 6)]
		public DashStyleHelper Dash13Style
		{
			get { return dashStyleHelper_3; }
			set { dashStyleHelper_3 = value; }
		}

		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Plot width prior VWAP", Description = "Sets the plot width for the prior day VWAP", GroupName = "Plot Parameters", Order = 7)]
		public int Plot13Width
		{
			get { return int_16; }
			set { int_16 = value; }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name = "Dash style prior bands", Description = "Sets the dash style for the prior day deviation bands", GroupName = "Plot Parameters", Order = 8)]
		public DashStyleHelper Dash14Style
		{
			get { return lineStyleYRES; }
			set { lineStyleYRES = value; }
		}

		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Plot width prior bands", Description = "Sets the plot width for the prior day deviation bands", GroupName = "Plot Parameters", Order = 9)]
		public int Plot14Width
		{
			get { return lineWidthYRES; }
			set { lineWidthYRES = value; }
		}

		/// <summary>
		/// One dash style serves both the second and third prior VWAP, so they cannot be styled
		/// apart.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Dash style 2nd+3rd prior VWAP", Description = "Sets the dash style for the second and third prior VWAP", GroupName = "Plot Parameters", Order = 10)]
		public DashStyleHelper Dash20Style
		{
			get { return dashStyleHelper_5; }
			set { dashStyleHelper_5 = value; }
		}

		/// <summary>
		/// One width serves both the second and third prior VWAP, declared as at least 1.
		/// </summary>
		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Plot width 2nd+3rd prior VWAP", Description = "Sets the plot width for the second and third prior VWAP", GroupName = "Plot Parameters", Order = 11)]
		public int Plot20Width
		{
			get { return int_18; }
			set { int_18 = value; }
		}

		#endregion
	}
}
