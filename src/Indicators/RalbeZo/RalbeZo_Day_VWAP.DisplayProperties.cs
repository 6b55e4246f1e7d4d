/*
 * Holds the user-facing settings of the RalbeZo_Day_VWAP indicator as public properties, each
 * reading and writing a private field of the class. Attributes control how the chart's property
 * grid shows them: Display gives label, group and order, Range bounds numeric entry,
 * NinjaScriptProperty makes a value part of the indicator's parameter set, and RefreshProperties
 * makes the grid reload after a toggle changes. The session-end TimeSpan and the WPF brushes are
 * marked XmlIgnore and saved instead through string twins that convert to and from the same field.
 * When a saved workspace is read back, those strings rebuild the typed values.
 */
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
		/// Hidden from both the grid and XML. The same timeSpan_1 value is shown, edited and saved
		/// as text through S_CustomSessionEnd, and this property is the typed TimeSpan view of it.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public TimeSpan CustomSessionEnd
		{
			get { return timeSpan_1; }
			set { timeSpan_1 = value; }
		}

		/// <summary>
		/// This is the text form of timeSpan_1 as hours and minutes. It is the form that appears in
		/// the grid, and because it has no XmlIgnore it is the one written to XML. Since it carries
		/// NinjaScriptProperty, the string itself is part of the indicator's parameters.
		/// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Custom end time (+ h:min)", Description = "Enter end time for VWAP calculation in time zone of exchange", GroupName = "Custom Session", Order = 2)]
		public string S_CustomSessionEnd
		{
			// Formats only the Hours and Minutes components, two digits each, so 9 h 5 min reads
			// "09:05" and any seconds are dropped. A TimeSpan of a day or more loses its days
			// here: 25 h reads back as "01:00".
			get { return string.Format("{0:D2}:{1:D2}", timeSpan_1.Hours, timeSpan_1.Minutes); }
			set
			{
				// Splits on the colon. parts[0] is taken as hours and parts[1] as minutes, and any
				// further part is ignored, so "10:30:15" sets 10 h 30 min with seconds fixed at 0.
				char[] delimiterChars = { ':' };
				string[] parts = value.Split(delimiterChars);
				// Convert.ToInt16 throws on non-numeric text or values outside the short range, a
				// null value throws at Split, and a string with no colon gives one part so reading
				// parts[1] throws. In each of these cases timeSpan_1 keeps its earlier value
				// because the assignment is never reached. Hours are not limited to 0–23: "25:00"
				// builds a TimeSpan of 1 day 1 hour.
				timeSpan_1 = new TimeSpan(Convert.ToInt16(parts[0]), Convert.ToInt16(parts[1]), 0);
			}
		}

		/// <summary>
		/// The twelve band multipliers (SD, RSD, RMAD and QR, three levels each) share one pattern:
		/// a plain field behind each, NinjaScriptProperty so they count as indicator inputs, and a
		/// Range that accepts zero or any positive double. The setter itself stores whatever it is
		/// given; the bound comes only from validation of the attribute.
		/// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "SD multiplier 1", Description = "Select multiplier for inner standard deviation bands", GroupName = "Standard Deviation Bands", Order = 0)]
		[Range(0d, double.MaxValue)]
		public double MultiplierSD1
		{
			get { return multiplierSD1; }
			set { multiplierSD1 = value; }
		}

		/// <summary>
		/// Order counts from 0 within each GroupName, not across the file, so this entry sits
		/// second in its own section even though other groups also use Order 1.
		/// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "SD multiplier 2", Description = "Select multiplier for central standard deviation bands", GroupName = "Standard Deviation Bands", Order = 1)]
		[Range(0d, double.MaxValue)]
		public double MultiplierSD2
		{
			get { return multiplierSD2; }
			set { multiplierSD2 = value; }
		}

		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "SD multiplier 3", Description = "Select multiplier for outer standard deviation bands", GroupName = "Standard Deviation Bands", Order = 2)]
		[Range(0d, double.MaxValue)]
		public double MultiplierSD3
		{
			get { return multiplierSD3; }
			set { multiplierSD3 = value; }
		}

		/// <summary>
		/// Residual standard deviation multipliers get their own grid section through GroupName.
		/// Nothing here requires the three levels to rise from inner to outer; any order of
		/// non-negative values is accepted.
		/// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "RSD multiplier 1", Description = "Select multiplier for inner residual standard deviation bands", GroupName = "Res. Standard Deviation Bands", Order = 0)]
		[Range(0d, double.MaxValue)]
		public double MultiplierRSD1
		{
			get { return multiplierRSD1; }
			set { multiplierRSD1 = value; }
		}

		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "RSD multiplier 2", Description = "Select multiplier for central residual standard deviation bands", GroupName = "Res. Standard Deviation Bands", Order = 1)]
		[Range(0d, double.MaxValue)]
		public double MultiplierRSD2
		{
			get { return multiplierRSD2; }
			set { multiplierRSD2 = value; }
		}

		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "RSD multiplier 3", Description = "Select multiplier for outer residual standard deviation bands", GroupName = "Res. Standard Deviation Bands", Order = 2)]
		[Range(0d, double.MaxValue)]
		public double MultiplierRSD3
		{
			get { return multiplierRSD3; }
			set { multiplierRSD3 = value; }
		}

		/// <summary>
		/// Same arrangement for the residual mean absolute deviation bands, with each level stored
		/// in its own multiplierRMAD field.
		/// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "RMAD multiplier 1", Description = "Select multiplier for inner residual mean absolute deviation bands", GroupName = "Res. Mean Abs. Deviation Bands", Order = 0)]
		[Range(0d, double.MaxValue)]
		public double MultiplierRMAD1
		{
			get { return multiplierRMAD1; }
			set { multiplierRMAD1 = value; }
		}

		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "RMAD multiplier 2", Description = "Select multiplier for central residual mean absolute deviation bands", GroupName = "Res. Mean Abs. Deviation Bands", Order = 1)]
		[Range(0d, double.MaxValue)]
		public double MultiplierRMAD2
		{
			get { return multiplierRMAD2; }
			set { multiplierRMAD2 = value; }
		}

		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "RMAD multiplier 3", Description = "Select multiplier for outer residual mean absolute deviation bands", GroupName = "Res. Mean Abs. Deviation Bands", Order = 2)]
		[Range(0d, double.MaxValue)]
		public double MultiplierRMAD3
		{
			get { return multiplierRMAD3; }
			set { multiplierRMAD3 = value; }
		}

		/// <summary>
		/// Quarter range band multipliers, the fourth group of three, backed by multiplierQR1 to
		/// multiplierQR3.
		/// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "QR multiplier 1", Description = "Select multiplier for inner quarter range bands", GroupName = "Quarter Range Bands", Order = 0)]
		[Range(0d, double.MaxValue)]
		public double MultiplierQR1
		{
			get { return multiplierQR1; }
			set { multiplierQR1 = value; }
		}

		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "QR multiplier 2", Description = "Select multiplier for central quarter range bands", GroupName = "Quarter Range Bands", Order = 1)]
		[Range(0d, double.MaxValue)]
		public double MultiplierQR2
		{
			get { return multiplierQR2; }
			set { multiplierQR2 = value; }
		}

		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "QR multiplier 3", Description = "Select multiplier for outer quarter range bands", GroupName = "Quarter Range Bands", Order = 2)]
		[Range(0d, double.MaxValue)]
		public double MultiplierQR3
		{
			get { return multiplierQR3; }
			set { multiplierQR3 = value; }
		}

		/// <summary>
		/// Lookback in days for the second prior VWAP. Range starts at 1, so zero or negative
		/// periods fail validation, but as with the multipliers the setter stores any int it
		/// receives.
		/// </summary>
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Lookback 2nd prior VWAP", Description = "Select lookback period in days for the second prior VWAP", GroupName = "Prior VWAPs", Order = 0)]
		public int RangePeriod2
		{
			get { return rangePeriod2; }
			set { rangePeriod2 = value; }
		}

		/// <summary>
		/// The third prior VWAP lookback is independent of RangePeriod2; nothing here orders the
		/// two, and they may be equal.
		/// </summary>
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Lookback 3rd prior VWAP", Description = "Select lookback period in days for the third prior VWAP", GroupName = "Prior VWAPs", Order = 1)]
		public int RangePeriod3
		{
			get { return rangePeriod3; }
			set { rangePeriod3 = value; }
		}

		/// <summary>
		/// The Display Options toggles are not marked NinjaScriptProperty, so they stay out of the
		/// parameter set. RefreshProperties.All makes the property grid re-read every property
		/// after this value changes.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show VWAP", Description = "Shows the VWAP plot", GroupName = "Display Options", Order = 0)]
		public bool ShowVWAP
		{
			get { return showVWAP; }
			set { showVWAP = value; }
		}

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show deviation bands", Description = "Shows deviation bands above and below the VWAP", GroupName = "Display Options", Order = 1)]
		public bool ShowDevBands
		{
			get { return showDevBands; }
			set { showDevBands = value; }
		}

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show midbands", Description = "Adds midbands between deviation bands and VWAP", GroupName = "Display Options", Order = 2)]
		public bool ShowMidbands
		{
			get { return showMidbands; }
			set { showMidbands = value; }
		}

		/// <summary>
		/// Order 3 to 7 in this group cover the prior-day and earlier VWAP toggles; Order here sets
		/// only their position in the grid.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show prior day VWAP", Description = "Shows the prior day VWAP plot", GroupName = "Display Options", Order = 3)]
		public bool ShowPriorDayVWAP
		{
			get { return showPriorDayVWAP; }
			set { showPriorDayVWAP = value; }
		}

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show prior value area", Description = "Shows the prior day value area", GroupName = "Display Options", Order = 4)]
		public bool ShowPriorValueArea
		{
			get { return showPriorValueArea; }
			set { showPriorValueArea = value; }
		}

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show prior dev.bands", Description = "Shows the prior day deviation bands", GroupName = "Display Options", Order = 5)]
		public bool ShowPriorDevBands
		{
			get { return showPriorDevBands; }
			set { showPriorDevBands = value; }
		}

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show 2nd prior VWAP", Description = "Shows the second prior day VWAP plot", GroupName = "Display Options", Order = 6)]
		public bool ShowPrior2VWAP
		{
			get { return showPrior2VWAP; }
			set { showPrior2VWAP = value; }
		}

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show 3rd prior VWAP", Description = "Shows the third prior day VWAP plot", GroupName = "Display Options", Order = 7)]
		public bool ShowPrior3VWAP
		{
			get { return showPrior3VWAP; }
			set { showPrior3VWAP = value; }
		}

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show labels", Description = "Shows labels for prior VWAP and deviation levels", GroupName = "Display Options", Order = 8)]
		public bool ShowLabels
		{
			get { return showLabels; }
			set { showLabels = value; }
		}

		/// <summary>
		/// Unlike the toggles above, ShowPriorLabels and ShowParameters carry no RefreshProperties
		/// attribute, so changing either does not make the grid reload the other properties.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Add prior labels", Description = "Shows labels for all prior days", GroupName = "Display Options", Order = 9)]
		public bool ShowPriorLabels
		{
			get { return showPriorLabels; }
			set { showPriorLabels = value; }
		}

		/// <summary>
		/// A plain bool backed by showParameters, listed last (Order 10) in Display Options.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show parameter list", Description = "Allows for adding or removing indicator parameters on the chart panel", GroupName = "Display Options", Order = 10)]
		public bool ShowParameters
		{
			get { return showParameters; }
			set { showParameters = value; }
		}


		/// <summary>
		/// WPF Brush cannot be written by XmlSerializer, so it is excluded here. Its color is saved
		/// through UpBrushSerializable, which shares upBrush.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Rising VWAP", Description = "Sets the color for a bullish VWAP", GroupName = "Plot Colors", Order = 0)]
		public Brush UpBrush
		{
			get { return upBrush; }
			set { upBrush = value; }
		}

		/// <summary>
		/// Browsable(false) keeps this string out of the grid while XmlSerializer still writes it.
		/// The getter turns upBrush into text with Serialize.BrushToString, and the setter rebuilds
		/// the brush with Serialize.StringToBrush. Both the saved text and UpBrush therefore act on
		/// the one field.
		/// </summary>
		[Browsable(false)]
		public string UpBrushSerializable
		{
			get { return Serialize.BrushToString(upBrush); }
			set { upBrush = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML like UpBrush. It is persisted through DownBrushSerializable on
		/// downBrush.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Falling VWAP", Description = "Sets the color for a bearish VWAP", GroupName = "Plot Colors", Order = 1)]
		public Brush DownBrush
		{
			get { return downBrush; }
			set { downBrush = value; }
		}

		/// <summary>
		/// Same string round trip for downBrush. Each of the fourteen brush properties in this
		/// group pairs with one Serializable twin named after it.
		/// </summary>
		[Browsable(false)]
		public string DownBrushSerializable
		{
			get { return Serialize.BrushToString(downBrush); }
			set { downBrush = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML. It is persisted through InnerBandBrushSerializable on innerBandBrush.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Dev.bands 1.0", Description = "Sets the color for the inner first deviation bands", GroupName = "Plot Colors", Order = 2)]
		public Brush InnerBandBrush
		{
			get { return innerBandBrush; }
			set { innerBandBrush = value; }
		}

		/// <summary>
		/// A new color setting needs both halves: an XmlIgnore Brush for the grid and a
		/// Browsable(false) string twin on the same field. Without the string, the color would not
		/// be written when settings are saved and so would not return on reload.
		/// </summary>
		[Browsable(false)]
		public string InnerBandBrushSerializable
		{
			get { return Serialize.BrushToString(innerBandBrush); }
			set { innerBandBrush = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML. It is persisted through CentralBandBrushSerializable on centralBandBrush.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Dev.bands 2.0", Description = "Sets the color for the central second deviation bands", GroupName = "Plot Colors", Order = 3)]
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
		/// Excluded from XML. It is persisted through OuterBandBrushSerializable on outerBandBrush.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Dev.bands 3.0", Description = "Sets the color for the outer third deviation bands", GroupName = "Plot Colors", Order = 4)]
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
		/// Excluded from XML. It is persisted through InnerMidbandBrushSerializable on innerMidbandBrush.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Midbands 0.5", Description = "Sets the color for the inner midbands", GroupName = "Plot Colors", Order = 5)]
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
		/// Like the other brushes, this one is XmlIgnore. Its color is saved through
		/// CentralMidbandBrushSerializable, which reads and writes the same centralMidbandBrush
		/// field.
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
		/// Excluded from XML. It is persisted through OuterMidbandBrushSerializable on outerMidbandBrush.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Midbands 2.5", Description = "Sets the color for the outer midbands", GroupName = "Plot Colors", Order = 7)]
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
		/// Excluded from XML. It is persisted through PriorDayVWAPBrushSerializable on priorDayVWAPBrush.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior day VWAP", Description = "Sets the color for the prior day VWAP", GroupName = "Plot Colors", Order = 8)]
		public Brush PriorDayVWAPBrush
		{
			get { return priorDayVWAPBrush; }
			set { priorDayVWAPBrush = value; }
		}

		[Browsable(false)]
		public string PriorDayVWAPBrushSerializable
		{
			get { return Serialize.BrushToString(priorDayVWAPBrush); }
			set { priorDayVWAPBrush = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML. It is persisted through PriorDayDev1BrushSerializable on priorDayDev1Brush.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior day VAH & VAL", Description = "Sets the color for the prior day value area high and value area low", GroupName = "Plot Colors", Order = 9)]
		public Brush PriorDayDev1Brush
		{
			get { return priorDayDev1Brush; }
			set { priorDayDev1Brush = value; }
		}

		/// <summary>
		/// The Dev1 brush is labelled in the grid for the prior day value area high and low; its
		/// twin round-trips priorDayDev1Brush the same way as the others.
		/// </summary>
		[Browsable(false)]
		public string PriorDayDev1BrushSerializable
		{
			get { return Serialize.BrushToString(priorDayDev1Brush); }
			set { priorDayDev1Brush = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML. It is persisted through PriorDayDev2BrushSerializable on priorDayDev2Brush.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior dev.bands 2.0", Description = "Sets the color for the prior day second deviation bands", GroupName = "Plot Colors", Order = 10)]
		public Brush PriorDayDev2Brush
		{
			get { return priorDayDev2Brush; }
			set { priorDayDev2Brush = value; }
		}

		[Browsable(false)]
		public string PriorDayDev2BrushSerializable
		{
			get { return Serialize.BrushToString(priorDayDev2Brush); }
			set { priorDayDev2Brush = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML. It is persisted through PriorDayDev3BrushSerializable on priorDayDev3Brush.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior dev.bands 3.0", Description = "Sets the color for the prior day third deviation bands", GroupName = "Plot Colors", Order = 11)]
		public Brush PriorDayDev3Brush
		{
			get { return priorDayDev3Brush; }
			set { priorDayDev3Brush = value; }
		}

		[Browsable(false)]
		public string PriorDayDev3BrushSerializable
		{
			get { return Serialize.BrushToString(priorDayDev3Brush); }
			set { priorDayDev3Brush = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML. It is persisted through Prior2VWAPBrushSerializable on prior2VWAPBrush.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "2nd prior VWAP", Description = "Sets the color for the second selected prior VWAP", GroupName = "Plot Colors", Order = 12)]
		public Brush Prior2VWAPBrush
		{
			get { return prior2VWAPBrush; }
			set { prior2VWAPBrush = value; }
		}

		/// <summary>
		/// The second and third prior VWAP have separate colors here, while their dash style and
		/// width are shared through Dash20Style and Plot20Width below.
		/// </summary>
		[Browsable(false)]
		public string Prior2VWAPBrushSerializable
		{
			get { return Serialize.BrushToString(prior2VWAPBrush); }
			set { prior2VWAPBrush = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Excluded from XML. It is persisted through Prior3VWAPBrushSerializable on prior3VWAPBrush.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "3rd prior VWAP", Description = "Sets the color for the third selected prior VWAP", GroupName = "Plot Colors", Order = 13)]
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
		/// Plot Parameters pair a DashStyleHelper with a width for each line group. The enum and
		/// int values serialize directly, so unlike the brushes they need no string twin. The
		/// numbers in the property names (0, 1, 7, 13, 14, 20) do not match the backing field
		/// names, so the field each one touches is the one in its own getter and setter.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Dash style VWAP", Description = "Sets the dash style for the VWAP plot", GroupName = "Plot Parameters", Order = 0)]
		public DashStyleHelper Dash0Style
		{
			get { return dashStyleHelper_0; }
			set { dashStyleHelper_0 = value; }
		}

		/// <summary>
		/// The width Range starts at 1, so a zero-width VWAP line cannot be entered in the grid.
		/// The value is stored in int_13.
		/// </summary>
		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Plot width VWAP", Description = "Sets the plot width for the VWAP plot", GroupName = "Plot Parameters", Order = 1)]
		public int Plot0Width
		{
			get { return int_13; }
			set { int_13 = value; }
		}

		/// <summary>
		/// The deviation band dash style is stored in lineStyleYVWAP, and its width is set
		/// separately through Plot1Width into lineWidthYVWAP.
		/// </summary>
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

		/// <summary>
		/// Midband style and width live in lineStyleYBand and lineWidthYBand, and Dash7Style with
		/// Plot7Width is the pair that sets them.
		/// </summary>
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

		/// <summary>
		/// The prior day VWAP line style is kept in dashStyleHelper_3, with its width in int_16
		/// through Plot13Width.
		/// </summary>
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

		/// <summary>
		/// The prior day deviation band style goes to lineStyleYRES, and its width goes to
		/// lineWidthYRES through Plot14Width.
		/// </summary>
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
		/// One style field, dashStyleHelper_5, serves both the second and third prior VWAP, so
		/// these settings cannot give them different dash styles.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Dash style 2nd+3rd prior VWAP", Description = "Sets the dash style for the second and third prior VWAP", GroupName = "Plot Parameters", Order = 10)]
		public DashStyleHelper Dash20Style
		{
			get { return dashStyleHelper_5; }
			set { dashStyleHelper_5 = value; }
		}

		/// <summary>
		/// int_18 is the shared width for the second and third prior VWAP, with the same Range(1,
		/// int.MaxValue) bound as the other widths.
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
