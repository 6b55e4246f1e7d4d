/*
 * Enumerations listing the choices for session VWAP settings: time zone, session hours, band type,
 * data input, calculation mode and reset period, each repeated per family. A separate TextPosition
 * enum lives in the DrawingTools namespace and carries a type converter. Everything here is a
 * plain value list with no methods or shared state, and each unset enum field defaults to its
 * first member, value 0.
 */
using System.ComponentModel;

#region Enumerations

/// <summary>
/// All five time-zone enums (W, R, D, M, NM) list the same twelve members in the same order, so a
/// given integer means the same zone in every family.
/// </summary>
public enum ltTimeZonesVWAPW
{
	Exchange_Time,
	Chart_Time,
	US_Eastern_Standard_Time,
	US_Central_Standard_Time,
	US_Mountain_Standard_Time,
	US_Pacific_Standard_Time,
	AUS_Eastern_Standard_Time,
	Japan_Standard_Time,
	China_Standard_Time,
	India_Standard_Time,
	Central_European_Time,
	GMT_Standard_Time,
}

public enum ltTimeZonesVWAPR
{
	Exchange_Time,
	Chart_Time,
	US_Eastern_Standard_Time,
	US_Central_Standard_Time,
	US_Mountain_Standard_Time,
	US_Pacific_Standard_Time,
	AUS_Eastern_Standard_Time,
	Japan_Standard_Time,
	China_Standard_Time,
	India_Standard_Time,
	Central_European_Time,
	GMT_Standard_Time,
}

// Session, band, data-input and calculation-mode choices of each VWAP family (D day, M month, W week,
// NM N-month, R rolling); the families share their order, so one maps onto another by cast.
public enum ltSessionTypeVWAPD
{
	/// <summary>
	/// Member names differ between families (Electronic_Hours, Electronic_Trading_Hours,
	/// Entire_Trading_Hours; Custom versus Custom_Hours). Only the position lines up, so matching
	/// by name would fail.
	/// </summary>
	Electronic_Hours,
	Regular_Trading_Hours,
	Custom_Hours,
}

public enum ltSessionTypeVWAPM
{
	Electronic_Trading_Hours,
	Regular_Trading_Hours,
	Custom_Hours,
}

public enum ltSessionTypeVWAPW
{
	Electronic_Trading_Hours,
	Regular_Trading_Hours,
	Custom,
}

public enum ltSessionTypeVWAPNM
{
	Entire_Trading_Hours,
	Regular_Trading_Hours,
	Custom_Hours,
}

public enum ltSessionTypeVWAPR
{
	Electronic_Trading_Hours,
	Regular_Trading_Hours,
	Custom_Hours,
}

/// <summary>
/// The five band-type enums are identical, with Standard_Deviation at 0.
/// </summary>
public enum ltBandTypeVWAPD
{
	Standard_Deviation,
	Res_Standard_Deviation,
	Res_Mean_Abs_Deviation,
	Quarter_Range,
}

public enum ltBandTypeVWAPM
{
	Standard_Deviation,
	Res_Standard_Deviation,
	Res_Mean_Abs_Deviation,
	Quarter_Range,
}

public enum ltBandTypeVWAPW
{
	Standard_Deviation,
	Res_Standard_Deviation,
	Res_Mean_Abs_Deviation,
	Quarter_Range,
}

public enum ltBandTypeVWAPNM
{
	Standard_Deviation,
	Res_Standard_Deviation,
	Res_Mean_Abs_Deviation,
	Quarter_Range,
}

public enum ltBandTypeVWAPR
{
	Standard_Deviation,
	Res_Standard_Deviation,
	Res_Mean_Abs_Deviation,
	Quarter_Range,
}

public enum ltDataInputVWAPD
{
	Default,
	Primary_Bars,
	Minute_Bars,
	Tick_Bars,
}

public enum ltDataInputVWAPM
{
	Default,
	Primary_Bars,
	Minute_Bars,
	Tick_Bars,
}

/// <summary>
/// The week and N-month data inputs have no Tick_Bars, so value 3 is valid only for the day and
/// month families.
/// </summary>
public enum ltDataInputVWAPW
{
	Default,
	Primary_Bars,
	Minute_Bars,
}

public enum ltDataInputVWAPNM
{
	Default,
	Primary_Bars,
	Minute_Bars,
}

/// <summary>
/// In every calculation-mode enum, 0 is the current-period mode and 1 is the multi-period mode.
/// </summary>
public enum ltCalcModeVWAPD
{
	CurrentDayVWAP,
	MultiDayVWAP,
}

public enum ltCalcModeVWAPM
{
	CurrentMonthVWAP,
	MultiMonthVWAP,
}

public enum ltCalcModeVWAPW
{
	CurrentWeekVWAP,
	MultiWeekVWAP,
}

public enum ltCalcModeVWAPNM
{
	CurrentNMonthlyVWAP,
	MultiNMonthlyVWAP,
}

/// <summary>
/// With its single member, Quarterly is both the default and the only valid value.
/// </summary>
public enum ltResetPeriodVWAPNM
{
	Quarterly,
}

public enum ltTimeZonesVWAPD
{
	Exchange_Time,
	Chart_Time,
	US_Eastern_Standard_Time,
	US_Central_Standard_Time,
	US_Mountain_Standard_Time,
	US_Pacific_Standard_Time,
	AUS_Eastern_Standard_Time,
	Japan_Standard_Time,
	China_Standard_Time,
	India_Standard_Time,
	Central_European_Time,
	GMT_Standard_Time,
}

public enum ltTimeZonesVWAPM
{
	Exchange_Time,
	Chart_Time,
	US_Eastern_Standard_Time,
	US_Central_Standard_Time,
	US_Mountain_Standard_Time,
	US_Pacific_Standard_Time,
	AUS_Eastern_Standard_Time,
	Japan_Standard_Time,
	China_Standard_Time,
	India_Standard_Time,
	Central_European_Time,
	GMT_Standard_Time,
}

public enum ltTimeZonesVWAPNM
{
	Exchange_Time,
	Chart_Time,
	US_Eastern_Standard_Time,
	US_Central_Standard_Time,
	US_Mountain_Standard_Time,
	US_Pacific_Standard_Time,
	AUS_Eastern_Standard_Time,
	Japan_Standard_Time,
	China_Standard_Time,
	India_Standard_Time,
	Central_European_Time,
	GMT_Standard_Time,
}

#endregion Enumerations

//This namespace holds Drawing tools in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.DrawingTools
{
	/// <summary>
	/// The converter is named by a string, so renaming or moving that type fails only when the
	/// lookup runs, not at compile time.
	/// </summary>
	[TypeConverter("NinjaTrader.Custom.ResourceEnumConverter")]
	public enum TextPosition
	{
		BottomLeft,
		BottomRight,
		Center,
		TopLeft,
		TopRight,
	}
}
