using System;
using System.Windows.Media;
using NinjaTrader.Core;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;

namespace NinjaTrader.NinjaScript.Indicators.RalbeZo
{
    public partial class RalbeZo_Day_VWAP : Indicator
    {
        /// <summary>
        /// The session VWAP with the maths of LT_Current_Month_VWAP.OnBarUpdate, the trading day being the
        /// period: the calculation series (BarsArray[1] with an added series, else the chart bars)
        /// builds the day's volume-weighted sums relative to an anchor price; the chart series
        /// writes the plots, Trend and ZScore and raises the touch alerts in real time. A day that
        /// follows a holiday (chartDayAfterHoliday/calcDayAfterHoliday) continues the holiday's VWAP instead of restarting.
        /// </summary>
        protected override void OnBarUpdate()
        {
            int c = addDataSeriesAvail ? 1 : 0;
            if (CurrentBars[0] < 0 || CurrentBars[c] < 0)
                return;
            // The setup checks in State.Historical drew their text already; the calculation stays
            // halted.
            if (blockOuter)
                return;

            if (BarsInProgress == c)
            {
                if (!calcStarted)
                {
                    // The first bar only records the day, the session and the anchor; no volume is
                    // added for it, and its day is never shown.
                    lastCalcBar = CurrentBars[c];
                    dtTradingDayEnd[0] = GetSecondaryTradingDay(Times[c][0]);
                    dtSessPrevEnd[0] = calcSessionIterator.ActualSessionBegin;
                    if (useCustomTZO)
                    {
                        dtTradingDayStart[0] = Globals.MinDate;
                        dtSessEnd[0] = Globals.MinDate;
                    }
                    sessionStarted[0] = false;
                    sessionActive[0] = false;
                    dayValuesValid = false;
                    anchorPrice[0] = Opens[c][0];
                    crossedSessionStart = false;
                    calcStarted = true;
                }
                else
                {
                    if (CurrentBars[c] > lastCalcBar)
                    {
                        // Day and session fields change once per bar of the calculation series.
                        lastCalcBar = CurrentBars[c];
                        if (BarsArray[c].IsFirstBarOfSession)
                        {
                            dtTradingDayEnd[0] = GetSecondaryTradingDay(Times[c][0]);
                            dtSessPrevEnd[0] = calcSessionIterator.ActualSessionBegin;
                        }
                        else
                        {
                            dtTradingDayEnd[0] = dtTradingDayEnd[1];
                            dtSessPrevEnd[0] = dtSessPrevEnd[1];
                        }
                        if (dtTradingDayEnd[0] != dtTradingDayEnd[1] && !calcDayAfterHoliday)
                        {
                            // A new trading day: fresh anchor, and yesterday goes into the history
                            // unless the chart series rolled it first.
                            sessionStarted[0] = true;
                            sessionActive[0] = false;
                            dayValuesValid = false;
                            anchorPrice[0] = Opens[c][0];
                            if (dtTradingDayEnd[0] > lastRolledDay)
                            {
                                RollPriorDays();
                                lastRolledDay = dtTradingDayEnd[0];
                            }
                        }
                        else
                        {
                            // The same day, or the day after a holiday: the session window pauses the
                            // accumulation until its start is crossed again.
                            sessionStarted[0] = dtTradingDayEnd[0] == dtTradingDayEnd[1] && sessionStarted[1];
                            sessionActive[0] = (dtTradingDayEnd[0] == dtTradingDayEnd[1] || !useCustomTZO) && sessionActive[1];
                            anchorPrice[0] = anchorPrice[1];
                        }
                        if (useCustomTZO)
                        {
                            if (dtTradingDayEnd[0] == dtTradingDayEnd[1])
                            {
                                dtTradingDayStart[0] = dtTradingDayStart[1];
                                dtSessEnd[0] = dtSessEnd[1];
                            }
                            else
                            {
                                // The window of the session's trading day, two hours earlier on Mondays
                                // with an early open, converted from its zone to the chart's and folded
                                // into the 24 hours after the session begin.
                                TimeSpan open = newOpenTimeOverride;
                                if (earlyOpenOverride && dtTradingDayEnd[0].DayOfWeek == DayOfWeek.Monday)
                                    open = open.TotalHours >= 2.0 ? open.Subtract(new TimeSpan(2, 0, 0)) : open.Add(new TimeSpan(22, 0, 0));
                                dtTradingDayStart[0] = TimeZoneInfo.ConvertTime(dtTradingDayEnd[0].Add(open), userTimeZoneOverride, Globals.GeneralOptions.TimeZoneInfo);
                                if (dtTradingDayStart[0] >= dtSessPrevEnd[0].AddHours(24.0))
                                    dtTradingDayStart[0] = dtTradingDayStart[0].AddHours(-24.0);
                                else if (dtTradingDayStart[0] < dtSessPrevEnd[0])
                                    dtTradingDayStart[0] = dtTradingDayStart[0].AddHours(24.0);
                                dtSessEnd[0] = TimeZoneInfo.ConvertTime(dtTradingDayEnd[0].Add(newCloseTimeOverride), userTimeZoneOverride, Globals.GeneralOptions.TimeZoneInfo);
                                if (dtSessEnd[0] > dtSessPrevEnd[0].AddHours(24.0))
                                    dtSessEnd[0] = dtSessEnd[0].AddHours(-24.0);
                                else if (dtSessEnd[0] <= dtSessPrevEnd[0])
                                    dtSessEnd[0] = dtSessEnd[0].AddHours(24.0);
                            }
                            // crossedSessionStart is set on the one bar that crosses the window start; crossing the
                            // end stops the accumulation. Time-based bars are stamped with their end.
                            if (barsIsTimeBasedPrimary)
                                crossedSessionStart = Times[c][0] > dtTradingDayStart[0] && Times[c][1] <= dtTradingDayStart[0];
                            else
                                crossedSessionStart = Times[c][0] >= dtTradingDayStart[0] && Times[c][1] < dtTradingDayStart[0];
                            if (barsIsTimeBasedPrimary ? (Times[c][0] > dtSessEnd[0] && Times[c][1] <= dtSessEnd[0]) : (Times[c][0] >= dtSessEnd[0] && Times[c][1] < dtSessEnd[0]))
                                sessionActive[0] = false;
                        }
                    }
                    // Every tick recomputes the sums of bar 0 from those of bar 1, so the forming bar
                    // is counted once with its latest prices.
                    bool isFreshStart = (!useCustomTZO && dtTradingDayEnd[0] != dtTradingDayEnd[1] && !calcDayAfterHoliday) || (useCustomTZO && sessionStarted[0] && crossedSessionStart);
                    if (isFreshStart || (useCustomTZO && crossedSessionStart) || sessionActive[0])
                    {
                        // Offsets from the anchor; the typical price is (O + H + L + C) / 4.
                        openOffset = Opens[c][0] - anchorPrice[0];
                        highOffset = Highs[c][0] - anchorPrice[0];
                        lowOffset = Lows[c][0] - anchorPrice[0];
                        closeOffset = Closes[c][0] - anchorPrice[0];
                        highLowMid = 0.5 * (highOffset + lowOffset);
                        openCloseMid = 0.5 * (openOffset + closeOffset);
                        typicalOffset = 0.5 * (highLowMid + openCloseMid);
                        if (isFreshStart)
                        {
                            barsInDay[0] = 1;
                            prevVolume = 0.0;
                            prevMean = 0.0;
                            prevResidualMean = 0.0;
                            prevSumSquares = 0.0;
                            prevSumAbsDev = 0.0;
                            prevHigh = Highs[c][0];
                            prevLow = Lows[c][0];
                            dayValuesValid = true;
                        }
                        else
                        {
                            barsInDay[0] = barsInDay[1] + 1;
                            prevVolume = sumVolume[1];
                            prevMean = sumVolumePrice[1];
                            prevResidualMean = s_d_RES[1];
                            prevSumSquares = sumVolumePrice2[1];
                            prevSumAbsDev = s_d_MAD[1];
                            prevHigh = sessionHigh[1];
                            prevLow = sessionLow[1];
                        }
                        // Running volume-weighted mean: 200 at 4 plus 100 at 7 gives 1500 / 300 = 5.
                        sumVolume[0] = prevVolume + Volumes[c][0];
                        sumVolumePrice[0] = sumVolume[0] > 0.5 ? (prevVolume * prevMean + Volumes[c][0] * typicalOffset) / sumVolume[0] : typicalOffset;
                        switch (band)
                        {
                            case ltBandTypeVWAPD.Standard_Deviation:
                                // Volume times the mean square of O, H, L, C and both midpoints twice.
                                sumVolumePrice2[0] = prevSumSquares + Volumes[c][0] * (openOffset * openOffset + highOffset * highOffset + lowOffset * lowOffset + closeOffset * closeOffset + 2.0 * openCloseMid * openCloseMid + 2.0 * highLowMid * highLowMid) / 8.0;
                                s_d_SD[0] = sumVolume[0] > 0.5 ? Math.Sqrt(sumVolumePrice2[0] / sumVolume[0] - sumVolumePrice[0] * sumVolumePrice[0]) : 0.0;
                                break;
                            case ltBandTypeVWAPD.Res_Standard_Deviation:
                                // The residual is the typical price minus the running mean; its
                                // volume-weighted mean squared is taken off the variance too.
                                residual = typicalOffset - sumVolumePrice[0];
                                s_d_RES[0] = sumVolume[0] > 0.5 ? (prevVolume * prevResidualMean + Volumes[c][0] * residual) / sumVolume[0] : residual;
                                sumVolumePrice2[0] = prevSumSquares + Volumes[c][0] * (openOffset * openOffset + highOffset * highOffset + lowOffset * lowOffset + closeOffset * closeOffset + 2.0 * openCloseMid * openCloseMid + 2.0 * highLowMid * highLowMid) / 8.0;
                                s_d_SD[0] = sumVolume[0] > 0.5 ? Math.Sqrt(sumVolumePrice2[0] / sumVolume[0] - sumVolumePrice[0] * sumVolumePrice[0] - s_d_RES[0] * s_d_RES[0]) : 0.0;
                                break;
                            case ltBandTypeVWAPD.Res_Mean_Abs_Deviation:
                                // Each bar's absolute deviations use the mean as it stood on that bar.
                                s_d_MAD[0] = prevSumAbsDev + Volumes[c][0] * (Math.Abs(openOffset - sumVolumePrice[0]) + Math.Abs(highOffset - sumVolumePrice[0]) + Math.Abs(lowOffset - sumVolumePrice[0]) + Math.Abs(closeOffset - sumVolumePrice[0]) + 2.0 * Math.Abs(openCloseMid - sumVolumePrice[0]) + 2.0 * Math.Abs(highLowMid - sumVolumePrice[0])) / 8.0;
                                s_d_SD[0] = sumVolume[0] > 0.5 ? s_d_MAD[0] / sumVolume[0] : 0.0;
                                break;
                            case ltBandTypeVWAPD.Quarter_Range:
                                // A quarter of the day's range: high 110 and low 90 give 5.
                                sessionHigh[0] = Math.Max(prevHigh, Highs[c][0]);
                                sessionLow[0] = Math.Min(prevLow, Lows[c][0]);
                                s_d_SD[0] = 0.25 * (sessionHigh[0] - sessionLow[0]);
                                break;
                        }
                        sessionActive[0] = true;
                    }
                    else if (dayValuesValid)
                    {
                        // Outside the window the day's values are held.
                        barsInDay[0] = barsInDay[1] + (IsFirstTickOfBar ? 1 : 0);
                        sumVolume[0] = sumVolume[1];
                        sumVolumePrice[0] = sumVolumePrice[1];
                        sumVolumePrice2[0] = sumVolumePrice2[1];
                        s_d_RES[0] = s_d_RES[1];
                        s_d_MAD[0] = s_d_MAD[1];
                        sessionHigh[0] = sessionHigh[1];
                        sessionLow[0] = sessionLow[1];
                        s_d_SD[0] = s_d_SD[1];
                    }
                }
                if (dayValuesValid)
                {
                    dayVolume = sumVolume[0];
                    vwap = sumVolumePrice[0] + anchorPrice[0];
                    spread = s_d_SD[0];
                    upperBand3Level = vwap + multiplier3 * spread;
                    upperBand2Level = vwap + multiplier2 * spread;
                    upperBand1Level = vwap + multiplier1 * spread;
                    lowerBand1Level = vwap - multiplier1 * spread;
                    lowerBand2Level = vwap - multiplier2 * spread;
                    lowerBand3Level = vwap - multiplier3 * spread;
                    upperBand25Level = (upperBand3Level + upperBand2Level) / 2.0;
                    upperBand15Level = (upperBand2Level + upperBand1Level) / 2.0;
                    upperBand05Level = (upperBand1Level + vwap) / 2.0;
                    lowerBand05Level = (vwap + lowerBand1Level) / 2.0;
                    lowerBand15Level = (lowerBand1Level + lowerBand2Level) / 2.0;
                    lowerBand25Level = (lowerBand2Level + lowerBand3Level) / 2.0;
                }
            }

            // Plots and alerts are written for chart-series updates only.
            if (BarsInProgress != 0)
                return;
            if (!chartStarted)
            {
                if (IsFirstTickOfBar)
                {
                    lastChartBar = 0;
                    dtSessStart[0] = GetPrimaryTradingDay(Times[0][0]);
                    lastCountedDay = dtSessStart[0];
                    currentDayReady[0] = false;
                    priorDayReady[0] = false;
                    prior2VWAPReady[0] = false;
                    prior3VWAPReady[0] = false;
                    chartStarted = true;
                }
                return;
            }
            if (IsFirstTickOfBar)
            {
                newBar = CurrentBars[0] > lastChartBar;
                if (newBar)
                    lastChartBar = CurrentBars[0];
                dtSessStart[0] = BarsArray[0].IsFirstBarOfSession ? GetPrimaryTradingDay(Times[0][0]) : dtSessStart[1];
                if (dtSessStart[0] != dtSessStart[1] && !chartDayAfterHoliday)
                {
                    // A new trading day on the chart. If the calculation series has not rolled
                    // yesterday yet, it is rolled here.
                    if (dtSessStart[0] > lastRolledDay)
                    {
                        dayValuesValid = false;
                        RollPriorDays();
                        lastRolledDay = dtSessStart[0];
                    }
                    // Each plot group shows once its counter has dropped below zero: the day
                    // after the first (partial) one, the prior day after two, and so on.
                    if (dtSessStart[0] > lastCountedDay)
                    {
                        currentDayReady[0] = currentDayCountdown < 0;
                        priorDayReady[0] = priorDayCountdown < 0;
                        prior2VWAPReady[0] = prior2VWAPCountdown < 0;
                        prior3VWAPReady[0] = prior3VWAPCountdown < 0;
                        lastCountedDay = dtSessStart[0];
                    }
                    newDayOnChart = true;
                }
                else
                {
                    currentDayReady[0] = currentDayReady[1];
                    priorDayReady[0] = priorDayReady[1];
                    prior2VWAPReady[0] = prior2VWAPReady[1];
                    prior3VWAPReady[0] = prior3VWAPReady[1];
                    newDayOnChart = false;
                }
                hasPreviousPoint = !newDayOnChart && SessionVWAP.IsValidDataPointAt(CurrentBar - 1);
            }
            if (newBar)
                hasDayValues[0] = dayValuesValid;
            if (hasDayValues[0])
            {
                if (currentDayReady[0] && CurrentBars[0] == lastChartBar)
                {
                    SessionVWAP[0] = vwap;
                    if (showVWAP && hasPreviousPoint)
                    {
                        // A flat VWAP keeps the previous direction and colour.
                        if (SessionVWAP[0] > SessionVWAP[1])
                        {
                            Trend[0] = 1.0;
                            PlotBrushes[0][0] = upBrush;
                        }
                        else if (SessionVWAP[0] < SessionVWAP[1])
                        {
                            Trend[0] = -1.0;
                            PlotBrushes[0][0] = downBrush;
                        }
                        else
                        {
                            Trend[0] = Trend[1];
                            PlotBrushes[0][0] = PlotBrushes[0][1];
                        }
                    }
                    else
                    {
                        Trend[0] = 0.0;
                        PlotBrushes[0][0] = Brushes.Transparent;
                    }
                    // Close 106, VWAP 100 and spread 4 give 1.5.
                    ZScore[0] = NinjaTrader.Core.FloatingPoint.MathExtentions.ApproxCompare(spread, 0.0) == 1 ? (Close[0] - vwap) / spread : 0.0;
                    UpperBand3[0] = upperBand3Level;
                    UpperBand2[0] = upperBand2Level;
                    UpperBand1[0] = upperBand1Level;
                    LowerBand1[0] = lowerBand1Level;
                    LowerBand2[0] = lowerBand2Level;
                    LowerBand3[0] = lowerBand3Level;
                    UpperBand25[0] = upperBand25Level;
                    UpperBand15[0] = upperBand15Level;
                    UpperBand05[0] = upperBand05Level;
                    LowerBand05[0] = lowerBand05Level;
                    LowerBand15[0] = lowerBand15Level;
                    LowerBand25[0] = lowerBand25Level;
                    // Hidden plots keep their values in the series and are painted transparent.
                    for (int i = 1; i <= 12; i++)
                    {
                        if ((i <= 6 ? !showDevBands : !showMidbands) || !hasPreviousPoint)
                            PlotBrushes[i][0] = Brushes.Transparent;
                    }
                }
                else if (!currentDayReady[0])
                    ResetCurrentDay();
            }
            else
                ResetCurrentDay();
            if (IsFirstTickOfBar)
            {
                // Prior-day levels change only on the first bar of a day and are carried forward.
                if (priorDayReady[0] && CurrentBars[0] == lastChartBar)
                {
                    PriorDayVWAP[0] = newDayOnChart ? priorDayVWAPLevel : PriorDayVWAP[1];
                    PriorDayVAH[0] = newDayOnChart ? priorDayVAHLevel : PriorDayVAH[1];
                    PriorDayVAL[0] = newDayOnChart ? priorDayVALLevel : PriorDayVAL[1];
                    PriorDayUpperDev3[0] = newDayOnChart ? priorDayUD3Level : PriorDayUpperDev3[1];
                    PriorDayUpperDev2[0] = newDayOnChart ? priorDayUD2Level : PriorDayUpperDev2[1];
                    PriorDayLowerDev2[0] = newDayOnChart ? priorDayLD2Level : PriorDayLowerDev2[1];
                    PriorDayLowerDev3[0] = newDayOnChart ? priorDayLD3Level : PriorDayLowerDev3[1];
                    if (!showPriorDayVWAP)
                        PlotBrushes[13][0] = Brushes.Transparent;
                    for (int i = 14; i <= 19; i++)
                    {
                        if (i <= 15 ? !showPriorValueArea && !showPriorDevBands : !showPriorDevBands)
                            PlotBrushes[i][0] = Brushes.Transparent;
                    }
                }
                else if (!priorDayReady[0])
                {
                    for (int i = 13; i <= 19; i++)
                        Values[i].Reset();
                }
                if (prior2VWAPReady[0] && CurrentBars[0] == lastChartBar)
                {
                    Prior2VWAP[0] = !newDayOnChart ? Prior2VWAP[1] : calcMode == ltCalcModeVWAPD.CurrentDayVWAP ? prior2DayVWAP : prior2MultiDayVWAP;
                    if (!showPrior2VWAP)
                        PlotBrushes[20][0] = Brushes.Transparent;
                }
                else if (!prior2VWAPReady[0])
                    Prior2VWAP.Reset();
                if (prior3VWAPReady[0] && CurrentBars[0] == lastChartBar)
                {
                    Prior3VWAP[0] = !newDayOnChart ? Prior3VWAP[1] : calcMode == ltCalcModeVWAPD.CurrentDayVWAP ? prior3DayVWAP : prior3MultiDayVWAP;
                    if (!showPrior3VWAP)
                        PlotBrushes[21][0] = Brushes.Transparent;
                }
                else if (!prior3VWAPReady[0])
                    Prior3VWAP.Reset();
            }

            double result;
            // On a new bar each level remembers whether the previous close already touched it, so
            // a price resting on a level does not alert again.
            if (IsFirstTickOfBar && CurrentBars[0] == lastChartBar)
            {
                result = Closes[0][1];
                if (hasDayValues[0])
                {
                    if (showVWAP) touchedVWAP = Touches(result, vwap);
                    if (showDevBands)
                    {
                        touchedUpperDev3 = Touches(result, upperBand3Level);
                        touchedUpperDev2 = Touches(result, upperBand2Level);
                        touchedUpperDev1 = Touches(result, upperBand1Level);
                        touchedLowerDev1 = Touches(result, lowerBand1Level);
                        touchedLowerDev2 = Touches(result, lowerBand2Level);
                        touchedLowerDev3 = Touches(result, lowerBand3Level);
                    }
                    if (showMidbands)
                    {
                        touchedUpperDev25 = Touches(result, upperBand25Level);
                        touchedUpperDev15 = Touches(result, upperBand15Level);
                        touchedUpperDev05 = Touches(result, upperBand05Level);
                        touchedLowerDev05 = Touches(result, lowerBand05Level);
                        touchedLowerDev15 = Touches(result, lowerBand15Level);
                        touchedLowerDev25 = Touches(result, lowerBand25Level);
                    }
                }
                if (priorDayReady[0])
                {
                    if (showPriorDayVWAP) touchedPriorDayVWAP = Touches(result, priorDayVWAPLevel);
                    if (showPriorValueArea || showPriorDevBands)
                    {
                        touchedPriorDayVAH = Touches(result, priorDayVAHLevel);
                        touchedPriorDayVAL = Touches(result, priorDayVALLevel);
                    }
                    if (showPriorDevBands)
                    {
                        touchedPriorDayUD3 = Touches(result, priorDayUD3Level);
                        touchedPriorDayUD2 = Touches(result, priorDayUD2Level);
                        touchedPriorDayLD2 = Touches(result, priorDayLD2Level);
                        touchedPriorDayLD3 = Touches(result, priorDayLD3Level);
                    }
                }
                if (showPrior2VWAP && prior2VWAPReady[0]) touchedPrior2VWAP = Touches(result, Prior2VWAP[0]);
                if (showPrior3VWAP && prior3VWAPReady[0]) touchedPrior3VWAP = Touches(result, Prior3VWAP[0]);
            }
            // Alerts are raised only for real-time updates of the newest chart bar while the feed
            // is live and in session: with the log (and its sound), or as a sound alone.
            if (State != State.Realtime || !IsLiveInSession() || CurrentBars[0] != lastChartBar || !(logAlertsOn || alertSoundsOn))
                return;
            if (hasDayValues[0])
            {
                TouchAlert(showVWAP && selectVWAPAlerts, touchedVWAP, vwap, 0, "CurrentDayVWAP", "Daily VWAP", vwapSoundPath);
                TouchAlert(showDevBands && selectDevBandAlerts, touchedUpperDev3, upperBand3Level, 1, "UpperDev3D", "Daily Upper Band 3.0", upperDev3SoundPath);
                TouchAlert(showDevBands && selectDevBandAlerts, touchedUpperDev2, upperBand2Level, 2, "UpperDev2D", "Daily Upper Band 2.0", upperDev2SoundPath);
                TouchAlert(showDevBands && selectDevBandAlerts, touchedUpperDev1, upperBand1Level, 3, "UpperDev1D", "Daily Upper Band 1.0", upperDev1SoundPath);
                TouchAlert(showDevBands && selectDevBandAlerts, touchedLowerDev1, lowerBand1Level, 4, "LowerDev1D", "Daily Lower Band 1.0", lowerDev1SoundPath);
                TouchAlert(showDevBands && selectDevBandAlerts, touchedLowerDev2, lowerBand2Level, 5, "LowerDev2D", "Daily Lower Band 2.0", lowerDev2SoundPath);
                TouchAlert(showDevBands && selectDevBandAlerts, touchedLowerDev3, lowerBand3Level, 6, "LowerDev3D", "Daily Lower Band 3.0", lowerDev3SoundPath);
                TouchAlert(showMidbands && selectMidBandAlerts, touchedUpperDev25, upperBand25Level, 7, "UpperDev25D", "Daily Upper Band 2.5", upperDev25SoundPath);
                TouchAlert(showMidbands && selectMidBandAlerts, touchedUpperDev15, upperBand15Level, 8, "UpperDev15D", "Daily Upper Band 1.5", upperDev15SoundPath);
                TouchAlert(showMidbands && selectMidBandAlerts, touchedUpperDev05, upperBand05Level, 9, "UpperDev05D", "Daily Upper Band 0.5", upperDev05SoundPath);
                TouchAlert(showMidbands && selectMidBandAlerts, touchedLowerDev05, lowerBand05Level, 10, "LowerDev05D", "Daily Lower Band 0.5", lowerDev05SoundPath);
                TouchAlert(showMidbands && selectMidBandAlerts, touchedLowerDev15, lowerBand15Level, 11, "LowerDev15D", "Daily Lower Band 1.5", lowerDev15SoundPath);
                TouchAlert(showMidbands && selectMidBandAlerts, touchedLowerDev25, lowerBand25Level, 12, "LowerDev25D", "Daily Lower Band 2.5", lowerDev25SoundPath);
            }
            if (priorDayReady[0])
            {
                TouchAlert(showPriorDayVWAP && selectPriorDayVWAPAlerts, touchedPriorDayVWAP, priorDayVWAPLevel, 13, "PriorDayVWAP", "Prior Day VWAP", priorDayVWAPSoundPath);
                TouchAlert((showPriorValueArea && selectPriorValueAreaAlerts) || (showPriorDevBands && selectPriorDevBandAlerts), touchedPriorDayVAH, priorDayVAHLevel, 14, "PriorDayVAH", "Prior Day VAH", priorDayVAHSoundPath);
                TouchAlert((showPriorValueArea && selectPriorValueAreaAlerts) || (showPriorDevBands && selectPriorDevBandAlerts), touchedPriorDayVAL, priorDayVALLevel, 15, "PriorDayVAL", "Prior Day VAL", priorDayVALSoundPath);
                TouchAlert(showPriorDevBands && selectPriorDevBandAlerts, touchedPriorDayUD3, priorDayUD3Level, 16, "PriorDayUD3", "Prior Day Upper Band 3.0", priorDayUD3SoundPath);
                TouchAlert(showPriorDevBands && selectPriorDevBandAlerts, touchedPriorDayUD2, priorDayUD2Level, 17, "PriorDayUD2", "Prior Day Upper Band 2.0", priorDayUD2SoundPath);
                TouchAlert(showPriorDevBands && selectPriorDevBandAlerts, touchedPriorDayLD2, priorDayLD2Level, 18, "PriorDayLD2", "Prior Day Lower Band 2.0", priorDayLD2SoundPath);
                TouchAlert(showPriorDevBands && selectPriorDevBandAlerts, touchedPriorDayLD3, priorDayLD3Level, 19, "PriorDayLD3", "Prior Day Lower Band 3.0", priorDayLD3SoundPath);
            }
            TouchAlert(showPrior2VWAP && prior2VWAPReady[0] && selectPrior2VWAPAlerts, touchedPrior2VWAP, Prior2VWAP[0], 20, "Prior2DayVWAP", "VWAP " + rangePeriod2 + " days ago", prior2VWAPSoundPath);
            TouchAlert(showPrior3VWAP && prior3VWAPReady[0] && selectPrior3VWAPAlerts, touchedPrior3VWAP, Prior3VWAP[0], 21, "Prior3DayVWAP", "VWAP " + rangePeriod3 + " days ago", prior3VWAPSoundPath);
        }

