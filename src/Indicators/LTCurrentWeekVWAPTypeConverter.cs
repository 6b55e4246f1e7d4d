/*
 * Builds the property list the indicator's settings grid shows for the LT_Current_Week_VWAP
 * indicator, hiding the settings that belong to features or modes that are switched off.
 * GetProperties reads the indicator's current session type, band type, data input and a set of
 * show and alert toggles. It then walks every property the base converter reports. A property that
 * matches a disabled feature is wrapped in a descriptor marked not browsable; every other property
 * is passed through unchanged. Hidden properties stay in the returned collection, so only their
 * visibility changes, and what is visible reflects the indicator's values at the moment
 * GetProperties is called.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators
{
    // ============================================================
    // 1) Custom TypeConverter: hide properties by SessionType / Band / Input
    // ============================================================
    public class LTCurrentWeekVWAPTypeConverter : IndicatorBaseConverter
    {
        /// <summary>
        /// Returning true tells the TypeDescriptor machinery that this converter supplies its own
        /// property list, so GetProperties below is used.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) => true;

        /// <summary>
        /// Each property meets the rules in order, and the first rule that matches adds a hidden
        /// wrapper and skips the rest with continue. Every property is therefore added exactly
        /// once, either hidden or as-is. Because every rule only hides, the result is the same as
        /// hiding a property whenever any rule matches.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Falls back to TypeDescriptor.GetProperties on the indicator itself when the base
            // converter does not offer a property list, so the filter always has a source list to
            // walk.
            PropertyDescriptorCollection baseProps =
                base.GetPropertiesSupported(context)
                    ? base.GetProperties(context, value, attributes)
                    : TypeDescriptor.GetProperties(value, attributes);

            // A direct cast, so value must be this indicator type; an object of any other type
            // throws InvalidCastException here.
            var indi = (RalbeZo.LT_Current_Week_VWAP)value;
            var sessionType = indi.SessionType;
            var band = indi.BandType;
            var dataInput = indi.DataInput;

            // quick flags to keep things readable
            bool showVWAP = indi.ShowVWAP;
            // Every toggle is read once before the loop, so all properties are judged against the
            // same snapshot of settings.
            bool showDevBands = indi.ShowDevBands;
            bool showMidbands = indi.ShowMidbands;
            bool showPriorWeekVWAP = indi.ShowPriorWeekVWAP;
            bool priorValueArea = indi.ShowPriorValueArea;
            bool priorDevBands = indi.ShowPriorDevBands;
            bool prior2 = indi.ShowPrior2VWAP;
            bool prior3 = indi.ShowPrior3VWAP;
            bool showLabels = indi.ShowLabels;
            bool activateAlerts = indi.ActivateAlerts;
            bool selVWAP = indi.SelectVWAPAlerts;
            bool selDev = indi.SelectDevBandAlerts;
            bool selMid = indi.SelectMidBandAlerts;
            bool selPrIgn = indi.SelectPriorWeekVWAPAlerts;
            bool selPrVA = indi.SelectPriorValueAreaAlerts;
            bool selPrDev = indi.SelectPriorDevBandAlerts;
            bool selPr2 = indi.SelectPrior2VWAPAlerts;
            bool selPr3 = indi.SelectPrior3VWAPAlerts;
            bool visual = indi.VisualAlerts;
            bool sound = indi.SoundAlerts;
            bool showTH = indi.ShowTradingHours;
            bool showHol = indi.ShowHolidayDates;

            // Passing null creates an empty collection; the loop adds one entry to it for each
            // property in baseProps.
            var filtered = new PropertyDescriptorCollection(null);

            foreach (PropertyDescriptor p in baseProps)
            {
                // hide custom session props for these session types
                if (sessionType == ltSessionTypeVWAPW.Electronic_Trading_Hours ||
                    sessionType == ltSessionTypeVWAPW.Regular_Trading_Hours)
                {
                    // These three custom-session properties are hidden only for the electronic and
                    // regular session types. For any other session type they fall through, and no
                    // later rule names them, so they are kept.
                    if (p.Name == "CustomTZSelector" || p.Name == "S_CustomSessionStart" || p.Name == "S_CustomSessionEnd")
                    {
                        // The wrapper is built from the original descriptor, a lambda that returns
                        // the indicator instance for any component, and a
                        // BrowsableAttribute(false), which property grids honour by leaving the
                        // row out.
                        filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null,
                            new Attribute[] { new BrowsableAttribute(false) }));
                        continue;
                    }
                }

                // band type–specific
                if (band != ltBandTypeVWAPW.Standard_Deviation && (p.Name == "MultiplierSD1" || p.Name == "MultiplierSD2" || p.Name == "MultiplierSD3"))
                {
                    // Each multiplier trio survives only under its own band type. For example,
                    // with BandType Quarter_Range the SD, RSD and RMAD trios each match one of
                    // these four rules and are hidden, while MultiplierQR1 to MultiplierQR3 fall
                    // through and are kept.
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null,
                        new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                if (band != ltBandTypeVWAPW.Res_Standard_Deviation && (p.Name == "MultiplierRSD1" || p.Name == "MultiplierRSD2" || p.Name == "MultiplierRSD3"))
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null,
                        new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                if (band != ltBandTypeVWAPW.Res_Mean_Abs_Deviation && (p.Name == "MultiplierRMAD1" || p.Name == "MultiplierRMAD2" || p.Name == "MultiplierRMAD3"))
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null,
                        new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                if (band != ltBandTypeVWAPW.Quarter_Range && (p.Name == "MultiplierQR1" || p.Name == "MultiplierQR2" || p.Name == "MultiplierQR3"))
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null,
                        new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }

                // BarPeriod hidden for the default, primary and minute inputs
                if (p.Name == "BarPeriod")
                {
                    // When dataInput is none of these three, cond is false and BarPeriod drops
                    // through the remaining rules, none of which name it, so it stays visible.
                    var cond =  (dataInput == ltDataInputVWAPW.Default || dataInput == ltDataInputVWAPW.Primary_Bars || dataInput == ltDataInputVWAPW.Minute_Bars);
                    if (cond)
                    {
                        filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null,
                            new Attribute[] { new BrowsableAttribute(false) }));
                        continue;
                    }
                }

                // visibility toggles (we keep them simple: if toggle off, hide related props)
                if (!showVWAP && (p.Name == "UpBrush" || p.Name == "DownBrush" || p.Name == "Dash0Style" || p.Name == "Plot0Width"))
                {
                    // The ShowVWAP toggle itself, like every other Show toggle, is never named by
                    // any rule, so a switched-off feature can always be switched back on from the
                    // grid.
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null,
                        new Attribute[] {
                            new BrowsableAttribute(false)
                        }));
                    continue;
                }
                if (!showDevBands && (p.Name == "InnerBandBrush" || p.Name == "CentralBandBrush" || p.Name == "OuterBandBrush" ||
                                      p.Name == "Dash1Style" || p.Name == "Plot1Width" || p.Name == "InnerAreaBrushS" || p.Name == "InnerAreaOpacity" ||
                                      p.Name == "CentralAreaBrushS" || p.Name == "CentralAreaOpacity" || p.Name == "OuterAreaBrushS" || p.Name == "OuterAreaOpacity"))
                {
                    // Covers both the band line styling and the three shaded areas between bands
                    // with their opacities.
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                if (!showMidbands && (p.Name == "InnerMidbandBrush" || p.Name == "CentralMidbandBrush" || p.Name == "OuterMidbandBrush" ||
                                      p.Name == "Dash7Style" || p.Name == "Plot7Width"))
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                if (!showPriorWeekVWAP && (p.Name == "PriorWeekVWAPBrush" || p.Name == "Dash13Style" || p.Name == "Plot13Width"))
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                // The prior-week deviation styling and the value-area fill are shared by two
                // features. These seven properties are hidden only when both ShowPriorValueArea
                // and ShowPriorDevBands are off.
                if (!priorValueArea && !priorDevBands && (p.Name == "PriorWeekDev1Brush" || p.Name == "PriorWeekDev2Brush" || p.Name == "PriorWeekDev3Brush" ||
                                                          p.Name == "Dash14Style" || p.Name == "Plot14Width" || p.Name == "ValueAreaBrushS" || p.Name == "ValueAreaOpacity"))
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                // With only the value area on, the Dev1 brush, dash, width and value-area fill
                // stay visible and just the Dev2 and Dev3 brushes are hidden. With prior dev bands
                // on, neither rule matches and all seven are shown.
                if (priorValueArea && !priorDevBands && (p.Name == "PriorWeekDev2Brush" || p.Name == "PriorWeekDev3Brush"))
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                // With both prior lines off, this rule hides everything for them, including the
                // shared Dash20Style and Plot20Width.
                if (!prior2 && !prior3 && (p.Name == "Prior2VWAPBrush" || p.Name == "Prior3VWAPBrush" || p.Name == "Dash20Style" || p.Name == "Plot20Width" ||
                                           p.Name == "VWAPRangeBrushS" || p.Name == "VWAPRangeOpacity"))
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                // With exactly one of the two lines on, the shared dash and width stay visible,
                // the other line's brush is hidden, and the range fill is hidden by this rule or
                // the next. For example, with Prior2 on and Prior3 off, Prior3VWAPBrush,
                // VWAPRangeBrushS and VWAPRangeOpacity are hidden. The range fill is therefore
                // visible only when both lines are on.
                if (!prior2 && (p.Name == "Prior2VWAPBrush" || p.Name == "VWAPRangeBrushS" || p.Name == "VWAPRangeOpacity"))
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                if (!prior3 && (p.Name == "Prior3VWAPBrush" || p.Name == "VWAPRangeBrushS" || p.Name == "VWAPRangeOpacity"))
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }

                // Prior labels, font size and offset only matter when labels are shown at all.
                if (!showLabels && (p.Name == "ShowPriorLabels" || p.Name == "TextFontSize" || p.Name == "ShiftLabelOffset"))
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
				
                // alerts hides
                if (!activateAlerts && (p.Name == "TicksForAlert" || p.Name == "RearmSeconds" ||
                                        p.Name == "SelectVWAPAlerts"  || p.Name == "SelectDevBandAlerts"     || p.Name == "SelectMidBandAlerts" || p.Name == "SelectPriorWeekVWAPAlerts" || p.Name == "SelectPriorValueAreaAlerts" || p.Name == "SelectPriorDevBandAlerts" || p.Name == "SelectPrior2VWAPAlerts" || p.Name == "SelectPrior3VWAPAlerts" ||
									    p.Name == "VisualAlerts"  || p.Name == "AlertForeBrush" || p.Name == "AlertBackBrush" || p.Name == "SoundAlerts" ||
                                        p.Name == "CurrentWeekVWAPAlert" || p.Name == "UpperDev3Alert" || p.Name == "UpperDev2Alert" || p.Name == "UpperDev1Alert" || p.Name == "LowerDev1Alert" || p.Name == "LowerDev2Alert" || p.Name == "LowerDev3Alert" ||
                                        p.Name == "UpperDev25Alert" || p.Name == "UpperDev15Alert" || p.Name == "UpperDev05Alert" || p.Name == "LowerDev05Alert" || p.Name == "LowerDev15Alert" || p.Name == "LowerDev25Alert" ||
                                        p.Name == "PriorWeekVWAPAlert" || p.Name == "PriorWeekVAHAlert" || p.Name == "PriorWeekVALAlert" || p.Name == "PriorWeekUD3Alert" || p.Name == "PriorWeekUD2Alert" || p.Name == "PriorWeekLD2Alert" || p.Name == "PriorWeekLD3Alert" ||
                                        p.Name == "Prior2VWAPAlert" || p.Name == "Prior3VWAPAlert"))
                {
                    // ActivateAlerts off hides every alert setting, including the per-group Select
                    // toggles, so the Select, visual and sound rules below only have an effect
                    // while alerts are active.
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                // With alerts active, each Select toggle hides only its own group's per-level
                // alert properties.
                if (!selVWAP && p.Name == "CurrentWeekVWAPAlert")
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                // The three upper and three lower deviation alert levels form the dev-band group.
                if (!selDev && (p.Name == "UpperDev3Alert" || p.Name == "UpperDev2Alert" || p.Name == "UpperDev1Alert" || p.Name == "LowerDev1Alert" || p.Name == "LowerDev2Alert" || p.Name == "LowerDev3Alert"))
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                // The half-step levels (0.5, 1.5, 2.5 by their names) form the midband group,
                // selected separately from the full deviation levels.
                if (!selMid && (p.Name == "UpperDev25Alert" || p.Name == "UpperDev15Alert" || p.Name == "UpperDev05Alert" || p.Name == "LowerDev05Alert" || p.Name == "LowerDev15Alert" || p.Name == "LowerDev25Alert"))
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                if (!selPrIgn && p.Name == "PriorWeekVWAPAlert")
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                // The VAH and VAL alerts stay visible if either the value-area selection or the
                // dev-band selection is on. The UD and LD alerts in the next rule need the
                // dev-band selection alone.
                if (!selPrVA && !selPrDev && (p.Name == "PriorWeekVAHAlert" || p.Name == "PriorWeekVALAlert"))
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                if (!selPrDev && (p.Name == "PriorWeekUD3Alert" || p.Name == "PriorWeekUD2Alert" || p.Name == "PriorWeekLD2Alert" || p.Name == "PriorWeekLD3Alert"))
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                if (!selPr2 && p.Name == "Prior2VWAPAlert")
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                if (!selPr3 && p.Name == "Prior3VWAPAlert")
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }

                // Turning visual alerts off hides only the two alert colour brushes.
                if (!visual && (p.Name == "AlertForeBrush" || p.Name == "AlertBackBrush"))
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                // With alerts active and sound off, every per-level alert property is hidden
                // whatever the Select toggles say. What remains is TicksForAlert, RearmSeconds,
                // the Select toggles, the visual settings and the SoundAlerts toggle itself.
                if (!sound && (p.Name == "CurrentWeekVWAPAlert" || p.Name == "UpperDev3Alert" || p.Name == "UpperDev2Alert"
                                || p.Name == "CurrentWeekVWAPAlert" || p.Name == "UpperDev3Alert" || p.Name == "UpperDev2Alert" || p.Name == "UpperDev1Alert" || p.Name == "LowerDev1Alert" || p.Name == "LowerDev2Alert" || p.Name == "LowerDev3Alert" ||
                                            p.Name == "UpperDev25Alert" || p.Name == "UpperDev15Alert" || p.Name == "UpperDev05Alert" || p.Name == "LowerDev05Alert" || p.Name == "LowerDev15Alert" || p.Name == "LowerDev25Alert" ||
                                            p.Name == "PriorWeekVWAPAlert" || p.Name == "PriorWeekVAHAlert" || p.Name == "PriorWeekVALAlert" || p.Name == "PriorWeekUD3Alert" || p.Name == "PriorWeekUD2Alert" || p.Name == "PriorWeekLD2Alert" || p.Name == "PriorWeekLD3Alert" ||
                                            p.Name == "Prior2VWAPAlert" || p.Name == "Prior3VWAPAlert"))
                {
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }

                // trading hours slots
                if (!showTH && (p.Name == "TradingHoursObject0" || p.Name == "TradingHoursObject1" ||  p.Name == "TradingHoursObject2" || p.Name == "TradingHoursObject3" ||
				 				p.Name == "TradingHoursObject4" || p.Name == "TradingHoursObject5" || p.Name == "TradingHoursObject6" || p.Name == "TradingHoursObject7" || 
								p.Name == "TradingHoursObject8" || p.Name == "TradingHoursObject9" || p.Name == "TradingHoursObject10" || p.Name == "TradingHoursObject11" || 
								p.Name == "TradingHoursObject12" || p.Name == "TradingHoursObject13" || p.Name == "TradingHoursObject14" || p.Name == "TradingHoursObject15" || 
								p.Name == "TradingHoursObject16" || p.Name == "TradingHoursObject17" || p.Name == "TradingHoursObject18" || p.Name == "TradingHoursObject19"))
                {
                    // The twenty slots TradingHoursObject0 to TradingHoursObject19 are hidden
                    // together; a slot with any other name would not be matched and would stay
                    // visible.
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }
                // holidays
                if (!showHol && (p.Name == "PublicHoliday0" || p.Name == "PublicHoliday1" || p.Name == "PublicHoliday2" || p.Name == "PublicHoliday3"))
                {
                    // The four holiday slots, PublicHoliday0 to PublicHoliday3, follow the same
                    // pattern under ShowHolidayDates.
                    filtered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(p, _ => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                    continue;
                }

                // default: keep prop
                filtered.Add(p);
            }
            // The result has as many entries as baseProps, in the same order; hidden entries
            // differ from the originals only in their wrapper and added attribute.
            return filtered;
        }
    }
}
