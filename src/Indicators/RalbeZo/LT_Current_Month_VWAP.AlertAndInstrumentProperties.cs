/*
 * Exposes the indicator's user settings for area opacity, alerts, alert sounds, preset trading
 * hours, holiday dates and version display to NinjaTrader's property grid, each as a property that
 * reads and writes one backing field with no further logic. Display attributes place each setting
 * in the grid by GroupName and Order, Range attributes describe the allowed numeric inputs, and
 * RefreshProperties.All on the boolean switches makes the grid re-read the whole property list
 * after one of them changes. Brush values are kept out of XML with XmlIgnore and saved through
 * hidden string twins that convert with Serialize.BrushToString and Serialize.StringToBrush, so
 * each brush and its twin read and write the same field. None of these accessors checks or reacts
 * to a value beyond what the attributes declare.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using System.Windows.Threading;
using System.Linq;
using System.Windows.Media;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.Gui.Tools;
using System.Windows;
using System.Runtime.CompilerServices;

namespace NinjaTrader.NinjaScript.Indicators.RalbeZo
{
    public partial class LT_Current_Month_VWAP : Indicator
    {
        /// <summary>
        /// Range(0, 100) only declares the allowed span for the grid's validation; the setter below
        /// stores any int unchanged, so code that assigns the property directly is not clamped, and
        /// a value such as 150 set from code stays 150.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Value area opacity", Description = "Select area opacity between 0 (transparent) and 100 (no opacity)", Order = 7, GroupName = "Area Colors")]
        [Range(0, 100)]
        public int ValueAreaOpacity
        {
            // Plain pass-through accessors like this one carry no side effects, so assigning a
            // setting during a run changes only the stored field and triggers no recalculation
            // here.
            get { return valueAreaOpacity; }
            set { valueAreaOpacity = value; }
        }

        /// <summary>
        /// XmlIgnore keeps this Brush property out of the saved settings; the brush reaches the
        /// saved XML only through VWAPRangeBrushSSerializable, which wraps the same vwapRangeBrushS
        /// field.
        /// </summary>
        [XmlIgnore]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Prior VWAP range", Description = "Sets the color for the area between the second and third prior VWAP", Order = 8, GroupName = "Area Colors")]
        public Brush VWAPRangeBrushS
        {
            get { return vwapRangeBrushS; }
            set { vwapRangeBrushS = value; }
        }
        /// <summary>
        /// Browsable(false) hides this string twin from the property grid, but it is still a public
        /// read/write property, so the XML serializer writes and restores it; renaming it changes
        /// the element name used in saved setups.
        /// </summary>
        [Browsable(false)]
        public string VWAPRangeBrushSSerializable
        {
            // Converts the current brush to text on every read, so the saved string follows
            // whatever brush the visible VWAPRangeBrushS property last set.
            get { return Serialize.BrushToString(vwapRangeBrushS); }
            // On load this replaces vwapRangeBrushS with a brush rebuilt from the string, which is
            // how the visible brush setting survives a save and reload despite its XmlIgnore.
            set { vwapRangeBrushS = Serialize.StringToBrush(value); }
        }
        /// <summary>
        /// Order 9 places this opacity directly after the brush at Order 8 in the Area Colors
        /// group, pairing the colour with its opacity in the grid; the same 0 to 100 span applies
        /// as for ValueAreaOpacity.
        /// </summary>
        [Range(0, 100)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Prior VWAP range opacity", Description = "Select area opacity between 0 (transparent) and 100 (no opacity)", Order = 9, GroupName = "Area Colors")]
        public int VWAPRangeOpacity
        {
            get { return vwapRangeOpacity; }
            set { vwapRangeOpacity = value; }
        }
        /// <summary>
        /// RefreshProperties.All tells the grid to re-query every property after this value
        /// changes, so the whole list is redrawn rather than only this row.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Activate alerts", Description = "Shows alerts and alert settings", Order = 0, GroupName = "Alerts")]
        public bool ActivateAlerts
        {
            get { return activateAlerts; }
            set { activateAlerts = value; }
        }

        /// <summary>
        /// The lower bound of 1 means the grid will not accept a zero-tick offset, unlike
        /// RearmSeconds below, whose range starts at 0.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Alert offset in ticks", Description = "Distance between last price and plot at which the alert will be triggered", Order = 1, GroupName = "Alerts")]
        [Range(1, int.MaxValue)]

        public int TicksForAlert
        {
            // XmlSerializer names saved values after the public property, not the backing field,
            // so the field int_24 can be renamed without breaking saved setups while renaming
            // TicksForAlert would.
            get { return int_24; }
            set { int_24 = value; }
        }
        /// <summary>
        /// Zero is inside the declared range here, so a rearm time of 0 seconds is an accepted
        /// setting; the description applies this single value to all alerts.
        /// </summary>
        [Range(0, int.MaxValue)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Rearm seconds", Description = "Rearm time for all alerts in seconds", Order = 2, GroupName = "Alerts")]
        public int RearmSeconds
        {
            get { return alertRearmSeconds; }
            set { alertRearmSeconds = value; }
        }
        /// <summary>
        /// The eight category switches from here to SelectPrior3VWAPAlerts share the Alert
        /// Categories group with Orders 0 through 7, and each carries RefreshProperties.All so
        /// toggling any of them redraws the grid.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "VWAP", Description = "Activates alerts for current VWAP being touched from above or below", Order = 0, GroupName = "Alert Categories")]
        public bool SelectVWAPAlerts
        {
            get { return selectVWAPAlerts; }
            set { selectVWAPAlerts = value; }
        }
        /// <summary>
        /// Attribute order on a property does not matter; Display and RefreshProperties appear in
        /// either order across these switches with the same effect.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Deviation bands", Description = "Activates alerts for deviation bands being touched from above or below", Order = 1, GroupName = "Alert Categories")]
        [RefreshProperties(RefreshProperties.All)]
        public bool SelectDevBandAlerts
        {
            get { return selectDevBandAlerts; }
            set { selectDevBandAlerts = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Midbands", Description = "Activates alerts for midbands being touched from above or below", Order = 2, GroupName = "Alert Categories")]
        [RefreshProperties(RefreshProperties.All)]
        public bool SelectMidBandAlerts
        {
            get { return selectMidBandAlerts; }
            set { selectMidBandAlerts = value; }
        }
        /// <summary>
        /// The prior-month categories are separate flags, so the current-month switches above and
        /// these prior-month switches can be turned on in any combination.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Prior month VWAP", Description = "Activates alerts for prior month VWAP being touched from above or below", Order = 3, GroupName = "Alert Categories")]
        [RefreshProperties(RefreshProperties.All)]
        public bool SelectPriorMonthVWAPAlerts
        {
            get { return selectPriorMonthVWAPAlerts; }
            set { selectPriorMonthVWAPAlerts = value; }
        }
        /// <summary>
        /// One flag covers both the prior value area high and low, while the sound settings further
        /// down give VAH and VAL a file each.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Prior value area", Description = "Activates alerts for prior month value area high or low being touched from above or below", Order = 4, GroupName = "Alert Categories")]
        [RefreshProperties(RefreshProperties.All)]
        public bool SelectPriorValueAreaAlerts
        {
            get { return selectPriorValueAreaAlerts; }
            set { selectPriorValueAreaAlerts = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Prior dev.bands", Description = "Activates alerts for prior month deviation bands being touched from above or below", Order = 5, GroupName = "Alert Categories")]
        [RefreshProperties(RefreshProperties.All)]
        public bool SelectPriorDevBandAlerts
        {
            get { return selectPriorDevBandAlerts; }
            set { selectPriorDevBandAlerts = value; }
        }
        /// <summary>
        /// The second and third prior VWAP switches complete the category list; like the others
        /// they only store a bool and hold no link to the sound paths set later.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "2nd prior VWAP", Description = "Activates alerts for second prior month VWAP being touched from above or below", Order = 6, GroupName = "Alert Categories")]
        public bool SelectPrior2VWAPAlerts
        {
            get { return selectPrior2VWAPAlerts; }
            set { selectPrior2VWAPAlerts = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "3rd prior VWAP", Description = "Activates alerts for third prior month VWAP being touched from above or below", Order = 7, GroupName = "Alert Categories")]
        [RefreshProperties(RefreshProperties.All)]
        public bool SelectPrior3VWAPAlerts
        {
            get { return selectPrior3VWAPAlerts; }
            set { selectPrior3VWAPAlerts = value; }
        }
        /// <summary>
        /// Heads the Alerts Log group; the two brushes that follow at Orders 1 and 2 hold the
        /// colours named for the alert window.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Activate alert log", Description = "Activates visual alerts on the alert log", Order = 0, GroupName = "Alerts Log")]
        public bool VisualAlerts
        {
            get { return visualAlerts; }
            set { visualAlerts = value; }
        }

        /// <summary>
        /// Same split as the prior-range brush: the visible Brush is XmlIgnore and
        /// AlertForeBrushSerializable carries it into the saved XML.
        /// </summary>
        [XmlIgnore]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Alert Foreground", Description = "Sets the color for the alert window", Order = 1, GroupName = "Alerts Log")]
        public Brush AlertForeBrush
        {
            get { return alertForeBrush; }
            set { alertForeBrush = value; }
        }
        /// <summary>
        /// Hidden twin of AlertForeBrush; a save reads the brush through BrushToString and a load
        /// rebuilds it through StringToBrush into the shared alertForeBrush field.
        /// </summary>
        [Browsable(false)]
        public string AlertForeBrushSerializable
        {
            get { return Serialize.BrushToString(alertForeBrush); }
            set { alertForeBrush = Serialize.StringToBrush(value); }
        }
        /// <summary>
        /// Background brush for the alert window, handled with the same XmlIgnore plus hidden
        /// string pairing as the foreground.
        /// </summary>
        [XmlIgnore]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Alert Background", Description = "Sets the color for the alert window", Order = 2, GroupName = "Alerts Log")]
        public Brush AlertBackBrush
        {
            get { return alertBackBrush; }
            set { alertBackBrush = value; }
        }
        /// <summary>
        /// Restoring this string on load overwrites alertBackBrush, so whichever of AlertBackBrush
        /// or this twin is assigned last decides the brush in use.
        /// </summary>
        [Browsable(false)]
        public string AlertBackBrushSerializable
        {
            get { return Serialize.BrushToString(alertBackBrush); }
            set { alertBackBrush = Serialize.StringToBrush(value); }
        }
        /// <summary>
        /// The description limits sound alerts to real-time data; this property itself only stores
        /// the switch and heads the Sound Alerts group whose path settings run from Order 1 to 22.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Activate sounds", Description = "Activates sound alerts for real-time data", Order = 0, GroupName = "Sound Alerts")]
        public bool SoundAlerts
        {
            get { return soundAlerts; }
            set { soundAlerts = value; }
        }
        /// <summary>
        /// Each sound setting is a plain string with no check that the file exists or that the text
        /// is non-empty, so null, empty or wrong paths are stored exactly as entered.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "VWAP", Description = "Sound file played when price approaches the current month VWAP", Order = 1, GroupName = "Sound Alerts")]
        public string CurrentMonthVWAPAlert
        {
            // The string_ numbering of the backing fields does not follow the grid Order, so match
            // a sound setting to its field through its accessor, not by counting.
            get { return string_28; }
            set { string_28 = value; }
        }
        /// <summary>
        /// The six deviation band sounds run from upper 3.0 down to lower 3.0 at Orders 2 through
        /// 7, giving each band on each side its own file.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Upper dev.band 3.0", Description = "Sound file played when price approaches the third upper deviation band", Order = 2, GroupName = "Sound Alerts")]
        public string UpperDev3Alert
        {
            get { return string_29; }
            set { string_29 = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Upper dev.band 2.0", Description = "Sound file played when price approaches the second upper deviation band", Order = 3, GroupName = "Sound Alerts")]
        public string UpperDev2Alert
        {
            get { return string_30; }
            set { string_30 = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Upper dev.band 1.0", Description = "Sound file played when price approaches the first upper deviation band", Order = 4, GroupName = "Sound Alerts")]
        public string UpperDev1Alert
        {
            get { return string_31; }
            set { string_31 = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Lower dev.band 1.0", Description = "Sound file played when price approaches the first lower deviation band", Order = 5, GroupName = "Sound Alerts")]
        public string LowerDev1Alert
        {
            get { return string_32; }
            set { string_32 = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Lower dev.band 2.0", Description = "Sound file played when price approaches the second lower deviation band", Order = 6, GroupName = "Sound Alerts")]
        public string LowerDev2Alert
        {
            get { return string_33; }
            set { string_33 = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Lower dev.band 3.0", Description = "Sound file played when price approaches the third lower deviation band", Order = 7, GroupName = "Sound Alerts")]
        public string LowerDev3Alert
        {
            get { return string_34; }
            set { string_34 = value; }
        }
        /// <summary>
        /// The six midband sounds at Orders 8 through 13 list the upper side from 2.5 down to 0.5,
        /// then the lower side from 0.5 up to 2.5.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Upper midband 2.5", Description = "Sound file played when price approaches the third upper deviation midband", Order = 8, GroupName = "Sound Alerts")]
        public string UpperDev25Alert
        {
            get { return string_35; }
            set { string_35 = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Upper midband 1.5", Description = "Sound file played when price approaches the second upper deviation midband", Order = 9, GroupName = "Sound Alerts")]
        public string UpperDev15Alert
        {
            get { return string_36; }
            set { string_36 = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Upper midband 0.5", Description = "Sound file played when price approaches the first upper deviation midband", Order = 10, GroupName = "Sound Alerts")]
        public string UpperDev05Alert
        {
            get { return string_37; }
            set { string_37 = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Lower midband 0.5", Description = "Sound file played when price approaches the first lower deviation midband", Order = 11, GroupName = "Sound Alerts")]
        public string LowerDev05Alert
        {
            get { return string_38; }
            set { string_38 = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Lower midband 1.5", Description = "Sound file played when price approaches the second lower deviation midband", Order = 12, GroupName = "Sound Alerts")]
        public string LowerDev15Alert
        {
            get { return string_39; }
            set { string_39 = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Lower midband 2.5", Description = "Sound file played when price approaches the third lower deviation midband", Order = 13, GroupName = "Sound Alerts")]
        public string LowerDev25Alert
        {
            get { return string_40; }
            set { string_40 = value; }
        }
        /// <summary>
        /// Prior-month sounds start at Order 14; from here the grid lists the prior VWAP, then the
        /// upper bands, the value area edges and the lower bands.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Prior month VWAP", Description = "Sound file played when price approaches the prior month VWAP", Order = 14, GroupName = "Sound Alerts")]
        public string PriorMonthVWAPAlert
        {
            get { return string_41; }
            set { string_41 = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Prior upper band 3.0", Description = "Sound file played when price approaches the prior month third deviation band", Order = 15, GroupName = "Sound Alerts")]
        public string PriorMonthUD3Alert
        {
            // The backing field here is named priorMonthUD3Sound rather than following the string_
            // sequence; the saved element is still named after PriorMonthUD3Alert.
            get { return priorMonthUD3Sound; }
            set { priorMonthUD3Sound = value; }
        }
        /// <summary>
        /// Order 16 is backed by string_44, while Orders 17 and 18 use string_42 and string_43, so
        /// the grid position comes only from Order and not from field numbering.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Prior upper band 2.0", Description = "Sound file played when price approaches the prior month second deviation band", Order = 16, GroupName = "Sound Alerts")]
        public string PriorMonthUD2Alert
        {
            get { return string_44; }
            set { string_44 = value; }
        }
        /// <summary>
        /// The value area high and low each get their own sound path, ordered between the upper and
        /// lower prior bands so the grid reads from top to bottom of the prior range.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Prior month VAH", Description = "Sound file played when price approaches the prior month value area high", Order = 17, GroupName = "Sound Alerts")]
        public string PriorMonthVAHAlert
        {
            get { return string_42; }
            set { string_42 = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Prior month VAL", Description = "Sound file played when price approaches the prior month value area low", Order = 18, GroupName = "Sound Alerts")]
        public string PriorMonthVALAlert
        {
            get { return string_43; }
            set { string_43 = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Prior lower band 2.0", Description = "Sound file played when price approaches the prior month second deviation band", Order = 19, GroupName = "Sound Alerts")]
        public string PriorMonthLD2Alert
        {
            get { return string_45; }
            set { string_45 = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Prior lower band 3.0", Description = "Sound file played when price approaches the prior month third deviation band", Order = 20, GroupName = "Sound Alerts")]
        public string PriorMonthLD3Alert
        {
            get { return string_46; }
            set { string_46 = value; }
        }
        /// <summary>
        /// The second and third prior VWAP sounds close the Sound Alerts list at Orders 21 and 22,
        /// matching the last two alert category switches.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "2nd prior VWAP", Description = "Sound file played when price approaches the second selected prior VWAP", Order = 21, GroupName = "Sound Alerts")]
        public string Prior2VWAPAlert
        {
            get { return string_47; }
            set { string_47 = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "3rd prior VWAP", Description = "Sound file played when price approaches the third selected prior VWAP", Order = 22, GroupName = "Sound Alerts")]
        public string Prior3VWAPAlert
        {
            // Backed by prior3VWAPSound instead of a string_ field; as elsewhere, the getter and
            // setter pass the value through unchanged.
            get { return prior3VWAPSound; }
            set { prior3VWAPSound = value; }
        }
        /// <summary>
        /// Heads the Trading Instruments group, whose entries run from Order 0 to 25: this switch,
        /// twenty trading-hours objects, the holiday switch and four holiday dates.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Show trading hours", Description = "Select to show preset trading hours for futures", Order = 0, GroupName = "Trading Instruments")]
        public bool ShowTradingHours
        {
            get { return showTradingHours; }
            set { showTradingHours = value; }
        }
        /// <summary>
        /// These Display attributes set no ResourceType and no Description, so the Name text is
        /// shown as written and the grid has no help text for these rows.
        /// </summary>
        [Display(Name = "CME Equity Index Futures", GroupName = "Trading Instruments", Order = 1)]
        public TradingHoursClass TradingHoursObject0
        {
            // The setter replaces the whole TradingHoursClass reference; code that changes a
            // member of the returned object alters the stored instance without calling this
            // setter.
            get { return tradingHoursObject0; }
            set { tradingHoursObject0 = value; }
        }
        /// <summary>
        /// Entries 1 through 11 are preset exchange groups in the same shape, each a separate
        /// field, so changing one object leaves the others untouched.
        /// </summary>
        [Display(Name = "CME Interest Rate Futures", GroupName = "Trading Instruments", Order = 2)]
        public TradingHoursClass TradingHoursObject1
        {
            get { return tradingHoursObject1; }
            set { tradingHoursObject1 = value; }
        }
        [Display(Name = "CME FOREX Futures", GroupName = "Trading Instruments", Order = 3)]
        public TradingHoursClass TradingHoursObject2
        {
            get { return tradingHoursObject2; }
            set { tradingHoursObject2 = value; }
        }
        [Display(Name = "NYMEX Energy Futures", GroupName = "Trading Instruments", Order = 4)]
        public TradingHoursClass TradingHoursObject3
        {
            get { return tradingHoursObject3; }
            set { tradingHoursObject3 = value; }
        }
        [Display(Name = "NYMEX Gold Futures", GroupName = "Trading Instruments", Order = 5)]
        public TradingHoursClass TradingHoursObject4
        {
            get { return tradingHoursObject4; }
            set { tradingHoursObject4 = value; }
        }
        [Display(Name = "NYMEX Silver Futures", GroupName = "Trading Instruments", Order = 6)]
        public TradingHoursClass TradingHoursObject5
        {
            get { return tradingHoursObject5; }
            set { tradingHoursObject5 = value; }
        }
        [Display(Name = "NYMEX Copper Futures", GroupName = "Trading Instruments", Order = 7)]
        public TradingHoursClass TradingHoursObject6
        {
            get { return tradingHoursObject6; }
            set { tradingHoursObject6 = value; }
        }
        [Display(Name = "CBOT Agricultural Futures", GroupName = "Trading Instruments", Order = 8)]
        public TradingHoursClass TradingHoursObject7
        {
            get { return tradingHoursObject7; }
            set { tradingHoursObject7 = value; }
        }
        /// <summary>
        /// The two EUREX entries at Orders 9 and 10 follow the CME, NYMEX and CBOT presets and use
        /// the same TradingHoursClass type as all the others.
        /// </summary>
        [Display(Name = "EUREX Equity Index Futures", GroupName = "Trading Instruments", Order = 9)]
        public TradingHoursClass TradingHoursObject8
        {
            get { return tradingHoursObject8; }
            set { tradingHoursObject8 = value; }
        }
        [Display(Name = "EUREX Interest Rate Futures", GroupName = "Trading Instruments", Order = 10)]
        public TradingHoursClass TradingHoursObject9
        {
            get { return tradingHoursObject9; }
            set { tradingHoursObject9 = value; }
        }
        [Display(Name = "ICE Russel 2000 Futures", GroupName = "Trading Instruments", Order = 11)]
        public TradingHoursClass TradingHoursObject10
        {
            get { return tradingHoursObject10; }
            set { tradingHoursObject10 = value; }
        }
        /// <summary>
        /// Order 12 is the last named preset; the slots that follow are labelled only by number.
        /// </summary>
        [Display(Name = "ICE Brent Crude Futures", GroupName = "Trading Instruments", Order = 12)]
        public TradingHoursClass TradingHoursObject11
        {
            get { return tradingHoursObject11; }
            set { tradingHoursObject11 = value; }
        }
        /// <summary>
        /// Eight numbered custom slots fill Orders 13 to 20; they are typed and stored exactly like
        /// the named presets, only their labels differ.
        /// </summary>
        [Display(Name = "Custom Instruments 1", GroupName = "Trading Instruments", Order = 13)]
        public TradingHoursClass TradingHoursObject12
        {
            get { return tradingHoursObject12; }
            set { tradingHoursObject12 = value; }
        }
        [Display(Name = "Custom Instruments 2", GroupName = "Trading Instruments", Order = 14)]
        public TradingHoursClass TradingHoursObject13
        {
            get { return tradingHoursObject13; }
            set { tradingHoursObject13 = value; }
        }
        [Display(Name = "Custom Instruments 3", GroupName = "Trading Instruments", Order = 15)]
        public TradingHoursClass TradingHoursObject14
        {
            get { return tradingHoursObject14; }
            set { tradingHoursObject14 = value; }
        }
        /// <summary>
        /// Each custom slot has its own backing field from tradingHoursObject12 to
        /// tradingHoursObject19, so the label number is one higher than the field suffix's offset
        /// from 11.
        /// </summary>
        [Display(Name = "Custom Instruments 4", GroupName = "Trading Instruments", Order = 16)]
        public TradingHoursClass TradingHoursObject15
        {
            get { return tradingHoursObject15; }
            set { tradingHoursObject15 = value; }
        }
        [Display(Name = "Custom Instruments 5", GroupName = "Trading Instruments", Order = 17)]
        public TradingHoursClass TradingHoursObject16
        {
            get { return tradingHoursObject16; }
            set { tradingHoursObject16 = value; }
        }
        [Display(Name = "Custom Instruments 6", GroupName = "Trading Instruments", Order = 18)]
        public TradingHoursClass TradingHoursObject17
        {
            get { return tradingHoursObject17; }
            set { tradingHoursObject17 = value; }
        }
        [Display(Name = "Custom Instruments 7", GroupName = "Trading Instruments", Order = 19)]
        public TradingHoursClass TradingHoursObject18
        {
            get { return tradingHoursObject18; }
            set { tradingHoursObject18 = value; }
        }
        [Display(Name = "Custom Instruments 8", GroupName = "Trading Instruments", Order = 20)]
        public TradingHoursClass TradingHoursObject19
        {
            get { return tradingHoursObject19; }
            set { tradingHoursObject19 = value; }
        }
        /// <summary>
        /// Order 21 continues the Trading Instruments numbering right after the last custom slot,
        /// and RefreshProperties.All makes the grid re-read every property when it is toggled.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Show GLOBEX holidays", Description = "Select to show all holiday dates", Order = 21, GroupName = "Trading Instruments")]
        public bool ShowHolidayDates
        {
            get { return showHolidayDates; }
            set { showHolidayDates = value; }
        }
        /// <summary>
        /// DateTime is a value type, so these holiday properties cannot hold null and the getter
        /// hands back a copy; changing the returned value does not alter the stored date.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Holiday 01", Description = "Enter holiday date", Order = 22, GroupName = "Trading Instruments")]
        public DateTime PublicHoliday0
        {
            get { return publicHoliday0; }
            set { publicHoliday0 = value; }
        }
        /// <summary>
        /// The four holiday dates occupy Orders 22 to 25 in order, each stored in its own
        /// publicHoliday field with no check for duplicate or out-of-order dates.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Holiday 02", Description = "Enter holiday date", Order = 23, GroupName = "Trading Instruments")]
        public DateTime PublicHoliday1
        {
            get { return publicHoliday1; }
            set { publicHoliday1 = value; }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Holiday 03", Description = "Enter holiday date", Order = 24, GroupName = "Trading Instruments")]
        public DateTime PublicHoliday2
        {
            get { return publicHoliday2; }
            set { publicHoliday2 = value; }
        }
        /// <summary>
        /// As the last holiday slot this closes the Trading Instruments list at Order 25; the value
        /// is saved and restored like the other plain public properties.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Holiday 04", Description = "Enter holiday date", Order = 25, GroupName = "Trading Instruments")]
        public DateTime PublicHoliday3
        {
            get { return publicHoliday3; }
            set { publicHoliday3 = value; }
        }
        /// <summary>
        /// XmlIgnore keeps the version out of saved settings, so loading an old setup never changes
        /// it. The setter discards any value, so the getter always returns versionInfo whatever the
        /// grid or code assigns.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Release and date", Description = "Release and date", Order = 0, GroupName = "Version")]
        [XmlIgnore]
        public string VersionString
        {
            get { return versionInfo; }
            set { }
        }
    }
}
