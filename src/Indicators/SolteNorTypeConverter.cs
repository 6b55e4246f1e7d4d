/*
 * Builds the property list that NinjaTrader's property grid shows for a RalbeZo_Day_VWAP
 * indicator, hiding groups of settings according to the values of other settings.
 * GetPropertiesSupported opts the type in, so the grid asks GetProperties for its descriptors.
 * GetProperties takes the base descriptor list, reads the indicator's current choices once, then
 * runs each descriptor through an ordered chain of name checks. The first check that matches
 * re-adds the descriptor marked non-browsable; a descriptor no check matches is added unchanged.
 * Each input descriptor therefore yields exactly one output entry, and a hidden setting stays in
 * the collection with its value.
 */
using System.ComponentModel;
using NinjaTrader.Gui;

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// Property-grid converter for RalbeZo_Day_VWAP. It passes every property through unchanged, or
	/// re-wraps it as non-browsable, depending on the indicator's current settings.
	/// </summary>
	public class SolteNorTypeConverter : NinjaTrader.NinjaScript.IndicatorBaseConverter
	{
		/// <summary>
		/// Returning true tells the TypeDescriptor machinery that this converter supplies its own
		/// property list, so the GetProperties override below is the one consulted when the grid
		/// lays out the indicator.
		/// </summary>
		public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}
		
		/// <summary>
		/// The result has the same descriptors as the base list, in the same order. Some are
		/// replaced by wrappers whose only added attribute is BrowsableAttribute(false). The choice
		/// depends only on the settings read at the start of the call, so the grid shows a
		/// different set only after it asks for the properties again.
		/// </summary>
		public override System.ComponentModel.PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, System.Attribute[] attributes)
		{
			// The same object is captured by every wrapper's getter delegate below, so each hidden
			// descriptor still reads and writes this indicator.
			object instance = value;
			
			// The base converter's list is preferred when it supports properties; otherwise the
			// reflected list for the object is used. Either way, this is the only list the loop
			// filters.
			System.ComponentModel.PropertyDescriptorCollection dynamicProperties = base.GetPropertiesSupported(context) ? base.GetProperties(context, instance, attributes) : System.ComponentModel.TypeDescriptor.GetProperties(instance, attributes);
			// The cast needs value to be a RalbeZo_Day_VWAP. Any other type throws
			// InvalidCastException here, and a null value fails on the first property read below.
			NinjaTrader.NinjaScript.Indicators.RalbeZo.RalbeZo_Day_VWAP indicator = (NinjaTrader.NinjaScript.Indicators.RalbeZo.RalbeZo_Day_VWAP) instance;
					
			// The settings that drive the visibility rules are copied into locals once, so every
			// descriptor in this pass is judged against the same snapshot.
			ltSessionTypeVWAPD sessionType = indicator.SessionType;
			ltBandTypeVWAPD bandType = indicator.BandType;
			ltDataInputVWAPD dataInput = indicator.DataInput;
			bool showVWAP = indicator.ShowVWAP;
			bool showDevBands = indicator.ShowDevBands;
			bool showMidbands = indicator.ShowMidbands;
			bool showPriorDayVWAP = indicator.ShowPriorDayVWAP;
			bool showPriorValueArea = indicator.ShowPriorValueArea;
			bool showPriorDevBands = indicator.ShowPriorDevBands;
			bool showPrior2VWAP = indicator.ShowPrior2VWAP;
			bool showPrior3VWAP = indicator.ShowPrior3VWAP;
			bool showLabels = indicator.ShowLabels;

			// The alert switches. ActivateAlerts gates every per-level alert option, and the
			// Select* flags gate the individual alert levels beneath it.
			bool activateAlerts = indicator.ActivateAlerts;
			bool selectVWAPAlert = indicator.SelectVWAPAlerts;
			bool selectDevBandAlert = indicator.SelectDevBandAlerts;
			bool selectMidBandAlert = indicator.SelectMidBandAlerts;
			bool selectVWAPPriorDayAlert = indicator.SelectPriorDayVWAPAlerts;
			bool selectValueAreaPriorDayAlert = indicator.SelectPriorValueAreaAlerts;
			bool selectDevBandPriorDayAlert = indicator.SelectPriorDevBandAlerts;
			bool selectVWAPPrior2DayAlert = indicator.SelectPrior2VWAPAlerts;
			bool selectVWAPPrior3DayAlert = indicator.SelectPrior3VWAPAlerts;

			// VisualAlerts controls the two alert colour brushes, and SoundAlerts controls the
			// per-level alert properties further down the chain.
			bool visualAlerts = indicator.VisualAlerts;
			bool soundAlerts = indicator.SoundAlerts;

			// These two flags decide whether the 20 TradingHoursObject entries and the 72
			// PublicHoliday entries appear in the grid.
			bool showHours = indicator.ShowTradingHours;
			bool showHolidays = indicator.ShowHolidayDates;

			// Starts empty. Each pass of the loop adds exactly one entry, either the original
			// descriptor or a hidden wrapper around it.
			PropertyDescriptorCollection graphProperties = new PropertyDescriptorCollection(null);
		
			// Rules are tested top to bottom, and the first match decides the descriptor's fate. A
			// matching rule that uses continue skips the later checks. The else branches further
			// down reach the same end, because nothing runs after them in the loop body.
			foreach (PropertyDescriptor property in dynamicProperties)
			{
				// property selection
				if (sessionType == default(ltSessionTypeVWAPD) || sessionType == ltSessionTypeVWAPD.Regular_Trading_Hours)
				{
					// The custom time-zone and session start and end settings are hidden when the
					// session type is its enum default or Regular_Trading_Hours. Any other session
					// type leaves them visible.
					if (property.Name == "CustomTZSelector" || property.Name == "S_CustomSessionStart" || property.Name == "S_CustomSessionEnd")
					{
						// The wrapper keeps the original descriptor, supplies the captured
						// indicator as the component, and adds BrowsableAttribute(false). The grid
						// then omits the setting while the descriptor remains in the returned
						// collection. Every hiding branch below builds the same kind of wrapper.
						graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
						continue;
					}
				}
				
				// remove multipliers based on chosen deviation calc method
				if (bandType != ltBandTypeVWAPD.Standard_Deviation)
				{
					// Exactly one of the four multiplier triples survives, the one named for the
					// selected band type. For example, with Quarter_Range the SD, RSD and RMAD
					// triples are each hidden by their own check, and MultiplierQR1 to
					// MultiplierQR3 pass on. A band type that matches none of the four hides all
					// twelve multipliers.
					if (property.Name == "MultiplierSD1" || property.Name == "MultiplierSD2" || property.Name == "MultiplierSD3")
					{
						graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
						continue;
					}
				}
				
				if (bandType != ltBandTypeVWAPD.Res_Standard_Deviation)
				{
					if (property.Name == "MultiplierRSD1" || property.Name == "MultiplierRSD2" || property.Name == "MultiplierRSD3")
					{
						graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
						continue;
					}
				}
				
				if (bandType != ltBandTypeVWAPD.Res_Mean_Abs_Deviation)
				{
					if (property.Name == "MultiplierRMAD1" || property.Name == "MultiplierRMAD2" || property.Name == "MultiplierRMAD3")
					{
						graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
						continue;
					}
				}
				
				if (bandType != ltBandTypeVWAPD.Quarter_Range)
				{
					if (property.Name == "MultiplierQR1" || property.Name == "MultiplierQR2" || property.Name == "MultiplierQR3")
					{
						graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
						continue;
					}
				}

				// remove bar period input for default, primary or minute bars
				if (dataInput == ltDataInputVWAPD.Default || dataInput == ltDataInputVWAPD.Primary_Bars || dataInput == ltDataInputVWAPD.Minute_Bars)
					if (property.Name == "BarPeriod")
					{
						// BarPeriod is hidden for the Default, Primary_Bars and Minute_Bars
						// inputs. Any other data input keeps it visible.
						graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
						continue;
					}
				
				
				// With ShowVWAP off, the main line's two brushes, dash style and width are hidden.
				if (showVWAP == false)
				{
					if (property.Name == "UpBrush" || property.Name == "DownBrush" || property.Name == "Dash0Style" || property.Name == "Plot0Width")
					{
						graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
						continue;
					}
				}
				
				// With ShowDevBands off, the line brushes, the line style and width, and all three
				// area brush and opacity pairs are hidden together.
				if (showDevBands == false)
				{
					if (property.Name == "InnerBandBrush" || property.Name == "CentralBandBrush" || property.Name == "OuterBandBrush" ||
						property.Name == "Dash1Style" || property.Name == "Plot1Width" ||
						property.Name == "InnerAreaBrushS" || property.Name == "InnerAreaOpacity" ||
						property.Name == "CentralAreaBrushS" || property.Name == "CentralAreaOpacity" ||
						property.Name == "OuterAreaBrushS" || property.Name == "OuterAreaOpacity")
					{
						graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
						continue;
					}
				}
				
				// With ShowMidbands off, the three midband brushes and their shared style and
				// width are hidden.
				if (showMidbands == false)
				{
					if (property.Name == "InnerMidbandBrush" || property.Name == "CentralMidbandBrush" || property.Name == "OuterMidbandBrush" ||
						property.Name == "Dash7Style" || property.Name == "Plot7Width")
					{
						graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
						continue;
					}
				}
				
				// With ShowPriorDayVWAP off, its brush, dash style and width are hidden.
				if (showPriorDayVWAP == false)
				{
					if (property.Name == "PriorDayVWAPBrush" || property.Name == "Dash13Style" || property.Name == "Plot13Width")
					{
						graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
						continue;
					}
				}
				
				// The prior-day band and value-area styling is hidden only when both
				// ShowPriorValueArea and ShowPriorDevBands are off. If either is on, this rule
				// passes everything through.
				if (showPriorValueArea == false && showPriorDevBands == false)
				{
					if (property.Name == "PriorDayDev1Brush" || property.Name == "PriorDayDev2Brush" || property.Name == "PriorDayDev3Brush" ||
						property.Name == "Dash14Style" || property.Name == "Plot14Width" ||
						property.Name == "ValueAreaBrushS" || property.Name == "ValueAreaOpacity")
					{
						graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
						continue;
					}
				}
				
				// if show prior day value area but not deviation bands
				if (showPriorValueArea == true && showPriorDevBands == false)
				{
					// With the value area on and the deviation bands off, only the second and
					// third prior-day deviation brushes are hidden. PriorDayDev1Brush,
					// Dash14Style, Plot14Width and the value-area fill stay visible.
					if (property.Name == "PriorDayDev2Brush" || property.Name == "PriorDayDev3Brush")
					{
						graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
						continue;
					}
				}
				
				// When both older-session lines are off, their shared style and width go as well.
				// When only one is off, the next two rules hide that line's brush and the range
				// fill. For example, with Prior2 on and Prior3 off, Prior3VWAPBrush,
				// VWAPRangeBrushS and VWAPRangeOpacity are hidden, while Dash20Style and
				// Plot20Width remain.
				if (showPrior2VWAP == false && showPrior3VWAP == false)
				{
					if (property.Name == "Prior2VWAPBrush" || property.Name == "Prior3VWAPBrush" || 
						property.Name == "Dash20Style" || property.Name == "Plot20Width" ||
						property.Name == "VWAPRangeBrushS" || property.Name == "VWAPRangeOpacity")
					{
						graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
						continue;
					}
				}
				
				// Since this rule and the next both list VWAPRangeBrushS and VWAPRangeOpacity, the
				// range fill settings stay visible only when Prior2 and Prior3 are both on.
				if (showPrior2VWAP == false)
				{
					if (property.Name == "Prior2VWAPBrush" || property.Name == "VWAPRangeBrushS" || property.Name == "VWAPRangeOpacity")
					{
						graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
						continue;
					}
				}
				
				if (showPrior3VWAP == false)
				{
					if (property.Name == "Prior3VWAPBrush" || property.Name == "VWAPRangeBrushS" || property.Name == "VWAPRangeOpacity")
					{
						graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
						continue;
					}
				}
				
				// With ShowLabels off, the prior-label toggle, font size and label offset are
				// hidden.
				if (showLabels == false)
				{
					if (property.Name == "ShowPriorLabels" || property.Name == "TextFontSize" || property.Name == "ShiftLabelOffset")
					{
						graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
						continue;
					}
				}
				
				// alerts
				if (activateAlerts == false)
				{
					// With alerts deactivated, this single rule hides the tick distance, rearm
					// time, every Select* toggle, both visual and sound options, the alert
					// colours, and every per-level alert property. Nothing alert-related reaches
					// the later checks in that case.
					if (property.Name == "TicksForAlert" || property.Name == "RearmSeconds" ||
						property.Name == "SelectVWAPAlerts" || property.Name == "SelectDevBandAlerts" || property.Name == "SelectMidBandAlerts" ||
						property.Name == "SelectPriorDayVWAPAlerts" || property.Name == "SelectPriorValueAreaAlerts" ||
						property.Name == "SelectPriorDevBandAlerts" || property.Name == "SelectPrior2VWAPAlerts" || property.Name == "SelectPrior3VWAPAlerts" ||

						property.Name == "VisualAlerts" || property.Name == "AlertForeBrush" || property.Name == "AlertBackBrush" ||
						property.Name == "SoundAlerts" ||

						property.Name == "CurrentDayVWAPAlert" ||
						property.Name == "UpperDev3Alert" || property.Name == "UpperDev2Alert" || property.Name == "UpperDev1Alert" ||
						property.Name == "LowerDev1Alert" || property.Name == "LowerDev2Alert" || property.Name == "LowerDev3Alert" ||
						property.Name == "UpperDev25Alert" || property.Name == "UpperDev15Alert" || property.Name == "UpperDev05Alert" ||
						property.Name == "LowerDev05Alert" || property.Name == "LowerDev15Alert" || property.Name == "LowerDev25Alert" ||

						property.Name == "PriorDayVWAPAlert" || property.Name == "PriorDayVAHAlert" || property.Name == "PriorDayVALAlert" ||
						property.Name == "PriorDayUD3Alert" || property.Name == "PriorDayUD2Alert" || property.Name == "PriorDayLD2Alert" || property.Name == "PriorDayLD3Alert" ||
						property.Name == "Prior2VWAPAlert" || property.Name == "Prior3VWAPAlert" )
					{
						graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
						continue;
					}
				}

				// This check only runs when alerts are active. A deselected current-day VWAP alert
				// hides CurrentDayVWAPAlert without using continue. Its else branch holds all the
				// remaining rules, including the hours and holiday rules, so they are evaluated
				// only for other descriptors.
				if (selectVWAPAlert == false && property.Name == "CurrentDayVWAPAlert")
				{	
					graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
				}
				else
				{
					// The whole-number deviation alerts are hidden by SelectDevBandAlerts, and the
					// midband alerts are hidden separately by SelectMidBandAlerts in the next
					// rule.
					if (selectDevBandAlert == false)
					{
						if (property.Name == "UpperDev3Alert" || property.Name == "UpperDev2Alert" || property.Name == "UpperDev1Alert" ||
							property.Name == "LowerDev1Alert" || property.Name == "LowerDev2Alert" || property.Name == "LowerDev3Alert")
						{
							graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
							continue;
						}
					}
					
					if (selectMidBandAlert == false)
					{
						if (property.Name == "UpperDev25Alert" || property.Name == "UpperDev15Alert" || property.Name == "UpperDev05Alert" ||
							property.Name == "LowerDev05Alert" || property.Name == "LowerDev15Alert" || property.Name == "LowerDev25Alert")
						{
							graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
							continue;
						}
					}
					
					// The same if/else nesting pattern as the current-day VWAP rule. Only
					// PriorDayVWAPAlert is hidden here, and every other descriptor continues into
					// the else branch.
					if (selectVWAPPriorDayAlert == false && property.Name == "PriorDayVWAPAlert")
					{	
						graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
					}
					else
					{
						// The value-area high and low alerts are hidden only when both the
						// value-area and the prior deviation band alert selections are off. Either
						// selection on keeps them visible.
						if (selectValueAreaPriorDayAlert == false && selectDevBandPriorDayAlert == false)
						{
							if (property.Name == "PriorDayVAHAlert" || property.Name == "PriorDayVALAlert")
							{
								graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
								continue;
							}
						}
						
						// The four prior-day deviation alert levels depend on
						// SelectPriorDevBandAlerts alone, so selecting only value-area alerts
						// hides them while keeping VAH and VAL.
						if (selectDevBandPriorDayAlert == false)
						{
							if (property.Name == "PriorDayUD3Alert" || property.Name == "PriorDayUD2Alert" || property.Name == "PriorDayLD2Alert" || property.Name == "PriorDayLD3Alert")
							{
								graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
								continue;
							}
						}
						
						// The second and third prior-session VWAP alerts are each hidden by their
						// own Select flag. Their else branch carries the remaining rules in the
						// same nested way.
						if (selectVWAPPrior2DayAlert == false && property.Name == "Prior2VWAPAlert")
						{	
							graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
						}
						else if (selectVWAPPrior3DayAlert == false && property.Name == "Prior3VWAPAlert")
						{	
							graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
						}
						else
						{
							// With visual alerts off, only the alert foreground and background
							// brushes are hidden.
							if (visualAlerts == false)
							{
								if (property.Name == "AlertForeBrush" || property.Name == "AlertBackBrush")
								{
									graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
									continue;
								}
							}
							
							// With sound alerts off, every per-level alert property is hidden,
							// even for levels whose Select flag is on. For example,
							// SelectVWAPAlerts on with SoundAlerts off still hides
							// CurrentDayVWAPAlert here.
							if (soundAlerts == false)
							{
								if (property.Name == "CurrentDayVWAPAlert" || property.Name == "UpperDev3Alert" || property.Name == "UpperDev2Alert" ||
									property.Name == "CurrentDayVWAPAlert" || property.Name == "UpperDev3Alert" || property.Name == "UpperDev2Alert" || property.Name == "UpperDev1Alert" ||
									property.Name == "LowerDev1Alert" || property.Name == "LowerDev2Alert" || property.Name == "LowerDev3Alert" ||
									property.Name == "UpperDev25Alert" || property.Name == "UpperDev15Alert" || property.Name == "UpperDev05Alert" ||
									property.Name == "LowerDev05Alert" || property.Name == "LowerDev15Alert" || property.Name == "LowerDev25Alert" ||
									property.Name == "PriorDayVWAPAlert" || property.Name == "PriorDayVAHAlert" || property.Name == "PriorDayVALAlert" ||
									property.Name == "PriorDayUD3Alert" || property.Name == "PriorDayUD2Alert" || property.Name == "PriorDayLD2Alert" || property.Name == "PriorDayLD3Alert" ||
									property.Name == "Prior2VWAPAlert" || property.Name == "Prior3VWAPAlert")
								{
									graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
									continue;
								}
							}
							
							// TradingHoursObject0 through TradingHoursObject19 appear only while
							// ShowTradingHours is on.
							if (showHours == false)
							{
								if (property.Name == "TradingHoursObject0" || property.Name == "TradingHoursObject1" || property.Name == "TradingHoursObject2" ||
									property.Name == "TradingHoursObject3" || property.Name == "TradingHoursObject4" || property.Name == "TradingHoursObject5" ||
									property.Name == "TradingHoursObject6" || property.Name == "TradingHoursObject7" || property.Name == "TradingHoursObject8" ||
									property.Name == "TradingHoursObject9" || property.Name == "TradingHoursObject10" || property.Name == "TradingHoursObject11" ||
									property.Name == "TradingHoursObject12" || property.Name == "TradingHoursObject13" || property.Name == "TradingHoursObject14" ||
									property.Name == "TradingHoursObject15" || property.Name == "TradingHoursObject16" || property.Name == "TradingHoursObject17" ||
									property.Name == "TradingHoursObject18" || property.Name == "TradingHoursObject19")
								{
									graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
									continue;
								}
							}
							
							// PublicHoliday0 through PublicHoliday71 appear only while
							// ShowHolidayDates is on.
							if (showHolidays == false)
							{
								if (property.Name == "PublicHoliday0" || property.Name == "PublicHoliday1" || property.Name == "PublicHoliday2" ||
									property.Name == "PublicHoliday3" || property.Name == "PublicHoliday4" || property.Name == "PublicHoliday5" ||
									property.Name == "PublicHoliday6" || property.Name == "PublicHoliday7" || property.Name == "PublicHoliday8" ||
									property.Name == "PublicHoliday9" || property.Name == "PublicHoliday10" || property.Name == "PublicHoliday11" ||
									property.Name == "PublicHoliday12" || property.Name == "PublicHoliday13" || property.Name == "PublicHoliday14" ||
									property.Name == "PublicHoliday15" || property.Name == "PublicHoliday16" || property.Name == "PublicHoliday17" ||
									property.Name == "PublicHoliday18" || property.Name == "PublicHoliday19" || property.Name == "PublicHoliday20" ||
									property.Name == "PublicHoliday21" || property.Name == "PublicHoliday22" || property.Name == "PublicHoliday23" ||
									property.Name == "PublicHoliday24" || property.Name == "PublicHoliday25" || property.Name == "PublicHoliday26" ||
									property.Name == "PublicHoliday27" || property.Name == "PublicHoliday28" || property.Name == "PublicHoliday29" ||
									property.Name == "PublicHoliday30" || property.Name == "PublicHoliday31" || property.Name == "PublicHoliday32" ||
									property.Name == "PublicHoliday33" || property.Name == "PublicHoliday34" || property.Name == "PublicHoliday35" ||
									property.Name == "PublicHoliday36" || property.Name == "PublicHoliday37" || property.Name == "PublicHoliday38" ||
									property.Name == "PublicHoliday39" || property.Name == "PublicHoliday40" || property.Name == "PublicHoliday41" ||
									property.Name == "PublicHoliday42" || property.Name == "PublicHoliday43" || property.Name == "PublicHoliday44" ||
									property.Name == "PublicHoliday45" || property.Name == "PublicHoliday46" || property.Name == "PublicHoliday47" ||
									property.Name == "PublicHoliday48" || property.Name == "PublicHoliday49" || property.Name == "PublicHoliday50" ||
									property.Name == "PublicHoliday51" || property.Name == "PublicHoliday52" || property.Name == "PublicHoliday53" ||
									property.Name == "PublicHoliday54" || property.Name == "PublicHoliday55" || property.Name == "PublicHoliday56" ||
									property.Name == "PublicHoliday57" || property.Name == "PublicHoliday58" || property.Name == "PublicHoliday59" ||
									property.Name == "PublicHoliday60" || property.Name == "PublicHoliday61" || property.Name == "PublicHoliday62" ||
									property.Name == "PublicHoliday63" || property.Name == "PublicHoliday64" || property.Name == "PublicHoliday65" ||
									property.Name == "PublicHoliday66" || property.Name == "PublicHoliday67" || property.Name == "PublicHoliday68" ||
									property.Name == "PublicHoliday69" || property.Name == "PublicHoliday70" || property.Name == "PublicHoliday71")
								{
									graphProperties.Add(new PropertyDescriptorExtended(property, delegate { return instance; }, null, new System.Attribute[] { new System.ComponentModel.BrowsableAttribute(false) }));
									continue;
								}
							}

							// This is reached only when no earlier rule matched, and the
							// descriptor is then passed through unwrapped with its original
							// attributes.
							graphProperties.Add(property);
						}
					}
				}
			}
	
			// The collection has one entry per input descriptor. Hidden entries are still present,
			// so code that enumerates it rather than filtering on Browsable sees every setting.
			return graphProperties;
		}
	}
}
