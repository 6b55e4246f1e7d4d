/*
 * Holds the session settings for the indicator's property grid: trade symbols, exchange time zone,
 * GLOBEX holiday and Sunday early-open flags, and four session times. Each time is stored as a
 * hidden TimeSpan and edited and saved through a visible string twin in "hh:mm" form, whose setter
 * parses the text back into the TimeSpan. Backing fields are nullable, so a getter reads a default
 * until its setter runs. The constructor fills every value, and ToString supplies the caption of
 * the collapsed grid row.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using NinjaTrader.Data;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion



// This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators.RalbeZo
{
    [Gui.CategoryOrder("Standard Deviation Bands", 10)]
    [Gui.CategoryOrder("Quarter Range Bands", 25)]
    [Gui.CategoryOrder("Algorithmic Options", 0)]
    [Gui.CategoryOrder("Custom Session",5)]
    [Gui.CategoryOrder("Set up",45)]
    [Gui.CategoryOrder("Plot Parameters", 60)]
    [Gui.CategoryOrder("Plot Colors",55)]
    [Gui.CategoryOrder("Plot Labels",65)]
    [Gui.CategoryOrder("Prior VWAPs",30)]
    [Gui.CategoryOrder("Display Options", 35)]
    [Gui.CategoryOrder("Res. Standard Deviation Bands", 15)]
    [Gui.CategoryOrder("Res. Mean Abs. Deviation Bands",20)]
    [Gui.CategoryOrder("Data Series",40)]
    [Gui.CategoryOrder("Visual",50)]
    [Gui.CategoryOrder("Area Colors", 70)]
    [Gui.CategoryOrder("Alerts", 75)]
    [Gui.CategoryOrder("Alert Categories",80)]
    [Gui.CategoryOrder("Alerts Log",85)]
    [Gui.CategoryOrder("Sound Alerts", 90)]
    [Gui.CategoryOrder("Trading Instruments", 95)]
    [Gui.CategoryOrder("Version", 100)]
    public partial class LT_Current_Month_VWAP : Indicator
    {
		
		
		/// <summary>
		/// With ExpandableObjectConverter the grid shows this object as one expandable row,
		/// captioned by ToString, whose children are the visible properties below.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
        public class TradingHoursClass
        {
			#region Properties
			public enum TimeZones 
			{
		    US_Eastern_Standard_Time,
		    US_Central_Standard_Time,
		    US_Mountain_Standard_Time,
		    US_Pacific_Standard_Time,
		    AUS_Eastern_Standard_Time,
		    Japan_Standard_Time, 
		    China_Standard_Time,
		    India_Standard_Time,
		    Central_European_Time,
		    GMT_Standard_Time
			}
			/// <summary>
			/// Hidden from the grid and XmlIgnore'd, so the symbol list is edited and saved only
			/// through S_SymbolArray.
			/// </summary>
			string[] _slist;
			[Browsable(false), XmlIgnore]
			public string[] SymbolArray
			{
			get { return _slist;}
			set { _slist = value; }
			}
			
			[Display(ResourceType = typeof(Custom.Resource), Name = "Enter trade symbols", Description = "Enter trade symbols for master instruments separated by commas", Order = 0)]
			public string S_SymbolArray
			{
			// Joining and splitting on commas round-trips the list: "ES,NQ" gives ["ES","NQ"] and
			// back. Spaces are kept, so "ES, NQ" stores " NQ". An empty string splits to one empty
			// element, the same as the constructor default.
			get { return string.Join(",", SymbolArray); }
			set { SymbolArray = value.Split(',');}
			}
			TimeZones _dtz;
			
			[Display(ResourceType = typeof(Custom.Resource), Name = "Select time zone", Description = "Enter time zone for the exchange", Order = 1)]
			public  TimeZones DefaultTZSelector
			{
			get { return _dtz; }
			set { _dtz = value; }
			}		
			
			
			/// <summary>
			/// Null reads as true, so GlobexHolidays is on until a value is assigned.
			/// </summary>
			bool? _hrs;
			[Display(ResourceType = typeof(Custom.Resource),  Name = "Apply GLOBEX holidays", Description = "When set to 'true' pivots will take into account GLOBEX holidays", Order = 2)]
			public bool GlobexHolidays
			{
			get { return _hrs == null ? true : _hrs.Value; }
			set { _hrs = value; }
			}
			
			/// <summary>
			/// Hidden and XmlIgnore'd like the other TimeSpans, so S_ElectronicOpen carries this
			/// value to the grid and to saved settings.
			/// </summary>
			TimeSpan? _es;
			[Browsable(false), XmlIgnore]
			public TimeSpan ElectronicOpen

			{get{return _es == null ? new TimeSpan(00, 00, 00) : _es.Value;}
			 set{_es = value;}}
	
			[Display(ResourceType = typeof(Custom.Resource),  Name = "Electronic open (h:min)", Description = "Enter opening time for the extended session", Order = 3)]
			public string S_ElectronicOpen
			{get{return string.Format("{0:D2}:{1:D2}", ElectronicOpen.Hours, ElectronicOpen.Minutes);}

			 // "09:30" splits to ["09","30"], giving 9 h 30 min with zero seconds. Text without a
			 // colon makes tmp[1] throw IndexOutOfRangeException, and non-numeric parts make
			 // Convert throw FormatException. "25:00" stores one day and one hour, which the
			 // getter then shows as "01:00".
			 set{var tmp = value.Split(':');
				ElectronicOpen = new TimeSpan(Convert.ToInt16(tmp[0]), Convert.ToInt16(tmp[1]), 0);}}
	
	
			TimeSpan? _eln;

			[Browsable(false), XmlIgnore]
			public TimeSpan ElectronicClose

			{get{return _eln == null ? new TimeSpan(00, 00, 00) : _eln.Value;}
			 set{_eln = value;}}
	
			[Display(ResourceType = typeof(Custom.Resource), Name = "Electronic close (h:min)", Description = "Enter closing time for the extended session", Order = 4)]
			public string S_ElectronicClose
			{get{return string.Format("{0:D2}:{1:D2}", ElectronicClose.Hours, ElectronicClose.Minutes);}

			 // Parsed the same way as S_ElectronicOpen, with the same exceptions for malformed
			 // text.
			 set{var tmp = value.Split(':');
				ElectronicClose = new TimeSpan(Convert.ToInt16(tmp[0]), Convert.ToInt16(tmp[1]), 0);
				}}
	        bool? _sun;						
			[Display(ResourceType = typeof(Custom.Resource), Name = "Early Open on Sunday", Description = "When set to 'true' the electronic start time will be set two hours early for Sunday evening", Order = 5)]
			public  bool EarlyOpen
			{
			// Null reads as false, so the Sunday early open is off until it is set.
			get { return _sun == null ? false : _sun.Value; }
			set { _sun = value; }
			}				
			TimeSpan? _ros;
			[Browsable(false), XmlIgnore]	
			public TimeSpan RegularOpen

			{get{return _ros == null ? new TimeSpan(00, 00, 00) : _ros.Value;}
			 set{_ros = value;}}

			[Display(ResourceType = typeof(Custom.Resource), Name = "Regular open (h:min)", Description = "Enter opening time for the regular session", Order = 6)]
			public string S_RegularOpen
			{get{return string.Format("{0:D2}:{1:D2}", RegularOpen.Hours, RegularOpen.Minutes);}

			 // Same "hh:mm" parsing and exceptions as the electronic session strings.
			 set{var tmp = value.Split(':');
				RegularOpen = new TimeSpan(Convert.ToInt16(tmp[0]), Convert.ToInt16(tmp[1]), 0);
				}}
				
			TimeSpan? _rcs;
			[Browsable(false), XmlIgnore]	
			public TimeSpan RegularClose
			{get{return _rcs == null ? new TimeSpan(00, 00, 00) : _rcs.Value;}
			 set{_rcs = value;}}

			[Display(ResourceType = typeof(Custom.Resource), Name = "Regular close (h:min)", Description = "Enter closing time for the regular session", Order = 7)]
			public string S_RegularClose
			{get{return string.Format("{0:D2}:{1:D2}", RegularClose.Hours, RegularClose.Minutes);}

			 // Same "hh:mm" parsing and exceptions as the other session strings.
			 set{var tmp = value.Split(':');
				RegularClose = new TimeSpan(Convert.ToInt16(tmp[0]), Convert.ToInt16(tmp[1]), 0);}}
				
			#endregion		
			/// <summary>
			/// Sets explicit defaults: one empty symbol, US Central time, all four session times at
			/// midnight, and GLOBEX holidays on. EarlyOpen is not assigned here and keeps reading
			/// false through its null backing field.
			/// </summary>
			public TradingHoursClass()
			{
				SymbolArray = new string[]{""};
				DefaultTZSelector = TimeZones.US_Central_Standard_Time;			
				ElectronicOpen		= new TimeSpan(00, 00, 00);			
				ElectronicClose		= new TimeSpan(00, 00, 00);
				RegularOpen			= new TimeSpan(00, 00, 00);			
				RegularClose		= new TimeSpan(00, 00, 00);
				GlobexHolidays		= true;
			}
		
			public override string ToString()
			{	
				// The fixed text is the caption the grid shows for the collapsed row, in place of
				// the type name.
				return string.Format("Session times ");
			}
		}
        }

    }
