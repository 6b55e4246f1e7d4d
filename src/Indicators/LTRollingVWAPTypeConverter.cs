/*
 * Decides which of the rolling VWAP indicator's settings the property grid shows, based on the
 * indicator's current option values. The class is a type converter. It reports that it supports
 * properties, then rebuilds the property list in GetProperties. That method reads the indicator's
 * switches (session type, band type, show flags and alert flags) once. It then walks the incoming
 * descriptors in order. A descriptor caught by a rule is re-added wrapped with Browsable(false).
 * Every other descriptor is passed through untouched, so the grid lists only the settings relevant
 * to the chosen options.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using NinjaTrader.Gui;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.Indicators
{
    /// <summary>
    /// Derives from IndicatorBaseConverter so that the indicator's standard property handling comes
    /// from the base. This class only adds visibility rules on top of it.
    /// </summary>
    public class LTRollingVWAPTypeConverter : IndicatorBaseConverter
    {
        /// <summary>
        /// Returning true tells the property grid to call GetProperties below rather than fall back
        /// to default reflection over the object.
        /// </summary>
        public override bool GetPropertiesSupported (ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Builds the property list for one indicator instance. Each descriptor from the source
        /// collection is added to the result exactly once: either wrapped and hidden by the first
        /// rule that matches its name, or unchanged at the end of the loop. Order is preserved.
        /// Rules are plain name checks, so renaming a property on the indicator silently drops it
        /// from its rule, and it then stays visible.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties (ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Asks the base converter whether it supplies properties. If it does, its list is
            // used, which keeps any base customisation. Otherwise the list comes straight from
            // TypeDescriptor with the same attribute filter.
            var properties = (base.GetPropertiesSupported(context)) ? base.GetProperties(context, value, attributes) : TypeDescriptor.GetProperties(value, attributes);
			
            // Precondition: value must be an RalbeZo.LT_Rolling_VWAP instance. Any other type
            // makes this cast throw before a list is built.
            var indicator   = (RalbeZo.LT_Rolling_VWAP)value; 
            // The option values are read once here, before the loop, so every rule in this call
            // sees the same snapshot of the indicator's settings.
            var sessionType = indicator.SessionType;				
            var bandType 	= indicator.BandType;			
            var showVWAP 	  = indicator.ShowVWAP;
            var showDevB 	  = indicator.ShowDevBands;
            var showMidB 	  = indicator.ShowMidbands;
            var showPVWAP1  = indicator.ShowPrior1VWAP;
            var showPVWAP2  = indicator.ShowPrior2VWAP;
            var showLabels  = indicator.ShowLabels;
            var activateAlert   = indicator.ActivateAlerts;
            var selectVWAPAlert = indicator.SelectVWAPAlerts;
            var selectDBAlert   = indicator.SelectDevBandAlerts;
            var selectMBAlert   = indicator.SelectMidBandAlerts;
            var selectPV1Alert  = indicator.SelectPrior1VWAPAlerts;
            var selectPV2Alert  = indicator.SelectPrior2VWAPAlerts;
            var visualAlert = indicator.VisualAlerts;
            var soundAlert 	= indicator.SoundAlerts;
            var showTHours 	= indicator.ShowTradingHours;
            // Output collection. It starts empty and is filled in the same order as the source
            // descriptors.
            var cpdc        = new PropertyDescriptorCollection(null);
						
            // Inside the loop, each rule block ends with continue after hiding a descriptor. The
            // first matching rule therefore wins and later rules never see that descriptor. A name
            // listed under several rules is hidden if any one of them applies.
            foreach (PropertyDescriptor pd in properties)
            {
                //CUSTOM TIME ZONE
                if (!((Convert.ToInt32(sessionType) != 0) && (sessionType != ltSessionTypeVWAPR.Regular_Trading_Hours)))
                {
                  if (pd.Name == "CustomTZSelector"
                    || pd.Name == "S_CustomSessionStart" 
                    || pd.Name == "S_CustomSessionEnd")
                  {
                      PropertyDescriptorCollection pdc = cpdc;
                      var pd1 = pd;
                      // The wrapper keeps the original descriptor but adds Browsable(false), so
                      // the grid omits it. The lambda returns the captured indicator as the
                      // component the descriptor reads and writes. pdc is the same collection as
                      // cpdc, so the hidden entry still ends up in the returned list.
                      pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                      continue;
                    }
                }
				
                //BANDTYPE Standard Deviation
                if (Convert.ToInt32(bandType) != 0)
                {
                    if (pd.Name == "MultiplierSD1"
                        || pd.Name == "MultiplierSD2"
                        || pd.Name == "MultiplierSD3")
                    {
                        PropertyDescriptorCollection pdc = cpdc;
                        var pd1 = pd;
                        pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                        continue;
                    }	
                }
                // The RSD multipliers are shown only for Res_Standard_Deviation. Each of the four
                // band-type blocks hides the multipliers of one band kind, so normally one
                // multiplier set remains.
                if (bandType != ltBandTypeVWAPR.Res_Standard_Deviation)
                {
                    if (pd.Name == "MultiplierRSD1"
                        || pd.Name == "MultiplierRSD2"
                        || pd.Name == "MultiplierRSD3")
                    {
                        PropertyDescriptorCollection pdc = cpdc;
                        var pd1 = pd;
                        pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                        continue;
                    }
                }
				
                //BANDTYPE Residual/Res from  RMAD
                if (bandType != ltBandTypeVWAPR.Res_Mean_Abs_Deviation)
                {
                    if (pd.Name == "MultiplierRMAD1"
                        || pd.Name == "MultiplierRMAD2"
                        || pd.Name == "MultiplierRMAD3")
                    {
                        PropertyDescriptorCollection pdc = cpdc;
                        var pd1 = pd;
                        pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                        continue;
                    }
                }
				
                //BANDTYPE QuarterRange
                if (bandType != ltBandTypeVWAPR.Quarter_Range)
                {
                    if (pd.Name == "MultiplierQR1"
                        || pd.Name == "MultiplierQR2"
                        || pd.Name == "MultiplierQR3")
                    {
                        PropertyDescriptorCollection pdc = cpdc;
                        var pd1 = pd;
                        pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                        continue;
                    }
                }
                
                //ROLLING VWAP LINE VISIBILITY
                if (!showVWAP)
                {
                    if (    pd.Name == "UpBrush"
                            || pd.Name == "DownBrush"
                            || pd.Name == "Dash0Style"
                            || pd.Name == "Plot0Width"
                    )
                    {
                            PropertyDescriptorCollection pdc = cpdc;
                            var pd1 = pd;
                            pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                            continue;
                    }
                }
							
                //BANDS VISIBILITY
                if (!showDevB)
                {
                    if (    pd.Name == "InnerBandBrush"
                            || pd.Name == "CentralBandBrush"
                            || pd.Name == "OuterBandBrush"
                            || pd.Name == "Dash1Style"
                            || pd.Name == "Plot1Width"
                            ||	pd.Name == "InnerAreaBrushS"
                            || pd.Name == "InnerAreaOpacity"
                            || pd.Name == "CentralAreaBrushS"
                            || pd.Name == "CentralAreaOpacity"
                            || pd.Name == "OuterAreaBrushS"
                            || pd.Name == "OuterAreaOpacity"
                    )
                    {
                            PropertyDescriptorCollection pdc = cpdc;
                            var pd1 = pd;
                            pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                            continue;
                    }
                }
				
                //MIDBANDS VISIBILITY
                if (!showMidB)
                {
                    if (    pd.Name == "InnerMidbandBrush"
                            || pd.Name == "CentralMidbandBrush"
                            || pd.Name == "OuterMidbandBrush"
                            || pd.Name == "Dash7Style"
                            || pd.Name == "Plot7Width"
                    )
                    {
                            PropertyDescriptorCollection pdc = cpdc;
                            var pd1 = pd;
                            pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                            continue;
                    }
                }
				
                //PRIOR SESSION VWAPS
                if (!showPVWAP1 && !showPVWAP2)
                {
                    if (    pd.Name == "Prior1VWAPBrush"
                            || pd.Name == "Prior2VWAPBrush"
                            || pd.Name == "Dash13Style"
                            || pd.Name == "Plot13Width"
                            ||  pd.Name == "VWAPRangeBrushS"
                            || pd.Name == "VWAPRangeOpacity"
                    )
                    {
                            PropertyDescriptorCollection pdc = cpdc;
                            var pd1 = pd;
                            pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                            continue;
                    }
                }
                else
                {
                    // For example, with ShowPrior1VWAP false and ShowPrior2VWAP true, this block
                    // hides Prior1VWAPBrush, VWAPRangeBrushS and VWAPRangeOpacity. Prior2VWAPBrush
                    // and the shared line style remain.
                    if (!showPVWAP1)
                    {
                        if (pd.Name == "Prior1VWAPBrush" 
                            || pd.Name == "VWAPRangeBrushS" 
                            || pd.Name == "VWAPRangeOpacity"
                        )
                        {
                                PropertyDescriptorCollection pdc = cpdc;
                                var pd1 = pd;
                                pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                                continue;
                        }
                    }
                    // This mirrors the block above for the second prior VWAP. If only
                    // ShowPrior2VWAP is false, Prior2VWAPBrush and the range fill are hidden.
                    if (!showPVWAP2)
                    {
                        if (pd.Name == "Prior2VWAPBrush"
                            || pd.Name == "VWAPRangeBrushS"
                            || pd.Name == "VWAPRangeOpacity"
                        )
                        {
                                PropertyDescriptorCollection pdc = cpdc;
                                var pd1 = pd;
                                pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                                continue;
                        }
                    }
                }
				
                //PRIOR SESSION LABELS
                if (!showLabels)
                {
                    if (    pd.Name == "ShowPriorLabels"
                            || pd.Name == "TextFontSize"
                            || pd.Name == "ShiftLabelOffset"
                    )
                    {
                            PropertyDescriptorCollection pdc = cpdc;
                            var pd1 = pd;
                            pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                            continue;
                    }
                }
				
                //ALERTS
                if (!activateAlert)
                {
                    if (    pd.Name == "TicksForAlert"
                            || pd.Name == "RearmSeconds"
                            || pd.Name == "SelectVWAPAlerts"
                            || pd.Name == "SelectDevBandAlerts"
                            || pd.Name == "SelectMidBandAlerts"
                            || pd.Name == "SelectPrior1VWAPAlerts"
                            || pd.Name == "SelectPrior2VWAPAlerts"
                            || pd.Name == "VisualAlerts"
                            || pd.Name == "AlertForeBrush"
                            || pd.Name == "AlertBackBrush"
                            || pd.Name == "SoundAlerts"
                            || pd.Name == "RollingVWAPAlert"
                            || pd.Name == "UpperDev3Alert"
                            || pd.Name == "UpperDev2Alert"
                            || pd.Name == "UpperDev1Alert"
                            || pd.Name == "LowerDev1Alert"
                            || pd.Name == "LowerDev2Alert"
                            || pd.Name == "LowerDev3Alert"
                            || pd.Name == "UpperDev25Alert"
                            || pd.Name == "UpperDev15Alert"
                            || pd.Name == "UpperDev05Alert"
                            || pd.Name == "LowerDev05Alert"
                            || pd.Name == "LowerDev15Alert"
                            || pd.Name == "LowerDev25Alert"
                            || pd.Name == "Prior1VWAPAlert"
                            || pd.Name == "Prior2VWAPAlert"
                    )
                    {
                            PropertyDescriptorCollection pdc = cpdc;
                            var pd1 = pd;
                            pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                            continue;
                    }
                }
                // With alerts active but the VWAP alert not selected, only the rolling VWAP alert
                // property is hidden.
                if (!selectVWAPAlert && pd.Name == "RollingVWAPAlert")
                {
                    PropertyDescriptorCollection pdc = cpdc;
                    var pd1 = pd;
                    pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                    continue;
                }
                // An unselected deviation-band alert hides the six whole-band alert properties,
                // upper 3 through lower 3.
                if (!selectDBAlert)
                {
                    if (    pd.Name == "UpperDev3Alert"
                            || pd.Name == "UpperDev2Alert"
                            || pd.Name == "UpperDev1Alert"
                            || pd.Name == "LowerDev1Alert"
                            || pd.Name == "LowerDev2Alert"
                            || pd.Name == "LowerDev3Alert"
                    )
                    {
                            PropertyDescriptorCollection pdc = cpdc;
                            var pd1 = pd;
                            pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                            continue;
                    }
                }
                // An unselected midband alert hides the six half-step alert properties, upper 2.5
                // through lower 2.5.
                if (!selectMBAlert)
                {
                    if (    pd.Name == "UpperDev25Alert"
                            || pd.Name == "UpperDev15Alert"
                            || pd.Name == "UpperDev05Alert"
                            || pd.Name == "LowerDev05Alert"
                            || pd.Name == "LowerDev15Alert"
                            || pd.Name == "LowerDev25Alert"
                    )
                    {
                            PropertyDescriptorCollection pdc = cpdc;
                            var pd1 = pd;
                            pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                            continue;
                    }
                }
                // These two checks test different names, so the else-if acts like two separate
                // rules. Each prior VWAP alert property is hidden only by its own selector.
                if (!selectPV1Alert && pd.Name == "Prior1VWAPAlert")
				{
					PropertyDescriptorCollection pdc = cpdc;
                    var pd1 = pd;
                    pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                    continue;
				}
                else if (!selectPV2Alert && pd.Name == "Prior2VWAPAlert")
				{
                    PropertyDescriptorCollection pdc = cpdc;
                    var pd1 = pd;
					pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                    continue;
				}
                // Visual alerts off hides only the alert colours. Sound-related properties are
                // handled separately below.
                if (!visualAlert)
                {
                    if ( pd.Name == "AlertForeBrush"
                        || pd.Name == "AlertBackBrush"
                    )
                    {
                            PropertyDescriptorCollection pdc = cpdc;
                            var pd1 = pd;
                            pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                            continue;
                    }
                
                }
                // Sound alerts off hides the per-line alert properties, even for lines whose alert
                // is selected. For example, with ActivateAlerts true, SelectVWAPAlerts true and
                // SoundAlerts false, RollingVWAPAlert passes the rule at 269 but is hidden here.
                if (!soundAlert)
                {
                    if (    pd.Name == "RollingVWAPAlert"
                            || pd.Name == "UpperDev3Alert"
                            || pd.Name == "UpperDev2Alert"
                            || pd.Name == "CurrentDayVWAPAlert"
                            || pd.Name == "UpperDev3Alert"
                            || pd.Name == "UpperDev2Alert"
                            || pd.Name == "UpperDev1Alert"
                            || pd.Name == "LowerDev1Alert"
                            || pd.Name == "LowerDev2Alert"
                            || pd.Name == "LowerDev3Alert"
                            || pd.Name == "UpperDev25Alert"
                            || pd.Name == "UpperDev15Alert"
                            || pd.Name == "UpperDev05Alert"
                            || pd.Name == "LowerDev05Alert"
                            || pd.Name == "LowerDev15Alert"
                            || pd.Name == "LowerDev25Alert"
                            || pd.Name == "Prior1VWAPAlert"
                            || pd.Name == "Prior2VWAPAlert"
                    )
                    {
                            PropertyDescriptorCollection pdc = cpdc;
                            var pd1 = pd;
                            pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                            continue;
                    }
                }
				
			    //TRADING HOURS
                if (!showTHours)
                {
                    if (    pd.Name == "TradingHoursObject0"
                            || pd.Name == "TradingHoursObject1"
                            || pd.Name == "TradingHoursObject2"
                            || pd.Name == "TradingHoursObject3"
                            || pd.Name == "TradingHoursObject4"
                            || pd.Name == "TradingHoursObject5"
                            || pd.Name == "TradingHoursObject6"
                            || pd.Name == "TradingHoursObject7"
                            || pd.Name == "TradingHoursObject8"
                            || pd.Name == "TradingHoursObject9"
                            || pd.Name == "TradingHoursObject10"
                            || pd.Name == "TradingHoursObject11"
                            || pd.Name == "TradingHoursObject12"
                            || pd.Name == "TradingHoursObject13"
                            || pd.Name == "TradingHoursObject14"
                            || pd.Name == "TradingHoursObject15"
                            || pd.Name == "TradingHoursObject16"
                            || pd.Name == "TradingHoursObject17"
                            || pd.Name == "TradingHoursObject18"
                            || pd.Name == "TradingHoursObject19"
                    )
                    {
                            PropertyDescriptorCollection pdc = cpdc;
                            var pd1 = pd;
                            pdc.Add(new PropertyDescriptorExtended(pd1, o => { return indicator; }, null, new BrowsableAttribute(false)));
                            continue;
                    }
                }
                
                // Descriptors that match no active rule reach this point and are added as they
                // are, keeping their original attributes.
                cpdc.Add(pd);
            }
            // The returned collection has the same count as the source list. Hidden entries are
            // still present, only marked non-browsable.
            return cpdc;
        }
		
    }

}
