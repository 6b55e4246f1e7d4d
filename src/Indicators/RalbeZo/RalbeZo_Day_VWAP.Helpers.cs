using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;

namespace NinjaTrader.NinjaScript.Indicators.RalbeZo
{
    public partial class RalbeZo_Day_VWAP : Indicator
    {

        #region Price Marker

        public override string FormatPriceMarker(double price)
        {
            // Rounds to the tick size before formatting, so the marker shows a tradable price.
            return (Instrument.MasterInstrument.FormatPrice(
                (Instrument.MasterInstrument.RoundToTickSize(price)), true));
        }

        #endregion
        #region holidays
        [Display(ResourceType = typeof(Custom.Resource), Name = "Holiday 72", Description = "Enter holiday date", GroupName = "Trading Instruments", Order = 93)]
        public DateTime PublicHoliday71
        {
            get { return dateTime_80; }
            set { dateTime_80 = value; }
        }

        #endregion

        #region Version
        [XmlIgnore()]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Release and date", Description = "Release and date", GroupName = "Version", Order = 0)]
        public string VersionString { get { return string_71; } set { } }

        #endregion

        #region Session helpers

        private bool IsLiveInSession()
        {
            try
            {
                // Live means the price feed is connected and the current time falls inside the
                // session.
                if (BarsArray[0] != null
                    && BarsArray[0].Instrument.GetMarketDataConnection().PriceStatus == ConnectionStatus.Connected
                    && sessionIterator_1.IsInSession(CurrentTime, true, true))
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        private DateTime CurrentTime
        {
            get
            {
                // Under playback the connection's clock stands in for wall time, so session checks
                // follow the replayed time.
                DateTime now = BarsArray[0].Instrument.GetMarketDataConnection().Options.Provider == Provider.Playback
                    ? Bars.Instrument.GetMarketDataConnection().Now
                    : DateTime.Now;
                if (now.Millisecond > 0)
                {
                    DateTime minDate = NinjaTrader.Core.Globals.MinDate;
                    // Drops the fraction of a second by counting whole seconds from MinDate;
                    // 10:15:30.750 becomes 10:15:30.
                    now = minDate.AddSeconds((long)Math.Floor(now.Subtract(NinjaTrader.Core.Globals.MinDate).TotalSeconds));
                }
                return now;
            }
        }

        private DateTime GetPrimaryTradingDay(DateTime time)
        {
            sessionIterator_1.CalculateTradingDay(time, barsIsTimeBased);
            dateTime_0 = sessionIterator_1.ActualTradingDayExchange;
            if (dateTime_0 != dateTime_1)
            {
                chartDayAfterHoliday = false;
                for (int i = 0; i < 72; i++)
                {
                    // This tests the trading day that just ended (dateTime_1), not the new one,
                    // against all 72 holiday entries.
                    if (dtPrevTradingHoursDayEnd[i].Date == dateTime_1)
                        chartDayAfterHoliday = true;
                }
                // A new session start is recorded only when the previous trading day was not a
                // holiday.
                if (!chartDayAfterHoliday)
                {
                    // A bar index is added only if it is greater than the last stored one, so the
                    // list stays strictly increasing and a repeated call on the same bar adds
                    // nothing.
                    if (list_0.Count == 0 || (list_0.Count > 0 && CurrentBars[0] > list_0[list_0.Count - 1]))
                        list_0.Add(CurrentBars[0]);
                }
                dateTime_1 = dateTime_0;
            }
            return dateTime_0;
        }

        private DateTime GetSecondaryTradingDay(DateTime time)
        {
            sessionIterator_0.CalculateTradingDay(time, barsIsTimeBasedPrimary);
            dateTime_2 = sessionIterator_0.ActualTradingDayExchange;
            if (dateTime_2 != dateTime_3)
            {
                calcDayAfterHoliday = false;
                for (int i = 0; i < 72; i++)
                {
                    if (dtPrevTradingHoursDayEnd[i].Date == dateTime_3)
                        calcDayAfterHoliday = true;
                }
                dateTime_3 = dateTime_2;
            }
            return dateTime_2;
        }

        #endregion

        #region Rendering resources

        /// <summary>
        /// Device brushes belong to one render target, so the old ones are released before new ones
        /// are built for the current target.
        /// </summary>
        public override void OnRenderTargetChanged()
        {
            if (brush_26 != null)
                brush_26.Dispose();
            if (brush_27 != null)
                brush_27.Dispose();
            if (brush_28 != null)
                brush_28.Dispose();
            if (brush_29 != null)
                brush_29.Dispose();
            if (brush_30 != null)
                brush_30.Dispose();
            if (brush_31 != null)
                brush_31.Dispose();
            if (brush_32 != null)
                brush_32.Dispose();
            if (solidColorBrush_0 != null)
                solidColorBrush_0.Dispose();

            // brush_33 only borrows the plots' own brushes, so its references are dropped, not
            // disposed.
            for (int i = 0; i < 9; i++)
            {
                brush_33[i] = null;
            }

            // Without a render target the released brushes are not rebuilt.
            if (RenderTarget != null)
            {
                try
                {
                    brush_26 = upBrush.ToDxBrush(RenderTarget);
                    brush_27 = downBrush.ToDxBrush(RenderTarget);
                    brush_28 = brushAreaDEV1Fill.ToDxBrush(RenderTarget);
                    brush_29 = brushAreaDEV2Fill.ToDxBrush(RenderTarget);
                    brush_30 = brushAreaDEV3Fill.ToDxBrush(RenderTarget);
                    brush_31 = brushAreaDEVRESFill.ToDxBrush(RenderTarget);
                    brush_32 = brushAreaDEVRES10Fill.ToDxBrush(RenderTarget);
                    solidColorBrush_0 = new SharpDX.Direct2D1.SolidColorBrush(RenderTarget, SharpDX.Color.Transparent);
                    // The nine slots take the brushes of plots 13 through 21.
                    for (int i = 0; i < 9; i++)
                    {
                        brush_33[i] = Plots[i + 13].BrushDX;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion
    }
}
