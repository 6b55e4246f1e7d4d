/*
 * Holds the session settings for the day VWAP indicator: symbols, exchange time zone, holiday and
 * early-open flags, and the electronic and regular session times. Each list or time value is kept
 * twice, as a typed property hidden from the grid and XML, and as a string twin that the grid
 * shows and the settings file saves. Setting the string parses it into the typed value, and
 * reading it formats the typed value back, so both always share one backing field.
 */
#region Using declarations
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using System.ComponentModel;
using NinjaTrader.NinjaScript.AddOns;
using NinjaTrader.NinjaScript.Indicators.RalbeZo;
using NinjaTrader.Custom;


#endregion

//This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators.RalbeZo
{
    public partial class RalbeZo_Day_VWAP : Indicator
    {
        /// <summary>
        /// The expandable converter lets the property grid open this object as a nested group of
        /// fields, with ToString as its collapsed label.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
		public class TradingHoursClass
		{
			/// <summary>
			/// Explicit numbers pin each zone's integer value, so reordering the members does not
			/// change them.
			/// </summary>
			public enum TimeZoneSelection
			{
				US_Eastern_Standard_Time = 0,
				US_Central_Standard_Time = 1,
				US_Mountain_Standard_Time = 2,
				US_Pacific_Standard_Time = 3,
				AUS_Eastern_Standard_Time = 4,
				Japan_Standard_Time = 5,
				China_Standard_Time = 6,
				India_Standard_Time = 7,
				Central_European_Time = 8,
				GMT_Standard_Time = 9
			}

			private string[] symbolArray;

			private TimeZoneSelection timeZone;

			private bool globexHolidays;

			private TimeSpan electronicOpen;

			private TimeSpan electronicClose;

			private bool earlyOpen;

			private TimeSpan regularOpen;

			private TimeSpan regularClose;

			/// <summary>
			/// Hidden from the grid and skipped by XML so the array is edited and saved only
			/// through the comma string below.
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public string[] SymbolArray
			{
				get
				{
					return symbolArray;
				}
				set
				{
					symbolArray = value;
				}
			}

			[Display(ResourceType = typeof(Custom.Resource), Name = "Enter trade symbols", Description = "Enter trade symbols for master instruments separated by commas", Order = 0)]
			public string S_SymbolArray
			{
				get
				{
					// Joins with commas, so the default single empty entry shows as an empty
					// string; SymbolArray must not be null here.
					return string.Join(",", SymbolArray);
				}
				set
				{
					// Splits without trimming, so "ES, NQ" yields "ES" and " NQ", and an empty
					// string yields one empty entry.
					SymbolArray = value.Split(',');
				}
			}

			[Display(ResourceType = typeof(Custom.Resource), Name = "Select time zone", Description = "Enter time zone for the exchange", Order = 1)]
			public TimeZoneSelection DefaultTZSelector
			{
				get
				{
					return timeZone;
				}
				set
				{
					timeZone = value;
				}
			}

			[Display(ResourceType = typeof(Custom.Resource), Name = "Apply GLOBEX holidays", Description = "When set to 'true' pivots will take into account GLOBEX holidays", Order = 2)]
			public bool GlobexHolidays
			{
				get
				{
					return globexHolidays;
				}
				set
				{
					globexHolidays = value;
				}
			}

			/// <summary>
			/// Typed time used by the indicator; its string twin carries it through the grid and
			/// XML.
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public TimeSpan ElectronicOpen
			{
				get
				{
					return electronicOpen;
				}
				set
				{
					electronicOpen = value;
				}
			}

			[Display(ResourceType = typeof(Custom.Resource), Name = "Electronic open (h:min)", Description = "Enter opening time for the extended session", Order = 3)]
			public string S_ElectronicOpen
			{
				get
				{
					// Shows only Hours and Minutes as two digits, so 9:05 reads "09:05" and any
					// seconds or whole days are not shown.
					return string.Format("{0:D2}:{1:D2}", ElectronicOpen.Hours, ElectronicOpen.Minutes);
				}
				set
				{
					// The value must have the h:min form; "9:30" splits to "9" and "30" and
					// becomes 9 hours 30 minutes, while text without a colon throws on array[1].
					string[] array = value.Split(':');
					ElectronicOpen = new TimeSpan(Convert.ToInt16(array[0]), Convert.ToInt16(array[1]), 0);
				}
			}

			[XmlIgnore]
			[Browsable(false)]
			public TimeSpan ElectronicClose
			{
				get
				{
					return electronicClose;
				}
				set
				{
					electronicClose = value;
				}
			}

			[Display(ResourceType = typeof(Custom.Resource), Name = "Electronic close (h:min)", Description = "Enter closing time for the extended session", Order = 4)]
			public string S_ElectronicClose
			{
				get
				{
					return string.Format("{0:D2}:{1:D2}", ElectronicClose.Hours, ElectronicClose.Minutes);
				}
				set
				{
					string[] array = value.Split(':');
					ElectronicClose = new TimeSpan(Convert.ToInt16(array[0]), Convert.ToInt16(array[1]), 0);
				}
			}

			/// <summary>
			/// This class only stores the flag; the two-hour Sunday shift is not applied here.
			/// </summary>
			[Display(ResourceType = typeof(Custom.Resource), Name = "Early Open on Sunday", Description = "When set to 'true' the electronic start time will be set two hours early for Sunday evening", Order = 5)]
			public bool EarlyOpen
			{
				get
				{
					return earlyOpen;
				}
				set
				{
					earlyOpen = value;
				}
			}

			[XmlIgnore]
			[Browsable(false)]
			public TimeSpan RegularOpen
			{
				get
				{
					return regularOpen;
				}
				set
				{
					regularOpen = value;
				}
			}

			[Display(ResourceType = typeof(Custom.Resource), Name = "Regular open (h:min)", Description = "Enter opening time for the regular session", Order = 6)]
			public string S_RegularOpen
			{
				get
				{
					return string.Format("{0:D2}:{1:D2}", RegularOpen.Hours, RegularOpen.Minutes);
				}
				set
				{
					string[] array = value.Split(':');
					RegularOpen = new TimeSpan(Convert.ToInt16(array[0]), Convert.ToInt16(array[1]), 0);
				}
			}

			[XmlIgnore]
			[Browsable(false)]
			public TimeSpan RegularClose
			{
				get
				{
					return regularClose;
				}
				set
				{
					regularClose = value;
				}
			}

			[Display(ResourceType = typeof(Custom.Resource), Name = "Regular close (h:min)", Description = "Enter closing time for the regular session", Order = 7)]
			public string S_RegularClose
			{
				get
				{
					return string.Format("{0:D2}:{1:D2}", RegularClose.Hours, RegularClose.Minutes);
				}
				set
				{
					string[] array = value.Split(':');
					RegularClose = new TimeSpan(Convert.ToInt16(array[0]), Convert.ToInt16(array[1]), 0);
				}
			}

			/// <summary>
			/// Gives each setting a usable start value, one empty symbol, Central time, all four
			/// times at midnight and holidays on, so the string getters have data to format;
			/// EarlyOpen keeps its default of false.
			/// </summary>
			public TradingHoursClass()
			{
				SymbolArray = new string[1] { "" };
				DefaultTZSelector = TimeZoneSelection.US_Central_Standard_Time;
				ElectronicOpen = new TimeSpan(0, 0, 0);
				ElectronicClose = new TimeSpan(0, 0, 0);
				RegularOpen = new TimeSpan(0, 0, 0);
				RegularClose = new TimeSpan(0, 0, 0);
				GlobexHolidays = true;
			}

			public override string ToString()
			{
				// A fixed label, since the fields appear when the group is expanded.
				return string.Format("Session times ");
			}
		}
    }
}