        /// <summary>
        /// Shifts the day history one slot older and fixes the ended day's levels: its VWAP, its
        /// first bands as VAH and VAL, its second and third bands, and the VWAPs rangePeriod2 and rangePeriod3
        /// days back (or their volume-weighted means for MultiDayVWAP).
        /// </summary>
        private void RollPriorDays()
        {
            for (int i = maxBars; i > 1; i--)
            {
                dayVolumes[i] = dayVolumes[i - 1];
                dayVWAPs[i] = dayVWAPs[i - 1];
            }
            dayVolumes[1] = dayVolume;
            dayVWAPs[1] = vwap;
            priorDayVWAPLevel = vwap;
            priorDayVAHLevel = upperBand1Level;
            priorDayVALLevel = lowerBand1Level;
            priorDayUD3Level = upperBand3Level;
            priorDayUD2Level = upperBand2Level;
            priorDayLD2Level = lowerBand2Level;
            priorDayLD3Level = lowerBand3Level;
            prior2DayVWAP = dayVWAPs[rangePeriod2];
            prior3DayVWAP = dayVWAPs[rangePeriod3];
            // Volumes 100 and 300 with VWAPs 10 and 20 give (1000 + 6000) / 400 = 17.5.
            prior2VolumeSum = 0.0;
            prior2VolumePriceSum = 0.0;
            for (int i = 1; i <= rangePeriod2; i++)
            {
                prior2VolumeSum += dayVolumes[i];
                prior2VolumePriceSum += dayVolumes[i] * dayVWAPs[i];
            }
            prior3VolumeSum = 0.0;
            prior3VolumePriceSum = 0.0;
            for (int i = 1; i <= rangePeriod3; i++)
            {
                prior3VolumeSum += dayVolumes[i];
                prior3VolumePriceSum += dayVolumes[i] * dayVWAPs[i];
            }
            prior2MultiDayVWAP = prior2VolumePriceSum / prior2VolumeSum;
            prior3MultiDayVWAP = prior3VolumePriceSum / prior3VolumeSum;
            currentDayCountdown--;
            priorDayCountdown--;
            prior2VWAPCountdown--;
            prior3VWAPCountdown--;
        }

