/*
 * Decides which settings of an LT_NMonthly_VWAP indicator instance are visible in a property grid,
 * using that instance's current option values. GetPropertiesSupported returns true so a host can
 * call GetProperties. GetProperties fetches the full descriptor list, reads every switch from the
 * instance once, then walks the descriptors in order. Each descriptor lands in the result exactly
 * once: either unchanged, or wrapped with a Browsable(false) attribute so it stays in the
 * collection but is not displayed. Rules run top to bottom, and the first one that hides a
 * descriptor ends its processing, so rule order settles names that several rules mention.
 */
#region Using declarations

using System;
using System.ComponentModel;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using RalbeZo = NinjaTrader.NinjaScript.Indicators.RalbeZo;

#endregion//LTNMonthlyVWAP Type Converter
namespace NinjaTrader.NinjaScript.Indicators
{
/// <summary>
/// Every rule compares descriptor names to literal strings, so a renamed property on the indicator
/// is no longer matched and simply stays visible.
/// </summary>
public class LTNMonthlyVWAPTypeConverter : IndicatorBaseConverter
{
	/// <summary>
	/// Returning true tells TypeDescriptor-based hosts that the filtered list from GetProperties
	/// below is available for this object.
	/// </summary>
	public override bool GetPropertiesSupported(ITypeDescriptorContext context)
    {
		return true;
	}
		
