/*
 * Makes the monthly VWAP weekly by inheritance, so all the calculation stays in
 * LT_Current_Month_VWAP. OnStateChange first lets the base set up its defaults and plots, then
 * overrides Description and Name and passes every plot name through NamePeriod. The overridden
 * GetLastDayOfMonth hands the base a week end in place of a month end. Each property below keeps
 * no field of its own: reading or writing it goes straight through to a base property, so a week
 * name and its month name are always the same setting.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.Indicators.RalbeZo
{
	/// <summary>
	/// The Current Week VWAP: the monthly VWAP with the trading week as its period. Only the period
	/// end, the names and the week-typed settings differ; the week-typed settings map onto the
	/// monthly ones by cast, the enum families sharing their order.
	/// </summary>
	[TypeConverter("NinjaTrader.NinjaScript.Indicators.LTCurrentWeekVWAPTypeConverter")]
	public class LT_Current_Week_VWAP : LT_Current_Month_VWAP
	{
		protected override void OnStateChange()
		{
			// Runs first, so the plots the base adds already exist when the loop below renames
			// them, and the Description and Name written here come after any the base writes.
			base.OnStateChange();
			// Only the display text differs in SetDefaults; every other default comes from the
			// base call above.
			if (State == State.SetDefaults)
			{
				Description = "\r\nThe Current Week VWAP is the volume weighted average price of the current week. The indicator further displays three upper and lower volatility bands.";
				Name = "RalbeZo_Week_VWAP";
			}
			// Both states rename the plots. A name that was already renamed passes through
			// NamePeriod unchanged, because no replacement text contains a searched text, so doing
			// it a second time in Configure does no harm.
			if (State == State.SetDefaults || State == State.Configure)
				foreach (Plot plot in Plots)
					plot.Name = NamePeriod(plot.Name);
		}

		/// <summary>The Saturday that ends the trading week holding the day.</summary>
		protected override DateTime GetLastDayOfMonth(DateTime time)
		{
			// DayOfWeek counts Sunday as 0 and Saturday as 6, so the difference is 0 to 6 days
			// forward. A Wednesday (3) moves 3 days ahead and a Saturday maps to itself. A Sunday
			// moves 6 days ahead, so Sunday opens a new week. Taking the Date first drops the time
			// of day.
			return time.Date.AddDays(DayOfWeek.Saturday - time.DayOfWeek);
		}

		protected override string NamePeriod(string text)
		{
			// Each Replace is ordinal and case-sensitive and matches anywhere in the text. "PM" is
			// therefore changed even inside a longer word, and lower-case "month" is left alone.
			// For example, "PM-VWAP" becomes "PW-VWAP", and "Prior Month VWAP" becomes "Prior Week
			// VWAP".
			return text.Replace("Monthly", "Weekly").Replace("Month", "Week").Replace("PM", "PW").Replace("M-VWAP", "W-VWAP").Replace("M&", "W&");
		}

		#region Properties

		/// <summary>
		/// Uses new to hide the base's month-typed property. Both accessors cast through the
		/// underlying integer, so the nth week option stands for the nth month option, and the
		/// value is kept only in the base property. RefreshProperties.All makes the grid read every
		/// property again after a change.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Select session", Description = "Select session - ETH, RTH or Custom - for calculating the VWAP", Order = 0, GroupName = "Algorithmic Options")]
		public new ltSessionTypeVWAPW SessionType { get { return (ltSessionTypeVWAPW)base.SessionType; } set { base.SessionType = (ltSessionTypeVWAPM)value; } }

		/// <summary>
		/// The same cast mapping. The chosen band type reaches the base's band formula unchanged.
		/// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Band type", Description = "Select formula for calculating volatility bands", Order = 1, GroupName = "Algorithmic Options")]
		[RefreshProperties(RefreshProperties.All)]
		public new ltBandTypeVWAPW BandType { get { return (ltBandTypeVWAPW)base.BandType; } set { base.BandType = (ltBandTypeVWAPM)value; } }

		/// <summary>
		/// The same cast mapping, onto the base's data input setting.
		/// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Data input", Description = "Select data input for calculating VWAP and bands", Order = 2, GroupName = "Algorithmic Options")]
		[RefreshProperties(RefreshProperties.All)]
		public new ltDataInputVWAPW DataInput { get { return (ltDataInputVWAPW)base.DataInput; } set { base.DataInput = (ltDataInputVWAPM)value; } }

		/// <summary>
		/// The same cast mapping, onto the base's mode for the prior VWAPs.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior VWAPs", Description = "Select calculation mode for prior VWAPs", Order = 4, GroupName = "Algorithmic Options")]
		[NinjaScriptProperty]
		[RefreshProperties(RefreshProperties.All)]
		public new ltCalcModeVWAPW CalcMode { get { return (ltCalcModeVWAPW)base.CalcMode; } set { base.CalcMode = (ltCalcModeVWAPM)value; } }

		/// <summary>
		/// The custom session's time zone, mapped by cast onto the base's zone list. The two enums
		/// must list their zones in the same order.
		/// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Select time zone", Description = "Enter time zone for custom session", Order = 0, GroupName = "Custom Session")]
		public new ltTimeZonesVWAPW CustomTZSelector { get { return (ltTimeZonesVWAPW)base.CustomTZSelector; } set { base.CustomTZSelector = (ltTimeZonesVWAPM)value; } }

		/// <summary>
		/// Reads and writes the base's ShowPriorMonthVWAP, so switching either name changes the
		/// same plot.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Display Options", Name = "Show prior week VWAP", Description = "Shows the prior week VWAP plot", Order = 3)]
		[RefreshProperties(RefreshProperties.All)]
		public bool ShowPriorWeekVWAP { get { return ShowPriorMonthVWAP; } set { ShowPriorMonthVWAP = value; } }

		/// <summary>
		/// Forwards to SelectPriorMonthVWAPAlerts. Turning it off stops alerts on the prior week
		/// VWAP wherever the base checks that flag.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior week VWAP", Description = "Activates alerts for prior week VWAP being touched from above or below", Order = 3, GroupName = "Alert Categories")]
		[RefreshProperties(RefreshProperties.All)]
		public bool SelectPriorWeekVWAPAlerts { get { return SelectPriorMonthVWAPAlerts; } set { SelectPriorMonthVWAPAlerts = value; } }

		/// <summary>
		/// XmlIgnore keeps this alias out of the saved settings. The colour itself lives in
		/// PriorMonthVWAPBrush.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Prior week VWAP", Description = "Sets the color for the prior week VWAP", Order = 8)]
		public Brush PriorWeekVWAPBrush { get { return PriorMonthVWAPBrush; } set { PriorMonthVWAPBrush = value; } }

		/// <summary>
		/// Forwards to PriorMonthDev1Brush, the colour shared by the prior value area high and low.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Prior week VAH & VAL", Description = "Sets the color for the prior week value area high and value area low", Order = 9)]
		public Brush PriorWeekDev1Brush { get { return PriorMonthDev1Brush; } set { PriorMonthDev1Brush = value; } }

		/// <summary>
		/// Forwards to the base's brush for the prior second deviation bands.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Prior dev.bands 2.0", Description = "Sets the color for the prior week second deviation bands", Order = 10)]
		public Brush PriorWeekDev2Brush { get { return PriorMonthDev2Brush; } set { PriorMonthDev2Brush = value; } }

		/// <summary>
		/// Forwards to the base's brush for the prior third deviation bands.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Prior dev.bands 3.0", Description = "Sets the color for the prior week third deviation bands", Order = 11)]
		public Brush PriorWeekDev3Brush { get { return PriorMonthDev3Brush; } set { PriorMonthDev3Brush = value; } }

		/// <summary>
		/// Holds only a sound file name, stored in CurrentMonthVWAPAlert.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "VWAP", Description = "Sound file played when price approaches the current week VWAP", Order = 1, GroupName = "Sound Alerts")]
		public string CurrentWeekVWAPAlert { get { return CurrentMonthVWAPAlert; } set { CurrentMonthVWAPAlert = value; } }

		/// <summary>
		/// Forwards to PriorMonthVWAPAlert. Orders 14 to 20 list the prior-week sounds after the
		/// current ones in the grid.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior week VWAP", Description = "Sound file played when price approaches the prior week VWAP", Order = 14, GroupName = "Sound Alerts")]
		public string PriorWeekVWAPAlert { get { return PriorMonthVWAPAlert; } set { PriorMonthVWAPAlert = value; } }

		/// <summary>
		/// The upper prior bands and the value area levels each forward to their month twins, one
		/// to one.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior upper band 3.0", Description = "Sound file played when price approaches the prior week third deviation band", Order = 15, GroupName = "Sound Alerts")]
		public string PriorWeekUD3Alert { get { return PriorMonthUD3Alert; } set { PriorMonthUD3Alert = value; } }

		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior upper band 2.0", Description = "Sound file played when price approaches the prior week second deviation band", Order = 16, GroupName = "Sound Alerts")]
		public string PriorWeekUD2Alert { get { return PriorMonthUD2Alert; } set { PriorMonthUD2Alert = value; } }

		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior week VAH", Description = "Sound file played when price approaches the prior week value area high", Order = 17, GroupName = "Sound Alerts")]
		public string PriorWeekVAHAlert { get { return PriorMonthVAHAlert; } set { PriorMonthVAHAlert = value; } }

		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior week VAL", Description = "Sound file played when price approaches the prior week value area low", Order = 18, GroupName = "Sound Alerts")]
		public string PriorWeekVALAlert { get { return PriorMonthVALAlert; } set { PriorMonthVALAlert = value; } }

		/// <summary>
		/// The lower prior bands forward the same way, to PriorMonthLD2Alert and
		/// PriorMonthLD3Alert.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior lower band 2.0", Description = "Sound file played when price approaches the prior week second deviation band", Order = 19, GroupName = "Sound Alerts")]
		public string PriorWeekLD2Alert { get { return PriorMonthLD2Alert; } set { PriorMonthLD2Alert = value; } }

		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior lower band 3.0", Description = "Sound file played when price approaches the prior week third deviation band", Order = 20, GroupName = "Sound Alerts")]
		public string PriorWeekLD3Alert { get { return PriorMonthLD3Alert; } set { PriorMonthLD3Alert = value; } }

		#endregion
	}
}
