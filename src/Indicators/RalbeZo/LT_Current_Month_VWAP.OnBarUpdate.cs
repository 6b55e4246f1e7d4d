/*
 * Accumulates, for each period keyed by a month-end date, a volume-weighted average of bar typical
 * prices and a spread chosen by bandType, then derives bands, earlier-period levels and touch
 * alerts from them. After seeding, one of three paths feeds the running sums: complete secondary
 * series bars, secondary series bars in tick replay or real time that are finished one bar late at
 * index 1, or the chart series recomputed on every tick. All paths share the sums, the anchor, the
 * level fields and the rolled history in list_1 and list_2, and dateTime_8 lets that history roll
 * only once per period, whichever code sees the change first. The plot and alert sections then run
 * only for chart series updates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader;
using NinjaTrader.Cbi;
using NinjaTrader.Core;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators;
namespace NinjaTrader.NinjaScript.Indicators.RalbeZo
{
    public partial class LT_Current_Month_VWAP : Indicator
    {
        /// <summary>
        /// Runs for every bar update of the chart series and, when useSecondarySeries is set, of the secondary
        /// series at index 1. The first part builds the period's volume-weighted average and its
        /// spread from bar data. The second part writes plots from those results and raises touch
        /// alerts in real time.
        /// </summary>
        protected override void OnBarUpdate()
        {
            // Reading a series before its first bar would throw, so nothing runs until each series
            // in use has at least one bar.
            if (base.CurrentBars[0] < 0)
            {
                // Returning here changes no field, so the seeding branches further down still run
                // on the first call that gets past these checks, however many calls returned early
                // before it.
                return;
            }
            // With a secondary series the calculation reads series 1 directly, so that series must
            // also have a bar.
            if (useSecondarySeries && base.CurrentBars[1] < 0)
            {
                // useSecondarySeries presumes a series was added at index 1. CurrentBars[1] is
                // read here without a check that the index exists, and every later read of
                // Times[1], Opens[1], Volumes[1] and the other series 1 arrays relies on the same
                // precondition.
                return;
            }
            // Once bool_42 halts the calculation, later ticks of a bar return at once. Only a
            // bar's first tick looks at which error text, if any, to show.
            if (!base.IsFirstTickOfBar)
            {
                // On later ticks the error flags bool_44 and bool_46 are not consulted at all.
                // Only bool_42 matters, because the bar's first tick already drew or skipped the
                // error text.
                if (bool_42)
                {
                    return;
                }
            }
            else if (bool_42)
            {
                // errorDisplayed halts the calculation without drawing any text.
                if (errorDisplayed)
                {
                    // While errorDisplayed is set, a halted indicator returns on every first tick
                    // before either TextFixed call, so any text already on the chart is neither
                    // redrawn nor removed by this method.
                    return;
                }
                // Drawing one error text removes the other tag, so at most one message is on the
                // chart at a time.
                if (bool_44)
                {
                    // Calling TextFixed again with the same tag updates the existing chart object
                    // instead of adding a second one, so redrawing on every first tick of a halted
                    // indicator keeps a single copy of the message.
                    NinjaTrader.NinjaScript.DrawingTools.Draw.TextFixed(this, "error text 7", NameIndicator(errorSundaySession), TextPosition.Center, axisBrush, errorFont, Brushes.Transparent, Brushes.Transparent, 0);
                    RemoveDrawObject("error text 8");
                    // Because this branch returns, the Sunday text takes precedence when both
                    // bool_44 and bool_46 are set, and the mismatch text is not drawn on the same
                    // tick.
                    return;
                }
                // bool_46 is set when a window's end time is not after its start. errorSessionMismatch then
                // stays on the chart on every later first tick.
                if (bool_46)
                {
                    // Unlike the Sunday branch, this one removes no other tag before returning.
                    NinjaTrader.NinjaScript.DrawingTools.Draw.TextFixed(this, "error text 8", NameIndicator(errorSessionMismatch), TextPosition.Center, axisBrush, errorFont, Brushes.Transparent, Brushes.Transparent, 0);
                    return;
                }
            }
            // With a secondary series, all accumulation is driven by series 1 bars. The chart
            // series only reads the results further down.
            if (useSecondarySeries)
            {
                // IsTickReplays[0] is a nullable flag. A null value matches neither the == false
                // test below nor the == true test further down, so in that state neither secondary
                // branch runs on a historical bar unless Calculate is OnBarClose.
                bool? isTickReplay = base.IsTickReplays[0];
                // In this branch a series 1 bar is already complete when it is seen, so its values
                // are written at index 0. With tick replay or in real time the bar at index 0 is
                // still forming, which is why the branch further down works on index 1 instead.
                if (base.Calculate == Calculate.OnBarClose || (base.State == State.Historical && isTickReplay == false))
                {
                    // bool_21 marks that the secondary calculation has been seeded. The first bar
                    // only records the period, the session and the anchor open; no volume is added
                    // for it.
                    if (!bool_21)
                    {
                        // int_9 holds the last series 1 bar handled. Calls for the same bar,
                        // including calls made for the chart series, then skip the accumulation,
                        // so no bar's volume is added twice.
                        int_9 = base.CurrentBars[1];
                        // GetSecondaryTradingDay runs the bar time through dataSessionIterator1
                        // and, as a side effect, sets bool_29 when that trading day matches one of
                        // the four holiday dates. Session starts read the flag right after making
                        // the same call.
                        series_2[0] = GetSecondaryTradingDay(base.Times[1][0]);
                        // GetSecondaryMonthEnd maps the trading day to the last day of its month
                        // through GetLastDayOfMonth, so every bar of a month shares one key.
                        // Example: a trading day of Mar 14 gives a key of Mar 31, and so does Mar
                        // 2.
                        series_3[0] = GetSecondaryMonthEnd(base.Times[1][0]);
                        // Starting dateTime_8 at the first period's key treats that period as
                        // already rolled. The first later key then passes the newer-than test
                        // once, so the history shifts at the first real period change and not on
                        // this seed bar.
                        dateTime_8 = series_3[0];
                        // Window times start at MinDate, so no window crossing can be seen until
                        // the first session's real times are computed.
                        if (bool_38)
                        {
                            series_5[0] = Core.Globals.MinDate;
                            series_6[0] = Core.Globals.MinDate;
                        }
                        // The seed bar is neither active nor started. The start rule below needs a
                        // change of series_3, or series_8, which this code sets true only on a
                        // period change, so no accumulation begins before the first new period
                        // after this seed.
                        series_10[0] = false;
                        series_11[0] = false;
                        // bool_22 false tells the plot section that no current-period values exist
                        // yet, so the current-period plots stay cleared until a start.
                        bool_22 = false;
                        // series_17 is the anchor price subtracted from every price before the
                        // sums are built. The running mean is relative to it, and double_29 adds
                        // it back.
                        series_17[0] = base.Opens[1][0];
                        bool_41 = false;
                        // Reset marks the seed bar's slot of each running series as holding no
                        // value, the same state that bars before a period's start receive further
                        // down.
                        series_16.Reset();
                        series_18.Reset();
                        series_19.Reset();
                        series_20.Reset();
                        series_21.Reset();
                        series_22.Reset();
                        series_23.Reset();
                        series_24.Reset();
                        series_25.Reset();
                        // bool_21 is set last, after all seed values exist. From then on this path
                        // is entered only through the new-bar test below, which compares
                        // CurrentBars[1] with int_9.
                        bool_21 = true;
                    }
                    else if (base.CurrentBars[1] > int_9)
                    {
                        // int_9 is updated before any early return below, so a bar that halts the
                        // calculation is still counted as handled and is not processed a second
                        // time by a later call for the same series 1 bar.
                        int_9 = base.CurrentBars[1];
                        // Session fields are recomputed only on a session's first bar. Every other
                        // bar copies them from the bar before, so a comparison with index 1
                        // differs only at a boundary.
                        if (base.BarsArray[1].IsFirstBarOfSession)
                        {
                            // The trading day is recomputed only on a session's first bar. This
                            // call also refreshes bool_29 for the new day before the period key
                            // below is chosen, so the order of these two steps matters.
                            series_2[0] = GetSecondaryTradingDay(base.Times[1][0]);
                            // A session date on a Sunday halts the calculation unless isCrypto
                            // allows it. errorSundaySession is then shown on every later first tick.
                            if (series_2[0].DayOfWeek == DayOfWeek.Sunday && !isCrypto)
                            {
                                // bool_44 selects the Sunday message and bool_42 halts the
                                // calculation. This method never clears either flag, so within it
                                // the halt is permanent and every later call returns near the top.
                                bool_44 = true;
                                bool_42 = true;
                                // This return also skips the plot and alert sections, so the
                                // halting update writes no plot values and raises no alert.
                                return;
                            }
                            // series_4 is the session start. The window times below are folded
                            // into the 24 hours that follow it.
                            series_4[0] = dataSessionIterator1.ActualSessionBegin;
                            if (bool_29)
                            {
                                // With bool_29 the timestamp is moved three days ahead before
                                // GetSecondaryMonthEnd assigns the period. The period key can then change on a
                                // different session than with the raw time.
                                series_3[0] = GetSecondaryMonthEnd(base.Times[1][0].AddDays(3.0));
                            }
                            else
                            {
                                // Without bool_29 the bar's own time decides the period, so the
                                // key changes on the first session whose trading day falls in a
                                // new month.
                                series_3[0] = GetSecondaryMonthEnd(base.Times[1][0]);
                            }
                        }
                        else
                        {
                            series_2[0] = series_2[1];
                            series_4[0] = series_4[1];
                            series_3[0] = series_3[1];
                        }
                        // A change in series_3 marks the first bar of a new period. series_8 stays
                        // true only for the session on which that change happened.
                        if (series_3[0] != series_3[1])
                        {
                            series_8[0] = true;
                            // Accumulation stops and the started flag clears, so the new period
                            // shows no values until the start rule further down fires on this bar
                            // or a later one.
                            series_10[0] = false;
                            series_11[0] = false;
                            // Each new period gets a fresh anchor: the open of its first bar.
                            series_17[0] = base.Opens[1][0];
                            // dateTime_8 holds the last period already rolled into the history.
                            // Three code paths can detect the same change, and this test keeps the
                            // history from shifting more than once per period.
                            if (series_3[0] > dateTime_8)
                            {
                                // Shift the history one slot older. Index 1 is the period just
                                // ended, index bufferSize the oldest kept, and index 0 is never used.
                                // Both lists need at least bufferSize + 1 entries, and rangePeriod2 and rangePeriod3
                                // must not exceed bufferSize.
                                for (int i = bufferSize; i > 1; i--)
                                {
                                    // Copying from the highest slot down moves each entry one
                                    // place older without overwriting an entry not yet moved.
                                    // Example with bufferSize 3: slot 3 takes slot 2, then slot 2
                                    // takes slot 1, and slot 1 is then free for the period that
                                    // just ended. The entry that was in slot 3 is dropped.
                                    list_1[i] = list_1[i - 1];
                                    list_2[i] = list_2[i - 1];
                                }
                                // This snapshot must run before the accumulation below handles the
                                // new bar. At this point double_28, double_29 and the band values
                                // still hold the ended period's last results; afterwards they are
                                // overwritten.
                                list_1[1] = double_28;
                                // list_1 keeps each period's total volume and list_2 its average
                                // in matching slots, because the weighted means below need both
                                // values of the same period together.
                                list_2[1] = double_29;
                                // Fixed levels of the ended period: its average, its first upper
                                // and lower bands used as VAH and VAL, and its second and third
                                // bands. They stay constant through the whole new period.
                                double_44 = double_29;
                                // double_34 and double_35 are the bands at multiplier double_11,
                                // so the ended period's first upper and lower bands become its
                                // value area high and low.
                                double_45 = double_34;
                                double_46 = double_35;
                                // double_32 and double_37 are the bands at multiplier double_13,
                                // and double_33 and double_36 those at double_12, as the
                                // derived-level block further down computes them.
                                double_47 = double_32;
                                double_48 = double_33;
                                double_49 = double_36;
                                double_50 = double_37;
                                // The average exactly rangePeriod2 and exactly rangePeriod3 periods back. These
                                // are used when the mode is CurrentMonthVWAP.
                                double_53 = list_2[rangePeriod2];
                                // Slot 1 is the period that just ended, so slot rangePeriod2 is
                                // the period that many rolls back. Example: with rangePeriod2 set
                                // to 2, double_53 is the average of the period before the one that
                                // just ended.
                                double_56 = list_2[rangePeriod3];
                                // double_51 collects volume and double_52 volume times average
                                // over slots 1 to rangePeriod2. Their ratio, stored in double_54,
                                // is the volume-weighted mean of those periods' averages.
                                double_51 = 0.0;
                                double_52 = 0.0;
                                // Volume-weighted mean of the last rangePeriod2 period averages. Example:
                                // volumes 100 and 300 with averages 10 and 20 give (1000 + 6000) /
                                // 400 = 17.5.
                                for (int i = 1; i <= rangePeriod2; i++)
                                {
                                    double_51 += list_1[i];
                                    double_52 += list_1[i] * list_2[i];
                                }
                                // A second pair of sums does the same over slots 1 to rangePeriod3
                                // for double_57, so the two earlier-period levels can span
                                // different numbers of periods.
                                double_55 = 0.0;
                                prior3VolumePriceSum = 0.0;
                                for (int i = 1; i <= rangePeriod3; i++)
                                {
                                    double_55 += list_1[i];
                                    prior3VolumePriceSum += list_1[i] * list_2[i];
                                }
                                // If every summed slot holds zero volume, the double division
                                // yields NaN or an infinity instead of throwing, and that value is
                                // stored as the level.
                                double_54 = double_52 / double_51;
                                double_57 = prior3VolumePriceSum / double_55;
                                // These counters fall by one per new period. A plot group is shown
                                // only after its counter drops below zero, so each group first
                                // needs that many completed periods of history.
                                currentPeriodCountdown--;
                                priorPeriodCountdown--;
                                prior2VWAPCountdown--;
                                prior3VWAPCountdown--;
                                // dateTime_8 is updated last. Any other path that later sees this
                                // same key finds it not newer and skips the roll, so each period's
                                // volume and average enter the history once.
                                dateTime_8 = series_3[0];
                            }
                        }
                        else if (series_2[0] != series_2[1])
                        {
                            // A new session inside the same period. Without a time window the
                            // accumulation carries across the session break. With a window it
                            // pauses until the window start is crossed again.
                            series_8[0] = false;
                            if (!bool_38)
                            {
                                series_10[0] = series_10[1];
                            }
                            else
                            {
                                series_10[0] = false;
                            }
                            // series_11 and the anchor carry across the session break, so the
                            // period's average keeps the same offset base for the whole period.
                            series_11[0] = series_11[1];
                            series_17[0] = series_17[1];
                        }
                        else
                        {
                            // Same session and same period: every state flag and the anchor carry
                            // over unchanged.
                            series_8[0] = series_8[1];
                            series_10[0] = series_10[1];
                            series_11[0] = series_11[1];
                            series_17[0] = series_17[1];
                        }
                        // Window times are computed once per session and copied to the rest of its
                        // bars.
                        if (bool_38)
                        {
                            // series_2 differs from index 1 on any bar whose trading day changed,
                            // which includes a period's first bar, so the window is computed for
                            // every new session whether or not the period changed.
                            if (series_2[0] == series_2[1])
                            {
                                series_5[0] = series_5[1];
                                series_6[0] = series_6[1];
                            }
                            else
                            {
                                // With earlyOpen the window start moves two hours earlier on
                                // Mondays. A start under two hours wraps within the day, for
                                // example 01:00 becomes 23:00 rather than a negative time.
                                if (earlyOpen && series_2[0].DayOfWeek == DayOfWeek.Monday)
                                {
                                    // Example: a start of 08:30 on a Monday becomes 06:30. Only
                                    // starts of two hours or more can subtract without going below
                                    // midnight; shorter ones take the wrap in the other branch.
                                    if (timeSpan_4.TotalHours >= 2.0)
                                    {
                                        timeSpan_5 = timeSpan_4.Subtract(new TimeSpan(2, 0, 0));
                                    }
                                    else
                                    {
                                        timeSpan_5 = timeSpan_4.Add(new TimeSpan(22, 0, 0));
                                    }
                                }
                                else
                                {
                                    // On other days, or without earlyOpen, timeSpan_4 is used
                                    // unchanged. The window end below never gets the Monday shift,
                                    // so earlyOpen only widens the window at its start.
                                    timeSpan_5 = timeSpan_4;
                                }
                                // The window start is a time of day in sessionTimeZoneInfo on the
                                // session date, converted to timeZoneInfo_0.
                                series_5[0] = TimeZoneInfo.ConvertTime(series_2[0].Add(timeSpan_5), sessionTimeZoneInfo, timeZoneInfo_0);
                                // Fold the start into the half-open span from the session begin up
                                // to 24 hours later. Example: the session begins at 18:00 and the
                                // start converts to 09:30 on the same calendar day. That is before
                                // the session begin, so the start moves to 09:30 the next day.
                                if (series_5[0] >= series_4[0].AddHours(24.0))
                                {
                                    series_5[0] = series_5[0].AddHours(-24.0);
                                }
                                else if (series_5[0] < series_4[0])
                                {
                                    series_5[0] = series_5[0].AddHours(24.0);
                                }
                                // The end is folded into a span that excludes the session begin
                                // and includes the point 24 hours later. An end equal to the
                                // session begin therefore means the end of that session, not its
                                // start.
                                series_6[0] = TimeZoneInfo.ConvertTime(series_2[0].Add(sessionClose), sessionTimeZoneInfo, timeZoneInfo_0);
                                // Example: with the session beginning Monday 18:00 and an end
                                // converting to Tuesday 16:00, the end already lies in the span
                                // and stays. An end converting to Monday 16:00 is at or before the
                                // session begin, so it moves to Tuesday 16:00.
                                if (series_6[0] > series_4[0].AddHours(24.0))
                                {
                                    series_6[0] = series_6[0].AddHours(-24.0);
                                }
                                else if (series_6[0] <= series_4[0])
                                {
                                    series_6[0] = series_6[0].AddHours(24.0);
                                }
                                // A window whose end is not after its start can hold no bar, so
                                // the calculation halts and shows errorSessionMismatch.
                                if (series_6[0] <= series_5[0])
                                {
                                    // From here on every call returns near the top. Only first
                                    // ticks redraw errorSessionMismatch, and only while
                                    // errorDisplayed and bool_44 are both false.
                                    bool_46 = true;
                                    bool_42 = true;
                                    return;
                                }
                            }
                            // The start counts as crossed on the bar whose timestamp passes it
                            // while the previous bar's did not. With dataIsTimeBased, a bar stamped
                            // exactly at the start still counts as before it. Without dataIsTimeBased,
                            // that bar is the first one inside the window.
                            if (dataIsTimeBased && base.Times[1][0] > series_5[0] && base.Times[1][1] <= series_5[0])
                            {
                                // bool_41 is recomputed on every bar, so it is true only on the
                                // single bar that crosses the start.
                                bool_41 = true;
                            }
                            else if (!dataIsTimeBased && base.Times[1][0] >= series_5[0] && base.Times[1][1] < series_5[0])
                            {
                                bool_41 = true;
                            }
                            else
                            {
                                // Every bar that is not the crossing bar clears the flag, so only
                                // the crossing bar itself can start or restart accumulation.
                                bool_41 = false;
                            }
                            // Crossing the window end stops accumulation for this session. Values
                            // are held until the next window start.
                            if (dataIsTimeBased && base.Times[1][0] > series_6[0] && base.Times[1][1] <= series_6[0])
                            {
                                // Only the active flag is cleared. series_11 stays set, so the
                                // following bars take the hold branch and keep the last values
                                // until a later window start.
                                series_10[0] = false;
                            }
                            else if (!dataIsTimeBased && base.Times[1][0] >= series_6[0] && base.Times[1][1] < series_6[0])
                            {
                                series_10[0] = false;
                            }
                        }
                        // Start a fresh accumulation. Without a window this happens on a period's
                        // first bar. With a window it happens only when the start is crossed
                        // during the period's first session (series_8). If that first window is
                        // missed, nothing accumulates until the next period begins.
                        if ((!bool_38 && series_3[0] != series_3[1]) || (bool_38 && series_8[0] && bool_41))
                        {
                            // In this path only a period change clears series_11 again, so the
                            // period stays started through every later pause between windows.
                            series_11[0] = true;
                            // series_16 counts bars since the period's accumulation began.
                            series_16[0] = 1;
                            // Offsets from the anchor. Subtracting a nearby price keeps the
                            // squared terms small, so the later difference between mean square and
                            // squared mean loses less precision.
                            double_14 = base.Opens[1][0] - series_17[0];
                            double_15 = base.Highs[1][0] - series_17[0];
                            double_16 = base.Lows[1][0] - series_17[0];
                            closeOffset = base.Closes[1][0] - series_17[0];
                            // The bar's typical price is the mean of the high-low midpoint and the
                            // open-close midpoint, which equals (O + H + L + C) / 4. Example:
                            // offsets O 2, H 6, L 0, C 4 give midpoints 3 and 3 and a typical
                            // price of 3.
                            double_18 = 0.5 * (double_15 + double_16);
                            double_19 = 0.5 * (double_14 + closeOffset);
                            double_17 = 0.5 * (double_18 + double_19);
                            // On the starting bar the totals are simply this bar's volume and
                            // typical price.
                            series_18[0] = base.Volumes[1][0];
                            // On the starting bar no division is made, so even a bar with zero
                            // volume sets the mean to its own typical price.
                            series_19[0] = double_17;
                            // bandType decides which running sums are kept. Each case ends by
                            // writing series_25, the spread that scales every band further down.
                            switch (bandType)
                            {
                                case ltBandTypeVWAPM.Standard_Deviation:
                                    // Series not used by the chosen band type are cleared, so they
                                    // hold no stale values from another setting.
                                    series_20.Reset();
                                    series_22.Reset();
                                    series_23.Reset();
                                    series_24.Reset();
                                    // Volume times the mean square of eight points: open, high,
                                    // low and close once each, and each midpoint twice, giving
                                    // weights 1 + 1 + 1 + 1 + 2 + 2 = 8. Example: offsets 1, 3,
                                    // -1, 1 with both midpoints 1 give (1 + 9 + 1 + 1 + 2 + 2) / 8
                                    // = 2.
                                    series_21[0] = base.Volumes[1][0] * (double_14 * double_14 + double_15 * double_15 + double_16 * double_16 + closeOffset * closeOffset + 2.0 * double_19 * double_19 + 2.0 * double_18 * double_18) / 8.0;
                                    // Standard deviation is the root of mean square minus squared
                                    // mean. A total volume at or below 0.5 is treated as none and
                                    // gives 0, which avoids dividing by zero.
                                    series_25[0] = ((series_18[0] > 0.5) ? Math.Sqrt(series_21[0] / series_18[0] - series_19[0] * series_19[0]) : 0.0);
                                    break;
                                // The residual variant keeps series_20, the running mean of
                                // residuals, next to the same squared sum that the plain standard
                                // deviation uses.
                                case ltBandTypeVWAPM.Res_Standard_Deviation:
                                    series_22.Reset();
                                    series_23.Reset();
                                    series_24.Reset();
                                    // On the first bar the mean equals this bar's typical price,
                                    // so the residual is zero.
                                    residual = double_17 - series_19[0];
                                    series_20[0] = residual;
                                    series_21[0] = base.Volumes[1][0] * (double_14 * double_14 + double_15 * double_15 + double_16 * double_16 + closeOffset * closeOffset + 2.0 * double_19 * double_19 + 2.0 * double_18 * double_18) / 8.0;
                                    // The residual variant also removes the squared
                                    // volume-weighted mean of the residuals. A residual is a bar's
                                    // typical price minus the running average.
                                    series_25[0] = ((series_18[0] <= 0.5) ? 0.0 : Math.Sqrt(series_21[0] / series_18[0] - series_19[0] * series_19[0] - series_20[0] * series_20[0]));
                                    break;
                                // The mean absolute variant keeps only series_22; neither the
                                // squared sum nor the residual mean is needed, so both are
                                // cleared.
                                case ltBandTypeVWAPM.Res_Mean_Abs_Deviation:
                                    series_20.Reset();
                                    series_21.Reset();
                                    series_23.Reset();
                                    series_24.Reset();
                                    // Volume times the mean absolute distance of the eight
                                    // weighted points from the current average. The sum is divided
                                    // by total volume below.
                                    series_22[0] = base.Volumes[1][0] * (Math.Abs(double_14 - series_19[0]) + Math.Abs(double_15 - series_19[0]) + Math.Abs(double_16 - series_19[0]) + Math.Abs(closeOffset - series_19[0]) + 2.0 * Math.Abs(double_19 - series_19[0]) + 2.0 * Math.Abs(double_18 - series_19[0])) / 8.0;
                                    // Example: offsets O 2, H 6, L 0, C 4 give a mean of 3 and
                                    // distances 1, 3, 3, 1, with both midpoints at distance 0, so
                                    // (1 + 3 + 3 + 1) / 8 = 1. Multiplied by volume and then
                                    // divided by the same volume, the spread is 1.
                                    series_25[0] = ((series_18[0] > 0.5) ? (series_22[0] / series_18[0]) : 0.0);
                                    break;
                                // Quarter_Range keeps raw highs and lows rather than anchor
                                // offsets, since only their difference is used and the anchor
                                // would cancel out of it.
                                case ltBandTypeVWAPM.Quarter_Range:
                                    series_20.Reset();
                                    series_21.Reset();
                                    series_22.Reset();
                                    // The starting bar's own high and low open the range that
                                    // later bars widen.
                                    series_23[0] = base.Highs[1][0];
                                    series_24[0] = base.Lows[1][0];
                                    // A quarter of the period's range. Example: high 110 and low
                                    // 90 give 5.
                                    series_25[0] = 0.25 * (series_23[0] - series_24[0]);
                                    break;
                            }
                            // series_10 marks that accumulation is active. series_11 marks that
                            // the period has values to show.
                            series_10[0] = true;
                        }
                        else if (bool_38 && bool_41)
                        {
                            // A later window start in the same period: the sums continue from the
                            // previous bar instead of restarting.
                            series_16[0] = series_16[1] + 1;
                            // The previous bar's totals in double_20 and double_21 are the base;
                            // this bar's volume and typical price are added to them.
                            double_20 = series_18[1];
                            double_21 = series_19[1];
                            double_14 = base.Opens[1][0] - series_17[0];
                            double_15 = base.Highs[1][0] - series_17[0];
                            double_16 = base.Lows[1][0] - series_17[0];
                            closeOffset = base.Closes[1][0] - series_17[0];
                            double_18 = 0.5 * (double_15 + double_16);
                            double_19 = 0.5 * (double_14 + closeOffset);
                            double_17 = 0.5 * (double_18 + double_19);
                            series_18[0] = double_20 + base.Volumes[1][0];
                            // Running volume-weighted mean: (old volume × old mean + bar volume ×
                            // typical) / new volume. Example: 200 at 4 plus 100 at 7 gives 1500 /
                            // 300 = 5. A total at or below 0.5 falls back to the bar's own typical
                            // price.
                            series_19[0] = ((series_18[0] > 0.5) ? ((double_20 * double_21 + base.Volumes[1][0] * double_17) / series_18[0]) : double_17);
                            switch (bandType)
                            {
                                case ltBandTypeVWAPM.Standard_Deviation:
                                    series_20.Reset();
                                    series_22.Reset();
                                    series_23.Reset();
                                    series_24.Reset();
                                    // double_23 carries the squared sum from index 1, and this
                                    // bar's weighted eight-point mean square is added to it.
                                    double_23 = series_21[1];
                                    series_21[0] = double_23 + base.Volumes[1][0] * (double_14 * double_14 + double_15 * double_15 + double_16 * double_16 + closeOffset * closeOffset + 2.0 * double_19 * double_19 + 2.0 * double_18 * double_18) / 8.0;
                                    series_25[0] = ((series_18[0] > 0.5) ? Math.Sqrt(series_21[0] / series_18[0] - series_19[0] * series_19[0]) : 0.0);
                                    break;
                                case ltBandTypeVWAPM.Res_Standard_Deviation:
                                    series_22.Reset();
                                    series_23.Reset();
                                    series_24.Reset();
                                    double_22 = series_20[1];
                                    double_23 = series_21[1];
                                    // The residual uses the mean already updated with this bar, so
                                    // it is this bar's distance from the new average, not from the
                                    // old one.
                                    residual = double_17 - series_19[0];
                                    // The residual mean is updated with the same weighting as the
                                    // price mean above.
                                    series_20[0] = ((series_18[0] > 0.5) ? ((double_20 * double_22 + base.Volumes[1][0] * residual) / series_18[0]) : residual);
                                    series_21[0] = double_23 + base.Volumes[1][0] * (double_14 * double_14 + double_15 * double_15 + double_16 * double_16 + closeOffset * closeOffset + 2.0 * double_19 * double_19 + 2.0 * double_18 * double_18) / 8.0;
                                    series_25[0] = ((series_18[0] > 0.5) ? Math.Sqrt(series_21[0] / series_18[0] - series_19[0] * series_19[0] - series_20[0] * series_20[0]) : 0.0);
                                    break;
                                case ltBandTypeVWAPM.Res_Mean_Abs_Deviation:
                                    series_20.Reset();
                                    series_21.Reset();
                                    series_23.Reset();
                                    series_24.Reset();
                                    double_24 = series_22[1];
                                    // Each bar's absolute deviations use the average as it stood
                                    // on that bar. Terms added on earlier bars are not recomputed
                                    // when the average moves.
                                    series_22[0] = double_24 + base.Volumes[1][0] * (Math.Abs(double_14 - series_19[0]) + Math.Abs(double_15 - series_19[0]) + Math.Abs(double_16 - series_19[0]) + Math.Abs(closeOffset - series_19[0]) + 2.0 * Math.Abs(double_19 - series_19[0]) + 2.0 * Math.Abs(double_18 - series_19[0])) / 8.0;
                                    series_25[0] = ((series_18[0] > 0.5) ? (series_22[0] / series_18[0]) : 0.0);
                                    break;
                                case ltBandTypeVWAPM.Quarter_Range:
                                    series_20.Reset();
                                    series_21.Reset();
                                    series_22.Reset();
                                    // The high and low widen with each bar's extremes and never
                                    // narrow within a period.
                                    series_23[0] = Math.Max(series_23[1], base.Highs[1][0]);
                                    series_24[0] = Math.Min(series_24[1], base.Lows[1][0]);
                                    series_25[0] = 0.25 * (series_23[0] - series_24[0]);
                                    break;
                            }
                            // The crossing bar makes accumulation active again for this session,
                            // and the next bars take the active branch below until the window end
                            // clears the flag.
                            series_10[0] = true;
                        }
                        else if (series_10[0])
                        {
                            // While accumulation is active each bar is added on top of index 1
                            // with the same formulas as the window-restart branch; the two differ
                            // only in how they are entered.
                            series_16[0] = series_16[1] + 1;
                            double_20 = series_18[1];
                            double_21 = series_19[1];
                            double_14 = base.Opens[1][0] - series_17[0];
                            double_15 = base.Highs[1][0] - series_17[0];
                            double_16 = base.Lows[1][0] - series_17[0];
                            closeOffset = base.Closes[1][0] - series_17[0];
                            double_18 = 0.5 * (double_15 + double_16);
                            double_19 = 0.5 * (double_14 + closeOffset);
                            double_17 = 0.5 * (double_18 + double_19);
                            series_18[0] = double_20 + base.Volumes[1][0];
                            series_19[0] = ((series_18[0] <= 0.5) ? double_17 : ((double_20 * double_21 + base.Volumes[1][0] * double_17) / series_18[0]));
                            switch (bandType)
                            {
                                case ltBandTypeVWAPM.Standard_Deviation:
                                    series_20.Reset();
                                    series_22.Reset();
                                    series_23.Reset();
                                    series_24.Reset();
                                    double_23 = series_21[1];
                                    series_21[0] = double_23 + base.Volumes[1][0] * (double_14 * double_14 + double_15 * double_15 + double_16 * double_16 + closeOffset * closeOffset + 2.0 * double_19 * double_19 + 2.0 * double_18 * double_18) / 8.0;
                                    series_25[0] = ((series_18[0] > 0.5) ? Math.Sqrt(series_21[0] / series_18[0] - series_19[0] * series_19[0]) : 0.0);
                                    break;
                                case ltBandTypeVWAPM.Res_Standard_Deviation:
                                    series_22.Reset();
                                    series_23.Reset();
                                    series_24.Reset();
                                    double_22 = series_20[1];
                                    double_23 = series_21[1];
                                    residual = double_17 - series_19[0];
                                    series_20[0] = ((series_18[0] > 0.5) ? ((double_20 * double_22 + base.Volumes[1][0] * residual) / series_18[0]) : residual);
                                    series_21[0] = double_23 + base.Volumes[1][0] * (double_14 * double_14 + double_15 * double_15 + double_16 * double_16 + closeOffset * closeOffset + 2.0 * double_19 * double_19 + 2.0 * double_18 * double_18) / 8.0;
                                    series_25[0] = ((series_18[0] <= 0.5) ? 0.0 : Math.Sqrt(series_21[0] / series_18[0] - series_19[0] * series_19[0] - series_20[0] * series_20[0]));
                                    break;
                                case ltBandTypeVWAPM.Res_Mean_Abs_Deviation:
                                    series_20.Reset();
                                    series_21.Reset();
                                    series_23.Reset();
                                    series_24.Reset();
                                    double_24 = series_22[1];
                                    series_22[0] = double_24 + base.Volumes[1][0] * (Math.Abs(double_14 - series_19[0]) + Math.Abs(double_15 - series_19[0]) + Math.Abs(double_16 - series_19[0]) + Math.Abs(closeOffset - series_19[0]) + 2.0 * Math.Abs(double_19 - series_19[0]) + 2.0 * Math.Abs(double_18 - series_19[0])) / 8.0;
                                    series_25[0] = ((series_18[0] > 0.5) ? (series_22[0] / series_18[0]) : 0.0);
                                    break;
                                case ltBandTypeVWAPM.Quarter_Range:
                                    series_20.Reset();
                                    series_21.Reset();
                                    series_22.Reset();
                                    series_23[0] = Math.Max(series_23[1], base.Highs[1][0]);
                                    series_24[0] = Math.Min(series_24[1], base.Lows[1][0]);
                                    series_25[0] = 0.25 * (series_23[0] - series_24[0]);
                                    break;
                            }
                        }
                        else if (series_11[0])
                        {
                            // During a pause series_16 keeps counting, so it gives the number of
                            // bars since the accumulation began, paused bars included.
                            if (base.IsFirstTickOfBar)
                            {
                                series_16[0] = series_16[1] + 1;
                            }
                            // The held values keep the last accumulated average and spread in
                            // place, so the derived levels stay flat through the pause.
                            series_18[0] = series_18[1];
                            series_19[0] = series_19[1];
                            series_20[0] = series_20[1];
                            series_21[0] = series_21[1];
                            series_22[0] = series_22[1];
                            series_23[0] = series_23[1];
                            series_24[0] = series_24[1];
                            series_25[0] = series_25[1];
                        }
                        else
                        {
                            // Before the period's accumulation starts, its sums stay empty on
                            // every bar, and the derived levels below are not recomputed.
                            series_16.Reset();
                            series_18.Reset();
                            series_19.Reset();
                            series_21.Reset();
                            series_22.Reset();
                            series_23.Reset();
                            series_24.Reset();
                            series_25.Reset();
                        }
                        // Derived levels for the plots and alerts. Example: with multipliers 1, 2
                        // and 3 in double_11, double_12 and double_13, an average of 100 and a
                        // spread of 4, the bands are 104, 108, 112 above and 96, 92, 88 below.
                        if (series_11[0])
                        {
                            // double_28, the total volume, is the weight this period contributes
                            // when the history rolls into list_1.
                            double_28 = series_18[0];
                            double_29 = series_19[0] + series_17[0];
                            double_31 = series_25[0];
                            double_32 = double_29 + double_13 * double_31;
                            double_33 = double_29 + double_12 * double_31;
                            double_34 = double_29 + double_11 * double_31;
                            double_35 = double_29 - double_11 * double_31;
                            double_36 = double_29 - double_12 * double_31;
                            double_37 = double_29 - double_13 * double_31;
                            // Half bands are midpoints between neighbouring bands. With the
                            // example above they are 110, 106, 102, 98, 94 and 90.
                            double_38 = (double_32 + double_33) / 2.0;
                            double_39 = (double_33 + double_34) / 2.0;
                            double_40 = (double_34 + double_29) / 2.0;
                            double_41 = (double_29 + double_35) / 2.0;
                            double_42 = (double_35 + double_36) / 2.0;
                            double_43 = (double_36 + double_37) / 2.0;
                        }
                        // bool_22 passes the started state on to the plotting section below.
                        bool_22 = series_11[0];
                    }
                }
                else if (base.State == State.Realtime || isTickReplay == true)
                {
                    // The forming bar never holds accumulated values. They are written at index 1
                    // once that bar has closed.
                    series_16.Reset();
                    // Reset acts only on index 0, the forming bar. Values at index 1 and older are
                    // left for the closed-bar calculation below to read or overwrite.
                    series_18.Reset();
                    series_19.Reset();
                    series_20.Reset();
                    series_21.Reset();
                    series_22.Reset();
                    series_23.Reset();
                    series_24.Reset();
                    series_25.Reset();
                    if (!bool_21)
                    {
                        // Seeding for this path; series_8 also starts false here.
                        int_9 = base.CurrentBars[1];
                        series_2[0] = GetSecondaryTradingDay(base.Times[1][0]);
                        series_3[0] = GetSecondaryMonthEnd(base.Times[1][0]);
                        dateTime_8 = series_3[0];
                        if (bool_38)
                        {
                            series_5[0] = Core.Globals.MinDate;
                            series_6[0] = Core.Globals.MinDate;
                        }
                        series_8[0] = false;
                        series_10[0] = false;
                        series_11[0] = false;
                        bool_22 = false;
                        series_17[0] = base.Opens[1][0];
                        bool_41 = false;
                        // bool_19 is cleared on seeding. The two branches at the end of this path
                        // act only while it is true, and each clears it after one use.
                        bool_19 = false;
                        bool_21 = true;
                    }
                    else if (base.CurrentBars[1] > int_9)
                    {
                        // int_9 advances on the first call for a new series 1 bar, so the
                        // closed-bar work below runs once per bar rather than on every tick.
                        int_9 = base.CurrentBars[1];
                        // Session fields of the new forming bar are copied or recomputed first.
                        // The calculation for the bar that just closed follows them.
                        if (!base.BarsArray[1].IsFirstBarOfSession)
                        {
                            series_2[0] = series_2[1];
                            series_4[0] = series_4[1];
                            series_3[0] = series_3[1];
                        }
                        else
                        {
                            series_2[0] = GetSecondaryTradingDay(base.Times[1][0]);
                            if (series_2[0].DayOfWeek == DayOfWeek.Sunday && !isCrypto)
                            {
                                bool_44 = true;
                                bool_42 = true;
                                return;
                            }
                            series_4[0] = dataSessionIterator1.ActualSessionBegin;
                            if (bool_29)
                            {
                                series_3[0] = GetSecondaryMonthEnd(base.Times[1][0].AddDays(3.0));
                            }
                            else
                            {
                                series_3[0] = GetSecondaryMonthEnd(base.Times[1][0]);
                            }
                        }
                        // Here the period test compares the forming bar with the bar that just
                        // closed.
                        if (series_3[0] != series_3[1])
                        {
                            series_8[0] = true;
                            series_10[0] = false;
                            series_11[0] = false;
                            // The forming bar is the new period's first bar, so its open becomes
                            // the new anchor.
                            series_17[0] = base.Opens[1][0];
                            if (series_3[0] > dateTime_8)
                            {
                                for (int i = bufferSize; i > 1; i--)
                                {
                                    list_1[i] = list_1[i - 1];
                                    list_2[i] = list_2[i - 1];
                                }
                                // double_28 and double_29 hold the levels this path last computed.
                                // The closed-bar block below sits in the other branch, so it does
                                // not update them on a period-change call.
                                list_1[1] = double_28;
                                list_2[1] = double_29;
                                double_44 = double_29;
                                double_45 = double_34;
                                double_46 = double_35;
                                double_47 = double_32;
                                double_48 = double_33;
                                double_49 = double_36;
                                double_50 = double_37;
                                double_53 = list_2[rangePeriod2];
                                double_56 = list_2[rangePeriod3];
                                double_51 = 0.0;
                                double_52 = 0.0;
                                for (int i = 1; i <= rangePeriod2; i++)
                                {
                                    double_51 += list_1[i];
                                    double_52 += list_1[i] * list_2[i];
                                }
                                double_55 = 0.0;
                                prior3VolumePriceSum = 0.0;
                                for (int i = 1; i <= rangePeriod3; i++)
                                {
                                    double_55 += list_1[i];
                                    prior3VolumePriceSum += list_1[i] * list_2[i];
                                }
                                double_54 = double_52 / double_51;
                                double_57 = prior3VolumePriceSum / double_55;
                                currentPeriodCountdown--;
                                priorPeriodCountdown--;
                                prior2VWAPCountdown--;
                                prior3VWAPCountdown--;
                                dateTime_8 = series_3[0];
                            }
                            // In this path the window times are computed on a period change as
                            // well, because the branch for a new session alone is skipped then.
                            if (bool_38)
                            {
                                // The Monday shift and the folding into the session's 24 hours are
                                // the same as in the historical path, here computed on the
                                // period-change bar.
                                if (earlyOpen && series_2[0].DayOfWeek == DayOfWeek.Monday)
                                {
                                    if (timeSpan_4.TotalHours >= 2.0)
                                    {
                                        timeSpan_5 = timeSpan_4.Subtract(new TimeSpan(2, 0, 0));
                                    }
                                    else
                                    {
                                        timeSpan_5 = timeSpan_4.Add(new TimeSpan(22, 0, 0));
                                    }
                                }
                                else
                                {
                                    timeSpan_5 = timeSpan_4;
                                }
                                series_5[0] = TimeZoneInfo.ConvertTime(series_2[0].Add(timeSpan_5), sessionTimeZoneInfo, timeZoneInfo_0);
                                if (series_5[0] >= series_4[0].AddHours(24.0))
                                {
                                    series_5[0] = series_5[0].AddHours(-24.0);
                                }
                                else if (series_5[0] < series_4[0])
                                {
                                    series_5[0] = series_5[0].AddHours(24.0);
                                }
                                series_6[0] = TimeZoneInfo.ConvertTime(series_2[0].Add(sessionClose), sessionTimeZoneInfo, timeZoneInfo_0);
                                if (series_6[0] > series_4[0].AddHours(24.0))
                                {
                                    series_6[0] = series_6[0].AddHours(-24.0);
                                }
                                else if (series_6[0] <= series_4[0])
                                {
                                    series_6[0] = series_6[0].AddHours(24.0);
                                }
                                // An empty window halts the calculation in this path as well,
                                // before any closed-bar work runs on this call.
                                if (series_6[0] <= series_5[0])
                                {
                                    bool_46 = true;
                                    bool_42 = true;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // Carried first, so the closed-bar calculation below can still set
                            // series_11[0].
                            series_11[0] = series_11[1];
                            series_17[0] = series_17[1];
                            // series_10 is set further down from the closed bar, so this session
                            // test handles only series_8 and the window times.
                            if (series_2[0] != series_2[1])
                            {
                                series_8[0] = false;
                                if (bool_38)
                                {
                                    if (earlyOpen && series_2[0].DayOfWeek == DayOfWeek.Monday)
                                    {
                                        if (timeSpan_4.TotalHours >= 2.0)
                                        {
                                            timeSpan_5 = timeSpan_4.Subtract(new TimeSpan(2, 0, 0));
                                        }
                                        else
                                        {
                                            timeSpan_5 = timeSpan_4.Add(new TimeSpan(22, 0, 0));
                                        }
                                    }
                                    else
                                    {
                                        timeSpan_5 = timeSpan_4;
                                    }
                                    series_5[0] = TimeZoneInfo.ConvertTime(series_2[0].Add(timeSpan_5), sessionTimeZoneInfo, timeZoneInfo_0);
                                    if (series_5[0] >= series_4[0].AddHours(24.0))
                                    {
                                        series_5[0] = series_5[0].AddHours(-24.0);
                                    }
                                    else if (series_5[0] < series_4[0])
                                    {
                                        series_5[0] = series_5[0].AddHours(24.0);
                                    }
                                    series_6[0] = TimeZoneInfo.ConvertTime(series_2[0].Add(sessionClose), sessionTimeZoneInfo, timeZoneInfo_0);
                                    if (series_6[0] > series_4[0].AddHours(24.0))
                                    {
                                        series_6[0] = series_6[0].AddHours(-24.0);
                                    }
                                    else if (series_6[0] <= series_4[0])
                                    {
                                        series_6[0] = series_6[0].AddHours(24.0);
                                    }
                                    if (series_6[0] <= series_5[0])
                                    {
                                        bool_46 = true;
                                        bool_42 = true;
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                series_8[0] = series_8[1];
                                if (bool_38)
                                {
                                    series_5[0] = series_5[1];
                                    series_6[0] = series_6[1];
                                }
                            }
                            // Index 2 is read below, so at least three series 1 bars must exist.
                            if (bool_21 && int_9 > 1)
                            {
                                if (bool_38)
                                {
                                    // Boundary tests compare the closed bar (index 1) with its
                                    // predecessor (index 2), using the closed bar's own window
                                    // times.
                                    if (dataIsTimeBased && base.Times[1][1] > series_5[1] && base.Times[1][2] <= series_5[1])
                                    {
                                        bool_41 = true;
                                    }
                                    else if (!dataIsTimeBased && base.Times[1][1] >= series_5[1] && base.Times[1][2] < series_5[1])
                                    {
                                        bool_41 = true;
                                    }
                                    else
                                    {
                                        bool_41 = false;
                                    }
                                    if (dataIsTimeBased && base.Times[1][1] > series_6[1] && base.Times[1][2] <= series_6[1])
                                    {
                                        // The end crossing belongs to the closed bar, so its
                                        // active flag is cleared at index 1.
                                        series_10[1] = false;
                                    }
                                    else if (!dataIsTimeBased && base.Times[1][1] >= series_6[1] && base.Times[1][2] < series_6[1])
                                    {
                                        series_10[1] = false;
                                    }
                                }
                                // The same start rule as the historical path, applied to the
                                // closed bar.
                                if ((!bool_38 && series_3[1] != series_3[2]) || (bool_38 && series_8[1] && bool_41))
                                {
                                    series_11[0] = true;
                                    // series_11 is set on the forming bar so the started state
                                    // carries forward from there.
                                    series_16[1] = 1;
                                    // Prices come from the closed bar at index 1, offset by that
                                    // bar's anchor at the same index.
                                    double_14 = base.Opens[1][1] - series_17[1];
                                    double_15 = base.Highs[1][1] - series_17[1];
                                    double_16 = base.Lows[1][1] - series_17[1];
                                    closeOffset = base.Closes[1][1] - series_17[1];
                                    double_18 = 0.5 * (double_15 + double_16);
                                    double_19 = 0.5 * (double_14 + closeOffset);
                                    double_17 = 0.5 * (double_18 + double_19);
                                    // The first bar of an accumulation is written at index 1,
                                    // where the closed bar sits.
                                    series_18[1] = base.Volumes[1][1];
                                    series_19[1] = double_17;
                                    // The band formulas match the historical path with every index
                                    // raised by one: index 1 for the closed bar and index 2 for
                                    // its predecessor.
                                    switch (bandType)
                                    {
                                        case ltBandTypeVWAPM.Standard_Deviation:
                                            series_21[1] = base.Volumes[1][1] * (double_14 * double_14 + double_15 * double_15 + double_16 * double_16 + closeOffset * closeOffset + 2.0 * double_19 * double_19 + 2.0 * double_18 * double_18) / 8.0;
                                            series_25[1] = ((series_18[1] > 0.5) ? Math.Sqrt(series_21[1] / series_18[1] - series_19[1] * series_19[1]) : 0.0);
                                            break;
                                        case ltBandTypeVWAPM.Res_Standard_Deviation:
                                            residual = double_17 - series_19[1];
                                            series_20[1] = residual;
                                            series_21[1] = base.Volumes[1][1] * (double_14 * double_14 + double_15 * double_15 + double_16 * double_16 + closeOffset * closeOffset + 2.0 * double_19 * double_19 + 2.0 * double_18 * double_18) / 8.0;
                                            series_25[1] = ((series_18[1] > 0.5) ? Math.Sqrt(series_21[1] / series_18[1] - series_19[1] * series_19[1] - series_20[1] * series_20[1]) : 0.0);
                                            break;
                                        case ltBandTypeVWAPM.Res_Mean_Abs_Deviation:
                                            series_22[1] = base.Volumes[1][1] * (Math.Abs(double_14 - series_19[1]) + Math.Abs(double_15 - series_19[1]) + Math.Abs(double_16 - series_19[1]) + Math.Abs(closeOffset - series_19[1]) + 2.0 * Math.Abs(double_19 - series_19[1]) + 2.0 * Math.Abs(double_18 - series_19[1])) / 8.0;
                                            series_25[1] = ((series_18[1] > 0.5) ? (series_22[1] / series_18[1]) : 0.0);
                                            break;
                                        case ltBandTypeVWAPM.Quarter_Range:
                                            series_23[1] = base.Highs[1][1];
                                            series_24[1] = base.Lows[1][1];
                                            series_25[1] = 0.25 * (series_23[1] - series_24[1]);
                                            break;
                                    }
                                    // The closed bar is marked active at index 1. The flag is
                                    // copied to the forming bar once the closed-bar work is done.
                                    series_10[1] = true;
                                }
                                else if (bool_38 && bool_41)
                                {
                                    // A restart continues the totals from the bar before the
                                    // closed one, at index 2.
                                    series_16[1] = series_16[2] + 1;
                                    double_20 = series_18[2];
                                    double_21 = series_19[2];
                                    double_14 = base.Opens[1][1] - series_17[1];
                                    double_15 = base.Highs[1][1] - series_17[1];
                                    double_16 = base.Lows[1][1] - series_17[1];
                                    closeOffset = base.Closes[1][1] - series_17[1];
                                    double_18 = 0.5 * (double_15 + double_16);
                                    double_19 = 0.5 * (double_14 + closeOffset);
                                    double_17 = 0.5 * (double_18 + double_19);
                                    series_18[1] = double_20 + base.Volumes[1][1];
                                    series_19[1] = ((series_18[1] > 0.5) ? ((double_20 * double_21 + base.Volumes[1][1] * double_17) / series_18[1]) : double_17);
                                    switch (bandType)
                                    {
                                        case ltBandTypeVWAPM.Standard_Deviation:
                                            double_23 = series_21[2];
                                            series_21[1] = double_23 + base.Volumes[1][1] * (double_14 * double_14 + double_15 * double_15 + double_16 * double_16 + closeOffset * closeOffset + 2.0 * double_19 * double_19 + 2.0 * double_18 * double_18) / 8.0;
                                            series_25[1] = ((series_18[1] <= 0.5) ? 0.0 : Math.Sqrt(series_21[1] / series_18[1] - series_19[1] * series_19[1]));
                                            break;
                                        case ltBandTypeVWAPM.Res_Standard_Deviation:
                                            double_22 = series_20[2];
                                            double_23 = series_21[2];
                                            residual = double_17 - series_19[1];
                                            series_20[1] = ((series_18[1] > 0.5) ? ((double_20 * double_22 + base.Volumes[1][1] * residual) / series_18[1]) : residual);
                                            series_21[1] = double_23 + base.Volumes[1][1] * (double_14 * double_14 + double_15 * double_15 + double_16 * double_16 + closeOffset * closeOffset + 2.0 * double_19 * double_19 + 2.0 * double_18 * double_18) / 8.0;
                                            series_25[1] = ((series_18[1] <= 0.5) ? 0.0 : Math.Sqrt(series_21[1] / series_18[1] - series_19[1] * series_19[1] - series_20[1] * series_20[1]));
                                            break;
                                        case ltBandTypeVWAPM.Res_Mean_Abs_Deviation:
                                            double_24 = series_22[2];
                                            series_22[1] = double_24 + base.Volumes[1][1] * (Math.Abs(double_14 - series_19[1]) + Math.Abs(double_15 - series_19[1]) + Math.Abs(double_16 - series_19[1]) + Math.Abs(closeOffset - series_19[1]) + 2.0 * Math.Abs(double_19 - series_19[1]) + 2.0 * Math.Abs(double_18 - series_19[1])) / 8.0;
                                            series_25[1] = ((series_18[1] > 0.5) ? (series_22[1] / series_18[1]) : 0.0);
                                            break;
                                        case ltBandTypeVWAPM.Quarter_Range:
                                            series_23[1] = Math.Max(series_23[2], base.Highs[1][1]);
                                            series_24[1] = Math.Min(series_24[2], base.Lows[1][1]);
                                            series_25[1] = 0.25 * (series_23[1] - series_24[1]);
                                            break;
                                    }
                                    series_10[1] = true;
                                }
                                else if (series_10[1])
                                {
                                    // Active accumulation extends the closed bar's totals from
                                    // index 2, one series 1 bar per call that passes the new-bar
                                    // test.
                                    series_16[1] = series_16[2] + 1;
                                    double_20 = series_18[2];
                                    double_21 = series_19[2];
                                    double_14 = base.Opens[1][1] - series_17[1];
                                    double_15 = base.Highs[1][1] - series_17[1];
                                    double_16 = base.Lows[1][1] - series_17[1];
                                    closeOffset = base.Closes[1][1] - series_17[1];
                                    double_18 = 0.5 * (double_15 + double_16);
                                    double_19 = 0.5 * (double_14 + closeOffset);
                                    double_17 = 0.5 * (double_18 + double_19);
                                    series_18[1] = double_20 + base.Volumes[1][1];
                                    series_19[1] = ((series_18[1] > 0.5) ? ((double_20 * double_21 + base.Volumes[1][1] * double_17) / series_18[1]) : double_17);
                                    switch (bandType)
                                    {
                                        case ltBandTypeVWAPM.Standard_Deviation:
                                            double_23 = series_21[2];
                                            series_21[1] = double_23 + base.Volumes[1][1] * (double_14 * double_14 + double_15 * double_15 + double_16 * double_16 + closeOffset * closeOffset + 2.0 * double_19 * double_19 + 2.0 * double_18 * double_18) / 8.0;
                                            series_25[1] = ((series_18[1] <= 0.5) ? 0.0 : Math.Sqrt(series_21[1] / series_18[1] - series_19[1] * series_19[1]));
                                            break;
                                        case ltBandTypeVWAPM.Res_Standard_Deviation:
                                            double_22 = series_20[2];
                                            double_23 = series_21[2];
                                            residual = double_17 - series_19[1];
                                            series_20[1] = ((series_18[1] <= 0.5) ? residual : ((double_20 * double_22 + base.Volumes[1][1] * residual) / series_18[1]));
                                            series_21[1] = double_23 + base.Volumes[1][1] * (double_14 * double_14 + double_15 * double_15 + double_16 * double_16 + closeOffset * closeOffset + 2.0 * double_19 * double_19 + 2.0 * double_18 * double_18) / 8.0;
                                            series_25[1] = ((series_18[1] > 0.5) ? Math.Sqrt(series_21[1] / series_18[1] - series_19[1] * series_19[1] - series_20[1] * series_20[1]) : 0.0);
                                            break;
                                        case ltBandTypeVWAPM.Res_Mean_Abs_Deviation:
                                            double_24 = series_22[2];
                                            series_22[1] = double_24 + base.Volumes[1][1] * (Math.Abs(double_14 - series_19[1]) + Math.Abs(double_15 - series_19[1]) + Math.Abs(double_16 - series_19[1]) + Math.Abs(closeOffset - series_19[1]) + 2.0 * Math.Abs(double_19 - series_19[1]) + 2.0 * Math.Abs(double_18 - series_19[1])) / 8.0;
                                            series_25[1] = ((series_18[1] > 0.5) ? (series_22[1] / series_18[1]) : 0.0);
                                            break;
                                        case ltBandTypeVWAPM.Quarter_Range:
                                            series_23[1] = Math.Max(series_23[2], base.Highs[1][1]);
                                            series_24[1] = Math.Min(series_24[2], base.Lows[1][1]);
                                            series_25[1] = 0.25 * (series_23[1] - series_24[1]);
                                            break;
                                    }
                                }
                                else if (series_11[0])
                                {
                                    // Paused between windows: the closed bar takes its
                                    // predecessor's values.
                                    series_16[1] = series_16[2] + 1;
                                    series_18[1] = series_18[2];
                                    series_19[1] = series_19[2];
                                    series_20[1] = series_20[2];
                                    series_21[1] = series_21[2];
                                    series_22[1] = series_22[2];
                                    series_23[1] = series_23[2];
                                    series_24[1] = series_24[2];
                                    series_25[1] = series_25[2];
                                }
                                // Levels come from the closed bar. In real time they therefore
                                // trail the newest series 1 bar by one bar.
                                if (series_10[1])
                                {
                                    // The levels use the closed bar's totals and anchor, both read
                                    // at index 1.
                                    double_28 = series_18[1];
                                    double_29 = series_19[1] + series_17[1];
                                    double_31 = series_25[1];
                                    double_32 = double_29 + double_13 * double_31;
                                    double_33 = double_29 + double_12 * double_31;
                                    double_34 = double_29 + double_11 * double_31;
                                    double_35 = double_29 - double_11 * double_31;
                                    double_36 = double_29 - double_12 * double_31;
                                    double_37 = double_29 - double_13 * double_31;
                                    double_38 = (double_32 + double_33) / 2.0;
                                    double_39 = (double_33 + double_34) / 2.0;
                                    double_40 = (double_34 + double_29) / 2.0;
                                    double_41 = (double_29 + double_35) / 2.0;
                                    double_42 = (double_35 + double_36) / 2.0;
                                    double_43 = (double_36 + double_37) / 2.0;
                                }
                                // Carry the active flag, possibly just set or cleared on the
                                // closed bar, to the forming bar.
                                series_10[0] = series_10[1];
                                // bool_22 reports the forming bar's started flag to the plot
                                // section for this call.
                                bool_22 = series_11[0];
                            }
                        }
                    }
                    else if (bool_19 && series_16[0] == 1)
                    {
                        // With bool_19 set, a forming bar whose counter reads 1 has its started
                        // flag cleared, and bool_19 is consumed in the same step.
                        series_11[0] = false;
                        bool_19 = false;
                    }
                    else if (bool_19)
                    {
                        // Otherwise, with bool_19 set, the levels are recomputed once from the
                        // closed bar at index 1 and bool_19 is cleared, so later ticks skip this
                        // work.
                        bool_22 = series_11[0];
                        double_28 = series_18[1];
                        double_29 = series_19[1] + series_17[1];
                        double_31 = series_25[1];
                        double_32 = double_29 + double_13 * double_31;
                        double_33 = double_29 + double_12 * double_31;
                        double_34 = double_29 + double_11 * double_31;
                        double_35 = double_29 - double_11 * double_31;
                        double_36 = double_29 - double_12 * double_31;
                        double_37 = double_29 - double_13 * double_31;
                        double_38 = (double_32 + double_33) / 2.0;
                        double_39 = (double_33 + double_34) / 2.0;
                        double_40 = (double_34 + double_29) / 2.0;
                        double_41 = (double_29 + double_35) / 2.0;
                        double_42 = (double_35 + double_36) / 2.0;
                        double_43 = (double_36 + double_37) / 2.0;
                        bool_19 = false;
                    }
                }
            }
            else if (base.CurrentBars[0] != 0)
            {
                // Values in this path are computed on every call. This first-tick block only
                // settles the period, session and window fields for the bar.
                if (base.IsFirstTickOfBar)
                {
                    // Period and session fields change only on a bar's first tick.
                    if (!base.BarsArray[0].IsFirstBarOfSession)
                    {
                        series_2[0] = series_2[1];
                        series_4[0] = series_4[1];
                        series_3[0] = series_3[1];
                    }
                    else
                    {
                        // The chart series uses the secondary helpers, so dataSessionIterator1,
                        // dataIsTimeBased and bool_29 serve this path as well.
                        series_2[0] = GetSecondaryTradingDay(base.Times[0][0]);
                        if (series_2[0].DayOfWeek == DayOfWeek.Sunday && !isCrypto)
                        {
                            bool_44 = true;
                            bool_42 = true;
                            return;
                        }
                        series_4[0] = dataSessionIterator1.ActualSessionBegin;
                        if (bool_29)
                        {
                            series_3[0] = GetSecondaryMonthEnd(base.Times[0][0].AddDays(3.0));
                        }
                        else
                        {
                            series_3[0] = GetSecondaryMonthEnd(base.Times[0][0]);
                        }
                    }
                    if (series_3[0] != series_3[1])
                    {
                        // Same rollover as the secondary path, using the chart series' open as the
                        // new anchor.
                        series_8[0] = true;
                        series_10[0] = false;
                        series_11[0] = false;
                        series_17[0] = base.Opens[0][0];
                        if (series_3[0] > dateTime_8)
                        {
                            for (int i = bufferSize; i > 1; i--)
                            {
                                list_1[i] = list_1[i - 1];
                                list_2[i] = list_2[i - 1];
                            }
                            // The snapshot takes the last levels computed before this bar; the
                            // tick updates further down overwrite them later in this same call.
                            list_1[1] = double_28;
                            list_2[1] = double_29;
                            double_44 = double_29;
                            double_45 = double_34;
                            double_46 = double_35;
                            double_47 = double_32;
                            double_48 = double_33;
                            double_49 = double_36;
                            double_50 = double_37;
                            double_53 = list_2[rangePeriod2];
                            double_56 = list_2[rangePeriod3];
                            double_51 = 0.0;
                            double_52 = 0.0;
                            for (int i = 1; i <= rangePeriod2; i++)
                            {
                                double_51 += list_1[i];
                                double_52 += list_1[i] * list_2[i];
                            }
                            double_55 = 0.0;
                            prior3VolumePriceSum = 0.0;
                            for (int i = 1; i <= rangePeriod3; i++)
                            {
                                double_55 += list_1[i];
                                prior3VolumePriceSum += list_1[i] * list_2[i];
                            }
                            double_54 = double_52 / double_51;
                            double_57 = prior3VolumePriceSum / double_55;
                            currentPeriodCountdown--;
                            priorPeriodCountdown--;
                            prior2VWAPCountdown--;
                            prior3VWAPCountdown--;
                            dateTime_8 = series_3[0];
                        }
                    }
                    else if (!(series_2[0] != series_2[1]))
                    {
                        // Same trading day as the previous bar: flags and anchor carry over. A new
                        // session in the same period takes the branch after this one.
                        series_8[0] = series_8[1];
                        series_10[0] = series_10[1];
                        series_11[0] = series_11[1];
                        series_17[0] = series_17[1];
                    }
                    else
                    {
                        series_8[0] = false;
                        if (bool_38)
                        {
                            series_10[0] = false;
                        }
                        else
                        {
                            series_10[0] = series_10[1];
                        }
                        series_11[0] = series_11[1];
                        series_17[0] = series_17[1];
                    }
                    if (bool_38)
                    {
                        if (series_2[0] != series_2[1])
                        {
                            if (earlyOpen && series_2[0].DayOfWeek == DayOfWeek.Monday)
                            {
                                if (timeSpan_4.TotalHours >= 2.0)
                                {
                                    timeSpan_5 = timeSpan_4.Subtract(new TimeSpan(2, 0, 0));
                                }
                                else
                                {
                                    timeSpan_5 = timeSpan_4.Add(new TimeSpan(22, 0, 0));
                                }
                            }
                            else
                            {
                                timeSpan_5 = timeSpan_4;
                            }
                            series_5[0] = TimeZoneInfo.ConvertTime(series_2[0].Add(timeSpan_5), sessionTimeZoneInfo, timeZoneInfo_0);
                            if (series_5[0] >= series_4[0].AddHours(24.0))
                            {
                                series_5[0] = series_5[0].AddHours(-24.0);
                            }
                            else if (series_5[0] < series_4[0])
                            {
                                series_5[0] = series_5[0].AddHours(24.0);
                            }
                            series_6[0] = TimeZoneInfo.ConvertTime(series_2[0].Add(sessionClose), sessionTimeZoneInfo, timeZoneInfo_0);
                            if (series_6[0] > series_4[0].AddHours(24.0))
                            {
                                series_6[0] = series_6[0].AddHours(-24.0);
                            }
                            else if (series_6[0] <= series_4[0])
                            {
                                series_6[0] = series_6[0].AddHours(24.0);
                            }
                            if (series_6[0] <= series_5[0])
                            {
                                bool_46 = true;
                                bool_42 = true;
                                return;
                            }
                        }
                        else
                        {
                            series_5[0] = series_5[1];
                            series_6[0] = series_6[1];
                        }
                    }
                }
                // In this path the boundary tests run on every tick, comparing the forming bar's
                // time with the previous bar's time.
                if (bool_38)
                {
                    // With the test run on every tick, bool_41 can be true on several ticks of the
                    // crossing bar. The branches below check the first-tick flag or series_10 so
                    // that those later ticks do not reset the counter or recapture the base.
                    if (dataIsTimeBased && base.Times[0][0] > series_5[0] && base.Times[0][1] <= series_5[0])
                    {
                        bool_41 = true;
                    }
                    else if (!dataIsTimeBased && base.Times[0][0] >= series_5[0] && base.Times[0][1] < series_5[0])
                    {
                        bool_41 = true;
                    }
                    else
                    {
                        bool_41 = false;
                    }
                    if (dataIsTimeBased && base.Times[0][0] > series_6[0] && base.Times[0][1] <= series_6[0])
                    {
                        // Once the end clears series_10 on a tick, later ticks of this bar no
                        // longer enter the active branch; if the period has started they take the
                        // hold branch instead.
                        series_10[0] = false;
                    }
                    else if (!dataIsTimeBased && base.Times[0][0] >= series_6[0] && base.Times[0][1] < series_6[0])
                    {
                        series_10[0] = false;
                    }
                }
                if ((!bool_38 && series_3[0] != series_3[1]) || (bool_38 && series_8[0] && bool_41))
                {
                    // On later ticks of the starting bar series_10 is already true, so the counter
                    // is not reset again.
                    if (base.IsFirstTickOfBar || !series_10[0])
                    {
                        series_11[0] = true;
                        series_16[0] = 1;
                    }
                    // A fresh start uses only this bar, so each tick recomputes from the bar's
                    // current open, high, low, close and volume.
                    double_14 = base.Opens[0][0] - series_17[0];
                    double_15 = base.Highs[0][0] - series_17[0];
                    double_16 = base.Lows[0][0] - series_17[0];
                    closeOffset = base.Closes[0][0] - series_17[0];
                    double_18 = 0.5 * (double_15 + double_16);
                    double_19 = 0.5 * (double_14 + closeOffset);
                    double_17 = 0.5 * (double_18 + double_19);
                    // This is the forming bar's volume so far, so the start values change with
                    // each tick until the bar closes.
                    series_18[0] = base.Volumes[0][0];
                    series_19[0] = double_17;
                    switch (bandType)
                    {
                        case ltBandTypeVWAPM.Standard_Deviation:
                            // Resets run once per bar. A later tick must not clear values that the
                            // first tick wrote.
                            if (base.IsFirstTickOfBar)
                            {
                                series_20.Reset();
                                series_22.Reset();
                                series_23.Reset();
                                series_24.Reset();
                            }
                            series_21[0] = base.Volumes[0][0] * (double_14 * double_14 + double_15 * double_15 + double_16 * double_16 + closeOffset * closeOffset + 2.0 * double_19 * double_19 + 2.0 * double_18 * double_18) / 8.0;
                            series_25[0] = ((series_18[0] <= 0.5) ? 0.0 : Math.Sqrt(series_21[0] / series_18[0] - series_19[0] * series_19[0]));
                            break;
                        case ltBandTypeVWAPM.Res_Standard_Deviation:
                            if (base.IsFirstTickOfBar)
                            {
                                series_22.Reset();
                                series_23.Reset();
                                series_24.Reset();
                            }
                            residual = double_17 - series_19[0];
                            series_20[0] = residual;
                            series_21[0] = base.Volumes[0][0] * (double_14 * double_14 + double_15 * double_15 + double_16 * double_16 + closeOffset * closeOffset + 2.0 * double_19 * double_19 + 2.0 * double_18 * double_18) / 8.0;
                            series_25[0] = ((series_18[0] > 0.5) ? Math.Sqrt(series_21[0] / series_18[0] - series_19[0] * series_19[0] - series_20[0] * series_20[0]) : 0.0);
                            break;
                        case ltBandTypeVWAPM.Res_Mean_Abs_Deviation:
                            if (base.IsFirstTickOfBar)
                            {
                                series_20.Reset();
                                series_21.Reset();
                                series_23.Reset();
                                series_24.Reset();
                            }
                            series_22[0] = base.Volumes[0][0] * (Math.Abs(double_14 - series_19[0]) + Math.Abs(double_15 - series_19[0]) + Math.Abs(double_16 - series_19[0]) + Math.Abs(closeOffset - series_19[0]) + 2.0 * Math.Abs(double_19 - series_19[0]) + 2.0 * Math.Abs(double_18 - series_19[0])) / 8.0;
                            series_25[0] = ((series_18[0] <= 0.5) ? 0.0 : (series_22[0] / series_18[0]));
                            break;
                        case ltBandTypeVWAPM.Quarter_Range:
                            if (base.IsFirstTickOfBar)
                            {
                                series_20.Reset();
                                series_21.Reset();
                                series_22.Reset();
                            }
                            // These are the forming bar's high and low so far, rewritten on each
                            // tick.
                            series_23[0] = base.Highs[0][0];
                            series_24[0] = base.Lows[0][0];
                            series_25[0] = 0.25 * (series_23[0] - series_24[0]);
                            break;
                    }
                    series_10[0] = true;
                }
                else if (bool_38 && bool_41)
                {
                    // The base totals double_20 and double_21 are captured only while series_10 is
                    // still false on this tick. Later ticks, with series_10 set, reuse that
                    // capture.
                    if (!series_10[0])
                    {
                        series_16[0] = series_16[1] + 1;
                        double_20 = series_18[1];
                        double_21 = series_19[1];
                    }
                    double_14 = base.Opens[0][0] - series_17[0];
                    double_15 = base.Highs[0][0] - series_17[0];
                    double_16 = base.Lows[0][0] - series_17[0];
                    closeOffset = base.Closes[0][0] - series_17[0];
                    double_18 = 0.5 * (double_15 + double_16);
                    double_19 = 0.5 * (double_14 + closeOffset);
                    double_17 = 0.5 * (double_18 + double_19);
                    // series_18[0] is rebuilt from the captured base on each tick, so a tick
                    // replaces the previous tick's contribution instead of adding to it.
                    series_18[0] = double_20 + base.Volumes[0][0];
                    series_19[0] = ((series_18[0] <= 0.5) ? double_17 : ((double_20 * double_21 + base.Volumes[0][0] * double_17) / series_18[0]));
                    switch (bandType)
                    {
                        case ltBandTypeVWAPM.Standard_Deviation:
                            // The previous bar's totals are captured on the first tick and reused
                            // on every later tick. Each tick rebuilds this bar's contribution
                            // rather than adding it again.
                            if (base.IsFirstTickOfBar)
                            {
                                series_20.Reset();
                                series_22.Reset();
                                series_23.Reset();
                                series_24.Reset();
                                double_23 = series_21[1];
                            }
                            series_21[0] = double_23 + base.Volumes[0][0] * (double_14 * double_14 + double_15 * double_15 + double_16 * double_16 + closeOffset * closeOffset + 2.0 * double_19 * double_19 + 2.0 * double_18 * double_18) / 8.0;
                            series_25[0] = ((series_18[0] > 0.5) ? Math.Sqrt(series_21[0] / series_18[0] - series_19[0] * series_19[0]) : 0.0);
                            break;
                        case ltBandTypeVWAPM.Res_Standard_Deviation:
                            if (base.IsFirstTickOfBar)
                            {
                                series_22.Reset();
                                series_23.Reset();
                                series_24.Reset();
                                double_22 = series_20[1];
                                double_23 = series_21[1];
                            }
                            residual = double_17 - series_19[0];
                            // Example: a base of volume 200 with residual mean 0.5, and a bar of
                            // volume 100 with residual 2, give (100 + 200) / 300 = 1.
                            series_20[0] = ((series_18[0] <= 0.5) ? residual : ((double_20 * double_22 + base.Volumes[0][0] * residual) / series_18[0]));
                            series_21[0] = double_23 + base.Volumes[0][0] * (double_14 * double_14 + double_15 * double_15 + double_16 * double_16 + closeOffset * closeOffset + 2.0 * double_19 * double_19 + 2.0 * double_18 * double_18) / 8.0;
                            series_25[0] = ((series_18[0] <= 0.5) ? 0.0 : Math.Sqrt(series_21[0] / series_18[0] - series_19[0] * series_19[0] - series_20[0] * series_20[0]));
                            break;
                        case ltBandTypeVWAPM.Res_Mean_Abs_Deviation:
                            if (base.IsFirstTickOfBar)
                            {
                                series_20.Reset();
                                series_21.Reset();
                                series_23.Reset();
                                series_24.Reset();
                                double_24 = series_22[1];
                            }
                            series_22[0] = double_24 + base.Volumes[0][0] * (Math.Abs(double_14 - series_19[0]) + Math.Abs(double_15 - series_19[0]) + Math.Abs(double_16 - series_19[0]) + Math.Abs(closeOffset - series_19[0]) + 2.0 * Math.Abs(double_19 - series_19[0]) + 2.0 * Math.Abs(double_18 - series_19[0])) / 8.0;
                            series_25[0] = ((series_18[0] > 0.5) ? (series_22[0] / series_18[0]) : 0.0);
                            break;
                        case ltBandTypeVWAPM.Quarter_Range:
                            if (base.IsFirstTickOfBar)
                            {
                                series_20.Reset();
                                series_21.Reset();
                                series_22.Reset();
                                // The previous bar's extremes are kept in double_25 and double_26,
                                // so each tick widens from them rather than from a value an
                                // earlier tick of this bar already widened.
                                double_25 = series_23[1];
                                double_26 = series_24[1];
                            }
                            series_23[0] = Math.Max(double_25, base.Highs[0][0]);
                            series_24[0] = Math.Min(double_26, base.Lows[0][0]);
                            series_25[0] = 0.25 * (series_23[0] - series_24[0]);
                            break;
                    }
                    series_10[0] = true;
                }
                else if (series_10[0])
                {
                    // The same first-tick capture as above, for a bar that continues an active
                    // accumulation.
                    if (base.IsFirstTickOfBar)
                    {
                        series_16[0] = series_16[1] + 1;
                        double_20 = series_18[1];
                        double_21 = series_19[1];
                    }
                    double_14 = base.Opens[0][0] - series_17[0];
                    double_15 = base.Highs[0][0] - series_17[0];
                    double_16 = base.Lows[0][0] - series_17[0];
                    closeOffset = base.Closes[0][0] - series_17[0];
                    double_18 = 0.5 * (double_15 + double_16);
                    double_19 = 0.5 * (double_14 + closeOffset);
                    double_17 = 0.5 * (double_18 + double_19);
                    // Example: a base of 500 and a bar whose volume has reached 120 on this tick
                    // give 620; a later tick at 150 gives 650, not 770.
                    series_18[0] = double_20 + base.Volumes[0][0];
                    series_19[0] = ((series_18[0] > 0.5) ? ((double_20 * double_21 + base.Volumes[0][0] * double_17) / series_18[0]) : double_17);
                    switch (bandType)
                    {
                        case ltBandTypeVWAPM.Standard_Deviation:
                            if (base.IsFirstTickOfBar)
                            {
                                series_20.Reset();
                                series_22.Reset();
                                series_23.Reset();
                                series_24.Reset();
                                double_23 = series_21[1];
                            }
                            series_21[0] = double_23 + base.Volumes[0][0] * (double_14 * double_14 + double_15 * double_15 + double_16 * double_16 + closeOffset * closeOffset + 2.0 * double_19 * double_19 + 2.0 * double_18 * double_18) / 8.0;
                            series_25[0] = ((series_18[0] > 0.5) ? Math.Sqrt(series_21[0] / series_18[0] - series_19[0] * series_19[0]) : 0.0);
                            break;
                        case ltBandTypeVWAPM.Res_Standard_Deviation:
                            if (base.IsFirstTickOfBar)
                            {
                                series_22.Reset();
                                series_23.Reset();
                                series_24.Reset();
                                double_22 = series_20[1];
                                double_23 = series_21[1];
                            }
                            residual = double_17 - series_19[0];
                            series_20[0] = ((series_18[0] <= 0.5) ? residual : ((double_20 * double_22 + base.Volumes[0][0] * residual) / series_18[0]));
                            series_21[0] = double_23 + base.Volumes[0][0] * (double_14 * double_14 + double_15 * double_15 + double_16 * double_16 + closeOffset * closeOffset + 2.0 * double_19 * double_19 + 2.0 * double_18 * double_18) / 8.0;
                            series_25[0] = ((series_18[0] <= 0.5) ? 0.0 : Math.Sqrt(series_21[0] / series_18[0] - series_19[0] * series_19[0] - series_20[0] * series_20[0]));
                            break;
                        case ltBandTypeVWAPM.Res_Mean_Abs_Deviation:
                            if (base.IsFirstTickOfBar)
                            {
                                series_20.Reset();
                                series_21.Reset();
                                series_23.Reset();
                                series_24.Reset();
                                double_24 = series_22[1];
                            }
                            series_22[0] = double_24 + base.Volumes[0][0] * (Math.Abs(double_14 - series_19[0]) + Math.Abs(double_15 - series_19[0]) + Math.Abs(double_16 - series_19[0]) + Math.Abs(closeOffset - series_19[0]) + 2.0 * Math.Abs(double_19 - series_19[0]) + 2.0 * Math.Abs(double_18 - series_19[0])) / 8.0;
                            series_25[0] = ((series_18[0] > 0.5) ? (series_22[0] / series_18[0]) : 0.0);
                            break;
                        case ltBandTypeVWAPM.Quarter_Range:
                            if (base.IsFirstTickOfBar)
                            {
                                series_20.Reset();
                                series_21.Reset();
                                series_22.Reset();
                                double_25 = series_23[1];
                                double_26 = series_24[1];
                            }
                            series_23[0] = Math.Max(double_25, base.Highs[0][0]);
                            series_24[0] = Math.Min(double_26, base.Lows[0][0]);
                            series_25[0] = 0.25 * (series_23[0] - series_24[0]);
                            break;
                    }
                }
                else if (series_11[0])
                {
                    // The bar counter rises once per bar, not once per tick.
                    if (base.IsFirstTickOfBar)
                    {
                        series_16[0] = series_16[1] + 1;
                    }
                    // Index 1 is copied on every tick, so nothing from the forming bar enters the
                    // sums during a pause.
                    series_18[0] = series_18[1];
                    series_19[0] = series_19[1];
                    series_20[0] = series_20[1];
                    series_21[0] = series_21[1];
                    series_22[0] = series_22[1];
                    series_23[0] = series_23[1];
                    series_24[0] = series_24[1];
                    series_25[0] = series_25[1];
                }
                else if (base.IsFirstTickOfBar)
                {
                    // A bar before the period's start clears its sums once, on its first tick.
                    series_16.Reset();
                    series_18.Reset();
                    series_19.Reset();
                    series_20.Reset();
                    series_21.Reset();
                    series_22.Reset();
                    series_23.Reset();
                    series_24.Reset();
                    series_25.Reset();
                }
                // In this path the levels are recomputed on every tick, so they follow the forming
                // bar, unlike the secondary real-time path.
                if (series_11[0])
                {
                    double_28 = series_18[0];
                    double_29 = series_19[0] + series_17[0];
                    double_31 = series_25[0];
                    double_32 = double_29 + double_13 * double_31;
                    double_33 = double_29 + double_12 * double_31;
                    double_34 = double_29 + double_11 * double_31;
                    double_35 = double_29 - double_11 * double_31;
                    double_36 = double_29 - double_12 * double_31;
                    double_37 = double_29 - double_13 * double_31;
                    double_38 = (double_32 + double_33) / 2.0;
                    double_39 = (double_33 + double_34) / 2.0;
                    double_40 = (double_34 + double_29) / 2.0;
                    double_41 = (double_29 + double_35) / 2.0;
                    double_42 = (double_35 + double_36) / 2.0;
                    double_43 = (double_36 + double_37) / 2.0;
                }
                // bool_22 is refreshed on every call in this path.
                bool_22 = series_11[0];
            }
            else if (base.IsFirstTickOfBar)
            {
                // Seeding for the chart-series path runs on bar 0, where no index 1 exists to
                // compare with.
                series_2[0] = GetSecondaryTradingDay(base.Times[0][0]);
                series_3[0] = GetSecondaryMonthEnd(base.Times[0][0]);
                dateTime_8 = series_3[0];
                // Unlike the secondary seeds, this one also records the session begin in series_4.
                series_4[0] = dataSessionIterator1.ActualSessionBegin;
                if (bool_38)
                {
                    series_5[0] = Core.Globals.MinDate;
                    series_6[0] = Core.Globals.MinDate;
                }
                series_10[0] = false;
                series_11[0] = false;
                bool_22 = false;
                series_17[0] = base.Opens[0][0];
                bool_41 = false;
                series_16.Reset();
                series_18.Reset();
                series_19.Reset();
                series_20.Reset();
                series_21.Reset();
                series_22.Reset();
                series_23.Reset();
                series_24.Reset();
                series_25.Reset();
            }
            // Plots and alerts are written only for chart-series updates; updates from the
            // secondary series end here.
            if (base.BarsInProgress != 0)
            {
                // The plot section reads the fields left by the accumulation code above, so it
                // must stay after that code in this method.
                return;
            }
            // bool_20 seeds the plot section on its first call. The history flags start false, so
            // no earlier-period level shows until a period has been rolled.
            if (!bool_20)
            {
                if (base.IsFirstTickOfBar)
                {
                    // int_8 starts at 0, so the first later chart bar counts as advanced and sets
                    // bool_23.
                    int_8 = 0;
                    // GetTradingDay uses the primary iterator and sets bool_28 for this day.
                    series_0[0] = GetTradingDay(base.Times[0][0]);
                    // GetMonthEnd also appends the bar index to list_0 when its month end changes,
                    // and never appends the same index twice.
                    series_1[0] = GetMonthEnd(base.Times[0][0]);
                    dateTime_9 = series_1[0];
                    series_12[0] = false;
                    series_13[0] = false;
                    series_14[0] = false;
                    series_15[0] = false;
                    bool_20 = true;
                }
                // The seeding call returns without writing any plot.
                return;
            }
            if (base.IsFirstTickOfBar)
            {
                // int_8 is the last chart bar seen here. bool_23 is set when that index has
                // advanced.
                if (base.CurrentBars[0] > int_8)
                {
                    int_8 = base.CurrentBars[0];
                    bool_23 = true;
                }
                else
                {
                    // A repeated first tick for the same bar leaves bool_23 false, so series_9 is
                    // not refreshed from bool_22 on that call.
                    bool_23 = false;
                }
                if (base.BarsArray[0].IsFirstBarOfSession)
                {
                    // The plot section keys periods with the primary session iterators, while the
                    // accumulation paths key them with the secondary helpers.
                    series_0[0] = GetTradingDay(base.Times[0][0]);
                    if (series_0[0].DayOfWeek == DayOfWeek.Sunday && !isCrypto)
                    {
                        bool_44 = true;
                        bool_42 = true;
                        return;
                    }
                    // bool_28 moves the timestamp three days ahead before GetMonthEnd, in the same
                    // way that bool_29 does before GetSecondaryMonthEnd.
                    if (bool_28)
                    {
                        series_1[0] = GetMonthEnd(base.Times[0][0].AddDays(3.0));
                    }
                    else
                    {
                        series_1[0] = GetMonthEnd(base.Times[0][0]);
                    }
                }
                else
                {
                    series_0[0] = series_0[1];
                    series_1[0] = series_1[1];
                }
                // The plot section detects period changes with GetMonthEnd. If the accumulation paths
                // have not yet rolled this period (dateTime_8 is older), the history is rolled
                // here instead.
                if (series_1[0] != series_1[1])
                {
                    if (series_1[0] > dateTime_8)
                    {
                        // Clearing bool_22 hides the current average until accumulation for the
                        // new period starts.
                        bool_22 = false;
                        for (int i = bufferSize; i > 1; i--)
                        {
                            list_1[i] = list_1[i - 1];
                            list_2[i] = list_2[i - 1];
                        }
                        list_1[1] = double_28;
                        list_2[1] = double_29;
                        double_44 = double_29;
                        double_45 = double_34;
                        double_46 = double_35;
                        double_47 = double_32;
                        double_48 = double_33;
                        double_49 = double_36;
                        double_50 = double_37;
                        double_53 = list_2[rangePeriod2];
                        double_56 = list_2[rangePeriod3];
                        double_51 = 0.0;
                        double_52 = 0.0;
                        for (int i = 1; i <= rangePeriod2; i++)
                        {
                            double_51 += list_1[i];
                            double_52 += list_1[i] * list_2[i];
                        }
                        double_55 = 0.0;
                        prior3VolumePriceSum = 0.0;
                        for (int i = 1; i <= rangePeriod3; i++)
                        {
                            double_55 += list_1[i];
                            prior3VolumePriceSum += list_1[i] * list_2[i];
                        }
                        double_54 = double_52 / double_51;
                        double_57 = prior3VolumePriceSum / double_55;
                        currentPeriodCountdown--;
                        priorPeriodCountdown--;
                        prior2VWAPCountdown--;
                        prior3VWAPCountdown--;
                        // dateTime_8 takes this key, so when an accumulation path later sees the
                        // same period, its newer-than test fails and it skips the roll.
                        dateTime_8 = series_1[0];
                    }
                    // dateTime_9 makes sure the visibility flags are evaluated once per period.
                    if (series_1[0] > dateTime_9)
                    {
                        // Example: a countdown of 1 becomes 0 after the first roll, which is not
                        // below zero, and -1 after the second, which enables the group.
                        if (currentPeriodCountdown < 0)
                        {
                            series_12[0] = true;
                        }
                        else
                        {
                            series_12[0] = false;
                        }
                        if (priorPeriodCountdown < 0)
                        {
                            series_13[0] = true;
                        }
                        else
                        {
                            series_13[0] = false;
                        }
                        if (prior2VWAPCountdown < 0)
                        {
                            series_14[0] = true;
                        }
                        else
                        {
                            series_14[0] = false;
                        }
                        if (prior3VWAPCountdown < 0)
                        {
                            series_15[0] = true;
                        }
                        else
                        {
                            series_15[0] = false;
                        }
                        // Recorded after all four flags are set, so later bars with the same key
                        // copy them instead.
                        dateTime_9 = series_1[0];
                    }
                    // bool_24 marks the bar where a period begins. Earlier-period levels take new
                    // values only on that bar and are carried forward on every other bar.
                    bool_24 = true;
                }
                else
                {
                    series_12[0] = series_12[1];
                    series_13[0] = series_13[1];
                    series_14[0] = series_14[1];
                    series_15[0] = series_15[1];
                    bool_24 = false;
                }
                // bool_25 needs a previous average that is valid and a bar that is not a period's
                // first. Without it, trend colouring and bands stay transparent on this bar.
                if (!bool_24 && SessionVWAP.IsValidDataPointAt(base.CurrentBar - 1))
                {
                    bool_25 = true;
                }
                else
                {
                    bool_25 = false;
                }
            }
            // series_9 follows bool_22 only while bool_23 is set.
            if (bool_23)
            {
                series_9[0] = bool_22;
            }
            if (series_9[0])
            {
                // Values are written only for the newest chart bar. Older bars keep what they
                // received when they were newest.
                if (series_12[0] && base.CurrentBars[0] == int_8)
                {
                    SessionVWAP[0] = double_29;
                    if (showVWAP && bool_25)
                    {
                        // An unchanged average keeps the previous direction and colour instead of
                        // switching to neutral.
                        if (SessionVWAP[0] > SessionVWAP[1])
                        {
                            // The average is compared with the previous bar's plot value: 1 and
                            // the up brush when it rose, -1 and the down brush when it fell.
                            Trend[0] = 1.0;
                            base.PlotBrushes[0][0] = upBrushVWAP;
                        }
                        else if (SessionVWAP[0] < SessionVWAP[1])
                        {
                            Trend[0] = -1.0;
                            base.PlotBrushes[0][0] = downBrushVWAP;
                        }
                        else if (SessionVWAP[0] == SessionVWAP[1])
                        {
                            Trend[0] = Trend[1];
                            base.PlotBrushes[0][0] = base.PlotBrushes[0][1];
                        }
                    }
                    else
                    {
                        // When showVWAP is off, or no valid previous point exists, the trend is 0
                        // and the line is transparent.
                        Trend[0] = 0.0;
                        base.PlotBrushes[0][0] = Brushes.Transparent;
                    }
                    // ApproxCompare avoids dividing by a spread that is zero or within rounding of
                    // zero. Example: close 106, average 100 and spread 4 give 1.5.
                    if (NinjaTrader.Core.FloatingPoint.MathExtentions.ApproxCompare(double_31, 0.0) == 1)
                    {
                        ZScore[0] = (base.Close[0] - double_29) / double_31;
                    }
                    else
                    {
                        ZScore[0] = 0.0;
                    }
                    UpperBand3[0] = double_32;
                    UpperBand2[0] = double_33;
                    UpperBand1[0] = double_34;
                    LowerBand1[0] = double_35;
                    LowerBand2[0] = double_36;
                    LowerBand3[0] = double_37;
                    // Plots 1 to 6 are the full bands. Transparency hides them while their values
                    // stay in the series.
                    if (!showDevBands || !bool_25)
                    {
                        for (int i = 1; i <= 6; i++)
                        {
                            // Brushes are set per bar, so a change of showDevBands affects only
                            // the bars written after it.
                            base.PlotBrushes[i][0] = Brushes.Transparent;
                        }
                    }
                    UpperBand25[0] = double_38;
                    UpperBand15[0] = double_39;
                    UpperBand05[0] = double_40;
                    LowerBand05[0] = double_41;
                    LowerBand15[0] = double_42;
                    LowerBand25[0] = double_43;
                    // Plots 7 to 12 are the half bands.
                    if (!showMidbands || !bool_25)
                    {
                        for (int i = 7; i <= 12; i++)
                        {
                            base.PlotBrushes[i][0] = Brushes.Transparent;
                        }
                    }
                }
                else if (!series_12[0])
                {
                    // While the current-period group is not enabled, its plots are cleared on
                    // every update.
                    SessionVWAP.Reset();
                    UpperBand3.Reset();
                    UpperBand2.Reset();
                    UpperBand1.Reset();
                    LowerBand1.Reset();
                    LowerBand2.Reset();
                    LowerBand3.Reset();
                    UpperBand25.Reset();
                    UpperBand15.Reset();
                    UpperBand05.Reset();
                    LowerBand05.Reset();
                    LowerBand15.Reset();
                    LowerBand25.Reset();
                    Trend.Reset();
                    ZScore.Reset();
                }
            }
            else
            {
                // No accumulated values exist, so every current-period plot is cleared.
                SessionVWAP.Reset();
                UpperBand3.Reset();
                UpperBand2.Reset();
                UpperBand1.Reset();
                LowerBand1.Reset();
                LowerBand2.Reset();
                LowerBand3.Reset();
                UpperBand25.Reset();
                UpperBand15.Reset();
                UpperBand05.Reset();
                LowerBand05.Reset();
                LowerBand15.Reset();
                LowerBand25.Reset();
                Trend.Reset();
                ZScore.Reset();
            }
            if (base.IsFirstTickOfBar)
            {
                // Earlier-period levels are written on a bar's first tick only.
                if (series_13[0] && base.CurrentBars[0] == int_8)
                {
                    if (bool_24)
                    {
                        // On a period's first bar the earlier-period plots take the snapshot made
                        // when the history rolled.
                        PriorMonthVWAP[0] = double_44;
                        PriorMonthUpperDev3[0] = double_47;
                        PriorMonthUpperDev2[0] = double_48;
                        PriorMonthVAH[0] = double_45;
                        PriorMonthVAL[0] = double_46;
                        PriorMonthLowerDev2[0] = double_49;
                        PriorMonthLowerDev3[0] = double_50;
                    }
                    else
                    {
                        // On other bars each level repeats the previous bar's plot value, so the
                        // lines step only at period starts.
                        PriorMonthVWAP[0] = PriorMonthVWAP[1];
                        PriorMonthUpperDev3[0] = PriorMonthUpperDev3[1];
                        PriorMonthUpperDev2[0] = PriorMonthUpperDev2[1];
                        PriorMonthVAH[0] = PriorMonthVAH[1];
                        PriorMonthVAL[0] = PriorMonthVAL[1];
                        PriorMonthLowerDev2[0] = PriorMonthLowerDev2[1];
                        PriorMonthLowerDev3[0] = PriorMonthLowerDev3[1];
                    }
                    if (!showPriorMonthVWAP)
                    {
                        base.PlotBrushes[13][0] = Brushes.Transparent;
                    }
                    // Plots 14 and 15 show with either showPriorValueArea or showPriorDevBands, while plots 16 to 19 need
                    // showPriorDevBands. The alert conditions below follow the same rule.
                    if (!showPriorValueArea && !showPriorDevBands)
                    {
                        for (int i = 14; i <= 15; i++)
                        {
                            base.PlotBrushes[i][0] = Brushes.Transparent;
                        }
                    }
                    if (!showPriorDevBands)
                    {
                        for (int i = 16; i <= 19; i++)
                        {
                            base.PlotBrushes[i][0] = Brushes.Transparent;
                        }
                    }
                }
                else if (!series_13[0])
                {
                    // Before the earlier-period group is enabled, its seven plots are cleared on
                    // each first tick.
                    PriorMonthVWAP.Reset();
                    PriorMonthUpperDev3.Reset();
                    PriorMonthUpperDev2.Reset();
                    PriorMonthVAH.Reset();
                    PriorMonthVAL.Reset();
                    PriorMonthLowerDev2.Reset();
                    PriorMonthLowerDev3.Reset();
                }
                if (series_14[0] && base.CurrentBars[0] == int_8)
                {
                    // Prior2VWAP follows the same first-bar rule. In CurrentMonthVWAP mode it is
                    // the single average rangePeriod2 periods back; otherwise it is the
                    // volume-weighted mean of the last rangePeriod2 averages.
                    if (!bool_24)
                    {
                        Prior2VWAP[0] = Prior2VWAP[1];
                    }
                    else if (ltCalcModeVWAPM_0 == ltCalcModeVWAPM.CurrentMonthVWAP)
                    {
                        Prior2VWAP[0] = double_53;
                    }
                    else
                    {
                        Prior2VWAP[0] = double_54;
                    }
                    if (!showPrior2VWAP)
                    {
                        base.PlotBrushes[20][0] = Brushes.Transparent;
                    }
                }
                else if (!series_14[0])
                {
                    Prior2VWAP.Reset();
                }
                if (series_15[0] && base.CurrentBars[0] == int_8)
                {
                    // Prior3VWAP uses the same rule over rangePeriod3 periods.
                    if (bool_24)
                    {
                        if (ltCalcModeVWAPM_0 == ltCalcModeVWAPM.CurrentMonthVWAP)
                        {
                            Prior3VWAP[0] = double_56;
                        }
                        else
                        {
                            Prior3VWAP[0] = double_57;
                        }
                    }
                    else
                    {
                        Prior3VWAP[0] = Prior3VWAP[1];
                    }
                    if (!showPrior3VWAP)
                    {
                        base.PlotBrushes[21][0] = Brushes.Transparent;
                    }
                }
                else if (!series_15[0])
                {
                    Prior3VWAP.Reset();
                }
            }
            // result first holds the previous close for the touch memory flags, and later the
            // forming close for the alert tests.
            double result;
            // On a new bar, record for each level whether the previous bar's close was already
            // within double_58 of it. An alert later in the bar fires only if it was not, so a
            // price resting on a level does not alert again on every bar.
            if (base.IsFirstTickOfBar && base.CurrentBars[0] == int_8)
            {
                // Closes[0][1] is the bar that just closed, compared with the levels as they stand
                // on this first tick.
                result = base.Closes[0][1];
                if (series_9[0])
                {
                    if (showVWAP)
                    {
                        // The negated test counts a close of exactly the level minus double_58 as
                        // touching, which matches the alert test. Example: level 100 with
                        // tolerance 0.25 is touched by closes from 99.75 to 100.25.
                        if (!(result < double_29 - double_58) && result <= double_29 + double_58)
                        {
                            // bool_47 true blocks the VWAP alert for the rest of this bar.
                            bool_47 = true;
                        }
                        else
                        {
                            bool_47 = false;
                        }
                    }
                    // Each band has its own memory flag, tested against the same close and
                    // tolerance.
                    if (showDevBands)
                    {
                        if (!(result < double_32 - double_58) && result <= double_32 + double_58)
                        {
                            bool_48 = true;
                        }
                        else
                        {
                            bool_48 = false;
                        }
                        if (!(result < double_33 - double_58) && result <= double_33 + double_58)
                        {
                            bool_49 = true;
                        }
                        else
                        {
                            bool_49 = false;
                        }
                        if (!(result < double_34 - double_58) && result <= double_34 + double_58)
                        {
                            bool_50 = true;
                        }
                        else
                        {
                            bool_50 = false;
                        }
                        // bool_51 to bool_53 belong to the first to third lower bands, and bool_48
                        // to bool_50 to the third to first upper bands.
                        if (!(result < double_37 - double_58) && result <= double_37 + double_58)
                        {
                            bool_53 = true;
                        }
                        else
                        {
                            bool_53 = false;
                        }
                        if (!(result < double_36 - double_58) && result <= double_36 + double_58)
                        {
                            bool_52 = true;
                        }
                        else
                        {
                            bool_52 = false;
                        }
                        if (!(result < double_35 - double_58) && result <= double_35 + double_58)
                        {
                            bool_51 = true;
                        }
                        else
                        {
                            bool_51 = false;
                        }
                    }
                    // bool_54 to bool_56 follow the upper half bands from the outermost in, and
                    // bool_57 to bool_59 the lower half bands from the innermost out.
                    if (showMidbands)
                    {
                        if (!(result < double_38 - double_58) && result <= double_38 + double_58)
                        {
                            bool_54 = true;
                        }
                        else
                        {
                            bool_54 = false;
                        }
                        if (!(result < double_39 - double_58) && result <= double_39 + double_58)
                        {
                            bool_55 = true;
                        }
                        else
                        {
                            bool_55 = false;
                        }
                        if (!(result < double_40 - double_58) && result <= double_40 + double_58)
                        {
                            bool_56 = true;
                        }
                        else
                        {
                            bool_56 = false;
                        }
                        if (!(result < double_43 - double_58) && result <= double_43 + double_58)
                        {
                            bool_59 = true;
                        }
                        else
                        {
                            bool_59 = false;
                        }
                        if (!(result < double_42 - double_58) && result <= double_42 + double_58)
                        {
                            bool_58 = true;
                        }
                        else
                        {
                            bool_58 = false;
                        }
                        if (!(result < double_41 - double_58) && result <= double_41 + double_58)
                        {
                            bool_57 = true;
                        }
                        else
                        {
                            bool_57 = false;
                        }
                    }
                }
                // Earlier-period flags are refreshed only once series_13 enables that group.
                if (series_13[0])
                {
                    if (showPriorMonthVWAP)
                    {
                        if (!(result < double_44 - double_58) && result <= double_44 + double_58)
                        {
                            bool_60 = true;
                        }
                        else
                        {
                            bool_60 = false;
                        }
                    }
                    if (showPriorValueArea || showPriorDevBands)
                    {
                        if (!(result < double_45 - double_58) && result <= double_45 + double_58)
                        {
                            bool_61 = true;
                        }
                        else
                        {
                            bool_61 = false;
                        }
                        if (!(result < double_46 - double_58) && result <= double_46 + double_58)
                        {
                            bool_62 = true;
                        }
                        else
                        {
                            bool_62 = false;
                        }
                    }
                    // bool_63 to bool_66 track the ended period's second and third bands.
                    if (showPriorDevBands)
                    {
                        if (!(result < double_47 - double_58) && result <= double_47 + double_58)
                        {
                            bool_63 = true;
                        }
                        else
                        {
                            bool_63 = false;
                        }
                        if (!(result < double_48 - double_58) && result <= double_48 + double_58)
                        {
                            bool_64 = true;
                        }
                        else
                        {
                            bool_64 = false;
                        }
                        if (!(result < double_50 - double_58) && result <= double_50 + double_58)
                        {
                            bool_66 = true;
                        }
                        else
                        {
                            bool_66 = false;
                        }
                        if (!(result < double_49 - double_58) && result <= double_49 + double_58)
                        {
                            bool_65 = true;
                        }
                        else
                        {
                            bool_65 = false;
                        }
                    }
                }
                // This reads the plot value set above, so it only holds a level once series_14 has
                // enabled that plot.
                if (showPrior2VWAP && series_14[0])
                {
                    if (!(result < Prior2VWAP[0] - double_58) && result <= Prior2VWAP[0] + double_58)
                    {
                        bool_67 = true;
                    }
                    else
                    {
                        bool_67 = false;
                    }
                }
                // A flag whose switch is off keeps its last value, but the matching alert test is
                // gated by the same switch, so that value is not used.
                if (showPrior3VWAP && series_15[0])
                {
                    if (!(result < Prior3VWAP[0] - double_58) && result <= Prior3VWAP[0] + double_58)
                    {
                        bool_68 = true;
                    }
                    else
                    {
                        bool_68 = false;
                    }
                }
            }
            // Alerts are raised only for real-time updates of the newest chart bar, and only while
            // IsLiveAndInSession() returns true.
            if (base.State != State.Realtime || !IsLiveAndInSession() || base.CurrentBars[0] != int_8)
            {
                return;
            }
            // bool_16 with bool_17 raises an alert with a sound file. bool_17 alone plays only the
            // sound. bool_16 alone raises an alert with an empty sound location.
            if (bool_16 && bool_17)
            {
                // The touch test uses the current, still forming close.
                result = base.Closes[0][0];
                // Current-period levels alert only while series_9 says values exist.
                if (series_9[0])
                {
                    if (showVWAP && selectVWAPAlerts && !bool_47 && result >= double_29 - double_58 && result <= double_29 + double_58)
                    {
                        // A failure to raise an alert is ignored, so the remaining levels are
                        // still checked on this tick.
                        try
                        {
                            // Each level has its own alert id, so the alertRearmSeconds rearm time applies to
                            // each level separately.
                            Alert("CurrentMonthVWAP", Priority.Low, "Monthly VWAP", string_48, alertRearmSeconds, alertBackBrush, alertForeBrush);
                        }
                        catch
                        {
                        }
                    }
                    if (showDevBands && selectDevBandAlerts)
                    {
                        if (!bool_48 && result >= double_32 - double_58 && result <= double_32 + double_58)
                        {
                            try
                            {
                                // Calls go through the private Alert wrapper, which passes the
                                // message through NamePeriod before calling the base alert.
                                Alert("UpperDev3D", Priority.Low, "Monthly Upper Band 3.0", string_49, alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_49 && result >= double_33 - double_58 && result <= double_33 + double_58)
                        {
                            try
                            {
                                Alert("UpperDev2D", Priority.Low, "Monthly Upper Band 2.0", string_50, alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_50 && result >= double_34 - double_58 && result <= double_34 + double_58)
                        {
                            try
                            {
                                Alert("UpperDev1D", Priority.Low, "Monthly Upper Band 1.0", string_51, alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_51 && result >= double_35 - double_58 && result <= double_35 + double_58)
                        {
                            try
                            {
                                Alert("LowerDev1D", Priority.Low, "Monthly Lower Band 1.0", string_52, alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_52 && result >= double_36 - double_58 && result <= double_36 + double_58)
                        {
                            try
                            {
                                Alert("LowerDev2D", Priority.Low, "Monthly Lower Band 2.0", string_53, alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_53 && result >= double_37 - double_58 && result <= double_37 + double_58)
                        {
                            try
                            {
                                Alert("LowerDev3D", Priority.Low, "Monthly Lower Band 3.0", string_54, alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                    }
                    if (showMidbands && selectMidBandAlerts)
                    {
                        if (!bool_54 && result >= double_38 - double_58 && result <= double_38 + double_58)
                        {
                            try
                            {
                                Alert("UpperDev25D", Priority.Low, "Monthly Upper Band 2.5", string_55, alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_55 && result >= double_39 - double_58 && result <= double_39 + double_58)
                        {
                            try
                            {
                                Alert("UpperDev15D", Priority.Low, "Monthly Upper Band 1.5", string_56, alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_56 && result >= double_40 - double_58 && result <= double_40 + double_58)
                        {
                            try
                            {
                                Alert("UpperDev05D", Priority.Low, "Monthly Upper Band 0.5", string_57, alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_57 && result >= double_41 - double_58 && result <= double_41 + double_58)
                        {
                            try
                            {
                                Alert("LowerDev05D", Priority.Low, "Monthly Lower Band 0.5", string_58, alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_58 && result >= double_42 - double_58 && result <= double_42 + double_58)
                        {
                            try
                            {
                                Alert("LowerDev15D", Priority.Low, "Monthly Lower Band 1.5", string_59, alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_59 && result >= double_43 - double_58 && result <= double_43 + double_58)
                        {
                            try
                            {
                                Alert("LowerDev25D", Priority.Low, "Monthly Lower Band 2.5", string_60, alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                if (series_13[0])
                {
                    if (showPriorMonthVWAP && selectPriorMonthVWAPAlerts && !bool_60 && result >= double_44 - double_58 && result <= double_44 + double_58)
                    {
                        try
                        {
                            Alert("PriorMonthVWAP", Priority.Low, "Prior Month VWAP", string_61, alertRearmSeconds, alertBackBrush, alertForeBrush);
                        }
                        catch
                        {
                        }
                    }
                    // VAH and VAL alert when either their own switch or the band switch is on
                    // together with its alert flag, matching the plot visibility above.
                    if ((showPriorValueArea & selectPriorValueAreaAlerts) || (showPriorDevBands && selectPriorDevBandAlerts))
                    {
                        if (!bool_61 && result >= double_45 - double_58 && result <= double_45 + double_58)
                        {
                            try
                            {
                                Alert("PriorMonthVAH", Priority.Low, "Prior Month VAH", string_62, alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_62 && result >= double_46 - double_58 && result <= double_46 + double_58)
                        {
                            try
                            {
                                Alert("PriorMonthVAL", Priority.Low, "Prior Month VAL", string_63, alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                    }
                    if (showPriorDevBands && selectPriorDevBandAlerts)
                    {
                        if (!bool_63 && result >= double_47 - double_58 && result <= double_47 + double_58)
                        {
                            try
                            {
                                Alert("PriorMonthUD3", Priority.Low, "Prior Month Upper Band 3.0", string_64, alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_64 && result >= double_48 - double_58 && result <= double_48 + double_58)
                        {
                            try
                            {
                                Alert("PriorMonthUD2", Priority.Low, "Prior Month Upper Band 2.0", string_65, alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_65 && result >= double_49 - double_58 && result <= double_49 + double_58)
                        {
                            try
                            {
                                Alert("PriorMonthLD2", Priority.Low, "Prior Month Lower Band 2.0", string_66, alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_66 && result >= double_50 - double_58 && result <= double_50 + double_58)
                        {
                            try
                            {
                                Alert("PriorMonthLD3", Priority.Low, "Prior Month Lower Band 3.0", string_67, alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                // Prior2VWAP[0] holds the value written on this bar's first tick; series_14 keeps
                // the test off until that plot is enabled.
                if (showPrior2VWAP && series_14[0] && selectPrior2VWAPAlerts && !bool_67 && result >= Prior2VWAP[0] - double_58 && result <= Prior2VWAP[0] + double_58)
                {
                    try
                    {
                        // The message names rangePeriod2, the number of periods back that this level
                        // refers to.
                        Alert("Prior2MonthVWAP", Priority.Low, "VWAP " + rangePeriod2 + " months ago", string_68, alertRearmSeconds, alertBackBrush, alertForeBrush);
                    }
                    catch
                    {
                    }
                }
                if (showPrior3VWAP && series_15[0] && selectPrior3VWAPAlerts && !bool_68 && result >= Prior3VWAP[0] - double_58 && result <= Prior3VWAP[0] + double_58)
                {
                    try
                    {
                        Alert("Prior3MonthVWAP", Priority.Low, "VWAP " + rangePeriod3 + " months ago", prior3VWAPSoundPath, alertRearmSeconds, alertBackBrush, alertForeBrush);
                    }
                    catch
                    {
                    }
                }
            }
            else if (!bool_16)
            {
                // Sound-only mode raises no alert entry; each level plays its own sound file.
                if (bool_17)
                {
                    result = base.Closes[0][0];
                    if (series_9[0])
                    {
                        // Each level has its own time gate, so a sound for one level does not hold
                        // back another. After playing, a level stays quiet until GetCurrentTime() passes
                        // the current time plus rearmInterval.
                        if (showVWAP && selectVWAPAlerts && !bool_47 && result >= double_29 - double_58 && result <= double_29 + double_58 && GetCurrentTime() > dateTime_19)
                        {
                            try
                            {
                                // A sound that fails to play is ignored, and the gate still moves
                                // forward.
                                PlaySound(string_48);
                            }
                            catch
                            {
                            }
                            // Example: with a rearmInterval of 30 seconds, a sound at 10:15:30
                            // keeps this level quiet until the time is past 10:16:00.
                            // GetCurrentTime truncates milliseconds, so the gate moves in whole
                            // seconds.
                            dateTime_19 = GetCurrentTime().Add(rearmInterval);
                        }
                        if (showDevBands && selectDevBandAlerts)
                        {
                            // dateTime_20 to dateTime_24 and lowerDev2SoundRearmTime gate the six
                            // bands: upper 3, 2 and 1, then lower 1, 2 and 3.
                            if (!bool_48 && result >= double_32 - double_58 && result <= double_32 + double_58 && GetCurrentTime() > dateTime_20)
                            {
                                try
                                {
                                    PlaySound(string_49);
                                }
                                catch
                                {
                                }
                                dateTime_20 = GetCurrentTime().Add(rearmInterval);
                            }
                            if (!bool_49 && result >= double_33 - double_58 && result <= double_33 + double_58 && GetCurrentTime() > dateTime_21)
                            {
                                try
                                {
                                    PlaySound(string_50);
                                }
                                catch
                                {
                                }
                                dateTime_21 = GetCurrentTime().Add(rearmInterval);
                            }
                            if (!bool_50 && result >= double_34 - double_58 && result <= double_34 + double_58 && GetCurrentTime() > dateTime_22)
                            {
                                try
                                {
                                    PlaySound(string_51);
                                }
                                catch
                                {
                                }
                                dateTime_22 = GetCurrentTime().Add(rearmInterval);
                            }
                            if (!bool_51 && result >= double_35 - double_58 && result <= double_35 + double_58 && GetCurrentTime() > dateTime_23)
                            {
                                try
                                {
                                    PlaySound(string_52);
                                }
                                catch
                                {
                                }
                                dateTime_23 = GetCurrentTime().Add(rearmInterval);
                            }
                            if (!bool_52 && result >= double_36 - double_58 && result <= double_36 + double_58 && GetCurrentTime() > lowerDev2SoundRearmTime)
                            {
                                try
                                {
                                    PlaySound(string_53);
                                }
                                catch
                                {
                                }
                                lowerDev2SoundRearmTime = GetCurrentTime().Add(rearmInterval);
                            }
                            if (!bool_53 && result >= double_37 - double_58 && result <= double_37 + double_58 && GetCurrentTime() > dateTime_24)
                            {
                                try
                                {
                                    PlaySound(string_54);
                                }
                                catch
                                {
                                }
                                dateTime_24 = GetCurrentTime().Add(rearmInterval);
                            }
                        }
                        if (showMidbands && selectMidBandAlerts)
                        {
                            // dateTime_25 to dateTime_30 gate the six half bands in the same order
                            // as their memory flags.
                            if (!bool_54 && result >= double_38 - double_58 && result <= double_38 + double_58 && GetCurrentTime() > dateTime_25)
                            {
                                try
                                {
                                    PlaySound(string_55);
                                }
                                catch
                                {
                                }
                                dateTime_25 = GetCurrentTime().Add(rearmInterval);
                            }
                            if (!bool_55 && result >= double_39 - double_58 && result <= double_39 + double_58 && GetCurrentTime() > dateTime_26)
                            {
                                try
                                {
                                    PlaySound(string_56);
                                }
                                catch
                                {
                                }
                                dateTime_26 = GetCurrentTime().Add(rearmInterval);
                            }
                            if (!bool_56 && result >= double_40 - double_58 && result <= double_40 + double_58 && GetCurrentTime() > dateTime_27)
                            {
                                try
                                {
                                    PlaySound(string_57);
                                }
                                catch
                                {
                                }
                                dateTime_27 = GetCurrentTime().Add(rearmInterval);
                            }
                            if (!bool_57 && result >= double_41 - double_58 && result <= double_41 + double_58 && GetCurrentTime() > dateTime_28)
                            {
                                try
                                {
                                    PlaySound(string_58);
                                }
                                catch
                                {
                                }
                                dateTime_28 = GetCurrentTime().Add(rearmInterval);
                            }
                            if (!bool_58 && result >= double_42 - double_58 && result <= double_42 + double_58 && GetCurrentTime() > dateTime_29)
                            {
                                try
                                {
                                    PlaySound(string_59);
                                }
                                catch
                                {
                                }
                                dateTime_29 = GetCurrentTime().Add(rearmInterval);
                            }
                            if (!bool_59 && result >= double_43 - double_58 && result <= double_43 + double_58 && GetCurrentTime() > dateTime_30)
                            {
                                try
                                {
                                    PlaySound(string_60);
                                }
                                catch
                                {
                                }
                                dateTime_30 = GetCurrentTime().Add(rearmInterval);
                            }
                        }
                    }
                    if (series_13[0])
                    {
                        // dateTime_31 to dateTime_37 gate the earlier-period VWAP, VAH, VAL and
                        // its four bands, one gate each.
                        if (showPriorMonthVWAP && selectPriorMonthVWAPAlerts && !bool_60 && result >= double_44 - double_58 && result <= double_44 + double_58 && GetCurrentTime() > dateTime_31)
                        {
                            try
                            {
                                PlaySound(string_61);
                            }
                            catch
                            {
                            }
                            dateTime_31 = GetCurrentTime().Add(rearmInterval);
                        }
                        if ((showPriorValueArea & selectPriorValueAreaAlerts) || (showPriorDevBands && selectPriorDevBandAlerts))
                        {
                            if (!bool_61 && result >= double_45 - double_58 && result <= double_45 + double_58 && GetCurrentTime() > dateTime_32)
                            {
                                try
                                {
                                    PlaySound(string_62);
                                }
                                catch
                                {
                                }
                                dateTime_32 = GetCurrentTime().Add(rearmInterval);
                            }
                            if (!bool_62 && result >= double_46 - double_58 && result <= double_46 + double_58 && GetCurrentTime() > dateTime_33)
                            {
                                try
                                {
                                    PlaySound(string_63);
                                }
                                catch
                                {
                                }
                                dateTime_33 = GetCurrentTime().Add(rearmInterval);
                            }
                        }
                        if (showPriorDevBands && selectPriorDevBandAlerts)
                        {
                            if (!bool_63 && result >= double_47 - double_58 && result <= double_47 + double_58 && GetCurrentTime() > dateTime_34)
                            {
                                try
                                {
                                    PlaySound(string_64);
                                }
                                catch
                                {
                                }
                                dateTime_34 = GetCurrentTime().Add(rearmInterval);
                            }
                            if (!bool_64 && result >= double_48 - double_58 && result <= double_48 + double_58 && GetCurrentTime() > dateTime_35)
                            {
                                try
                                {
                                    PlaySound(string_65);
                                }
                                catch
                                {
                                }
                                dateTime_35 = GetCurrentTime().Add(rearmInterval);
                            }
                            if (!bool_65 && result >= double_49 - double_58 && result <= double_49 + double_58 && GetCurrentTime() > dateTime_36)
                            {
                                try
                                {
                                    PlaySound(string_66);
                                }
                                catch
                                {
                                }
                                dateTime_36 = GetCurrentTime().Add(rearmInterval);
                            }
                            if (!bool_66 && result >= double_50 - double_58 && result <= double_50 + double_58 && GetCurrentTime() > dateTime_37)
                            {
                                try
                                {
                                    PlaySound(string_67);
                                }
                                catch
                                {
                                }
                                dateTime_37 = GetCurrentTime().Add(rearmInterval);
                            }
                        }
                    }
                    // dateTime_38 and dateTime_39 gate the levels rangePeriod2 and rangePeriod3
                    // periods back.
                    if (showPrior2VWAP && series_14[0] && selectPrior2VWAPAlerts && !bool_67 && result >= Prior2VWAP[0] - double_58 && result <= Prior2VWAP[0] + double_58 && GetCurrentTime() > dateTime_38)
                    {
                        try
                        {
                            PlaySound(string_68);
                        }
                        catch
                        {
                        }
                        dateTime_38 = GetCurrentTime().Add(rearmInterval);
                    }
                    if (showPrior3VWAP && series_15[0] && selectPrior3VWAPAlerts && !bool_68 && result >= Prior3VWAP[0] - double_58 && result <= Prior3VWAP[0] + double_58 && GetCurrentTime() > dateTime_39)
                    {
                        try
                        {
                            PlaySound(prior3VWAPSoundPath);
                        }
                        catch
                        {
                        }
                        dateTime_39 = GetCurrentTime().Add(rearmInterval);
                    }
                }
            }
            else
            {
                // The same touch rules as above, with alerts raised without a sound file.
                result = base.Closes[0][0];
                if (series_9[0])
                {
                    if (showVWAP && selectVWAPAlerts && !bool_47 && result >= double_29 - double_58 && result <= double_29 + double_58)
                    {
                        try
                        {
                            // Ids and messages match the sound variant; only the empty sound
                            // location differs.
                            Alert("CurrentMonthVWAP", Priority.Low, "Monthly VWAP", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                        }
                        catch
                        {
                        }
                    }
                    if (showDevBands && selectDevBandAlerts)
                    {
                        if (!bool_48 && result >= double_32 - double_58 && result <= double_32 + double_58)
                        {
                            try
                            {
                                Alert("UpperDev3D", Priority.Low, "Monthly Upper Band 3.0", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_49 && result >= double_33 - double_58 && result <= double_33 + double_58)
                        {
                            try
                            {
                                Alert("UpperDev2D", Priority.Low, "Monthly Upper Band 2.0", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_50 && result >= double_34 - double_58 && result <= double_34 + double_58)
                        {
                            try
                            {
                                Alert("UpperDev1D", Priority.Low, "Monthly Upper Band 1.0", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_51 && result >= double_35 - double_58 && result <= double_35 + double_58)
                        {
                            try
                            {
                                Alert("LowerDev1D", Priority.Low, "Monthly Lower Band 1.0", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_52 && result >= double_36 - double_58 && result <= double_36 + double_58)
                        {
                            try
                            {
                                Alert("LowerDev2D", Priority.Low, "Monthly Lower Band 2.0", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_53 && result >= double_37 - double_58 && result <= double_37 + double_58)
                        {
                            try
                            {
                                Alert("LowerDev3D", Priority.Low, "Monthly Lower Band 3.0", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                    }
                    if (showMidbands && selectMidBandAlerts)
                    {
                        if (!bool_54 && result >= double_38 - double_58 && result <= double_38 + double_58)
                        {
                            try
                            {
                                Alert("UpperDev25D", Priority.Low, "Monthly Upper Band 2.5", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_55 && result >= double_39 - double_58 && result <= double_39 + double_58)
                        {
                            try
                            {
                                Alert("UpperDev15D", Priority.Low, "Monthly Upper Band 1.5", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_56 && result >= double_40 - double_58 && result <= double_40 + double_58)
                        {
                            try
                            {
                                Alert("UpperDev05D", Priority.Low, "Monthly Upper Band 0.5", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_57 && result >= double_41 - double_58 && result <= double_41 + double_58)
                        {
                            try
                            {
                                Alert("LowerDev05D", Priority.Low, "Monthly Lower Band 0.5", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_58 && result >= double_42 - double_58 && result <= double_42 + double_58)
                        {
                            try
                            {
                                Alert("LowerDev15D", Priority.Low, "Monthly Lower Band 1.5", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_59 && result >= double_43 - double_58 && result <= double_43 + double_58)
                        {
                            try
                            {
                                Alert("LowerDev25D", Priority.Low, "Monthly Lower Band 2.5", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                if (series_13[0])
                {
                    if (showPriorMonthVWAP && selectPriorMonthVWAPAlerts && !bool_60 && result >= double_44 - double_58 && result <= double_44 + double_58)
                    {
                        try
                        {
                            Alert("PriorMonthVWAP", Priority.Low, "Prior Month VWAP", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                        }
                        catch
                        {
                        }
                    }
                    if ((showPriorValueArea & selectPriorValueAreaAlerts) || (showPriorDevBands && selectPriorDevBandAlerts))
                    {
                        if (!bool_61 && result >= double_45 - double_58 && result <= double_45 + double_58)
                        {
                            try
                            {
                                Alert("PriorMonthVAH", Priority.Low, "Prior Month VAH", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_62 && result >= double_46 - double_58 && result <= double_46 + double_58)
                        {
                            try
                            {
                                Alert("PriorMonthVAL", Priority.Low, "Prior Month VAL", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                    }
                    if (showPriorDevBands && selectPriorDevBandAlerts)
                    {
                        if (!bool_63 && result >= double_47 - double_58 && result <= double_47 + double_58)
                        {
                            try
                            {
                                Alert("PriorMonthUD3", Priority.Low, "Prior Month Upper Band 3.0", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_64 && result >= double_48 - double_58 && result <= double_48 + double_58)
                        {
                            try
                            {
                                Alert("PriorMonthUD2", Priority.Low, "Prior Month Upper Band 2.0", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_65 && result >= double_49 - double_58 && result <= double_49 + double_58)
                        {
                            try
                            {
                                Alert("PriorMonthLD2", Priority.Low, "Prior Month Lower Band 2.0", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                        if (!bool_66 && result >= double_50 - double_58 && result <= double_50 + double_58)
                        {
                            try
                            {
                                Alert("PriorMonthLD3", Priority.Low, "Prior Month Lower Band 3.0", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                if (showPrior2VWAP && series_14[0] && selectPrior2VWAPAlerts && !bool_67 && result >= Prior2VWAP[0] - double_58 && result <= Prior2VWAP[0] + double_58)
                {
                    try
                    {
                        Alert("Prior2MonthVWAP", Priority.Low, "VWAP " + rangePeriod2 + " months ago", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                    }
                    catch
                    {
                    }
                }
                // This is the last check of the call. The memory flags are refreshed only on the
                // next bar's first tick, so within a bar a level already touched at the open stays
                // quiet.
                if (showPrior3VWAP && series_15[0] && selectPrior3VWAPAlerts && !bool_68 && result >= Prior3VWAP[0] - double_58 && result <= Prior3VWAP[0] + double_58)
                {
                    try
                    {
                        Alert("Prior3MonthVWAP", Priority.Low, "VWAP " + rangePeriod3 + " months ago", "", alertRearmSeconds, alertBackBrush, alertForeBrush);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
