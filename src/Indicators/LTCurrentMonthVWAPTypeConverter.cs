/*
 * Decides which settings of the RalbeZo.LT_Current_Month_VWAP indicator show in its property grid,
 * based on the current values of that indicator's mode enums and its show and alert toggles. The
 * converter reports that it supports properties, and GetProperties then takes the descriptors from
 * the base converter, or from TypeDescriptor. It reads the controlling settings once into locals
 * and walks every descriptor. A descriptor that matches a hiding rule is re-added wrapped with
 * BrowsableAttribute(false), and every other descriptor is copied unchanged. Rules are tested in a
 * fixed order and the first match ends that descriptor's turn, so a name listed by several rules
 * is still added once.
 */
#region Using declarations
using NinjaTrader.Cbi;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript.DrawingTools;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Xml.Serialization;
using Gui = NinjaTrader.Gui;
using Cbi = NinjaTrader.Cbi;
using SharpDX;
using SharpDX.Direct2D1;
using System.Windows.Forms;
using DataRow = System.Data.DataRow;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
    /// <summary>
    /// Property-grid converter for the monthly VWAP indicator; it has no fields, so every call
    /// works only from the descriptors and the indicator instance it is given.
    /// </summary>
    public class LTCurrentMonthVWAPTypeConverter : IndicatorBaseConverter
    {
        /// <summary>
        /// Returning true is what makes a TypeConverter consumer ask GetProperties at all; without
        /// it the hiding rules below would never run.
        /// </summary>
        public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context) { return true; }
        /// <summary>
        /// Builds a fresh collection on each call from the indicator's current setting values, so
        /// which rows are hidden follows whatever those values are at call time.
        /// </summary>
        public override System.ComponentModel.PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            #region MyRegion
            // When the base converter reports no property support, the plain TypeDescriptor list
            // for the instance and attributes is used instead, so the loop always has a source
            // collection to walk.
            PropertyDescriptorCollection propertyDescriptorCollection = !base.GetPropertiesSupported(context) ? TypeDescriptor.GetProperties(value, attributes) : base.GetProperties(context, value, attributes);

            // The direct cast throws if value is not a RalbeZo.LT_Current_Month_VWAP. This
            // converter is only meant for that indicator's settings grid.
            RalbeZo.LT_Current_Month_VWAP ltc = (RalbeZo.LT_Current_Month_VWAP)value;

            // The three enum settings and all the toggles are read once here, so every rule in the
            // loop judges against the same snapshot of the indicator.
            ltSessionTypeVWAPM _st = ltc.SessionType;
            ltBandTypeVWAPM _bt = ltc.BandType;
            ltDataInputVWAPM _di = ltc.DataInput;

            // ShowVWAP
            bool _sv = ltc.ShowVWAP;
            // ShowDevBands
            bool _sdb = ltc.ShowDevBands;
            // ShowMidBands
            bool _smb = ltc.ShowMidbands;
            // ShowPriorMonthVWAP
            bool _spmv = ltc.ShowPriorMonthVWAP;
            // ShowPriorValueArea
            bool _spva = ltc.ShowPriorValueArea;
            // ShowPriorDevBands
            bool _spdb = ltc.ShowPriorDevBands;
            // ShowPrior2VWAP
            bool _sp2v = ltc.ShowPrior2VWAP;
            // ShowPrior3VWAP
            bool _sp3v = ltc.ShowPrior3VWAP;
            // ShowLabels
            bool _sl = ltc.ShowLabels;

            // ActivateAlerts
            bool _aa = ltc.ActivateAlerts;
            // SelectVWAPAlerts
            bool _scva = ltc.SelectVWAPAlerts;
            // SelectDevBandAlerts
            bool _sdba = ltc.SelectDevBandAlerts;
            // SelectMidBandAlerts
            bool _sbma = ltc.SelectMidBandAlerts;
            // SelectPriorMonthVWAPAlerts
            bool _spmva = ltc.SelectPriorMonthVWAPAlerts;
            // SelectPriorValueAreaAlerts
            bool _spvaa = ltc.SelectPriorValueAreaAlerts;
            // SelectPriorDevBandAlerts
            bool _spdba = ltc.SelectPriorDevBandAlerts;
            // SelectPrior2VWAPAlerts
            bool _sp2va = ltc.SelectPrior2VWAPAlerts;
            // SelectPrior3VWAPAlerts
            bool _sp3va = ltc.SelectPrior3VWAPAlerts;
            // VisualAlerts
            bool _vala = ltc.VisualAlerts;
            // SoundAlerts
            bool _soa = ltc.SoundAlerts;

            // ShowTradingHours
            bool _sth = ltc.ShowTradingHours;
            // ShowHolidayDates
            bool _shd = ltc.ShowHolidayDates;

            // Passing null yields an empty, writable collection that receives exactly one entry
            // per source descriptor, either the wrapped form or the original.
            PropertyDescriptorCollection col1 = new PropertyDescriptorCollection(null);
            // Each pass either adds a wrapped descriptor and continues, or falls through to the
            // plain add at the end, so the output has the same count and order as the input.
            foreach (PropertyDescriptor property in propertyDescriptorCollection)
            {
                // The enum's zero value is treated the same as Regular_Trading_Hours, so a
                // never-set SessionType still hides the custom time zone and custom session start
                // and end.
                if (_st == default(ltSessionTypeVWAPM) || _st == ltSessionTypeVWAPM.Regular_Trading_Hours)
                {
                    if (property.Name == "CustomTZSelector" || property.Name == "S_CustomSessionStart" || property.Name == "S_CustomSessionEnd")
                    {
                        // The wrapper receives a getter that returns the indicator instance
                        // captured from value, not the loop variable, and a
                        // BrowsableAttribute(false) that marks the row non-browsable.
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }
                // The four multiplier groups form one pattern: a group stays visible only when
                // BandType equals its own type. For example, with Quarter_Range only MultiplierQR1
                // to QR3 remain, and with a BandType outside these four, all twelve multipliers
                // are hidden.
                if (_bt != ltBandTypeVWAPM.Standard_Deviation)
                {
                    if (property.Name == "MultiplierSD1" || property.Name == "MultiplierSD2" || property.Name == "MultiplierSD3")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                if (_bt != ltBandTypeVWAPM.Res_Standard_Deviation)
                {
                    if (property.Name == "MultiplierRSD1" || property.Name == "MultiplierRSD2" || property.Name == "MultiplierRSD3")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                if (_bt != ltBandTypeVWAPM.Res_Mean_Abs_Deviation)
                {
                    if (property.Name == "MultiplierRMAD1" || property.Name == "MultiplierRMAD2" || property.Name == "MultiplierRMAD3")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                if (_bt != ltBandTypeVWAPM.Quarter_Range)
                {
                    if (property.Name == "MultiplierQR1" || property.Name == "MultiplierQR2" || property.Name == "MultiplierQR3")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                // BarPeriod is shown only for data inputs other than Default, Primary_Bars and
                // Minute_Bars.
                if (_di == ltDataInputVWAPM.Default || _di == ltDataInputVWAPM.Primary_Bars || _di == ltDataInputVWAPM.Minute_Bars)
                {
                    if (property.Name == "BarPeriod")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }

                }

                // With ShowVWAP off, the main VWAP line's up and down brushes, dash style and
                // width are hidden.
                if (!_sv)
                {
                    if (property.Name == "UpBrush" ||
                        property.Name == "DownBrush" ||
                        property.Name == "Dash0Style" ||
                        property.Name == "Plot0Width")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                // With ShowDevBands off, all band line brushes, the band dash style and width, and
                // the three fill brushes and their opacities are hidden.
                if (!_sdb)
                {
                    if (property.Name == "InnerBandBrush" ||
                        property.Name == "CentralBandBrush" ||
                        property.Name == "OuterBandBrush" ||
                        property.Name == "Dash1Style" ||
                        property.Name == "Plot1Width" ||
                        property.Name == "InnerAreaBrushS" ||
                        property.Name == "InnerAreaOpacity" ||
                        property.Name == "CentralAreaBrushS" ||
                        property.Name == "CentralAreaOpacity" ||
                        property.Name == "OuterAreaBrushS" ||
                        property.Name == "OuterAreaOpacity")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                // With ShowMidbands off, the midband brushes, dash style and width are hidden.
                if (!_smb)
                {
                    if (property.Name == "InnerMidbandBrush" ||
                        property.Name == "CentralMidbandBrush" ||
                        property.Name == "OuterMidbandBrush" ||
                        property.Name == "Dash7Style" ||
                        property.Name == "Plot7Width")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                // With ShowPriorMonthVWAP off, the prior month VWAP line's brush, dash style and
                // width are hidden.
                if (!_spmv)
                {
                    if (property.Name == "PriorMonthVWAPBrush" ||
                        property.Name == "Dash13Style" ||
                        property.Name == "Plot13Width")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                // The prior month value area and prior deviation band toggles work as a pair. Both
                // off hides this whole group. Value area on with dev bands off hides only
                // PriorMonthDev2Brush and PriorMonthDev3Brush, so Dev1 brush, dash style, width
                // and value area fill stay visible. Dev bands on hides none of the group, whatever
                // the value area toggle is.
                if (!_spva && !_spdb)
                {
                    if (property.Name == "PriorMonthDev1Brush" ||
                        property.Name == "PriorMonthDev2Brush" ||
                        property.Name == "PriorMonthDev3Brush" ||
                        property.Name == "Dash14Style" ||
                        property.Name == "Plot14Width" ||
                        property.Name == "ValueAreaBrushS" ||
                        property.Name == "ValueAreaOpacity")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                // This rule only runs for names the previous rule did not catch, which is the
                // value-area-only case of the pair.
                if (_spva && !_spdb)
                {
                    if (property.Name == "PriorMonthDev2Brush" ||
                        property.Name == "PriorMonthDev3Brush")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                // Prior2 and Prior3 share one dash style, one width and the range fill. With both
                // off, all of those and both brushes are hidden.
                if (!_sp2v && !_sp3v)
                {
                    if (property.Name == "Prior2VWAPBrush" ||
                        property.Name == "Prior3VWAPBrush" ||
                        property.Name == "Dash20Style" ||
                        property.Name == "Plot20Width" ||
                        property.Name == "VWAPRangeBrushS" ||
                        property.Name == "VWAPRangeOpacity")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                // With exactly one of Prior2 and Prior3 on, this rule and the next hide the off
                // one's brush plus the range fill. The fill therefore shows only when both are on,
                // while dash style and width show when either is on. For example, Prior2 on and
                // Prior3 off leaves Prior2VWAPBrush, Dash20Style and Plot20Width visible.
                if (!_sp2v)
                {
                    if (property.Name == "Prior2VWAPBrush" ||
                        property.Name == "VWAPRangeBrushS" ||
                        property.Name == "VWAPRangeOpacity")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                if (!_sp3v)
                {
                    if (property.Name == "Prior3VWAPBrush" ||
                        property.Name == "VWAPRangeBrushS" ||
                        property.Name == "VWAPRangeOpacity")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                // With labels off, the prior label toggle, font size and label offset are hidden.
                if (!_sl)
                {
                    if (property.Name == "ShowPriorLabels" ||
                        property.Name == "TextFontSize" ||
                        property.Name == "ShiftLabelOffset")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                // ActivateAlerts off hides every alert setting in one step, including the Select
                // toggles and the per-level alert entries. Because this rule comes first and ends
                // the descriptor's turn, the individual Select, Visual and Sound flags below only
                // matter when alerts are active.
                if (!_aa)
                {
                    if (property.Name == "TicksForAlert" ||
                        property.Name == "RearmSeconds" ||
                        property.Name == "SelectVWAPAlerts" ||
                        property.Name == "SelectDevBandAlerts" ||
                        property.Name == "SelectMidBandAlerts" ||
                        property.Name == "SelectPriorMonthVWAPAlerts" ||
                        property.Name == "SelectPriorValueAreaAlerts" ||
                        property.Name == "SelectPriorDevBandAlerts" ||
                        property.Name == "SelectPrior2VWAPAlerts" ||
                        property.Name == "SelectPrior3VWAPAlerts" ||
                        property.Name == "VisualAlerts" ||
                        property.Name == "AlertForeBrush" ||
                        property.Name == "AlertBackBrush" ||
                        property.Name == "SoundAlerts" ||
                        property.Name == "CurrentMonthVWAPAlert" ||
                        property.Name == "UpperDev3Alert" ||
                        property.Name == "UpperDev2Alert" ||
                        property.Name == "UpperDev1Alert" ||
                        property.Name == "LowerDev1Alert" ||
                        property.Name == "LowerDev2Alert" ||
                        property.Name == "LowerDev3Alert" ||
                        property.Name == "UpperDev25Alert" ||
                        property.Name == "UpperDev15Alert" ||
                        property.Name == "UpperDev05Alert" ||
                        property.Name == "LowerDev05Alert" ||
                        property.Name == "LowerDev15Alert" ||
                        property.Name == "LowerDev25Alert" ||
                        property.Name == "PriorMonthVWAPAlert" ||
                        property.Name == "PriorMonthVAHAlert" ||
                        property.Name == "PriorMonthVALAlert" ||
                        property.Name == "PriorMonthUD3Alert" ||
                        property.Name == "PriorMonthUD2Alert" ||
                        property.Name == "PriorMonthLD2Alert" ||
                        property.Name == "PriorMonthLD3Alert" ||
                        property.Name == "Prior2VWAPAlert" ||
                        property.Name == "Prior3VWAPAlert")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                // The next rules hide each per-level alert entry whose Select toggle is off. A
                // per-level entry can still be hidden later by the SoundAlerts rule.
                if (!_scva)
                {
                    if (property.Name == "CurrentMonthVWAPAlert")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                // SelectDevBandAlerts off hides the six upper and lower deviation alert entries.
                if (!_sdba)
                {
                    if (property.Name == "UpperDev3Alert" ||
                        property.Name == "UpperDev2Alert" ||
                        property.Name == "UpperDev1Alert" ||
                        property.Name == "LowerDev1Alert" ||
                        property.Name == "LowerDev2Alert" ||
                        property.Name == "LowerDev3Alert")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                // SelectMidBandAlerts off hides the six midband alert entries.
                if (!_sbma)
                {
                    if (property.Name == "UpperDev25Alert" ||
                        property.Name == "UpperDev15Alert" ||
                        property.Name == "UpperDev05Alert" ||
                        property.Name == "LowerDev05Alert" ||
                        property.Name == "LowerDev15Alert" ||
                        property.Name == "LowerDev25Alert")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                // SelectPriorMonthVWAPAlerts off hides the prior month VWAP alert entry.
                if (!_spmva)
                {
                    if (property.Name == "PriorMonthVWAPAlert")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }

                }

                // The prior value area high and low alerts stay visible if either the value area
                // alert toggle or the prior dev band alert toggle is on, matching the paired
                // display rule above.
                if (!_spvaa && !_spdba)
                {
                    if (property.Name == "PriorMonthVAHAlert" ||
                        property.Name == "PriorMonthVALAlert")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                // The four prior month deviation alerts depend on the prior dev band alert toggle
                // alone.
                if (!_spdba)
                {
                    if (property.Name == "PriorMonthUD3Alert" ||
                        property.Name == "PriorMonthUD2Alert" ||
                        property.Name == "PriorMonthLD2Alert" ||
                        property.Name == "PriorMonthLD3Alert")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }
                }

                // SelectPrior2VWAPAlerts off hides the Prior2 VWAP alert entry.
                if (!_sp2va)
                {
                    if (property.Name == "Prior2VWAPAlert")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }

                }

                // SelectPrior3VWAPAlerts off hides the Prior3 VWAP alert entry.
                if (!_sp3va)
                {
                    if (property.Name == "Prior3VWAPAlert")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }

                }

                // With visual alerts off, the alert foreground and background brushes are hidden.
                if (!_vala)
                {
                    if (property.Name == "AlertForeBrush" ||
                        property.Name == "AlertBackBrush")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }

                }

                // SoundAlerts off hides every per-level alert entry, even one whose Select toggle
                // is on. A per-level entry is therefore visible only when ActivateAlerts,
                // SoundAlerts and its own Select toggle are all on. For PriorMonthVAHAlert, the
                // own-toggle condition is that either of its two toggles is on.
                if (!_soa)
                {
                    if (property.Name == "CurrentMonthVWAPAlert" ||
                        property.Name == "UpperDev3Alert" ||
                        property.Name == "UpperDev2Alert" ||
                        property.Name == "CurrentMonthVWAPAlert" ||
                        property.Name == "UpperDev3Alert" ||
                        property.Name == "UpperDev2Alert" ||
                        property.Name == "UpperDev1Alert" ||
                        property.Name == "LowerDev1Alert" ||
                        property.Name == "LowerDev2Alert" ||
                        property.Name == "LowerDev3Alert" ||
                        property.Name == "UpperDev25Alert" ||
                        property.Name == "UpperDev15Alert" ||
                        property.Name == "UpperDev05Alert" ||
                        property.Name == "LowerDev05Alert" ||
                        property.Name == "LowerDev15Alert" ||
                        property.Name == "LowerDev25Alert" ||
                        property.Name == "PriorMonthVWAPAlert" ||
                        property.Name == "PriorMonthVAHAlert" ||
                        property.Name == "PriorMonthVALAlert" ||
                        property.Name == "PriorMonthUD3Alert" ||
                        property.Name == "PriorMonthUD2Alert" ||
                        property.Name == "PriorMonthLD2Alert" ||
                        property.Name == "PriorMonthLD3Alert" ||
                        property.Name == "Prior2VWAPAlert" ||
                        property.Name == "Prior3VWAPAlert")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }

                }

                // With trading hours display off, the twenty TradingHoursObject settings, 0
                // through 19, are hidden.
                if (!_sth)
                {
                    if (property.Name == "TradingHoursObject0" ||
                        property.Name == "TradingHoursObject1" ||
                        property.Name == "TradingHoursObject2" ||
                        property.Name == "TradingHoursObject3" ||
                        property.Name == "TradingHoursObject4" ||
                        property.Name == "TradingHoursObject5" ||
                        property.Name == "TradingHoursObject6" ||
                        property.Name == "TradingHoursObject7" ||
                        property.Name == "TradingHoursObject8" ||
                        property.Name == "TradingHoursObject9" ||
                        property.Name == "TradingHoursObject10" ||
                        property.Name == "TradingHoursObject11" ||
                        property.Name == "TradingHoursObject12" ||
                        property.Name == "TradingHoursObject13" ||
                        property.Name == "TradingHoursObject14" ||
                        property.Name == "TradingHoursObject15" ||
                        property.Name == "TradingHoursObject16" ||
                        property.Name == "TradingHoursObject17" ||
                        property.Name == "TradingHoursObject18" ||
                        property.Name == "TradingHoursObject19")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }

                }

                // With holiday dates display off, the four PublicHoliday settings, 0 through 3,
                // are hidden.
                if (!_shd)
                {
                    if (property.Name == "PublicHoliday0" ||
                        property.Name == "PublicHoliday1" ||
                        property.Name == "PublicHoliday2" ||
                        property.Name == "PublicHoliday3")
                    {
                        col1.Add(new PropertyDescriptorExtended(property, o => value, null, new BrowsableAttribute(false))); continue;
                    }

                }

                // Descriptors that match no active rule, including every name not listed above,
                // are added as the original descriptor without a wrapper.
                col1.Add(property);
            }

            // The result holds as many descriptors as the source collection, in the same order,
            // with hidden ones replaced by their wrapped form.
            return col1;
            #endregion
        }
    }
}