	/// <summary>
	/// value must be an LT_NMonthly_VWAP, because the cast below throws for any other type. The
	/// switches are copied into locals before the loop, so every descriptor is judged against the
	/// same snapshot of settings.
	/// </summary>
	public override System.ComponentModel.PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, System.Attribute[] attributes)
	{
	   
		// Uses the base converter's descriptors when the base supports them. This calls the base
		// check, not this class's override, which always answers true. Otherwise it falls back to
		// reading the value through TypeDescriptor with the same attribute filter.
		PropertyDescriptorCollection propertyDescriptorCollection =
			base.GetPropertiesSupported(context) ? base.GetProperties(context, value, attributes) : TypeDescriptor.GetProperties(value, attributes);
		
		//Hide Properties per setup
		RalbeZo.LT_NMonthly_VWAP thisIndicator = (RalbeZo.LT_NMonthly_VWAP)value;
		
		// Getting Setting options
		ltSessionTypeVWAPNM SessionType = thisIndicator.SessionType;		
		ltBandTypeVWAPNM bandType = thisIndicator.BandType;
		ltDataInputVWAPNM dataInput = thisIndicator.DataInput;
		bool ShowVWAP = thisIndicator.ShowVWAP;
		bool ShowDevBands = thisIndicator.ShowDevBands;
		bool ShowMidbands = thisIndicator.ShowMidbands;
		bool ShowPriorNMonthlyVWAP = thisIndicator.ShowPriorNMonthlyVWAP;
		bool ShowPriorValueArea = thisIndicator.ShowPriorValueArea;
		bool priorDev = thisIndicator.ShowPriorDevBands;
		bool ShowPrior2VWAP = thisIndicator.ShowPrior2VWAP;
		bool ShowPrior3VWAP = thisIndicator.ShowPrior3VWAP;
		bool ShowLabels = thisIndicator.ShowLabels;
		bool ActivateAlerts = thisIndicator.ActivateAlerts;
		bool currentVWAP = thisIndicator.SelectVWAPAlerts;
		bool devBandAlerts = thisIndicator.SelectDevBandAlerts;
		bool midBandAlerts = thisIndicator.SelectMidBandAlerts;
		bool priorVWAPAlert = thisIndicator.SelectPriorMonthVWAPAlerts;
		bool priorRangeAlerts = thisIndicator.SelectPriorValueAreaAlerts;
		bool priorDevAlerts = thisIndicator.SelectPriorDevBandAlerts;
		bool prior2VWAPAlerts = thisIndicator.SelectPrior2VWAPAlerts;
		bool prior3VWAPAlerts = thisIndicator.SelectPrior3VWAPAlerts;
		bool visualAlerts = thisIndicator.VisualAlerts;
		bool soundAlerts = thisIndicator.SoundAlerts;
	    bool ShowTradingHours = thisIndicator.ShowTradingHours;

		// Starts empty and writable. The loop adds every source descriptor exactly once, hidden or
		// not, so the result has the same count as the source and hidden properties remain part of
		// the object's description.
		PropertyDescriptorCollection props = new PropertyDescriptorCollection(null);
  		foreach (System.ComponentModel.PropertyDescriptor descriptor in propertyDescriptorCollection) 
		{
			
			// The custom session fields are hidden only for the two built-in session types; any
			// other session type value leaves the time zone, start and end visible.
			if (SessionType== ltSessionTypeVWAPNM.Regular_Trading_Hours || SessionType == ltSessionTypeVWAPNM.Entire_Trading_Hours)
			{// Custom session not used - hide time zone, start and end
				if (descriptor.Name == "CustomTZSelector"
				    ||	descriptor.Name == "S_CustomSessionStart"
				    ||	descriptor.Name == "S_CustomSessionEnd"
				   )			
				{
					// Hidden descriptors are wrapped rather than dropped. The wrapper gets the
					// original descriptor, a lambda returning value and a Browsable(false)
					// attribute, and continue then skips every later rule.
					props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
					continue;
				}
			}
			
			// Each of the four multiplier blocks hides its triple unless bandType selects it. For
			// example, with bandType = Res_Standard_Deviation only MultiplierRSD1..3 stay visible,
			// while the SD, RMAD and QR blocks hide their own triples. A bandType outside these
			// four hides all twelve.
			if (bandType!= ltBandTypeVWAPNM.Standard_Deviation)
			{// SD not active, hide SD parameters
				if (descriptor.Name == "MultiplierSD1" || descriptor.Name == "MultiplierSD2" || descriptor.Name == "MultiplierSD3") 
				{
					props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
					continue;
				}
			}
			
			if (bandType!= ltBandTypeVWAPNM.Res_Standard_Deviation)
			{// RSD not active, hide RSD parameters
				if (descriptor.Name == "MultiplierRSD1" || descriptor.Name == "MultiplierRSD2" || descriptor.Name == "MultiplierRSD3") 
				{
					props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
					continue;
				}
			}
			
			if (bandType!= ltBandTypeVWAPNM.Res_Mean_Abs_Deviation)
			{// RMAD not active, hide RMAD parameters
				if (descriptor.Name == "MultiplierRMAD1" || descriptor.Name == "MultiplierRMAD2" || descriptor.Name == "MultiplierRMAD3") 
				{
					props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
					continue;
				}
			}
			
			if (bandType!= ltBandTypeVWAPNM.Quarter_Range)
			{// QR not active, hide QR parameters
				if (descriptor.Name == "MultiplierQR1" || descriptor.Name == "MultiplierQR2" || descriptor.Name == "MultiplierQR3") 
				{
					props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
					continue;
				}
			}
			
			// BarPeriod is hidden for Default, Primary_Bars and Minute_Bars and shown only for
			// other data input values. Other descriptors break out of the switch and go on to the
			// rules below.
			switch (dataInput)
			{// hide Minute Bars settings
				case ltDataInputVWAPNM.Default:
				case ltDataInputVWAPNM.Primary_Bars:
				case ltDataInputVWAPNM.Minute_Bars:
					if (descriptor.Name == "BarPeriod") 
					{
						props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
						continue;
					}
					break;
			}
			
			// Each display block from here hides the brushes, dash style and width of one plot
			// group while that group is switched off.
			if (ShowVWAP == false)
			{// Current VWAP hide settings
				if (descriptor.Name == "UpBrush" || descriptor.Name == "DownBrush" || descriptor.Name == "Dash0Style" || descriptor.Name == "Plot0Width")
				{
					props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
					continue;
				}
			}
			
			if (ShowDevBands == false)
			{// hide Dev Band settings
				if (descriptor.Name == "InnerBandBrush" || descriptor.Name == "CentralBandBrush" || descriptor.Name == "OuterBandBrush" 
				    || descriptor.Name == "Dash1Style" || descriptor.Name == "Plot1Width"
				    || descriptor.Name == "InnerAreaBrushS" || descriptor.Name == "InnerAreaOpacity"
				    || descriptor.Name == "CentralAreaBrushS" || descriptor.Name == "CentralAreaOpacity"
				    || descriptor.Name == "OuterAreaBrushS" || descriptor.Name == "OuterAreaOpacity") 
				{
					props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
					continue;
				}
			}
			
			// Midbands off hides the three midband brushes plus Dash7Style and Plot7Width.
			if (ShowMidbands == false)
			{// hide Midbands settings
				if (descriptor.Name == "InnerMidbandBrush" || descriptor.Name == "CentralMidbandBrush" || descriptor.Name == "OuterMidbandBrush" 
				    || descriptor.Name == "Dash7Style" || descriptor.Name == "Plot7Width") 
				{
					props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
					continue;
				}
		}
			
			if (ShowPriorNMonthlyVWAP == false)
			{// Prior N Monthly VWAP hide settings
				if (descriptor.Name == "PriorNMonthlyVWAPBrush" || descriptor.Name == "Dash13Style" || descriptor.Name == "Plot13Width")
				{
					props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
					continue;
				}
			}
			
			// The prior value area and prior deviation bands share these settings. With both off,
			// all seven are hidden. With the value area on and the deviation bands off, the next
			// block hides only the Dev2 and Dev3 brushes, keeping the Dev1 brush, Dash14Style,
			// Plot14Width and the value area fill. With the deviation bands on, nothing here is
			// hidden.
			if (ShowPriorValueArea == false && priorDev == false)
			{// hide Prior Value Area and Prior Dev Band settings
				if (descriptor.Name == "PriorNMonthlyDev1Brush" || descriptor.Name == "PriorNMonthlyDev2Brush" || descriptor.Name == "PriorNMonthlyDev3Brush" 
				    || descriptor.Name == "Dash14Style" || descriptor.Name == "Plot14Width"
				    || descriptor.Name == "ValueAreaBrushS" || descriptor.Name == "ValueAreaOpacity") 
				{
					props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
					continue;
				}
			}
			
			if (ShowPriorValueArea == true && priorDev == false)
			{// hide duplicated Prior Dev Bands
				if (descriptor.Name == "PriorNMonthlyDev2Brush" || descriptor.Name =="PriorNMonthlyDev3Brush") 
				{
					props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
					continue;
				}
			}
			
			// Prior 2 and prior 3 VWAP share the dash style, width and range fill, so all six are
			// hidden only when both are off. With ShowPrior2VWAP false and ShowPrior3VWAP true,
			// this block is skipped and the next one hides Prior2VWAPBrush, VWAPRangeBrushS and
			// VWAPRangeOpacity. Prior3VWAPBrush, Dash20Style and Plot20Width stay visible in that
			// case.
			if (ShowPrior2VWAP == false && ShowPrior3VWAP == false)
			{// hide Prior 2 VWAP settings
				if (descriptor.Name == "Prior2VWAPBrush" || descriptor.Name == "Prior3VWAPBrush" || descriptor.Name == "Dash20Style" || descriptor.Name == "Plot20Width"|| 
				    descriptor.Name == "VWAPRangeBrushS" || descriptor.Name == "VWAPRangeOpacity") 
				{
					props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
					continue;
				}
			}
			
			if (ShowPrior2VWAP == false)
			{// hide prior 2 VWAP settings
				if (descriptor.Name == "Prior2VWAPBrush" || descriptor.Name == "VWAPRangeBrushS" || descriptor.Name == "VWAPRangeOpacity") 
				{
					props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
					continue;
				}
			}
			
			if (ShowPrior3VWAP == false)
			{// hide prior 3 VWAP settings
				if (descriptor.Name == "Prior3VWAPBrush" || descriptor.Name == "VWAPRangeBrushS" || descriptor.Name == "VWAPRangeOpacity") 
				{
					props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
					continue;
				}
			}
			
			// Labels off also hides the prior-label switch, font size and label offset, since they
			// only affect drawn labels.
			if (ShowLabels == false)
			{// hide show label settings
				if (descriptor.Name == "ShowPriorLabels" || descriptor.Name == "TextFontSize" || descriptor.Name == "ShiftLabelOffset" ) 
				{
					props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
					continue;
				}
			}
			
			// When the master alert switch is off, every alert option, including all per-level
			// entries, is hidden here and that descriptor is done. The finer alert rules below
			// therefore only matter when alerts are active.
			if (ActivateAlerts == false)
			{// hide alerts settings
				if (descriptor.Name == "TicksForAlert" || descriptor.Name == "RearmSeconds"
					|| descriptor.Name == "SelectVWAPAlerts" || descriptor.Name == "SelectDevBandAlerts" || descriptor.Name == "SelectMidBandAlerts" 
					|| descriptor.Name == "SelectPriorMonthVWAPAlerts" || descriptor.Name == "SelectPriorValueAreaAlerts" || descriptor.Name == "SelectPriorDevBandAlerts"
					|| descriptor.Name == "SelectPrior2VWAPAlerts" || descriptor.Name == "SelectPrior3VWAPAlerts" || descriptor.Name == "VisualAlerts" 
					|| descriptor.Name == "AlertForeBrush" || descriptor.Name == "AlertBackBrush" || descriptor.Name == "SoundAlerts"
					|| descriptor.Name == "CurrentNMonthlyVWAPAlert" || descriptor.Name == "UpperDev3Alert" || descriptor.Name == "UpperDev2Alert" || descriptor.Name == "UpperDev1Alert" 
		       		|| descriptor.Name == "LowerDev1Alert" || descriptor.Name == "LowerDev2Alert" || descriptor.Name == "LowerDev3Alert"
		       		|| descriptor.Name == "UpperDev25Alert" || descriptor.Name == "UpperDev15Alert" || descriptor.Name == "UpperDev05Alert" 
		       		|| descriptor.Name == "LowerDev05Alert" || descriptor.Name == "LowerDev15Alert" || descriptor.Name == "LowerDev25Alert"
		       		|| descriptor.Name == "PriorNMonthlyVWAPAlert" || descriptor.Name == "PriorNMonthlyVAHAlert" || descriptor.Name == "PriorNMonthlyVALAlert"
		       		|| descriptor.Name == "PriorNMonthlyUD3Alert" || descriptor.Name == "PriorNMonthlyUD2Alert" || descriptor.Name == "PriorNMonthlyLD2Alert" || descriptor.Name == "PriorNMonthlyLD3Alert"
		       		|| descriptor.Name == "Prior2VWAPAlert" || descriptor.Name == "Prior3VWAPAlert"
		       	   )
				{
					props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
					continue;
				}
			}
				
			// From here, single-name rules use if/else instead of continue. A descriptor hidden by
			// one of them takes that branch, and only the final else path reaches the unchanged
			// Add, so nothing is added twice.
			if (currentVWAP == false && descriptor.Name == "CurrentNMonthlyVWAPAlert")
				{// hide Current VWAP alerts settings
					props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
				}
			else
			{
				// Dev band alerts off hides the six UpperDev1..3 and LowerDev1..3 entries. The
				// midband block below does the same for the 0.5, 1.5 and 2.5 entries.
				if (devBandAlerts == false)
				{// hide Dev Band alerts settings
					if (descriptor.Name == "UpperDev3Alert" || descriptor.Name == "UpperDev2Alert" || descriptor.Name == "UpperDev1Alert" 
		       				|| descriptor.Name == "LowerDev1Alert" || descriptor.Name == "LowerDev2Alert" || descriptor.Name == "LowerDev3Alert") 
					{
						props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
						continue;
					}
				}
				if (midBandAlerts == false)
				{// hide Midband alerts settings
					if (descriptor.Name == "UpperDev25Alert" || descriptor.Name == "UpperDev15Alert" || descriptor.Name == "UpperDev05Alert" 
		       				|| descriptor.Name == "LowerDev05Alert" || descriptor.Name == "LowerDev15Alert" || descriptor.Name == "LowerDev25Alert") 
					{
						props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
						continue;
					}
				}
				// This hides only the PriorNMonthlyVWAPAlert entry. Such a descriptor skips all
				// remaining checks, including sound and trading hours.
				if (priorVWAPAlert == false && descriptor.Name == "PriorNMonthlyVWAPAlert")
				{// hide Prior VWAP alert settings
					props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
				}
				else
				{
					// VAH and VAL alerts are hidden only when both prior range alerts and prior
					// deviation alerts are off. For example, range on and deviation off keeps
					// VAH/VAL visible, while the next block hides the four UD/LD entries. This
					// mirrors the plot rules for the prior value area.
					if (priorRangeAlerts == false && priorDevAlerts == false)
					{// hide Prior range alerts settings
						if (descriptor.Name == "PriorNMonthlyVAHAlert" || descriptor.Name == "PriorNMonthlyVALAlert") 
						{
							props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
							continue;
						}
					}
					if (priorDevAlerts == false)
					{// hide prior dev alerts settings
						if (descriptor.Name == "PriorNMonthlyUD3Alert" || descriptor.Name == "PriorNMonthlyUD2Alert" || descriptor.Name == "PriorNMonthlyLD2Alert" || descriptor.Name == "PriorNMonthlyLD3Alert")  
						{
							props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
							continue;
						}
					}
					// These are single-name rules for the prior 2 and prior 3 alerts. A descriptor
					// hidden here bypasses the visual, sound and trading hours checks.
					if (prior2VWAPAlerts == false && descriptor.Name == "Prior2VWAPAlert")
					{// hide prior 2 VWAP alerts settings
						props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
					}
					else if (prior3VWAPAlerts == false && descriptor.Name == "Prior3VWAPAlert")
					{// hide prior 3 VWAP alerts settings
						props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
					}
					else
					{
						// Visual alerts off hides the alert fore and back brushes.
						if (visualAlerts == false)
						{// hide visual alert settings
							if (descriptor.Name == "AlertForeBrush" || descriptor.Name == "AlertBackBrush") 
							{
								props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
								continue;
							}
						}
						// With sound alerts off, the per-level alert entries also hidden by the
						// master switch are hidden here even though alerts are active. The visual
						// brushes and the alert selector switches stay visible.
						if (soundAlerts == false)
						{// hide sound alert settings
							if (descriptor.Name == "CurrentNMonthlyVWAPAlert" || descriptor.Name == "UpperDev3Alert" || descriptor.Name == "UpperDev2Alert" || descriptor.Name == "CurrentNMonthlyVWAPAlert" || descriptor.Name == "UpperDev3Alert" || descriptor.Name == "UpperDev2Alert" || descriptor.Name == "UpperDev1Alert" 
		       				|| descriptor.Name == "LowerDev1Alert" || descriptor.Name == "LowerDev2Alert" || descriptor.Name == "LowerDev3Alert"
		       				|| descriptor.Name == "UpperDev25Alert" || descriptor.Name == "UpperDev15Alert" || descriptor.Name == "UpperDev05Alert" 
		       				|| descriptor.Name == "LowerDev05Alert" || descriptor.Name == "LowerDev15Alert" || descriptor.Name == "LowerDev25Alert"
		       				|| descriptor.Name == "PriorNMonthlyVWAPAlert" || descriptor.Name == "PriorNMonthlyVAHAlert" || descriptor.Name == "PriorNMonthlyVALAlert"
		       				|| descriptor.Name == "PriorNMonthlyUD3Alert" || descriptor.Name == "PriorNMonthlyUD2Alert" || descriptor.Name == "PriorNMonthlyLD2Alert" || descriptor.Name == "PriorNMonthlyLD3Alert"
		       				|| descriptor.Name == "Prior2VWAPAlert" || descriptor.Name == "Prior3VWAPAlert") 
							{
								props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
								continue;
							}
						}
						
						// Trading hours off hides all twenty entries, TradingHoursObject0 through
						// TradingHoursObject19.
						if (ShowTradingHours == false)
						{// hide trading hours settings
							if (descriptor.Name == "TradingHoursObject0" || descriptor.Name == "TradingHoursObject1" || descriptor.Name == "TradingHoursObject2" 
		       				|| descriptor.Name == "TradingHoursObject3" || descriptor.Name == "TradingHoursObject4" || descriptor.Name == "TradingHoursObject5" 
		       				|| descriptor.Name == "TradingHoursObject6" || descriptor.Name == "TradingHoursObject7" || descriptor.Name == "TradingHoursObject8" 
		       				|| descriptor.Name == "TradingHoursObject9" || descriptor.Name == "TradingHoursObject10" || descriptor.Name == "TradingHoursObject11"
		       				|| descriptor.Name == "TradingHoursObject12" || descriptor.Name == "TradingHoursObject13" || descriptor.Name == "TradingHoursObject14"
		       				|| descriptor.Name == "TradingHoursObject15" || descriptor.Name == "TradingHoursObject16" || descriptor.Name == "TradingHoursObject17"
		       				|| descriptor.Name == "TradingHoursObject18" || descriptor.Name == "TradingHoursObject19") 
							{
								props.Add(new PropertyDescriptorExtended(descriptor, property => value, null, new Attribute[] { new BrowsableAttribute(false) }));
								continue;
							}
						}
				// Reached only when no rule above hid the descriptor, so it is added with its
				// original attributes.
				props.Add(descriptor);
				}
			}
		}
		}
		// The result reflects the instance's switches at the time of this call. Changing a switch
		// later affects visibility only when GetProperties runs again.
		return props;
	}
}
}
