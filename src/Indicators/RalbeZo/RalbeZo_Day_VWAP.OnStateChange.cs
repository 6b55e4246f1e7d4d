/*
 * Sets up an indicator that plots a session volume-weighted average price (VWAP), band lines
 * around it, prior-day levels and two older VWAP levels. It does this by handling the platform's
 * lifecycle states in the order they arrive. SetDefaults registers 22 plots and builds twenty
 * per-symbol trading-hour presets. Configure picks the bar series the sums are calculated on,
 * restyles and renames plots from properties, and prepares frozen fill brushes. DataLoaded binds
 * the per-bar series to the chart bars or the added series and creates the session iterators.
 * Historical resolves band multipliers, time zones, session hours and holiday dates, sizes the
 * per-day lists, and builds alert settings. It then checks preconditions, drawing an error text
 * and setting blocking flags on the first one that fails.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using SharpDX;
using SharpDX.Direct2D1;
using SharpDX.DirectWrite;
using SharpDX.Mathematics.Interop;
using Brush = System.Windows.Media.Brush;
using Brushes = System.Windows.Media.Brushes;
using Color = System.Windows.Media.Color;
using Point = System.Windows.Point;
using DashStyleHelper = NinjaTrader.Gui.DashStyleHelper;
using Stroke = NinjaTrader.Gui.Stroke;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.Indicators.RalbeZo
{
	/// <summary>
	/// The Current Day VWAP is the volume weighted average price of today's trading session. The indicator further displays three upper and lower volatility bands.
	/// </summary>
	public partial class RalbeZo_Day_VWAP : Indicator
	{
		/// <summary>
		/// Each branch does only what is allowed in its state, and later states read what earlier
		/// ones set. AddDataSeries runs in Configure, and series bound to BarsArray[1] are created
		/// in DataLoaded, once that series exists. Historical reads addDataSeriesAvail, the presets
		/// and the plot layout prepared before it.
		/// </summary>
		protected override void OnStateChange()
		{
			// Defaults and plot registration only; no bar data or instrument is read here.
			if (State == State.SetDefaults)
			{
				Description							= @"
The Current Day VWAP is the volume weighted average price of today's trading session. The indicator further displays three upper and lower volatility bands.";
				Name								= "RalbeZo_Day_VWAP";
				IsSuspendedWhileInactive			= false;
				IsOverlay            				= true;
				// OnEachTick is the default, and Configure also turns a user choice of
				// OnPriceChange back into OnEachTick.
				Calculate		     				= Calculate.OnEachTick;
				IsAutoScale          				= false;
				// Plot styling is driven by the indicator's own properties, which Configure copies
				// onto Plots, rather than by the plot editor.
				ArePlotsConfigurable 				= false;
	
				// The AddPlot order fixes the plot indices that Configure addresses by number. 0
				// is the session VWAP, 1 to 3 are upper bands 3, 2, 1, and 4 to 6 are lower bands
				// 1, 2, 3. Inserting or reordering a call here shifts every later index.
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Session VWAP");
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Upper Band 3");
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Upper Band 2");
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Upper Band 1");
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Lower Band 1");
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Lower Band 2");
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Lower Band 3");
	
				// Indices 7 to 12 hold the half-step bands, upper 2.5, 1.5, 0.5 followed by lower
				// 0.5, 1.5, 2.5.
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Upper Band 2.5");
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Upper Band 1.5");
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Upper Band 0.5");
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Lower Band 0.5");
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Lower Band 1.5");
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Lower Band 2.5");
	
				// Indices 13 to 19 are prior-day levels; Configure renames 16 to 19 to match the
				// chosen band measure.
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Y-VWAP");
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Y-VAH");
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Y-VAL");
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Y+3DEV");
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Y+2DEV");
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Y-2DEV");
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Y-3DEV");
	
				// Indices 20 and 21 are the older VWAP levels, whose countdowns Historical starts
				// at rangePeriod2 and rangePeriod3.
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Prior VWAP 2");
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Prior VWAP 3");
	
				// A negative z-order places this indicator's rendering beneath chart objects with
				// a higher z-order.
				SetZOrder(-2);  
				
				// Twenty presets, 0 to 19, each pair a symbol array with a default zone,
				// electronic and regular session times, and holiday and early-open flags.
				// Historical scans them in index order, and the first whose SymbolArray contains
				// the master instrument name supplies the session. Times are clock times in the
				// preset's DefaultTZSelector zone.
				TradingHoursObject0 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours0,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.US_Central_Standard_Time,
                    ElectronicOpen						= new TimeSpan(17, 0, 0), // 5:00p.m.
                    ElectronicClose						= new TimeSpan(16, 0, 0), // 4:00p.m.
                    EarlyOpen                           = false,
                    RegularOpen							= new TimeSpan(08, 30, 0), // 8:30a.m.
                    RegularClose						= new TimeSpan(15, 15, 0), // 3:15p.m.
                    GlobexHolidays                      = true
                };
   
				TradingHoursObject1 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours1,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.US_Central_Standard_Time,
                    ElectronicOpen						= new TimeSpan(17, 0, 0), // 5:00p.m.
                    ElectronicClose						= new TimeSpan(16, 0, 0), // 4:00p.m.
                    EarlyOpen                           = false,
                    RegularOpen							= new TimeSpan(7, 20, 0), // 7:20a.m.
                    RegularClose						= new TimeSpan(14, 00, 0), // 2:00p.m.
                    GlobexHolidays                      = true
                };

				// Same values as preset 1 with a different symbol array. Since the lookup stops at
				// the first match, a symbol listed in both would take preset 1.
				TradingHoursObject2 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours2,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.US_Central_Standard_Time,
                    ElectronicOpen						= new TimeSpan(17, 0, 0), // 5:00p.m.
                    ElectronicClose						= new TimeSpan(16, 0, 0), // 4:00p.m.
                    EarlyOpen                           = false,
                    RegularOpen							= new TimeSpan(07, 20, 0), // 7:20a.m.
                    RegularClose						= new TimeSpan(14, 00, 0), // 2:00p.m.
                    GlobexHolidays                      = true
                };

				// Presets 3 to 6 use the Eastern zone with 18:00 and 17:00 electronic times and
				// differ only in regular hours.
				TradingHoursObject3 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours3,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.US_Eastern_Standard_Time,
                    ElectronicOpen						= new TimeSpan(18, 0, 0), // 6:00p.m.
                    ElectronicClose						= new TimeSpan(17, 0, 0), // 5:00p.m.
                    EarlyOpen                           = false,
                    RegularOpen							= new TimeSpan(09, 00, 0), // 9:00a.m.
                    RegularClose						= new TimeSpan(14, 30, 0), // 2:30p.m.
                    GlobexHolidays                      = true
                };

				TradingHoursObject4 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours4,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.US_Eastern_Standard_Time,
                    ElectronicOpen						= new TimeSpan(18, 0, 0), // 6:00p.m.
                    ElectronicClose						= new TimeSpan(17, 0, 0), // 5:00p.m.
                    EarlyOpen                           = false,
                    RegularOpen							= new TimeSpan(08, 20, 0), // 8:20a.m.
                    RegularClose						= new TimeSpan(13, 30, 0), // 1:30p.m.
                    GlobexHolidays                      = true
                };

				TradingHoursObject5 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours5,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.US_Eastern_Standard_Time,
                    ElectronicOpen						= new TimeSpan(18, 0, 0), // 6:00p.m.
                    ElectronicClose						= new TimeSpan(17, 0, 0), // 5:00p.m.
                    EarlyOpen                           = false,
                    RegularOpen							= new TimeSpan(08, 25, 0), // 8:25a.m.
                    RegularClose						= new TimeSpan(13, 25, 0), // 1:25p.m.
                    GlobexHolidays                      = true
                };

				TradingHoursObject6 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours6,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.US_Eastern_Standard_Time,
                    ElectronicOpen						= new TimeSpan(18, 0, 0), // 6:00p.m.
                    ElectronicClose						= new TimeSpan(17, 0, 0), // 5:00p.m.
                    EarlyOpen                           = false,
                    RegularOpen							= new TimeSpan(08, 10, 0), // 8:10a.m.
                    RegularClose						= new TimeSpan(13, 00, 0), // 1:00p.m.
                    GlobexHolidays                      = true
                };

				// Preset 7's electronic close equals its regular close, 13:20, so either session
				// choice ends at the same clock time.
				TradingHoursObject7 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours7,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.US_Central_Standard_Time,
                    ElectronicOpen						= new TimeSpan(19, 0, 0), // 7:00p.m.
                    ElectronicClose						= new TimeSpan(13, 20, 0), // 1:20p.m.
                    EarlyOpen                           = false,
                    RegularOpen							= new TimeSpan(08, 30, 0), // 8:30a.m.
                    RegularClose						= new TimeSpan(13, 20, 0), // 1:20p.m.
                    GlobexHolidays                      = true
                };

				// Presets 8 and 9 use Central European time with GlobexHolidays false. A match on
				// either leaves the holiday table filled with 1900 dates in Historical.
				TradingHoursObject8 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours8,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.Central_European_Time,
                    ElectronicOpen						= new TimeSpan(1, 15, 0), // 1:15a.m.
                    ElectronicClose						= new TimeSpan(22, 0, 0), // 10:00p.m.
                    EarlyOpen                           = false,
                    RegularOpen							= new TimeSpan(09, 00, 0), // 9:00a.m.
                    RegularClose						= new TimeSpan(17, 30, 0), // 5:30p.m.
                    GlobexHolidays                      = false
                };

				TradingHoursObject9 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours9,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.Central_European_Time,
                    ElectronicOpen						= new TimeSpan(1, 15, 0), // 1:15a.m.
                    ElectronicClose						= new TimeSpan(22, 0, 0), // 10:00p.m.
                    EarlyOpen                           = false,
                    RegularOpen							= new TimeSpan(08, 30, 0), // 8:30a.m.
                    RegularClose						= new TimeSpan(17, 15, 0), // 5:15p.m.
                    GlobexHolidays                      = false
                };

				// Presets 10 and 11 are the only ones with EarlyOpen true. Historical copies that
				// flag only when Electronic_Hours is selected.
				TradingHoursObject10 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours10,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.US_Eastern_Standard_Time,
                    ElectronicOpen						= new TimeSpan(20, 0, 0), // 08:00pm
                    ElectronicClose						= new TimeSpan(18, 0, 0), // 06:00pm
                    EarlyOpen                           = true,
                    RegularOpen							= new TimeSpan(9, 30, 0), // 09:30am
                    RegularClose						= new TimeSpan(16, 15, 0), // 04:15pm
                    GlobexHolidays                      = false
                };

				TradingHoursObject11 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours11,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.US_Eastern_Standard_Time,
                    ElectronicOpen						= new TimeSpan(20, 0, 0), // 08:00pm
                    ElectronicClose						= new TimeSpan(18, 0, 0), // 06:00pm
                    EarlyOpen                           = true,
                    RegularOpen							= new TimeSpan(9, 0, 0), // 09:00am
                    RegularClose						= new TimeSpan(14, 30, 0), // 02:30pm
                    GlobexHolidays                      = false
                };

				// Presets 12 to 19 hold identical hours and zone; only their symbol arrays differ.
				TradingHoursObject12 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours12,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.US_Eastern_Standard_Time,
                    ElectronicOpen						= new TimeSpan(18, 0, 0), // 6:00p.m.
                    ElectronicClose						= new TimeSpan(17, 0, 0), // 5:00p.m.
                    EarlyOpen                           = false,
                    RegularOpen							= new TimeSpan(09, 30, 0), // 9:30a.m.
                    RegularClose						= new TimeSpan(16, 0, 0), // 4:00p.m.
                    GlobexHolidays                      = false
                };

				TradingHoursObject13 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours13,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.US_Eastern_Standard_Time,
                    ElectronicOpen						= new TimeSpan(18, 0, 0), // 6:00p.m.
                    ElectronicClose						= new TimeSpan(17, 0, 0), // 5:00p.m.
                    EarlyOpen                           = false,
                    RegularOpen							= new TimeSpan(09, 30, 0), // 9:30a.m.
                    RegularClose						= new TimeSpan(16, 0, 0), // 4:00p.m.
                    GlobexHolidays                      = false
                };

				TradingHoursObject14 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours14,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.US_Eastern_Standard_Time,
                    ElectronicOpen						= new TimeSpan(18, 0, 0), // 6:00p.m.
                    ElectronicClose						= new TimeSpan(17, 0, 0), // 5:00p.m.
                    EarlyOpen                           = false,
                    RegularOpen							= new TimeSpan(9, 30, 0), // 9:30a.m.
                    RegularClose						= new TimeSpan(16, 0, 0), // 4:00p.m.
                    GlobexHolidays                      = false
                };

				TradingHoursObject15 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours15,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.US_Eastern_Standard_Time,
                    ElectronicOpen						= new TimeSpan(18, 0, 0), // 6:00p.m.
                    ElectronicClose						= new TimeSpan(17, 0, 0), // 5:00p.m.
                    EarlyOpen                           = false,
                    RegularOpen							= new TimeSpan(09, 30, 0), // 9:30a.m.
                    RegularClose						= new TimeSpan(16, 0, 0), // 4:00p.m.
                    GlobexHolidays                      = false
                };

				TradingHoursObject16 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours16,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.US_Eastern_Standard_Time,
                    ElectronicOpen						= new TimeSpan(18, 0, 0), // 6:00p.m.
                    ElectronicClose						= new TimeSpan(17, 0, 0), // 5:00p.m.
                    EarlyOpen                 		    = false,
                    RegularOpen							= new TimeSpan(09, 30, 0), // 9:30a.m.
                    RegularClose						= new TimeSpan(16, 0, 0), // 4:00p.m.
                    GlobexHolidays                      = false
                };

				TradingHoursObject17 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours17,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.US_Eastern_Standard_Time,
                    ElectronicOpen						= new TimeSpan(18, 0, 0), // 6:00p.m.
                    ElectronicClose						= new TimeSpan(17, 0, 0), // 5:00p.m.
                    EarlyOpen                 		    = false,
                    RegularOpen							= new TimeSpan(09, 30, 0), // 9:30a.m.
                    RegularClose						= new TimeSpan(16, 0, 0), // 4:00p.m.
                    GlobexHolidays                      = false
                };

				TradingHoursObject18 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours18,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.US_Eastern_Standard_Time,
                    ElectronicOpen						= new TimeSpan(18, 0, 0), // 6:00p.m.
                    ElectronicClose						= new TimeSpan(17, 0, 0), // 5:00p.m.
                    EarlyOpen                 		    = false,
                    RegularOpen							= new TimeSpan(09, 30, 0), // 9:30a.m.
                    RegularClose						= new TimeSpan(16, 0, 0), // 4:00p.m.
                    GlobexHolidays                      = false
                };

				TradingHoursObject19 = new TradingHoursClass()
                {
                    SymbolArray			                = symbolsTradingHours19,
                    DefaultTZSelector			        = TradingHoursClass.TimeZoneSelection.US_Eastern_Standard_Time,
                    ElectronicOpen						= new TimeSpan(18, 0, 0), // 6:00p.m.
                    ElectronicClose						= new TimeSpan(17, 0, 0), // 5:00p.m.
                    EarlyOpen                 		    = false,
                    RegularOpen							= new TimeSpan(09, 30, 0), // 9:30a.m.
                    RegularClose						= new TimeSpan(16, 0, 0), // 4:00p.m.
                    GlobexHolidays                      = false
                };
			}

			else if (State == State.Configure)
			{
				// Name[0] would throw on an empty Name, hence the separate empty test. A new
				// instance without quotes gets wrapped, so RalbeZo_Day_VWAP becomes
				// "RalbeZo_Day_VWAP". A copied instance that starts with a quote is stripped back.
				if (Name == "")
					quoteCharDetected = false;
				else 
					quoteCharDetected = Name[0] == '\"';
						
				//remove quote characters given, if any
				if(BuiltFromCopiedInstance && quoteCharDetected)
				{
				   // TrimStart and TrimEnd remove every leading and trailing quote character, not
				   // just one, so ""X"" also ends as X.
				   Name = Name.TrimStart('\"');
				   Name = Name.TrimEnd('\"');					
				}
				
				//add quote characters to the indicator name
				if(!BuiltFromCopiedInstance && !quoteCharDetected)
					Name = "\"" + Name + "\"";
				
				// Chooses the bars the VWAP sums run on. Default adds 50-tick bars, Minute_Bars
				// adds 1-minute bars, and Tick_Bars adds barsSizeTick-tick bars, each becoming
				// BarsArray[1]. addDataSeriesAvail then tells DataLoaded which BarsArray to bind
				// the calculation series and calcSessionIterator to.
				if (selInput == ltDataInputVWAPD.Default)
				{
					AddDataSeries(BarsPeriodType.Tick, 50);
					addDataSeriesAvail = true;
				}
				else if (selInput == ltDataInputVWAPD.Minute_Bars)
				{
					AddDataSeries(BarsPeriodType.Minute, 1);
					addDataSeriesAvail = true;
				}
				else if (selInput == ltDataInputVWAPD.Tick_Bars)
				{
					AddDataSeries(BarsPeriodType.Tick, barsSizeTick);
					addDataSeriesAvail = true;
				}		
				else if (selInput == ltDataInputVWAPD.Primary_Bars)
				{
					// Primary_Bars adds no series, so the calculation runs on the chart bars and
					// BarsArray[1] must not be referenced.
					addDataSeriesAvail = false;
				}

				// Only OnPriceChange is rewritten; OnBarClose is kept as chosen.
				if (Calculate == Calculate.OnPriceChange)
				{
					Calculate = Calculate.OnEachTick;
				}
				
				// Caches Displacement for later use. Historical separately rejects a negative
				// value and, on some bar spacings, any non-zero value.
				plotDisplacement = Displacement;
				// Each plot gets its own clone of the property brush. Upper and lower bands mirror
				// each other: outer brush on band 3, central on band 2, inner on band 1.
				Plots[1].Brush 			= outerBandBrush.Clone();
				Plots[2].Brush 			= centralBandBrush.Clone();
				Plots[3].Brush 			= innerBandBrush.Clone();
				
				Plots[4].Brush 			= innerBandBrush.Clone();
				Plots[5].Brush 			= centralBandBrush.Clone();
				Plots[6].Brush 			= outerBandBrush.Clone();
				
				// Half-step bands follow the same mirror pattern: outer on 2.5, central on 1.5,
				// inner on 0.5.
				Plots[7].Brush 			= outerMidbandBrush.Clone();
				Plots[8].Brush 			= centralMidbandBrush.Clone();
				Plots[9].Brush 			= innerMidbandBrush.Clone();
				Plots[10].Brush 			= innerMidbandBrush.Clone();
				Plots[11].Brush 			= centralMidbandBrush.Clone();
				Plots[12].Brush 			= outerMidbandBrush.Clone();
				
				// The prior-day VAH and VAL (14, 15) share priorDayDev1Brush; ±2 (17, 18) share
				// priorDayDev2Brush and ±3 (16, 19) share priorDayDev3Brush.
				Plots[13].Brush 			= priorDayVWAPBrush.Clone();
				Plots[14].Brush 			= priorDayDev1Brush.Clone();
				Plots[15].Brush 			= priorDayDev1Brush.Clone();
				Plots[16].Brush 			= priorDayDev3Brush.Clone();
				Plots[17].Brush 			= priorDayDev2Brush.Clone();
				Plots[18].Brush 			= priorDayDev2Brush.Clone();
				Plots[19].Brush 			= priorDayDev3Brush.Clone();
	
				Plots[20].Brush 			= prior2VWAPBrush.Clone();
				Plots[21].Brush 			= prior3VWAPBrush.Clone();
				
				// Plot 0 takes its own width, style and dash properties, separate from every band
				// group.
				Plots[0].Width 		 		= int_13;
				Plots[0].PlotStyle			= plotStyleVWAP;
				Plots[0].DashStyleHelper 		= dashStyleHelper_0;
				
				// Plots 1 to 6 all take lineWidthYVWAP, plotStyleYVWAP and lineStyleYVWAP, set one
				// plot at a time.
				Plots[1].Width 		 		= lineWidthYVWAP;
				Plots[1].PlotStyle			= plotStyleYVWAP;
				Plots[1].DashStyleHelper 		= lineStyleYVWAP;
				
				Plots[2].Width 		 		= lineWidthYVWAP;
				Plots[2].PlotStyle			= plotStyleYVWAP;
				Plots[2].DashStyleHelper 		= lineStyleYVWAP;
				
				Plots[3].Width 		 		= lineWidthYVWAP;
				Plots[3].PlotStyle			= plotStyleYVWAP;
				Plots[3].DashStyleHelper 		= lineStyleYVWAP;			
				
				Plots[4].Width 		 		= lineWidthYVWAP;
				Plots[4].PlotStyle			= plotStyleYVWAP;
				Plots[4].DashStyleHelper 		= lineStyleYVWAP;
				
				Plots[5].Width 		 		= lineWidthYVWAP;
				Plots[5].PlotStyle			= plotStyleYVWAP;
				Plots[5].DashStyleHelper 		= lineStyleYVWAP;
				
				Plots[6].Width 		 		= lineWidthYVWAP;
				Plots[6].PlotStyle			= plotStyleYVWAP;
				Plots[6].DashStyleHelper 		= lineStyleYVWAP;
				
				
				// Plots 7 to 12, the half-step bands, all take the YBand width, style and dash
				// settings.
				Plots[7].Width 		 		= lineWidthYBand;
				Plots[7].PlotStyle			= plotStyleYBand;
				Plots[7].DashStyleHelper 		= lineStyleYBand;
				
				Plots[8].Width 		 		= lineWidthYBand;
				Plots[8].PlotStyle			= plotStyleYBand;
				Plots[8].DashStyleHelper 		= lineStyleYBand;
				
				Plots[9].Width 		 		= lineWidthYBand;
				Plots[9].PlotStyle			= plotStyleYBand;
				Plots[9].DashStyleHelper 		= lineStyleYBand;
				
				Plots[10].Width 		 		= lineWidthYBand;
				Plots[10].PlotStyle			= plotStyleYBand;
				Plots[10].DashStyleHelper 		= lineStyleYBand;
				
				Plots[11].Width 		 		= lineWidthYBand;
				Plots[11].PlotStyle			= plotStyleYBand;
				Plots[11].DashStyleHelper 		= lineStyleYBand;
				
				Plots[12].Width 		 		= lineWidthYBand;
				Plots[12].PlotStyle			= plotStyleYBand;
				Plots[12].DashStyleHelper 		= lineStyleYBand;
				
				// Plot 13 has its own width and dash settings with plotStyleYDRES; plots 14 to 19
				// that follow share the YRES settings.
				Plots[13].Width 		 		= int_16;
				Plots[13].PlotStyle			= plotStyleYDRES;
				Plots[13].DashStyleHelper 		= dashStyleHelper_3;
				
				Plots[14].Width 		 		= lineWidthYRES;
				Plots[14].PlotStyle			= plotStyleYRES;
				Plots[14].DashStyleHelper 		= lineStyleYRES;
				
				Plots[15].Width 		 		= lineWidthYRES;
				Plots[15].PlotStyle			= plotStyleYRES;
				Plots[15].DashStyleHelper 		= lineStyleYRES;
				
				Plots[16].Width 		 		= lineWidthYRES;
				Plots[16].PlotStyle			= plotStyleYRES;
				Plots[16].DashStyleHelper 		= lineStyleYRES;
				
				Plots[17].Width 		 		= lineWidthYRES;
				Plots[17].PlotStyle			= plotStyleYRES;
				Plots[17].DashStyleHelper 		= lineStyleYRES;
				
				Plots[18].Width 		 		= lineWidthYRES;
				Plots[18].PlotStyle			= plotStyleYRES;
				Plots[18].DashStyleHelper 		= lineStyleYRES;
				
				Plots[19].Width 		 		= lineWidthYRES;
				Plots[19].PlotStyle			= plotStyleYRES;
				Plots[19].DashStyleHelper 		= lineStyleYRES;
				
				// Plots 20 and 21 share one width, style and dash setting.
				Plots[20].Width 		 		= int_18;
				Plots[20].PlotStyle			= plotStylePriorVWAP;
				Plots[20].DashStyleHelper 		= dashStyleHelper_5;
				
				Plots[21].Width 		 		= int_18;
				Plots[21].PlotStyle			= plotStylePriorVWAP;
				Plots[21].DashStyleHelper 		= dashStyleHelper_5;
				
				// Relabels plots 16 to 19 with the band measure. Quarter_Range, for example, gives
				// Y+3QR, Y+2QR, Y-2QR and Y-3QR. Any other band value keeps the DEV names from
				// SetDefaults.
				if (band == ltBandTypeVWAPD.Standard_Deviation)
				{
					Plots[16].Name = "Y+3SD";
					Plots[17].Name = "Y+2SD";
					Plots[18].Name = "Y-2SD";
					Plots[19].Name = "Y-3SD";
				}
				else if (band == ltBandTypeVWAPD.Res_Standard_Deviation)
				{
					Plots[16].Name = "Y+3RSD";
					Plots[17].Name = "Y+2RSD";
					Plots[18].Name = "Y-2RSD";
					Plots[19].Name = "Y-3RSD";
				}				
				else if (band == ltBandTypeVWAPD.Res_Mean_Abs_Deviation)
				{
					Plots[16].Name = "Y+3MAD";
					Plots[17].Name = "Y+2MAD";
					Plots[18].Name = "Y-2MAD";
					Plots[19].Name = "Y-3MAD";
				}
				else if (band == ltBandTypeVWAPD.Quarter_Range)
				{
					Plots[16].Name = "Y+3QR";
					Plots[17].Name = "Y+2QR";
					Plots[18].Name = "Y-2QR";
					Plots[19].Name = "Y-3QR";
				}

				//freeze the brushes
				upBrush.Freeze();
				// A frozen WPF brush cannot be changed and can be read from threads other than the
				// one that created it.
				downBrush.Freeze();
				
				// Each fill brush is cloned from its property brush, and its opacity is set from a
				// percentage before freezing. Freezing must come last because a frozen brush
				// rejects the Opacity change. The double cast matters: opacityDEV3 = 40 gives 0.4,
				// while integer division would give 0.
				brushAreaDEV3Fill = brushAreaDEV3.Clone();
				brushAreaDEV3Fill.Opacity = (double)opacityDEV3/100;
				brushAreaDEV3Fill.Freeze();	
				
				brushAreaDEV2Fill = brushAreaDEV2.Clone();
				brushAreaDEV2Fill.Opacity = (double)opacityDEV2/100;
				brushAreaDEV2Fill.Freeze();	
				
				brushAreaDEV1Fill = brushAreaDEV1.Clone();
				brushAreaDEV1Fill.Opacity = (double)opacityDEV1/100;
				brushAreaDEV1Fill.Freeze();	
				
				brushAreaDEVRESFill = brushAreaDEVRES.Clone();
				brushAreaDEVRESFill.Opacity = (double)opacityDEVRES/100;
				brushAreaDEVRESFill.Freeze();	
				
				brushAreaDEVRES10Fill = brushAreaDEVRES10.Clone();
				brushAreaDEVRES10Fill.Opacity = (double)opacityDEVRES10/100;
				brushAreaDEVRES10Fill.Freeze();	
				
				// Nine slots are allocated here; each stays null until assigned.
				brush_33 = new SharpDX.Direct2D1.Brush[9];
			}
			else if (State == State.DataLoaded)
			{
				// These series track the chart bars with infinite lookback, so a value stored on
				// any earlier bar can still be read later.
				dtSessStart	 			= new Series<DateTime>(BarsArray[0], MaximumBarsLookBack.Infinite);
				hasDayValues 		 		 	= new Series<bool>(BarsArray[0], MaximumBarsLookBack.Infinite);
				currentDayReady 		 		= new Series<bool>(BarsArray[0], MaximumBarsLookBack.Infinite);
				priorDayReady 					= new Series<bool>(BarsArray[0], MaximumBarsLookBack.Infinite);
				prior2VWAPReady 					= new Series<bool>(BarsArray[0], MaximumBarsLookBack.Infinite);
				prior3VWAPReady 			= new Series<bool>(BarsArray[0], MaximumBarsLookBack.Infinite);
				
				// The calculation series must follow the same bars as the sums. With no added
				// series they bind to BarsArray[0]; otherwise they bind to BarsArray[1], which
				// exists only because Configure added it.
				if (!addDataSeriesAvail)
				{					
					dtSessEnd				= new Series<DateTime>(BarsArray[0], MaximumBarsLookBack.Infinite);
					dtTradingDayStart 		= new Series<DateTime>(BarsArray[0], MaximumBarsLookBack.Infinite);
					dtTradingDayEnd 		= new Series<DateTime>(BarsArray[0], MaximumBarsLookBack.Infinite);
					dtSessPrevEnd	 		= new Series<DateTime>(BarsArray[0], MaximumBarsLookBack.Infinite);
					sessionActive			= new Series<bool>(BarsArray[0], MaximumBarsLookBack.Infinite);
					sessionStarted			= new Series<bool>(BarsArray[0], MaximumBarsLookBack.Infinite);
					barsInDay					= new Series<int>(BarsArray[0], MaximumBarsLookBack.Infinite);
					sumVolume 				= new Series<double>(BarsArray[0], MaximumBarsLookBack.Infinite);					
					sumVolumePrice 			= new Series<double>(BarsArray[0], MaximumBarsLookBack.Infinite);
					sumVolumePrice2 		= new Series<double>(BarsArray[0], MaximumBarsLookBack.Infinite);
					anchorPrice 	= new Series<double>(BarsArray[0], MaximumBarsLookBack.Infinite);
					sessionHigh 			= new Series<double>(BarsArray[0], MaximumBarsLookBack.Infinite);
					sessionLow 				= new Series<double>(BarsArray[0], MaximumBarsLookBack.Infinite);
					s_d_MAD					= new Series<double>(BarsArray[0], MaximumBarsLookBack.Infinite);
					s_d_RES					= new Series<double>(BarsArray[0], MaximumBarsLookBack.Infinite);
					s_d_SD					= new Series<double>(BarsArray[0], MaximumBarsLookBack.Infinite);
				}
				else
				{
					// Same set of series as above, bound to the added series, so each holds one
					// value per bar of that series rather than per chart bar.
					dtSessEnd				= new Series<DateTime>(BarsArray[1], MaximumBarsLookBack.Infinite);
					dtTradingDayStart 		= new Series<DateTime>(BarsArray[1], MaximumBarsLookBack.Infinite);
					dtTradingDayEnd 		= new Series<DateTime>(BarsArray[1], MaximumBarsLookBack.Infinite);
					dtSessPrevEnd	 		= new Series<DateTime>(BarsArray[1], MaximumBarsLookBack.Infinite);
					sessionActive			= new Series<bool>(BarsArray[1], MaximumBarsLookBack.Infinite);
					sessionStarted			= new Series<bool>(BarsArray[1], MaximumBarsLookBack.Infinite);
					barsInDay					= new Series<int>(BarsArray[1], MaximumBarsLookBack.Infinite);
					sumVolume 				= new Series<double>(BarsArray[1], MaximumBarsLookBack.Infinite);					
					sumVolumePrice 			= new Series<double>(BarsArray[1], MaximumBarsLookBack.Infinite);
					sumVolumePrice2 		= new Series<double>(BarsArray[1], MaximumBarsLookBack.Infinite);
					anchorPrice 	= new Series<double>(BarsArray[1], MaximumBarsLookBack.Infinite);
					sessionHigh 			= new Series<double>(BarsArray[1], MaximumBarsLookBack.Infinite);
					sessionLow 				= new Series<double>(BarsArray[1], MaximumBarsLookBack.Infinite);
					s_d_MAD					= new Series<double>(BarsArray[1], MaximumBarsLookBack.Infinite);
					s_d_RES					= new Series<double>(BarsArray[1], MaximumBarsLookBack.Infinite);
					s_d_SD					= new Series<double>(BarsArray[1], MaximumBarsLookBack.Infinite);
				}
					
				// The argument is an assignment expression. It first sets the indicator's
				// MaximumBarsLookBack property to TwoHundredFiftySix and then passes that value,
				// so these chart-bound series keep 256 bars.
				tpVol 					= new Series<double>(BarsArray[0], MaximumBarsLookBack = MaximumBarsLookBack.TwoHundredFiftySix);
				plotVol 					= new Series<double>(BarsArray[0], MaximumBarsLookBack = MaximumBarsLookBack.TwoHundredFiftySix);
				
				// Records whether the chart bars are time-based.
				if (BarsArray[0].BarsType.IsTimeBased)
				{
					barsIsTimeBased	 = true;
				}
				else
					barsIsTimeBased	 = false;			
	
				// barsIsTimeBasedPrimary describes the calculation series. It is the chart bars
				// when none was added, otherwise BarsArray[1]. With the Default input on a minute
				// chart, it is false because the added series is 50-tick bars.
				if (!addDataSeriesAvail)
				{
					barsIsTimeBasedPrimary = barsIsTimeBased;
				}
				else if (BarsArray[1].BarsType.IsTimeBased)
				{
					barsIsTimeBasedPrimary = true;
				}
				else
					barsIsTimeBasedPrimary = false;
				
				// Input is a PriceSeries when the indicator is applied to bar prices rather than
				// to another indicator's output. The checks below refuse to run otherwise.
				if (Input is PriceSeries)
					inputIsPriceSeries = true;
				else
					inputIsPriceSeries = false;
				
				// chartSessionIterator and sessionIterator_2 iterate the chart bars, while calcSessionIterator follows the
				// calculation series chosen above.
				chartSessionIterator = new SessionIterator(BarsArray[0]);
				
				// calcSessionIterator must walk the same bars as the calculation series, so it
				// follows the same addDataSeriesAvail choice.
				if (!addDataSeriesAvail)
				{
					calcSessionIterator = new SessionIterator(BarsArray[0]);
				}
				else
				{
					calcSessionIterator = new SessionIterator(BarsArray[1]);
				}				
				// A second iterator on the chart bars, so two session lookups on those bars can be
				// kept at independent positions.
				sessionIterator_2 = new SessionIterator(BarsArray[0]);
			}
			else if (State == State.Historical)
			{
				// Picks the three band multipliers for the chosen measure. If band matches none of
				// the four cases, the multipliers keep their previous values.
				if (band == ltBandTypeVWAPD.Standard_Deviation)
				{
					multiplier1 	= multiplierSD1;
					multiplier2 	= multiplierSD2;
					multiplier3 	= multiplierSD3;
				}
				else if (band == ltBandTypeVWAPD.Res_Standard_Deviation)
				{
					multiplier1 	= multiplierRSD1;
					multiplier2	 = multiplierRSD2;
					multiplier3	 = multiplierRSD3;
				}				
				else if (band == ltBandTypeVWAPD.Res_Mean_Abs_Deviation)
				{
					multiplier1 	= multiplierRMAD1;
					multiplier2	 = multiplierRMAD2;
					multiplier3	 = multiplierRMAD3;
				}
				else if (band == ltBandTypeVWAPD.Quarter_Range)
				{
					multiplier1 	= multiplierQR1;
					multiplier2	 = multiplierQR2;
					multiplier3 	= multiplierQR3;
				}
				
				// Forex instruments are flagged from the master instrument type.
				MasterInstrument instType 	= base.Instrument.MasterInstrument;
				instrumentIsForex = instType.InstrumentType == InstrumentType.Forex;
	
				// userTimeZone is the zone the user chose. Exchange_Time uses the instrument's
				// trading-hours zone and Chart_Time the platform's general option. The rest are
				// looked up by Windows zone ID, and FindSystemTimeZoneById throws
				// TimeZoneNotFoundException if an ID is absent. Within this method, only
				// Custom_Hours reads it below.
				switch (timeZone)
				{
					case ltTimeZonesVWAPD.Exchange_Time:
						userTimeZone = Instrument.MasterInstrument.TradingHours.TimeZoneInfo;
						break;
					case ltTimeZonesVWAPD.Chart_Time:
						userTimeZone = NinjaTrader.Core.Globals.GeneralOptions.TimeZoneInfo;
						break;
					case ltTimeZonesVWAPD.US_Eastern_Standard_Time:
						userTimeZone = TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time");
						break;
					case ltTimeZonesVWAPD.US_Central_Standard_Time:
						userTimeZone = TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time");
						break;
					case ltTimeZonesVWAPD.US_Mountain_Standard_Time:
						userTimeZone = TimeZoneInfo.FindSystemTimeZoneById("Mountain Standard Time");
						break;
					case ltTimeZonesVWAPD.US_Pacific_Standard_Time:
						userTimeZone = TimeZoneInfo.FindSystemTimeZoneById("Pacific Standard Time");
						break;
					case ltTimeZonesVWAPD.AUS_Eastern_Standard_Time:
						userTimeZone = TimeZoneInfo.FindSystemTimeZoneById("AUS Eastern Standard Time");
						break;
					case ltTimeZonesVWAPD.Japan_Standard_Time:
						userTimeZone = TimeZoneInfo.FindSystemTimeZoneById("Tokyo Standard Time");
						break;
					case ltTimeZonesVWAPD.China_Standard_Time:
						userTimeZone = TimeZoneInfo.FindSystemTimeZoneById("China Standard Time");
						break;
					case ltTimeZonesVWAPD.India_Standard_Time:
						userTimeZone = TimeZoneInfo.FindSystemTimeZoneById("India Standard Time");
						break;
					case ltTimeZonesVWAPD.Central_European_Time:
						userTimeZone = TimeZoneInfo.FindSystemTimeZoneById("Central Europe Standard Time");
						break;
					case ltTimeZonesVWAPD.GMT_Standard_Time:
						userTimeZone = TimeZoneInfo.FindSystemTimeZoneById("GMT Standard Time");
						break;
				}

				// The loop below reads exactly this many entries, so the count must match the
				// twenty assignments that follow.
				int tradingHoursSelectorCount 	= 20; //must update this with the number of "hard-coded" TradingHoursClass objects instantiated above
				tradingHoursClassArray[0] = TradingHoursObject0;
				tradingHoursClassArray[1] = TradingHoursObject1;
				tradingHoursClassArray[2] = TradingHoursObject2;
				tradingHoursClassArray[3] = TradingHoursObject3;
				tradingHoursClassArray[4] = TradingHoursObject4;
				tradingHoursClassArray[5] = TradingHoursObject5;
				tradingHoursClassArray[6] = TradingHoursObject6;
				tradingHoursClassArray[7] = TradingHoursObject7;
				tradingHoursClassArray[8] = TradingHoursObject8;
				tradingHoursClassArray[9] = TradingHoursObject9;
				tradingHoursClassArray[10] = TradingHoursObject10;
				tradingHoursClassArray[11] = TradingHoursObject11;
				tradingHoursClassArray[12] = TradingHoursObject12;
				tradingHoursClassArray[13] = TradingHoursObject13;
				tradingHoursClassArray[14] = TradingHoursObject14;
				tradingHoursClassArray[15] = TradingHoursObject15;
				tradingHoursClassArray[16] = TradingHoursObject16;
				tradingHoursClassArray[17] = TradingHoursObject17;
				tradingHoursClassArray[18] = TradingHoursObject18;
				tradingHoursClassArray[19] = TradingHoursObject19;

				hasMatchedSymbol = false;
				// Scans presets in index order and compares each symbol with MasterInstrument.Name
				// by exact, case-sensitive string equality. After a match the inner loop finishes
				// that preset's array and the outer loop breaks, so later presets are never
				// consulted. With no match, the trading-hour fields keep their previous values.
				for(int i = 0; i<tradingHoursSelectorCount; i++)
				{
					foreach (string symbolForTradingHours in tradingHoursClassArray[i].SymbolArray)
					{
						
						if (symbolForTradingHours == (base.Instrument.MasterInstrument.Name))
						{
							hasMatchedSymbol = true;
							// The preset's zone is resolved into userTimeZoneTrading, which is
							// kept apart from the user-chosen userTimeZone.
							tzSelector		= tradingHoursClassArray[i].DefaultTZSelector;
							switch (tzSelector)
							{
								case TradingHoursClass.TimeZoneSelection.US_Eastern_Standard_Time:
									userTimeZoneTrading = TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time");
									break;
								case TradingHoursClass.TimeZoneSelection.US_Central_Standard_Time:
									userTimeZoneTrading = TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time");
									break;
								case TradingHoursClass.TimeZoneSelection.US_Mountain_Standard_Time:
									userTimeZoneTrading = TimeZoneInfo.FindSystemTimeZoneById("Mountain Standard Time");
									break;
								case TradingHoursClass.TimeZoneSelection.US_Pacific_Standard_Time:
									userTimeZoneTrading = TimeZoneInfo.FindSystemTimeZoneById("Pacific Standard Time");
									break;
								case TradingHoursClass.TimeZoneSelection.AUS_Eastern_Standard_Time:
									userTimeZoneTrading = TimeZoneInfo.FindSystemTimeZoneById("AUS Eastern Standard Time");
									break;
								case TradingHoursClass.TimeZoneSelection.Japan_Standard_Time:
									userTimeZoneTrading = TimeZoneInfo.FindSystemTimeZoneById("Tokyo Standard Time");
									break;
								case TradingHoursClass.TimeZoneSelection.China_Standard_Time:
									userTimeZoneTrading = TimeZoneInfo.FindSystemTimeZoneById("China Standard Time");
									break;
								case TradingHoursClass.TimeZoneSelection.India_Standard_Time:
									userTimeZoneTrading = TimeZoneInfo.FindSystemTimeZoneById("India Standard Time");
									break;
								case TradingHoursClass.TimeZoneSelection.Central_European_Time:
									userTimeZoneTrading = TimeZoneInfo.FindSystemTimeZoneById("Central Europe Standard Time");
									break;
								case TradingHoursClass.TimeZoneSelection.GMT_Standard_Time:
									userTimeZoneTrading = TimeZoneInfo.FindSystemTimeZoneById("GMT Standard Time");
									break;
							}
							
							// Electronic_Hours copies open, close, holiday flag and early-open
							// flag from the preset. Regular_Trading_Hours copies the regular open
							// and close and the holiday flag but not earlyOpen. Custom_Hours
							// copies nothing here.
							if(tradingHours == ltSessionTypeVWAPD.Electronic_Hours)
							{
								newOpenTimeUserZoneTrading = tradingHoursClassArray[i].ElectronicOpen;
								newCloseTimeUserZoneTrading = tradingHoursClassArray[i].ElectronicClose;
								hasGlobexHolidays = tradingHoursClassArray[i].GlobexHolidays;
								earlyOpen = tradingHoursClassArray[i].EarlyOpen;
							}
							else if (tradingHours == ltSessionTypeVWAPD.Regular_Trading_Hours)
							{
								newOpenTimeUserZoneTrading = tradingHoursClassArray[i].RegularOpen;
								newCloseTimeUserZoneTrading = tradingHoursClassArray[i].RegularClose;
								hasGlobexHolidays = tradingHoursClassArray[i].GlobexHolidays;
							}
						}	
					}	
					
					if(hasMatchedSymbol == true)
						break;
				}
				
				// Turns the lookup into the override fields that session handling reads. For
				// example, Electronic_Hours on a symbol in preset 3 gives useCustomTZO true, the
				// Eastern zone, 18:00 open, 17:00 close and holidays on.
				if(tradingHours == ltSessionTypeVWAPD.Electronic_Hours)
				{
					if (hasMatchedSymbol)
					{
						
						hasGlobexHolidaysOverride = hasGlobexHolidays;
						useCustomTZO = true;
						userTimeZoneOverride = userTimeZoneTrading;
						newOpenTimeOverride = newOpenTimeUserZoneTrading;
						newCloseTimeOverride = newCloseTimeUserZoneTrading;
						earlyOpenOverride = earlyOpen;
					}
					else
					{
						//no match for the symbol, do not override with symbol settings, use defaults
						hasGlobexHolidaysOverride = hasGlobexHolidays;
						// Without a match, useCustomTZO is false and early open is off; the
						// holiday flag is carried over from hasGlobexHolidays as it currently
						// stands.
						useCustomTZO = false;
						earlyOpenOverride = false;
					} 
						
				}
				else if (tradingHours == ltSessionTypeVWAPD.Regular_Trading_Hours)
				{
					// Regular hours always disable the holiday table and early open. When no
					// symbol matched, nothing is assigned here, and error text 6 below blocks the
					// calculation.
					if (hasMatchedSymbol)
					{
						hasGlobexHolidaysOverride = false;
						useCustomTZO = true;
						userTimeZoneOverride = userTimeZoneTrading;
						newOpenTimeOverride = newOpenTimeUserZoneTrading;
						newCloseTimeOverride = newCloseTimeUserZoneTrading;
						earlyOpenOverride = false;
					}
				}
				else if (tradingHours == ltSessionTypeVWAPD.Custom_Hours)
				{
					// Custom hours take the user's zone and the two custom TimeSpan properties,
					// and disable holidays and early open.
					hasGlobexHolidaysOverride = false;
					useCustomTZO = true;
					userTimeZoneOverride = userTimeZone;
					newOpenTimeOverride = timeSpan_0;
					newCloseTimeOverride = timeSpan_1;
					earlyOpenOverride = false;
				}
				
				// Fills 72 holiday slots from the holiday date properties, slot 71 taking
				// dateTime_80. The array must have at least 72 entries.
				if(hasGlobexHolidaysOverride)
				{
					dtPrevTradingHoursDayEnd[0] = globexHolidayDate0;
					dtPrevTradingHoursDayEnd[1] = globexHolidayDate1;
					dtPrevTradingHoursDayEnd[2] = globexHolidayDate2;
					dtPrevTradingHoursDayEnd[3] = globexHolidayDate3;
					dtPrevTradingHoursDayEnd[4] = globexHolidayDate4;
					dtPrevTradingHoursDayEnd[5] = globexHolidayDate5;
					dtPrevTradingHoursDayEnd[6] = globexHolidayDate6;
					dtPrevTradingHoursDayEnd[7] = globexHolidayDate7;
					dtPrevTradingHoursDayEnd[8] = globexHolidayDate8;
					dtPrevTradingHoursDayEnd[9] = globexHolidayDate9;
					dtPrevTradingHoursDayEnd[10] = globexHolidayDate10;
					dtPrevTradingHoursDayEnd[11] = globexHolidayDate11;
					dtPrevTradingHoursDayEnd[12] = globexHolidayDate12;
					dtPrevTradingHoursDayEnd[13] = globexHolidayDate13;
					dtPrevTradingHoursDayEnd[14] = globexHolidayDate14;
					dtPrevTradingHoursDayEnd[15] = globexHolidayDate15;
					dtPrevTradingHoursDayEnd[16] = globexHolidayDate16;
					dtPrevTradingHoursDayEnd[17] = globexHolidayDate17;
					dtPrevTradingHoursDayEnd[18] = globexHolidayDate18;
					dtPrevTradingHoursDayEnd[19] = globexHolidayDate19;
					dtPrevTradingHoursDayEnd[20] = globexHolidayDate20;
					dtPrevTradingHoursDayEnd[21] = globexHolidayDate21;
					dtPrevTradingHoursDayEnd[22] = globexHolidayDate22;
					dtPrevTradingHoursDayEnd[23] = globexHolidayDate23;
					dtPrevTradingHoursDayEnd[24] = globexHolidayDate24;
					dtPrevTradingHoursDayEnd[25] = globexHolidayDate25;
					dtPrevTradingHoursDayEnd[26] = globexHolidayDate26;
					dtPrevTradingHoursDayEnd[27] = globexHolidayDate27;
					dtPrevTradingHoursDayEnd[28] = globexHolidayDate28;
					dtPrevTradingHoursDayEnd[29] = globexHolidayDate29;
					dtPrevTradingHoursDayEnd[30] = globexHolidayDate30;
					dtPrevTradingHoursDayEnd[31] = globexHolidayDate31;
					dtPrevTradingHoursDayEnd[32] = globexHolidayDate32;
					dtPrevTradingHoursDayEnd[33] = globexHolidayDate33;
					dtPrevTradingHoursDayEnd[34] = globexHolidayDate34;
					dtPrevTradingHoursDayEnd[35] = globexHolidayDate35;
					dtPrevTradingHoursDayEnd[36] = globexHolidayDate36;
					dtPrevTradingHoursDayEnd[37] = globexHolidayDate37;
					dtPrevTradingHoursDayEnd[38] = globexHolidayDate38;
					dtPrevTradingHoursDayEnd[39] = globexHolidayDate39;
					dtPrevTradingHoursDayEnd[40] = globexHolidayDate40;
					dtPrevTradingHoursDayEnd[41] = globexHolidayDate41;
					dtPrevTradingHoursDayEnd[42] = globexHolidayDate42;
					dtPrevTradingHoursDayEnd[43] = globexHolidayDate43;
					dtPrevTradingHoursDayEnd[44] = globexHolidayDate44;
					dtPrevTradingHoursDayEnd[45] = globexHolidayDate45;
					dtPrevTradingHoursDayEnd[46] = globexHolidayDate46;
					dtPrevTradingHoursDayEnd[47] = globexHolidayDate47;
					dtPrevTradingHoursDayEnd[48] = globexHolidayDate48;
					dtPrevTradingHoursDayEnd[49] = globexHolidayDate49;
					dtPrevTradingHoursDayEnd[50] = globexHolidayDate50;
					dtPrevTradingHoursDayEnd[51] = globexHolidayDate51;
					dtPrevTradingHoursDayEnd[52] = globexHolidayDate52;
					dtPrevTradingHoursDayEnd[53] = globexHolidayDate53;
					dtPrevTradingHoursDayEnd[54] = globexHolidayDate54;
					dtPrevTradingHoursDayEnd[55] = globexHolidayDate55;
					dtPrevTradingHoursDayEnd[56] = globexHolidayDate56;
					dtPrevTradingHoursDayEnd[57] = globexHolidayDate57;
					dtPrevTradingHoursDayEnd[58] = globexHolidayDate58;
					dtPrevTradingHoursDayEnd[59] = globexHolidayDate59;
					dtPrevTradingHoursDayEnd[60] = globexHolidayDate60;
					dtPrevTradingHoursDayEnd[61] = globexHolidayDate61;
					dtPrevTradingHoursDayEnd[62] = globexHolidayDate62;
					dtPrevTradingHoursDayEnd[63] = globexHolidayDate63;
					dtPrevTradingHoursDayEnd[64] = globexHolidayDate64;
					dtPrevTradingHoursDayEnd[65] = globexHolidayDate65;
					dtPrevTradingHoursDayEnd[66] = globexHolidayDate66;
					dtPrevTradingHoursDayEnd[67] = globexHolidayDate67;
					dtPrevTradingHoursDayEnd[68] = globexHolidayDate68;
					dtPrevTradingHoursDayEnd[69] = globexHolidayDate69;
					dtPrevTradingHoursDayEnd[70] = globexHolidayDate70;
					dtPrevTradingHoursDayEnd[71] = dateTime_80;
				}
				else
				{
					// Without holidays, all 72 slots get 1 January 1900, so every slot holds a
					// defined date.
					for(int i = 0; i<72; i++)
					{
						dtPrevTradingHoursDayEnd[i] = new DateTime(1900,1,1);
					}
				}
	
				// -1 is below any bar index, so the first bar seen on either series differs from
				// these values.
				lastChartBar = -1;
				lastCalcBar = -1;
	
				newBar = true;
				
				// Each list gets maxBars + 1 zeros. With rangePeriod2 = 2 and rangePeriod3 = 3
				// that is 4 entries, one per day from the current day back to the oldest one
				// needed.
				maxBars 		= Math.Max(rangePeriod2, rangePeriod3);
				for (int i = 0; i <= maxBars; i++)
				{
					dayVolumes.Add(0);
					dayVWAPs.Add(0);
				}
				
				// Countdowns start at how many completed days each level needs: 0 for the current
				// day, 1 for the prior day, and rangePeriod2 and rangePeriod3 for the two older
				// VWAPs.
				useBarsAgoVolThrusters = false;
				currentDayCountdown = 0;
				priorDayCountdown = 1;
				prior2VWAPCountdown = rangePeriod2;
				prior3VWAPCountdown = rangePeriod3;
				
				// Converts the alert distance from ticks to price. For example, 2 ticks with a
				// tick size of 0.25 gives 0.5.
				tickIncrement = ticksForAlert * BarsArray[0].Instrument.MasterInstrument.TickSize;
				
				// ChartBars is null when the indicator is not on a chart. In that case barReset,
				// brush25 and txtFont keep the values they already had.
				if(ChartBars != null)
				{
					barReset = ChartBars.Bars.IsResetOnNewTradingDay;
					brush25 = ChartControl.Properties.AxisPen.Brush;
					brush25.Freeze();
					txtFont = new SimpleFont("Arial",24);
				}
				
				// Log and sound alerts each need both the master switch and their own switch.
				logAlertsOn = activateAlerts && visualAlerts;
				alertSoundsOn = activateAlerts && soundAlerts;
				
				// rearmSeconds is taken as seconds and normalised by TimeSpan, so 90 becomes
				// 00:01:30.
				rearmInterval = new TimeSpan(0, 0, rearmSeconds);
				
				//paths of the *.wav file selections in the sounds folder
				vwapSoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + vwapSound;
				// Each sound path is the platform install directory, then sounds\, then the
				// selected file name.
				upperDev3SoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + upperDev3Sound;
				upperDev2SoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + upperDev2Sound;
				
				upperDev1SoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + upperDev1Sound;
				lowerDev1SoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + lowerDev1Sound;
				lowerDev2SoundPath				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + lowerDev2Sound;
				lowerDev3SoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + lowerDev3Sound;
				upperDev25SoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + upperDev25Sound;
				upperDev15SoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + upperDev15Sound;
				upperDev05SoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + upperDev05Sound;
				lowerDev05SoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + lowerDev05Sound;
				lowerDev15SoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + lowerDev15Sound;
				lowerDev25SoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + lowerDev25Sound;
				priorDayVWAPSoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + priorDayVWAPSound;
				priorDayVAHSoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + priorDayVAHSound;
				priorDayVALSoundPath				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + priorDayVALSound;
				priorDayUD3SoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + priorDayUD3Sound;
				priorDayUD2SoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + priorDayUD2Sound;
				priorDayLD2SoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + priorDayLD2Sound;
				priorDayLD3SoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + priorDayLD3Sound;
				prior2VWAPSoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + prior2VWAPSound;
				prior3VWAPSoundPath 				= NinjaTrader.Core.Globals.InstallDir + @"sounds\" + prior3VWAPSound;
				
				// Both flags are cleared before the checks, so a rerun of this state starts
				// unblocked.
				useBackupSession = false;
				blockOuter = false;
				
				// Checks run in this order, and the first that fails draws its centred message and
				// sets blockOuter and useBackupSession. The else-if chain and the blockOuter test
				// stop later checks. Each message has its own tag, a transparent outline and
				// background, and zero area opacity.
				if (!inputIsPriceSeries)
				{
					Draw.TextFixed(this, "error text 1", txtError1, TextPosition.Center, brush25, txtFont, Brushes.Transparent, Brushes.Transparent, 0);
					blockOuter = true;
					useBackupSession = true;
				}
				else if (!BarsArray[0].BarsType.IsIntraday)
				{
					Draw.TextFixed(this, "error text 2", txtError2, TextPosition.Center, brush25, txtFont, Brushes.Transparent, Brushes.Transparent, 0);
					blockOuter = true;
					useBackupSession = true;
				}
				else if(Displacement < 0)
				{
					Draw.TextFixed(this, "error text 3", txtError3, TextPosition.Center, brush25, txtFont, Brushes.Transparent, Brushes.Transparent, 0);
					blockOuter = true;
					useBackupSession = true;
				}
				else
				{
					if(ChartBars != null)
					{
						// A displacement other than zero is refused only on charts whose bar
						// spacing is PlotWidth or Strict, and only when on a chart.
						if(ChartControl.BarSpacingType == BarSpacingType.PlotWidth || ChartControl.BarSpacingType == BarSpacingType.Strict)
						{
							if(Displacement != 0)
							{
								Draw.TextFixed(this, "error text 4", txtError4, TextPosition.Center, brush25, txtFont, Brushes.Transparent, Brushes.Transparent, 0);
								blockOuter = true;
								useBackupSession = true;
							}
						}
					}
					
					// Reached only when no earlier check has set blockOuter.
					if (!blockOuter)
					{
						// Bars that do not reset on a new trading day are refused before the
						// session-hours check.
						if (!barReset)
						{
							Draw.TextFixed(this, "error text 5", txtError5, TextPosition.Center, brush25, txtFont, Brushes.Transparent, Brushes.Transparent, 0);
							blockOuter = true;
							useBackupSession = true;
						}
						else if (tradingHours == ltSessionTypeVWAPD.Regular_Trading_Hours)
						{
							// Regular_Trading_Hours takes its hours only from a matched preset, so
							// an unmatched symbol is stopped here.
							if(hasMatchedSymbol == false)
							{
								Draw.TextFixed(this, "error text 6", txtError6, TextPosition.Center, brush25, txtFont, Brushes.Transparent, Brushes.Transparent, 0);
								blockOuter = true;
								useBackupSession = true;
							}
						}
					}	
				}	
				
				// Both start flags are cleared last, so chart and calculation processing begin
				// from their initial state.
				calcStarted = false;
				chartStarted = false;
			} 
		}
	}
}
