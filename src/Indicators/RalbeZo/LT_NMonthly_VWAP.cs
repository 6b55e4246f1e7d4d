/*
 * Makes a VWAP that resets after a span of months, on top of the monthly VWAP: the base does the
 * calculation, and this class supplies only where a period ends and what it is called.
 * GetLastDayOfMonth and NamePeriod both read the periods table through ResetPeriod. ResetPeriod
 * must therefore hold a key of that table before either runs, and SetDefaults gives it Quarterly
 * before the plots are renamed. The remaining properties give N-month names to base settings by
 * cast or by forwarding, and keep no fields except ResetPeriod.
 */
#region Using declarations
using System;
using System.Collections.Generic;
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
	/// The N-Monthly VWAP: the monthly VWAP with a span of months, chosen by ResetPeriod, as its
	/// period. Only the period end, the names and the N-month-typed settings differ; those settings
	/// map onto the monthly ones by cast, the enum families sharing their order.
	/// </summary>
	[TypeConverter("NinjaTrader.NinjaScript.Indicators.LTNMonthlyVWAPTypeConverter")]
	public class LT_NMonthly_VWAP : LT_Current_Month_VWAP
	{
		/// <summary>Each reset period's months and the words and letter that name it.</summary>
		private static readonly Dictionary<ltResetPeriodVWAPNM, Tuple<int, string, string, string>> periods = new Dictionary<ltResetPeriodVWAPNM, Tuple<int, string, string, string>>
		{
			{ ltResetPeriodVWAPNM.Quarterly, Tuple.Create(3, "Quarterly", "Quarter", "Q") }
		};

		protected override void OnStateChange()
		{
			// Runs first, so the base's plots exist and its Description and Name are replaced by
			// the ones set below.
			base.OnStateChange();
			if (State == State.SetDefaults)
			{
				Description = "\r\nThe N-Monthly VWAP is the volume weighted average price since the start of the current span of months. The indicator further displays three upper and lower volatility bands.";
				Name = "RalbeZo_NMonthly_VWAP";
				// Dictionary's indexer throws KeyNotFoundException for a missing key. Every value
				// ResetPeriod is given therefore needs an entry in periods, and Quarterly has one.
				ResetPeriod = ltResetPeriodVWAPNM.Quarterly;
			}
			// In SetDefaults the names are built from the default period. In Configure ResetPeriod
			// holds the value the user chose, and a name already renamed passes through unchanged.
			if (State == State.SetDefaults || State == State.Configure)
				foreach (Plot plot in Plots)
					plot.Name = NamePeriod(plot.Name);
		}

		/// <summary>The last day of the span of months holding the day, the spans counted from January.</summary>
		protected override DateTime GetLastDayOfMonth(DateTime time)
		{
			// The span length in months, 3 for Quarterly.
			int months = periods[ResetPeriod].Item1;
			// Integer division rounds the month down to the first month of its span. With 3
			// months, month 5 gives (4 / 3) * 3 + 1 = 4. The first of month 4 plus 3 months, less
			// one day, is the last day of month 6. Month 12 gives month 10, and AddMonths carries
			// the sum into the next year, so the result is the year's last day.
			return new DateTime(time.Year, (time.Month - 1) / months * months + 1, 1).AddMonths(months).AddDays(-1.0);
		}

		protected override string NamePeriod(string text)
		{
			// The table row for the current period, holding its months and its naming words.
			Tuple<int, string, string, string> period = periods[ResetPeriod];
			// For Quarterly, "Monthly" becomes "Quarterly" and "Month" becomes "Quarter". "PM"
			// becomes "PQ", "M-VWAP" becomes "Q-VWAP" and "M&" becomes "Q&". Replace is
			// case-sensitive and matches inside longer words.
			return text.Replace("Monthly", period.Item2).Replace("Month", period.Item3).Replace("PM", "P" + period.Item4).Replace("M-VWAP", period.Item4 + "-VWAP").Replace("M&", period.Item4 + "&");
		}

		#region Properties

		/// <summary>
		/// Stored in this class, unlike the settings below. Order -1 puts it above the session
		/// setting in the grid, and NinjaScriptProperty makes it one of the indicator's parameters.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Reset period", Description = "Select frequency for resetting the VWAP", Order = -1, GroupName = "Algorithmic Options")]
		public ltResetPeriodVWAPNM ResetPeriod { get; set; }

		/// <summary>
		/// Hides the base's session setting. The cast goes through the integer value, so the
		/// N-month options must keep the month enum's order.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Select session", Description = "Select session - ETH, RTH or Custom - for calculating the VWAP", Order = 0, GroupName = "Algorithmic Options")]
		public new ltSessionTypeVWAPNM SessionType { get { return (ltSessionTypeVWAPNM)base.SessionType; } set { base.SessionType = (ltSessionTypeVWAPM)value; } }

		/// <summary>
		/// Band formula, mapped by cast onto the base's band type.
		/// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Band type", Description = "Select formula for calculating volatility bands", Order = 1, GroupName = "Algorithmic Options")]
		[RefreshProperties(RefreshProperties.All)]
		public new ltBandTypeVWAPNM BandType { get { return (ltBandTypeVWAPNM)base.BandType; } set { base.BandType = (ltBandTypeVWAPM)value; } }

		/// <summary>
		/// Data input, mapped by cast onto the base's data input setting.
		/// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Data input", Description = "Select data input for calculating VWAP and bands", Order = 2, GroupName = "Algorithmic Options")]
		[RefreshProperties(RefreshProperties.All)]
		public new ltDataInputVWAPNM DataInput { get { return (ltDataInputVWAPNM)base.DataInput; } set { base.DataInput = (ltDataInputVWAPM)value; } }

		/// <summary>
		/// Mode for the prior VWAPs, mapped by cast onto the base's setting.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior VWAPs", Description = "Select calculation mode for prior VWAPs", Order = 4, GroupName = "Algorithmic Options")]
		[NinjaScriptProperty]
		[RefreshProperties(RefreshProperties.All)]
		public new ltCalcModeVWAPNM CalcMode { get { return (ltCalcModeVWAPNM)base.CalcMode; } set { base.CalcMode = (ltCalcModeVWAPM)value; } }

		/// <summary>
		/// Custom-session time zone, mapped by cast. The zone lists of both enums must match one to
		/// one.
		/// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Select time zone", Description = "Enter time zone for custom session", Order = 0, GroupName = "Custom Session")]
		public new ltTimeZonesVWAPNM CustomTZSelector { get { return (ltTimeZonesVWAPNM)base.CustomTZSelector; } set { base.CustomTZSelector = (ltTimeZonesVWAPM)value; } }

		/// <summary>
		/// Forwards to ShowPriorMonthVWAP. No field is kept here, so the base's setting is the only
		/// state.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Display Options", Name = "Show prior VWAP", Description = "Shows the prior period VWAP plot", Order = 3)]
		[RefreshProperties(RefreshProperties.All)]
		public bool ShowPriorNMonthlyVWAP { get { return ShowPriorMonthVWAP; } set { ShowPriorMonthVWAP = value; } }

		/// <summary>
		/// XmlIgnore keeps the alias out of saved settings. The colour is held by
		/// PriorMonthVWAPBrush.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Prior VWAP", Description = "Sets the color for the prior period VWAP", Order = 8)]
		public Brush PriorNMonthlyVWAPBrush { get { return PriorMonthVWAPBrush; } set { PriorMonthVWAPBrush = value; } }

		/// <summary>
		/// Forwards to PriorMonthDev1Brush, shared by the prior value area high and low.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Prior VAH & VAL", Description = "Sets the color for the prior period value area high and value area low", Order = 9)]
		public Brush PriorNMonthlyDev1Brush { get { return PriorMonthDev1Brush; } set { PriorMonthDev1Brush = value; } }

		/// <summary>
		/// Forwards to the base's brush for the prior second deviation bands.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Prior dev.bands 2.0", Description = "Sets the color for the prior period second deviation bands", Order = 10)]
		public Brush PriorNMonthlyDev2Brush { get { return PriorMonthDev2Brush; } set { PriorMonthDev2Brush = value; } }

		/// <summary>
		/// Forwards to the base's brush for the prior third deviation bands.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), GroupName = "Plot Colors", Name = "Prior dev.bands 3.0", Description = "Sets the color for the prior period third deviation bands", Order = 11)]
		public Brush PriorNMonthlyDev3Brush { get { return PriorMonthDev3Brush; } set { PriorMonthDev3Brush = value; } }

		/// <summary>
		/// A sound file name, stored in CurrentMonthVWAPAlert.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "VWAP", Description = "Sound file played when price approaches the current period VWAP", Order = 1, GroupName = "Sound Alerts")]
		public string CurrentNMonthlyVWAPAlert { get { return CurrentMonthVWAPAlert; } set { CurrentMonthVWAPAlert = value; } }

		/// <summary>
		/// Forwards to PriorMonthVWAPAlert. The prior-period sounds follow the current ones in the
		/// grid, by Order 14 to 20.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior VWAP", Description = "Sound file played when price approaches the prior period VWAP", Order = 14, GroupName = "Sound Alerts")]
		public string PriorNMonthlyVWAPAlert { get { return PriorMonthVWAPAlert; } set { PriorMonthVWAPAlert = value; } }

		/// <summary>
		/// The upper prior bands and the value area levels each forward to their month twins, one
		/// to one.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior upper band 3.0", Description = "Sound file played when price approaches the prior period third deviation band", Order = 15, GroupName = "Sound Alerts")]
		public string PriorNMonthlyUD3Alert { get { return PriorMonthUD3Alert; } set { PriorMonthUD3Alert = value; } }

		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior upper band 2.0", Description = "Sound file played when price approaches the prior period second deviation band", Order = 16, GroupName = "Sound Alerts")]
		public string PriorNMonthlyUD2Alert { get { return PriorMonthUD2Alert; } set { PriorMonthUD2Alert = value; } }

		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior VAH", Description = "Sound file played when price approaches the prior period value area high", Order = 17, GroupName = "Sound Alerts")]
		public string PriorNMonthlyVAHAlert { get { return PriorMonthVAHAlert; } set { PriorMonthVAHAlert = value; } }

		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior VAL", Description = "Sound file played when price approaches the prior period value area low", Order = 18, GroupName = "Sound Alerts")]
		public string PriorNMonthlyVALAlert { get { return PriorMonthVALAlert; } set { PriorMonthVALAlert = value; } }

		/// <summary>
		/// The lower prior bands forward the same way, to PriorMonthLD2Alert and
		/// PriorMonthLD3Alert.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior lower band 2.0", Description = "Sound file played when price approaches the prior period second deviation band", Order = 19, GroupName = "Sound Alerts")]
		public string PriorNMonthlyLD2Alert { get { return PriorMonthLD2Alert; } set { PriorMonthLD2Alert = value; } }

		[Display(ResourceType = typeof(Custom.Resource), Name = "Prior lower band 3.0", Description = "Sound file played when price approaches the prior period third deviation band", Order = 20, GroupName = "Sound Alerts")]
		public string PriorNMonthlyLD3Alert { get { return PriorMonthLD3Alert; } set { PriorMonthLD3Alert = value; } }

		#endregion
	}
}