        private void ResetCurrentDay()
        {
            for (int i = 0; i <= 12; i++)
                Values[i].Reset();
            Trend.Reset();
            ZScore.Reset();
        }

        /// <summary>
        /// A close of exactly the level plus or minus tickIncrement counts as touching: level 100
        /// with 0.25 is touched by closes from 99.75 to 100.25.
        /// </summary>
        private bool Touches(double price, double level)
        {
            return !(price < level - tickIncrement) && price <= level + tickIncrement;
        }

        /// <summary>
        /// Raises the alert of one level (index k of the 22) when the forming close touches it and
        /// the previous close did not. The log's own rearm time spaces its alerts; a sound alone
        /// waits for rearmInterval after the last one of the same level.
        /// </summary>
        private void TouchAlert(bool on, bool touched, double level, int k, string id, string message, string sound)
        {
            double result = Closes[0][0];
            if (!on || touched || result < level - tickIncrement || result > level + tickIncrement)
                return;
            if (logAlertsOn)
            {
                try
                {
                    Alert(id, Priority.Low, message, alertSoundsOn ? sound : "", rearmSeconds, alertBackBrush, alertForeBrush);
                }
                catch
                {
                }
            }
            else if (CurrentTime > soundRearmTimes[k])
            {
                try
                {
                    PlaySound(sound);
                }
                catch
                {
                }
                soundRearmTimes[k] = CurrentTime.Add(rearmInterval);
            }
        }
    }
}
