/*
 * Helper members for a partial NinjaTrader indicator: price-marker formatting, a holiday date
 * property, a read-only version string, session and time helpers, and Direct2D brush handling.
 * Each trading-day helper runs its own session iterator for a given time. When the trading day
 * changes, it flags whether the day that just ended matches one of the 72 holiday end dates. The
 * chart-side helper also records the bar index where each new non-holiday day starts.
 * OnRenderTargetChanged rebuilds every DirectX brush for the current render target, so drawing
 * needs it to have run with a non-null target.
 */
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
            // The price is snapped to the instrument's tick grid before formatting, so the marker
            // never shows a price between ticks; with a 0.25 tick, 4001.1 shows as 4001.00.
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
            // Any exception while querying the connection or session counts as not live.
            try
            {
                // All three checks must hold: primary bars exist, the price feed is connected, and
                // the current time falls inside the chart session.
                if (BarsArray[0] != null
                    && BarsArray[0].Instrument.GetMarketDataConnection().PriceStatus == ConnectionStatus.Connected
                    && chartSessionIterator.IsInSession(CurrentTime, true, true))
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
                // In Playback the connection's simulated clock is used, so replayed data is
                // compared against replay time rather than the wall clock.
                DateTime now = BarsArray[0].Instrument.GetMarketDataConnection().Options.Provider == Provider.Playback
                    ? Bars.Instrument.GetMarketDataConnection().Now
                    : DateTime.Now;
                if (now.Millisecond > 0)
                {
                    // This truncates to whole seconds by flooring the seconds elapsed since
                    // MinDate; 10:15:30.750 becomes 10:15:30.
                    now = NinjaTrader.Core.Globals.MinDate.AddSeconds(Math.Floor(now.Subtract(NinjaTrader.Core.Globals.MinDate).TotalSeconds));
                }
                return now;
            }
        }

        private DateTime GetPrimaryTradingDay(DateTime time)
        {
            // CalculateTradingDay must run first, because ActualTradingDayExchange is read from
            // the state it sets.
            chartSessionIterator.CalculateTradingDay(time, barsIsTimeBased);
            chartTradingDay = chartSessionIterator.ActualTradingDayExchange;
            if (chartTradingDay != lastChartTradingDay)
            {
                chartDayAfterHoliday = false;
                for (int i = 0; i < 72; i++)
                {
                    // This tests the trading day that just ended (lastChartTradingDay), not the new one,
                    // against all 72 holiday entries.
                    if (dtPrevTradingHoursDayEnd[i].Date == lastChartTradingDay)
                        chartDayAfterHoliday = true;
                }
                if (!chartDayAfterHoliday)
                {
                    // An index is added only if it is past the last stored one, so repeated calls
                    // on the same bar never store a duplicate.
                    if (dayStartBars.Count == 0 || (dayStartBars.Count > 0 && CurrentBars[0] > dayStartBars[dayStartBars.Count - 1]))
                        dayStartBars.Add(CurrentBars[0]);
                }
                // This is updated only after the holiday loop, which needs the previous day's
                // value.
                lastChartTradingDay = chartTradingDay;
            }
            return chartTradingDay;
        }

        private DateTime GetSecondaryTradingDay(DateTime time)
        {
            // Same pattern as the chart-side helper, but it uses the calculation iterator and
            // records no day-start bars.
            calcSessionIterator.CalculateTradingDay(time, barsIsTimeBasedPrimary);
            calcTradingDay = calcSessionIterator.ActualTradingDayExchange;
            if (calcTradingDay != lastCalcTradingDay)
            {
                calcDayAfterHoliday = false;
                for (int i = 0; i < 72; i++)
                {
                    if (dtPrevTradingHoursDayEnd[i].Date == lastCalcTradingDay)
                        calcDayAfterHoliday = true;
                }
                lastCalcTradingDay = calcTradingDay;
            }
            return calcTradingDay;
        }

        #endregion

        #region Rendering resources

        public override void OnRenderTargetChanged()
        {
            // Each brush is disposed before being replaced because it belongs to the previous
            // render target.
            if (upBrushDX != null)
                upBrushDX.Dispose();
            if (downBrushDX != null)
                downBrushDX.Dispose();
            if (innerAreaBrushDX != null)
                innerAreaBrushDX.Dispose();
            if (centralAreaBrushDX != null)
                centralAreaBrushDX.Dispose();
            if (outerAreaBrushDX != null)
                outerAreaBrushDX.Dispose();
            if (valueAreaBrushDX != null)
                valueAreaBrushDX.Dispose();
            if (vwapRangeBrushDX != null)
                vwapRangeBrushDX.Dispose();
            if (solidColorBrush_0 != null)
                solidColorBrush_0.Dispose();

            // brush_33 only borrows the plots' own brushes, so its references are dropped, not
            // disposed.
            for (int i = 0; i < 9; i++)
            {
                brush_33[i] = null;
            }

            if (RenderTarget != null)
            {
                try
                {
                    // If any conversion throws, the empty catch stops the rebuild there, so
                    // brushes after the failing one stay disposed.
                    upBrushDX = upBrush.ToDxBrush(RenderTarget);
                    downBrushDX = downBrush.ToDxBrush(RenderTarget);
                    innerAreaBrushDX = brushAreaDEV1Fill.ToDxBrush(RenderTarget);
                    centralAreaBrushDX = brushAreaDEV2Fill.ToDxBrush(RenderTarget);
                    outerAreaBrushDX = brushAreaDEV3Fill.ToDxBrush(RenderTarget);
                    valueAreaBrushDX = brushAreaDEVRESFill.ToDxBrush(RenderTarget);
                    vwapRangeBrushDX = brushAreaDEVRES10Fill.ToDxBrush(RenderTarget);
                    solidColorBrush_0 = new SharpDX.Direct2D1.SolidColorBrush(RenderTarget, SharpDX.Color.Transparent);
                    for (int i = 0; i < 9; i++)
                    {
                        // The loop borrows plots 13 through 21: i = 0 takes Plots[13] and i = 8
                        // takes Plots[21].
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
