using System.ComponentModel;

#region Enumerations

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

/// <summary>
/// Same members as ltTimeZonesVWAPW, but a separate type, so one setting's value reaches the other
/// only by cast or by name.
/// </summary>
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

#endregion Enumerations

//This namespace holds Drawing tools in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.DrawingTools
{
	/// <summary>
	/// The converter is named by string, so a misspelled name fails only at runtime.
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
