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
        /// follows a holiday (bool_26/bool_27) continues the holiday's VWAP instead of restarting.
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
                if (!flashFalse)
                {
                    // The first bar only records the day, the session and the anchor; no volume is
                    // added for it, and its day is never shown.
                    prevTimestampCalc = CurrentBars[c];
                    dtTradingDayEnd[0] = GetSecondaryTradingDay(Times[c][0]);
                    dtSessPrevEnd[0] = sessionIterator_0.ActualSessionBegin;
                    if (useCustomTZO)
                    {
                        dtTradingDayStart[0] = Globals.MinDate;
                        dtSessEnd[0] = Globals.MinDate;
                    }
                    sessionStarted[0] = false;
                    sessionActive[0] = false;
                    bool_22 = false;
                    sumVolDiffMeanSquared[0] = Opens[c][0];
                    bool_39 = false;
                    flashFalse = true;
                }
                else
                {
                    if (CurrentBars[c] > prevTimestampCalc)
                    {
                        // Day and session fields change once per bar of the calculation series.
                        prevTimestampCalc = CurrentBars[c];
                        if (BarsArray[c].IsFirstBarOfSession)
                        {
                            dtTradingDayEnd[0] = GetSecondaryTradingDay(Times[c][0]);
                            dtSessPrevEnd[0] = sessionIterator_0.ActualSessionBegin;
                        }
                        else
                        {
                            dtTradingDayEnd[0] = dtTradingDayEnd[1];
                            dtSessPrevEnd[0] = dtSessPrevEnd[1];
                        }
                        if (dtTradingDayEnd[0] != dtTradingDayEnd[1] && !bool_27)
                        {
                            // A new trading day: fresh anchor, and yesterday goes into the history
                            // unless the chart series rolled it first.
                            sessionStarted[0] = true;
                            sessionActive[0] = false;
                            bool_22 = false;
                            sumVolDiffMeanSquared[0] = Opens[c][0];
                            if (dtTradingDayEnd[0] > dateTime_4)
                            {
                                RollPriorDays();
                                dateTime_4 = dtTradingDayEnd[0];
                            }
                        }
                        else
                        {
                            // The same day, or the day after a holiday: the session window pauses the
                            // accumulation until its start is crossed again.
                            sessionStarted[0] = dtTradingDayEnd[0] == dtTradingDayEnd[1] && sessionStarted[1];
                            sessionActive[0] = (dtTradingDayEnd[0] == dtTradingDayEnd[1] || !useCustomTZO) && sessionActive[1];
                            sumVolDiffMeanSquared[0] = sumVolDiffMeanSquared[1];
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
                            // bool_39 is set on the one bar that crosses the window start; crossing the
                            // end stops the accumulation. Time-based bars are stamped with their end.
                            if (barsIsTimeBasedPrimary)
                                bool_39 = Times[c][0] > dtTradingDayStart[0] && Times[c][1] <= dtTradingDayStart[0];
                            else
                                bool_39 = Times[c][0] >= dtTradingDayStart[0] && Times[c][1] < dtTradingDayStart[0];
                            if (barsIsTimeBasedPrimary ? (Times[c][0] > dtSessEnd[0] && Times[c][1] <= dtSessEnd[0]) : (Times[c][0] >= dtSessEnd[0] && Times[c][1] < dtSessEnd[0]))
                                sessionActive[0] = false;
                        }
                    }
                    // Every tick recomputes the sums of bar 0 from those of bar 1, so the forming bar
                    // is counted once with its latest prices.
                    bool isFreshStart = (!useCustomTZO && dtTradingDayEnd[0] != dtTradingDayEnd[1] && !bool_27) || (useCustomTZO && sessionStarted[0] && bool_39);
                    if (isFreshStart || (useCustomTZO && bool_39) || sessionActive[0])
                    {
                        // Offsets from the anchor; the typical price is (O + H + L + C) / 4.
                        double_15 = Opens[c][0] - sumVolDiffMeanSquared[0];
                        double_16 = Highs[c][0] - sumVolDiffMeanSquared[0];
                        double_17 = Lows[c][0] - sumVolDiffMeanSquared[0];
                        double_18 = Closes[c][0] - sumVolDiffMeanSquared[0];
                        double_20 = 0.5 * (double_16 + double_17);
                        double_21 = 0.5 * (double_15 + double_18);
                        double_19 = 0.5 * (double_20 + double_21);
                        if (isFreshStart)
                        {
                            barsAgo[0] = 1;
                            double_22 = 0.0;
                            double_23 = 0.0;
                            double_24 = 0.0;
                            double_25 = 0.0;
                            double_26 = 0.0;
                            double_27 = Highs[c][0];
                            double_28 = Lows[c][0];
                            bool_22 = true;
                        }
                        else
                        {
                            barsAgo[0] = barsAgo[1] + 1;
                            double_22 = sumVolume[1];
                            double_23 = sumVolumePrice[1];
                            double_24 = s_d_RES[1];
                            double_25 = sumVolumePrice2[1];
                            double_26 = s_d_MAD[1];
                            double_27 = sessionHigh[1];
                            double_28 = sessionLow[1];
                        }
                        // Running volume-weighted mean: 200 at 4 plus 100 at 7 gives 1500 / 300 = 5.
                        sumVolume[0] = double_22 + Volumes[c][0];
                        sumVolumePrice[0] = sumVolume[0] > 0.5 ? (double_22 * double_23 + Volumes[c][0] * double_19) / sumVolume[0] : double_19;
                        switch (band)
                        {
                            case ltBandTypeVWAPD.Standard_Deviation:
                                // Volume times the mean square of O, H, L, C and both midpoints twice.
                                sumVolumePrice2[0] = double_25 + Volumes[c][0] * (double_15 * double_15 + double_16 * double_16 + double_17 * double_17 + double_18 * double_18 + 2.0 * double_21 * double_21 + 2.0 * double_20 * double_20) / 8.0;
                                s_d_SD[0] = sumVolume[0] > 0.5 ? Math.Sqrt(sumVolumePrice2[0] / sumVolume[0] - sumVolumePrice[0] * sumVolumePrice[0]) : 0.0;
                                break;
                            case ltBandTypeVWAPD.Res_Standard_Deviation:
                                // The residual is the typical price minus the running mean; its
                                // volume-weighted mean squared is taken off the variance too.
                                residual = double_19 - sumVolumePrice[0];
                                s_d_RES[0] = sumVolume[0] > 0.5 ? (double_22 * double_24 + Volumes[c][0] * residual) / sumVolume[0] : residual;
                                sumVolumePrice2[0] = double_25 + Volumes[c][0] * (double_15 * double_15 + double_16 * double_16 + double_17 * double_17 + double_18 * double_18 + 2.0 * double_21 * double_21 + 2.0 * double_20 * double_20) / 8.0;
                                s_d_SD[0] = sumVolume[0] > 0.5 ? Math.Sqrt(sumVolumePrice2[0] / sumVolume[0] - sumVolumePrice[0] * sumVolumePrice[0] - s_d_RES[0] * s_d_RES[0]) : 0.0;
                                break;
                            case ltBandTypeVWAPD.Res_Mean_Abs_Deviation:
                                // Each bar's absolute deviations use the mean as it stood on that bar.
                                s_d_MAD[0] = double_26 + Volumes[c][0] * (Math.Abs(double_15 - sumVolumePrice[0]) + Math.Abs(double_16 - sumVolumePrice[0]) + Math.Abs(double_17 - sumVolumePrice[0]) + Math.Abs(double_18 - sumVolumePrice[0]) + 2.0 * Math.Abs(double_21 - sumVolumePrice[0]) + 2.0 * Math.Abs(double_20 - sumVolumePrice[0])) / 8.0;
                                s_d_SD[0] = sumVolume[0] > 0.5 ? s_d_MAD[0] / sumVolume[0] : 0.0;
                                break;
                            case ltBandTypeVWAPD.Quarter_Range:
                                // A quarter of the day's range: high 110 and low 90 give 5.
                                sessionHigh[0] = Math.Max(double_27, Highs[c][0]);
                                sessionLow[0] = Math.Min(double_28, Lows[c][0]);
                                s_d_SD[0] = 0.25 * (sessionHigh[0] - sessionLow[0]);
                                break;
                        }
                        sessionActive[0] = true;
                    }
                    else if (bool_22)
                    {
                        // Outside the window the day's values are held.
                        barsAgo[0] = barsAgo[1] + (IsFirstTickOfBar ? 1 : 0);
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
                if (bool_22)
                {
                    double_30 = sumVolume[0];
                    double_31 = sumVolumePrice[0] + sumVolDiffMeanSquared[0];
                    double_33 = s_d_SD[0];
                    double_34 = double_31 + multiplier3 * double_33;
                    double_35 = double_31 + multiplier2 * double_33;
                    double_36 = double_31 + multiplier1 * double_33;
                    lowerBand1Level = double_31 - multiplier1 * double_33;
                    double_37 = double_31 - multiplier2 * double_33;
                    double_38 = double_31 - multiplier3 * double_33;
                    double_39 = (double_34 + double_35) / 2.0;
                    double_40 = (double_35 + double_36) / 2.0;
                    double_41 = (double_36 + double_31) / 2.0;
                    double_42 = (double_31 + lowerBand1Level) / 2.0;
                    double_43 = (lowerBand1Level + double_37) / 2.0;
                    double_44 = (double_37 + double_38) / 2.0;
                }
            }

            // Plots and alerts are written for chart-series updates only.
            if (BarsInProgress != 0)
                return;
            if (!barUpdateOnce)
            {
                if (IsFirstTickOfBar)
                {
                    prevTimestampPrimary = 0;
                    dtSessStart[0] = GetPrimaryTradingDay(Times[0][0]);
                    dateTime_5 = dtSessStart[0];
                    drawOnce[0] = false;
                    erase[0] = false;
                    drawn[0] = false;
                    sessionBreak[0] = false;
                    barUpdateOnce = true;
                }
                return;
            }
            if (IsFirstTickOfBar)
            {
                newBar = CurrentBars[0] > prevTimestampPrimary;
                if (newBar)
                    prevTimestampPrimary = CurrentBars[0];
                dtSessStart[0] = BarsArray[0].IsFirstBarOfSession ? GetPrimaryTradingDay(Times[0][0]) : dtSessStart[1];
                if (dtSessStart[0] != dtSessStart[1] && !bool_26)
                {
                    // A new trading day on the chart. If the calculation series has not rolled
                    // yesterday yet, it is rolled here.
                    if (dtSessStart[0] > dateTime_4)
                    {
                        bool_22 = false;
                        RollPriorDays();
                        dateTime_4 = dtSessStart[0];
                    }
                    // Each plot group shows once its counter has dropped below zero: the day
                    // after the first (partial) one, the prior day after two, and so on.
                    if (dtSessStart[0] > dateTime_5)
                    {
                        drawOnce[0] = atrCalcBarsAgo < 0;
                        erase[0] = atrCalcBarsAgoUpdate < 0;
                        drawn[0] = myVolThrustersBarsAgo1 < 0;
                        sessionBreak[0] = myVolThrustersBarsAgo2 < 0;
                        dateTime_5 = dtSessStart[0];
                    }
                    bool_24 = true;
                }
                else
                {
                    drawOnce[0] = drawOnce[1];
                    erase[0] = erase[1];
                    drawn[0] = drawn[1];
                    sessionBreak[0] = sessionBreak[1];
                    bool_24 = false;
                }
                bool_25 = !bool_24 && SessionVWAP.IsValidDataPointAt(CurrentBar - 1);
            }
            if (newBar)
                done[0] = bool_22;
            if (done[0])
            {
                if (drawOnce[0] && CurrentBars[0] == prevTimestampPrimary)
                {
                    SessionVWAP[0] = double_31;
                    if (showVWAP && bool_25)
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
                    ZScore[0] = NinjaTrader.Core.FloatingPoint.MathExtentions.ApproxCompare(double_33, 0.0) == 1 ? (Close[0] - double_31) / double_33 : 0.0;
                    UpperBand3[0] = double_34;
                    UpperBand2[0] = double_35;
                    UpperBand1[0] = double_36;
                    LowerBand1[0] = lowerBand1Level;
                    LowerBand2[0] = double_37;
                    LowerBand3[0] = double_38;
                    UpperBand25[0] = double_39;
                    UpperBand15[0] = double_40;
                    UpperBand05[0] = double_41;
                    LowerBand05[0] = double_42;
                    LowerBand15[0] = double_43;
                    LowerBand25[0] = double_44;
                    // Hidden plots keep their values in the series and are painted transparent.
                    for (int i = 1; i <= 12; i++)
                    {
                        if ((i <= 6 ? !showDevBands : !showMidbands) || !bool_25)
                            PlotBrushes[i][0] = Brushes.Transparent;
                    }
                }
                else if (!drawOnce[0])
                    ResetCurrentDay();
            }
            else
                ResetCurrentDay();
            if (IsFirstTickOfBar)
            {
                // Prior-day levels change only on the first bar of a day and are carried forward.
                if (erase[0] && CurrentBars[0] == prevTimestampPrimary)
                {
                    PriorDayVWAP[0] = bool_24 ? double_45 : PriorDayVWAP[1];
                    PriorDayVAH[0] = bool_24 ? double_46 : PriorDayVAH[1];
                    PriorDayVAL[0] = bool_24 ? double_47 : PriorDayVAL[1];
                    PriorDayUpperDev3[0] = bool_24 ? double_48 : PriorDayUpperDev3[1];
                    PriorDayUpperDev2[0] = bool_24 ? double_49 : PriorDayUpperDev2[1];
                    PriorDayLowerDev2[0] = bool_24 ? double_50 : PriorDayLowerDev2[1];
                    PriorDayLowerDev3[0] = bool_24 ? double_51 : PriorDayLowerDev3[1];
                    if (!showPriorDayVWAP)
                        PlotBrushes[13][0] = Brushes.Transparent;
                    for (int i = 14; i <= 19; i++)
                    {
                        if (i <= 15 ? !showPriorValueArea && !showPriorDevBands : !showPriorDevBands)
                            PlotBrushes[i][0] = Brushes.Transparent;
                    }
                }
                else if (!erase[0])
                {
                    for (int i = 13; i <= 19; i++)
                        Values[i].Reset();
                }
                if (drawn[0] && CurrentBars[0] == prevTimestampPrimary)
                {
                    Prior2VWAP[0] = !bool_24 ? Prior2VWAP[1] : ltCalcModeVWAPD_0 == ltCalcModeVWAPD.CurrentDayVWAP ? double_54 : double_55;
                    if (!showPrior2VWAP)
                        PlotBrushes[20][0] = Brushes.Transparent;
                }
                else if (!drawn[0])
                    Prior2VWAP.Reset();
                if (sessionBreak[0] && CurrentBars[0] == prevTimestampPrimary)
                {
                    Prior3VWAP[0] = !bool_24 ? Prior3VWAP[1] : ltCalcModeVWAPD_0 == ltCalcModeVWAPD.CurrentDayVWAP ? double_58 : double_59;
                    if (!showPrior3VWAP)
                        PlotBrushes[21][0] = Brushes.Transparent;
                }
                else if (!sessionBreak[0])
                    Prior3VWAP.Reset();
            }

            double result;
            // On a new bar each level remembers whether the previous close already touched it, so
            // a price resting on a level does not alert again.
            if (IsFirstTickOfBar && CurrentBars[0] == prevTimestampPrimary)
            {
                result = Closes[0][1];
                if (done[0])
                {
                    if (showVWAP) bool_44 = Touches(result, double_31);
                    if (showDevBands)
                    {
                        bool_45 = Touches(result, double_34);
                        bool_46 = Touches(result, double_35);
                        bool_47 = Touches(result, double_36);
                        bool_48 = Touches(result, lowerBand1Level);
                        bool_49 = Touches(result, double_37);
                        bool_50 = Touches(result, double_38);
                    }
                    if (showMidbands)
                    {
                        bool_51 = Touches(result, double_39);
                        bool_52 = Touches(result, double_40);
                        bool_53 = Touches(result, double_41);
                        bool_54 = Touches(result, double_42);
                        bool_55 = Touches(result, double_43);
                        bool_56 = Touches(result, double_44);
                    }
                }
                if (erase[0])
                {
                    if (showPriorDayVWAP) bool_57 = Touches(result, double_45);
                    if (showPriorValueArea || showPriorDevBands)
                    {
                        bool_58 = Touches(result, double_46);
                        touchedPriorDayVAL = Touches(result, double_47);
                    }
                    if (showPriorDevBands)
                    {
                        touchedPriorDayUD3 = Touches(result, double_48);
                        bool_59 = Touches(result, double_49);
                        bool_60 = Touches(result, double_50);
                        bool_61 = Touches(result, double_51);
                    }
                }
                if (showPrior2VWAP && drawn[0]) bool_62 = Touches(result, Prior2VWAP[0]);
                if (showPrior3VWAP && sessionBreak[0]) bool_63 = Touches(result, Prior3VWAP[0]);
            }
            // Alerts are raised only for real-time updates of the newest chart bar while the feed
            // is live and in session: with the log (and its sound), or as a sound alone.
            if (State != State.Realtime || !IsLiveInSession() || CurrentBars[0] != prevTimestampPrimary || !(showSoundAlertHBandBrkDsp || showSoundAlertHBandMTDsp))
                return;
            if (done[0])
            {
                TouchAlert(showVWAP && selectVWAPAlerts, bool_44, double_31, 0, "CurrentDayVWAP", "Daily VWAP", userSoundAlert_Vol01);
                TouchAlert(showDevBands && selectDevBandAlerts, bool_45, double_34, 1, "UpperDev3D", "Daily Upper Band 3.0", userSoundAlert_Vol02);
                TouchAlert(showDevBands && selectDevBandAlerts, bool_46, double_35, 2, "UpperDev2D", "Daily Upper Band 2.0", userSoundAlert_Vol05);
                TouchAlert(showDevBands && selectDevBandAlerts, bool_47, double_36, 3, "UpperDev1D", "Daily Upper Band 1.0", userSoundAlert_deltaS);
                TouchAlert(showDevBands && selectDevBandAlerts, bool_48, lowerBand1Level, 4, "LowerDev1D", "Daily Lower Band 1.0", userSoundAlert_deltaS1);
                TouchAlert(showDevBands && selectDevBandAlerts, bool_49, double_37, 5, "LowerDev2D", "Daily Lower Band 2.0", userSoundAlert_deltaS2);
                TouchAlert(showDevBands && selectDevBandAlerts, bool_50, double_38, 6, "LowerDev3D", "Daily Lower Band 3.0", userSoundAlert_deltaS3);
                TouchAlert(showMidbands && selectMidBandAlerts, bool_51, double_39, 7, "UpperDev25D", "Daily Upper Band 2.5", userSoundAlert_deltaS4);
                TouchAlert(showMidbands && selectMidBandAlerts, bool_52, double_40, 8, "UpperDev15D", "Daily Upper Band 1.5", userSoundAlert_deltaS5);
                TouchAlert(showMidbands && selectMidBandAlerts, bool_53, double_41, 9, "UpperDev05D", "Daily Upper Band 0.5", userSoundAlert_deltaS6);
                TouchAlert(showMidbands && selectMidBandAlerts, bool_54, double_42, 10, "LowerDev05D", "Daily Lower Band 0.5", userSoundAlert_deltaS7);
                TouchAlert(showMidbands && selectMidBandAlerts, bool_55, double_43, 11, "LowerDev15D", "Daily Lower Band 1.5", userSoundAlert_deltaS8);
                TouchAlert(showMidbands && selectMidBandAlerts, bool_56, double_44, 12, "LowerDev25D", "Daily Lower Band 2.5", userSoundAlert_deltaS9);
            }
            if (erase[0])
            {
                TouchAlert(showPriorDayVWAP && selectPriorDayVWAPAlerts, bool_57, double_45, 13, "PriorDayVWAP", "Prior Day VWAP", userSoundAlert_deltaS10);
                TouchAlert((showPriorValueArea && selectPriorValueAreaAlerts) || (showPriorDevBands && selectPriorDevBandAlerts), bool_58, double_46, 14, "PriorDayVAH", "Prior Day VAH", userSoundAlert_deltaS11);
                TouchAlert((showPriorValueArea && selectPriorValueAreaAlerts) || (showPriorDevBands && selectPriorDevBandAlerts), touchedPriorDayVAL, double_47, 15, "PriorDayVAL", "Prior Day VAL", userSoundAlert_deltaS12);
                TouchAlert(showPriorDevBands && selectPriorDevBandAlerts, touchedPriorDayUD3, double_48, 16, "PriorDayUD3", "Prior Day Upper Band 3.0", userSoundAlert_deltaS13);
                TouchAlert(showPriorDevBands && selectPriorDevBandAlerts, bool_59, double_49, 17, "PriorDayUD2", "Prior Day Upper Band 2.0", userSoundAlert_deltaS14);
                TouchAlert(showPriorDevBands && selectPriorDevBandAlerts, bool_60, double_50, 18, "PriorDayLD2", "Prior Day Lower Band 2.0", userSoundAlert_deltaS15);
                TouchAlert(showPriorDevBands && selectPriorDevBandAlerts, bool_61, double_51, 19, "PriorDayLD3", "Prior Day Lower Band 3.0", userSoundAlert_deltaS16);
            }
            TouchAlert(showPrior2VWAP && drawn[0] && selectPrior2VWAPAlerts, bool_62, Prior2VWAP[0], 20, "Prior2DayVWAP", "VWAP " + rangePeriod2 + " days ago", userSoundAlert_deltaS17);
            TouchAlert(showPrior3VWAP && sessionBreak[0] && selectPrior3VWAPAlerts, bool_63, Prior3VWAP[0], 21, "Prior3DayVWAP", "VWAP " + rangePeriod3 + " days ago", userSoundAlert_deltaS18);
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
                List1[i] = List1[i - 1];
                List2[i] = List2[i - 1];
            }
            List1[1] = double_30;
            List2[1] = double_31;
            double_45 = double_31;
            double_46 = double_36;
            double_47 = lowerBand1Level;
            double_48 = double_34;
            double_49 = double_35;
            double_50 = double_37;
            double_51 = double_38;
            double_54 = List2[rangePeriod2];
            double_58 = List2[rangePeriod3];
            // Volumes 100 and 300 with VWAPs 10 and 20 give (1000 + 6000) / 400 = 17.5.
            double_52 = 0.0;
            double_53 = 0.0;
            for (int i = 1; i <= rangePeriod2; i++)
            {
                double_52 += List1[i];
                double_53 += List1[i] * List2[i];
            }
            double_56 = 0.0;
            double_57 = 0.0;
            for (int i = 1; i <= rangePeriod3; i++)
            {
                double_56 += List1[i];
                double_57 += List1[i] * List2[i];
            }
            double_55 = double_53 / double_52;
            double_59 = double_57 / double_56;
            atrCalcBarsAgo--;
            atrCalcBarsAgoUpdate--;
            myVolThrustersBarsAgo1--;
            myVolThrustersBarsAgo2--;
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
        /// waits for timeSpanConfirm after the last one of the same level.
        /// </summary>
        private void TouchAlert(bool on, bool touched, double level, int k, string id, string message, string sound)
        {
            double result = Closes[0][0];
            if (!on || touched || result < level - tickIncrement || result > level + tickIncrement)
                return;
            if (showSoundAlertHBandBrkDsp)
            {
                try
                {
                    Alert(id, Priority.Low, message, showSoundAlertHBandMTDsp ? sound : "", secForVolThrusterConfirm, brush_24, brush_23);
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
                soundRearmTimes[k] = CurrentTime.Add(timeSpanConfirm);
            }
        }
    }
}
