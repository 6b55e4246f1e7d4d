/*
 * Paints a NinjaTrader indicator's chart panel with Direct2D. It draws a main line coloured by the
 * sign of the Trend series, polylines and shaded fills for the band series, and horizontal levels
 * with merged text labels. OnRender splits the visible bars into regions whose left ends come from
 * list_0, shifted right by int_3 bars, and walks them from the chart's right edge leftward, once
 * per drawing layer. Each region's levels are read from one bar, so they plot flat. Between
 * renders it keeps the ToIndex cached in int_10 and the session ends in dateTime_12 and
 * dateTime_13. The int_11 counter and the brush_33 entries are rebuilt on every use.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows;
using System.Windows.Media;
using System.Linq;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using NinjaTrader.Gui.NinjaScript;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.SuperDomColumns;
using NinjaTrader.Gui.Chart;
using SharpDX.Direct2D1;
using Brush = System.Windows.Media.Brush;
using Brushes = System.Windows.Media.Brushes;
using Point = System.Windows.Point;   
using Point2 = System.Windows.Point;
using PathGeometry = SharpDX.Direct2D1.PathGeometry;
using Vector2 = SharpDX.Vector2;
namespace NinjaTrader.NinjaScript.Indicators.RalbeZo
{
	public partial class LT_Current_Month_VWAP : Indicator
	{
		#region Method overrides
		/// <summary>
		/// Draws everything in four passes, each walking regions from the right edge leftward. The
		/// passes are: level-pair fills, band fills, horizontal level lines with labels, then band
		/// lines and the trend-coloured main line. Fills come first so the lines and labels painted
		/// later sit on top of them. A region runs from a list_0 start, shifted by int_3, up to the
		/// current right edge.
		/// </summary>
		protected override void OnRender(ChartControl chartControl, ChartScale chartScale)
        {
            // Nothing is drawn while bool_42 is set or the indicator is hidden; the no-data notice
            // is skipped too.
            if ((ChartBars == null) || bool_42 || !this.IsVisible)
            return;

            // ToIndex is the index of the rightmost bar in view. It bounds the passes on the
            // right, gives the time stored in dateTime_11, and is the key that decides whether the
            // session ends held in dateTime_12 and dateTime_13 are looked up again.
            int lastBarIndexPainted = ChartBars.ToIndex;
            // A negative ToIndex means no bars are in view. An index past the bar count would make
            // the GetTime and series reads below go out of range.
            if (lastBarIndexPainted < 0 || BarsArray[0].Count < lastBarIndexPainted)
                return;

            // Setup for some common variables
            var antiAlias                       = RenderTarget.AntialiasMode;
            // Created on every render and disposed on every exit path below, including the early
            // returns.
            SharpDX.DirectWrite.TextFormat textFormat = new SharpDX.DirectWrite.TextFormat(NinjaTrader.Core.Globals.DirectWriteFactory, "Arial", (float)TextFontSize);

            // True for time-based and equidistant-multi bar spacing. It is only used to suppress
            // all drawing when int_3 is positive.
            bool                isMaintenanceWindow = chartControl.BarSpacingType == BarSpacingType.TimeBased
                || 						 chartControl.BarSpacingType == BarSpacingType.EquidistantMulti;

            // We need to start calculating at _least_ "BarsRequiredToPlot" back, or the plot doesn't have
            // enough data to paint.
            int lastBarDataSeriesIndex = Inputs[0].Count - 1;
            // With OnBarClose the newest bar is still forming and has no calculated value, so
            // painting stops one bar earlier.
            int lastPaintableDataSeriesIndex = lastBarDataSeriesIndex - ((Calculate == Calculate.OnBarClose) ? (1) : (0));
            // Despite its name, this is the rightmost bar the passes start from, since every pass
            // walks leftward. It is the nearer of the last visible bar and the last bar with data.
            int firstBarDataSeriesIndex = Math.Min(lastBarIndexPainted, lastPaintableDataSeriesIndex);
            // FromIndex is the leftmost bar in view. It caps how far left the passes go. It also
            // decides whether a region's left x comes from the bar before the region or from the
            // panel edge.
            int firstBarIndexToPaint = ChartBars.FromIndex;
            // Left limit of every pass: no region reaches left of BarsRequiredToPlot or of the
            // first visible bar.
            int minimumStartBarDataSeriesIndex = Math.Max(BarsRequiredToPlot, firstBarIndexToPaint);
            // This is the bar whose level values a region is drawn from. It starts at the
            // rightmost data bar, so the no-data check below tests that bar. Each pass resets it
            // before walking leftward and moves it with the right edge.
            int lastBarDataSeriesIndexToPaintTo = firstBarDataSeriesIndex;

            // Despite its name, this is the right edge of the region being drawn, as a bar index.
            // Each pass sets it once, then moves it to the bar just left of each finished region
            // until it reaches the minimum start.
            int                 nextBarPaintRegionStartBarIndex     = 0;
            // Left end of the region taken from list_0 after the int_3 shift, before it is clamped
            // to the minimum start.
            int                 sessionStartBarIndex                = 0;
            // Left end actually drawn, which is sessionStartBarIndex raised to the minimum start
            // bar when it lies further left.
            int                 regionStartBarIndex                 = 0;
            // In a band fill, this is the leftmost bar that had a valid upper value. The lower
            // edge is walked back rightward from it, so both edges cover the same bars.
            int                 firstPointBarIndex                  = 0;

            // Width in pixels that the chart paints each bar with. It sets the label gap, and it
            // gives the slack allowed past the panel edge when a right edge in the future is
            // fitted.
            double              barWidth                    = chartControl.GetBarPaintWidth(ChartBars);
            // Pixel gap added to the x of the bar before a region's start, used as that region's
            // left x.
            double              barPaintDeviation           = 2D;
            // Horizontal gap between the rightmost region's end and its labels. With a
            // TextFontSize of 12 and a bar width of 6, it is 9 px.
            double              labelDev                    = (TextFontSize + barWidth) / 2;
            // Offset from a region's right x to its labels. It is set again before each label is
            // drawn, to labelDev for the rightmost region and to 5 px for older ones.
            double              labelWidth                  = labelDev;

            // Left and right pixel x of the current region. The shaded rectangles and the level
            // lines share them; the band fills and band lines use each bar's own x instead.
            double              regionBarStartX             = 0;
            double              regionBarEndX               = 0;
            // Raw price read from a plot before it is turned into a screen Y.
            double              plotValue                   = 0;
            // Prices of the two levels that bound a shaded rectangle in the first pass.
            double              regionHighL                 = 0;
            double              regionLowL                  = 0;
            // Size of the shaded rectangle in pixels. The height is the gap between the two Y
            // values, taken in whichever order makes it positive.
            float               regionWidth                 = 0;
            float               regionHeight                = 0;
            // Scratch pixel values for the bar being handled. GetYByValue returns a screen Y, so a
            // higher price gives a smaller number.
            int                 xByBarIndex                 = 0;
            int                 yByValue                    = 0;
            // Screen Y of the two bounding levels. They are compared to pick the rectangle's top
            // edge.
            int                 regionHighY                 = 0;
            int                 regionLowY                  = 0;
            // Labels whose screen Y values are closer than this are merged into one. A
            // TextFontSize of 12 gives 7 px.
            float               fontSize                    = 1 + TextFontSize / 2;

            // Slots 0 to 6 hold Plots 13 to 19, and slots 7 and 8 hold Plots 20 and 21. arrVal
            // holds screen Y coordinates, not prices.
            double[]            arrVal = new double[9];
            // Label text for each of the nine slots. Merging can empty a slot and move its text
            // onto label 7 or 8, so the drawing code reads the text from here and not from the
            // plot names.
            String[]            arrStr = new String[9];

            // Scratch endpoints for one horizontal level line, reused for every level in every
            // region.
            Vector2             lineStart;
            Vector2             lineEnd;
            // Top-left corner of a label's layout box.
            Vector2             labelPosition;
            // A new layout is made for each label and released right after it is drawn.
            SharpDX.DirectWrite.TextLayout labelLayout;
            // Holds the sink of the geometry built most recently. Each block opens a new one from
            // its own PathGeometry and releases it after that geometry's using block ends.
            GeometrySink        sink = null;
            // True only during the first iteration of the label pass, which handles the rightmost
            // region.
            bool                isFirstRegion;

            // Times of the rightmost data bar and the last painted bar, used to look up their
            // trading-day ends when ToIndex changes.
            dateTime_10 = ChartBars.Bars.GetTime(firstBarDataSeriesIndex);
            // Both times are fed to chartSessionIterator below. Comparing the two trading-day ends
            // it returns decides whether the first and third passes end at the data bar or at the
            // last visible bar.
            dateTime_11 = ChartBars.Bars.GetTime(lastBarIndexPainted);

            // Room for two points per bar, because a closed band fill walks the upper edge
            // leftward and then the lower edge back. For example, a right edge of 500, a minimum
            // start of 400 and an int_3 of 0 give 2 * 101 = 202 slots. Math.Max keeps the size
            // from going negative when the right edge is left of the minimum start.
            Vector2[] arrPlotAACoord = new Vector2[2 * (Math.Max(0, firstBarDataSeriesIndex - minimumStartBarDataSeriesIndex + int_3) + 1)];
            // Same size as arrPlotAACoord. The band-line polylines and the trend runs of the main
            // line store their points here, while the fills use arrPlotAACoord.
            Vector2[] arrPlotMDCoord = new Vector2[2 * (Math.Max(0, firstBarDataSeriesIndex - minimumStartBarDataSeriesIndex + int_3) + 1)];

            // When neither Values[0] nor Values[13] has a value at the rightmost bar, errorInsufficientData is
            // shown instead of the plots. It sits at the bottom-right of the panel, 5 px from the
            // right edge, in a layout capped at 1000 x 20 px.
            if (!(Values[0].IsValidDataPointAt(lastBarDataSeriesIndexToPaintTo)) && !(Values[13].IsValidDataPointAt(lastBarDataSeriesIndexToPaintTo)))
            {
                if (!bool_42)
                {
                    // axisBrush is a media brush. ToDxBrush makes a Direct2D brush bound to this
                    // render target, and the using block releases it once the text is drawn.
                    using (SharpDX.Direct2D1.Brush DxBrush3 = axisBrush.ToDxBrush(RenderTarget))
                    {
                        // A fixed 20-point Arial format, separate from TextFontSize, so the notice
                        // keeps its size when the label font changes.
                        using (SharpDX.DirectWrite.TextFormat tf3 = new SharpDX.DirectWrite.TextFormat(NinjaTrader.Core.Globals.DirectWriteFactory, "Arial", 20f))
                        {
                            // The text comes from NameIndicator applied to errorInsufficientData.
                            // The 1000 px box limits how wide the text may run before DirectWrite
                            // wraps it.
                            using (SharpDX.DirectWrite.TextLayout noDataLayout = new SharpDX.DirectWrite.TextLayout(NinjaTrader.Core.Globals.DirectWriteFactory, NameIndicator(errorInsufficientData), tf3, 1000f, 20f))
                            {
                                // Example: a panel 800 wide with text 300 wide gives x = 495. A
                                // panel at Y 0 and 400 high with text 20 high gives y = 380, so
                                // the bottom of the text meets the bottom of the panel.
                                Vector2 startPoint = new Vector2(ChartPanel.W - noDataLayout.Metrics.Width - 5f, ChartPanel.Y + (ChartPanel.H - noDataLayout.Metrics.Height));
                                // NoSnap tells Direct2D not to snap the text to pixel boundaries,
                                // so it lands at the fractional position computed above.
                                RenderTarget.DrawTextLayout(startPoint, noDataLayout, DxBrush3, SharpDX.Direct2D1.DrawTextOptions.NoSnap);
                            }
                        }
                    }
                }
                // Every early return restores the render target's antialias mode and releases
                // textFormat, because both were taken before these checks.
                RenderTarget.AntialiasMode = antiAlias;
                textFormat.Dispose();
                // Returning here skips the session lookup below, so int_10 and the session-end
                // fields keep their previous values until data appears.
                return;
            }

            // With a positive int_3, nothing is drawn on time-based or equidistant-multi spacing.
            if (int_3 > 0)
            {
                // Both conditions must hold. On any other bar spacing a positive int_3 still
                // draws.
                if (isMaintenanceWindow)
                {
                    // Same cleanup as the no-data exit. Like that exit, it also skips the
                    // session-end refresh below.
                    RenderTarget.AntialiasMode = antiAlias;
                    textFormat.Dispose();
                    return;
                }
            }

            // Session end times are looked up again only when the last visible bar changes; int_10
            // remembers the ToIndex they were computed for. The lookup order matters. dateTime_12
            // belongs to the last painted bar and dateTime_13 to the rightmost data bar, because
            // chartSessionIterator is reused for both.
            if (lastBarIndexPainted != int_10)
            {
                // GetNextSession moves chartSessionIterator to the session that holds dateTime_11,
                // passing primaryIsTimeBased through. The trading-day end has to be read before
                // the iterator is moved again.
                chartSessionIterator.GetNextSession(dateTime_11, primaryIsTimeBased);
                // ActualTradingDayEndLocal gives the end of the trading day the iterator now
                // points at, in local time.
                dateTime_12 = chartSessionIterator.ActualTradingDayEndLocal;
                // Second lookup, for the rightmost data bar. The two ends differ only when that
                // bar and the last visible bar fall in different trading days.
                chartSessionIterator.GetNextSession(dateTime_10, primaryIsTimeBased);
                dateTime_13 = chartSessionIterator.ActualTradingDayEndLocal;
                // Stored after both lookups, so a later render with the same ToIndex reuses
                // dateTime_12 and dateTime_13 without querying the iterator.
                int_10 = lastBarIndexPainted;
            }

            // If the right edge, shifted by int_3, is still left of the minimum start, no pass
            // runs.
            if (firstBarDataSeriesIndex + int_3 >= minimumStartBarDataSeriesIndex)
            {
                // When int_3 is not positive, the last two branches apply. If the rightmost data
                // bar and the last visible bar end different trading days, the first region stops
                // at the data bar. If they share one, it reaches the last visible bar, which can
                // lie right of the last data bar, for example with OnBarClose, where the forming
                // bar has no value.
                lastBarDataSeriesIndexToPaintTo                 = firstBarDataSeriesIndex;
                // Picks the first region's right edge. With a positive int_3 and more data to the
                // right, it reaches one bar further. At the last data bar it reaches up to int_3
                // bars into the future, then steps back at most int_3 times until the bar's x fits
                // the panel. The limit is the panel's right edge plus 1.5 bar widths minus the
                // right margin: X 0, W 800, bar width 6 and margin 50 allow x <= 759.
                if ((int_3 > 0) && (firstBarDataSeriesIndex < lastPaintableDataSeriesIndex))
                    nextBarPaintRegionStartBarIndex             = firstBarDataSeriesIndex + 1;
                else if ((int_3 > 0) && (firstBarDataSeriesIndex == lastPaintableDataSeriesIndex))
                {
                    // Example: a rightmost data bar of 500, an int_3 of 3 and a ToIndex of 500
                    // give Math.Max(501, 503) = 503. The loop tests bars 503, 502 and 501 in turn
                    // and stops at the first whose x fits. If none fits, it ends at 500 without
                    // testing it.
                    nextBarPaintRegionStartBarIndex             = Math.Max(lastBarIndexPainted + 1, firstBarDataSeriesIndex + int_3);
                    for (int i = 0; i < int_3; i++)
                    {
                        // x is asked for a bar index that can lie past the last existing bar,
                        // because the right edge may extend into the future.
                        xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, nextBarPaintRegionStartBarIndex);
                        if (xByBarIndex <= ChartPanel.X + ChartPanel.W + 1.5 * barWidth - ChartControl.Properties.BarMarginRight)
                            break;
                        else
                            nextBarPaintRegionStartBarIndex--;
                    }
                }
                else if (dateTime_13 != dateTime_12)
                    nextBarPaintRegionStartBarIndex             = firstBarDataSeriesIndex;
                else
                    nextBarPaintRegionStartBarIndex             = lastBarIndexPainted;

                // Each iteration handles one region. The only way out is the break at the end of
                // the loop body, taken once the right edge reaches the minimum start.
                while (true)
                {
                    // Region start is the latest list_0 entry that, shifted by int_3, is at or
                    // before the right edge. Scanning from the end returns the latest only while
                    // list_0 is ascending. If none qualifies it falls back to list_0[0], so list_0
                    // must not be empty.
                    sessionStartBarIndex = list_0[0];
                    // Example with int_3 at 0 and list_0 holding 100, 250 and 400: a right edge of
                    // 500 picks 400, the next edge of 399 picks 250, and an edge of 249 picks 100.
                    for (int i = list_0.Count - 1; i >= 0; i--)
                    {
                        // An entry equal to the right edge counts, so a region can be a single bar
                        // wide.
                        if (list_0[i] + int_3 <= nextBarPaintRegionStartBarIndex)
                        {
                            // The shift is applied to the stored start. With int_3 at 2, an entry
                            // of 400 starts the region at bar 402, provided 402 is not past the
                            // right edge.
                            sessionStartBarIndex            = list_0[i] + int_3;
                            break;
                        }
                    }
                    // A region never extends left of the minimum start bar.
                    regionStartBarIndex = Math.Max(minimumStartBarDataSeriesIndex, sessionStartBarIndex);

                    // The region begins 2 px right of the previous bar's x so neighbouring regions
                    // do not share a pixel column. A region starting at or before the first
                    // visible bar begins at x = 2.
                    if (regionStartBarIndex > firstBarIndexToPaint)
                        regionBarStartX                     = chartControl.GetXByBarIndex(ChartBars, regionStartBarIndex - 1) + barPaintDeviation;
                    else
                        regionBarStartX                     = barPaintDeviation;

                    // No offset is added on this side, so the right end sits exactly at the
                    // right-edge bar's x.
                    regionBarEndX                           = chartControl.GetXByBarIndex(ChartBars, nextBarPaintRegionStartBarIndex);

                    // Shades the band between Values[20] and Values[21] with brush_32 across the
                    // whole region. Both values must be valid at the bar the levels are read from.
                    if (showPrior2VWAP && showPrior3VWAP && vwapRangeOpacity > 0 && Values[20].IsValidDataPointAt(lastBarDataSeriesIndexToPaintTo) && (Values[21].IsValidDataPointAt(lastBarDataSeriesIndexToPaintTo)))
                    {
                        // Both bounds are read at one bar, lastBarDataSeriesIndexToPaintTo. The
                        // shaded area is therefore a flat rectangle across the whole region and
                        // does not follow the series bar by bar.
                        regionHighL                         = Values[20].GetValueAt(lastBarDataSeriesIndexToPaintTo);
                        regionLowL                          = Values[21].GetValueAt(lastBarDataSeriesIndexToPaintTo);
                        // Prices become screen Y here, and the comparison below works in pixels.
                        // Two prices that map to the same Y shade nothing.
                        regionHighY                         = chartScale.GetYByValue(regionHighL);
                        regionLowY                          = chartScale.GetYByValue(regionLowL);

                        // Screen Y grows downward, so the higher price has the smaller Y. The
                        // rectangle starts at whichever Y is smaller. Equal Y values draw nothing.
                        if (regionHighY < regionLowY)
                        {
                            // Example: a start x of 102 and an end x of 502, with Y values of 180
                            // and 240, fill a 400 by 60 rectangle whose top-left is at (102, 180).
                            regionWidth                     = (float)(regionBarEndX - regionBarStartX);
                            regionHeight                    = (regionLowY - regionHighY);

                            Vector2            topLeft      = new Vector2((float)regionBarStartX, (float)regionHighY);
                            SharpDX.RectangleF rect         = new SharpDX.RectangleF(topLeft.X, topLeft.Y, regionWidth, regionHeight);
                            RenderTarget.FillRectangle(rect, brush_32);
                        }
                        else if (regionHighY > regionLowY)
                        {
                            // Same rectangle with the roles swapped, for when the Values[21] level
                            // sits higher on screen than the Values[20] level.
                            regionWidth                     = (float)(regionBarEndX - regionBarStartX);
                            regionHeight                    = (regionHighY - regionLowY);

                            Vector2            topLeft      = new Vector2((float)regionBarStartX, (float)regionLowY);
                            SharpDX.RectangleF rect         = new SharpDX.RectangleF(topLeft.X, topLeft.Y, regionWidth, regionHeight);
                            RenderTarget.FillRectangle(rect, brush_32);
                        }
                    }

                    // Shades between Values[14] and Values[15] with brush_31, using the same top
                    // and bottom ordering as above.
                    if (showPriorValueArea && valueAreaOpacity > 0 && Values[14].IsValidDataPointAt(lastBarDataSeriesIndexToPaintTo) && Values[15].IsValidDataPointAt(lastBarDataSeriesIndexToPaintTo))
                    {
                        // The value-area bounds are read at the same level bar as above. This fill
                        // is painted after the Values[20] and Values[21] fill, so where the two
                        // overlap brush_31 lies over brush_32.
                        regionHighL                         = Values[14].GetValueAt(lastBarDataSeriesIndexToPaintTo);
                        regionLowL                          = Values[15].GetValueAt(lastBarDataSeriesIndexToPaintTo);
                        regionHighY                         = chartScale.GetYByValue(regionHighL);
                        regionLowY                          = chartScale.GetYByValue(regionLowL);

                        if (regionHighY < regionLowY)
                        {
                            regionWidth                     = (float)(regionBarEndX - regionBarStartX);
                            regionHeight                    = (regionLowY - regionHighY);

                            Vector2            topLeft      = new Vector2((float)regionBarStartX, (float)regionHighY);
                            SharpDX.RectangleF rect         = new SharpDX.RectangleF(topLeft.X, topLeft.Y, regionWidth, regionHeight);
                            RenderTarget.FillRectangle(rect, brush_31);
                        }
                        else if (regionHighY > regionLowY)
                        {
                            regionWidth                     = (float)(regionBarEndX - regionBarStartX);
                            regionHeight                    = (regionHighY - regionLowY);

                            Vector2            topLeft      = new Vector2((float)regionBarStartX, (float)regionLowY);
                            SharpDX.RectangleF rect         = new SharpDX.RectangleF(topLeft.X, topLeft.Y, regionWidth, regionHeight);
                            RenderTarget.FillRectangle(rect, brush_31);
                        }
                    }

                    // Moves to the next region on the left: the new right edge is the bar just
                    // before this region's start. If the edge was already left of the region start
                    // it becomes 0, which ends the loop.
                    if (nextBarPaintRegionStartBarIndex < regionStartBarIndex)
                        nextBarPaintRegionStartBarIndex     = 0;
                    else
                        nextBarPaintRegionStartBarIndex     = regionStartBarIndex - 1;
                    // Levels for a region are read int_3 bars before its right edge.
                    lastBarDataSeriesIndexToPaintTo         = nextBarPaintRegionStartBarIndex - int_3;
                    // The loop stops once the right edge is at or before the minimum start, so no
                    // region ending there is painted.
                    if (nextBarPaintRegionStartBarIndex <= minimumStartBarDataSeriesIndex)
                        break;
                }

                // Second pass, band fills. Its first right edge follows the same int_3 rules as
                // the first pass. When int_3 is not positive, it starts at the rightmost data bar
                // without checking trading-day ends.
                lastBarDataSeriesIndexToPaintTo                 = firstBarDataSeriesIndex;
                if ((int_3 > 0) && (firstBarDataSeriesIndex < lastPaintableDataSeriesIndex))
                    nextBarPaintRegionStartBarIndex             = firstBarDataSeriesIndex + 1;
                else if ((int_3 > 0) && (firstBarDataSeriesIndex == lastPaintableDataSeriesIndex))
                {
                    // Unlike the first pass, this start is not raised to one past ToIndex. It is
                    // the data bar plus int_3, then stepped back in the same way.
                    nextBarPaintRegionStartBarIndex             = firstBarDataSeriesIndex + int_3;
                    for (int i = 0; i < int_3; i++)
                    {
                        xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, nextBarPaintRegionStartBarIndex);
                        if (xByBarIndex <= ChartPanel.X + ChartPanel.W + 1.5 * barWidth - ChartControl.Properties.BarMarginRight)
                            break;
                        else
                            nextBarPaintRegionStartBarIndex--;
                    }
                }
                else
                    nextBarPaintRegionStartBarIndex             = firstBarDataSeriesIndex;

                // One region per iteration, with the same region selection and exit rule as the
                // first pass. No region x range is computed here, because the fills use each bar's
                // own x.
                while (true)
                {
                    // If no shifted entry is at or before the edge, the region starts from
                    // list_0[0], as in the first pass.
                    sessionStartBarIndex = list_0[0];
                    for (int i = list_0.Count - 1; i >= 0; i--)
                    {
                        if (list_0[i] + int_3 <= nextBarPaintRegionStartBarIndex)
                        {
                            sessionStartBarIndex            = list_0[i] + int_3;
                            break;
                        }
                    }
                    // Region start clamped to the minimum start, as in the first pass.
                    regionStartBarIndex = Math.Max(minimumStartBarDataSeriesIndex, sessionStartBarIndex);

                    // Fills between UpperBand1 and LowerBand1 with brush_28. Bar i is drawn with
                    // the value from bar i - int_3, so the band is drawn int_3 bars to the right
                    // of its data.
                    if (showDevBands && innerAreaOpacity > 0)
                    {
                        // The geometry is made from the shared Direct2D factory and released at
                        // the end of the using block. Its sink is released just after.
                        using (PathGeometry pathGeometry1 = new PathGeometry(NinjaTrader.Core.Globals.D2DFactory))
                        {
                            // int_11 is the index of the last point written; -1 means none yet.
                            int_11 = -1;
                            // Walks the upper edge from the right edge leftward, one point per
                            // bar, so arrPlotAACoord[0] holds the rightmost upper point.
                            for (int i = nextBarPaintRegionStartBarIndex; i >= regionStartBarIndex; i--)
                            {
                                // The bar's own x is used, so the fill follows each bar instead of
                                // spanning a fixed x range.
                                xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                // Going left, the upper edge stops at the first bar where
                                // Values[3] is invalid. The lower edge then starts back from the
                                // last valid bar, so both edges cover the same bars.
                                if (!(Values[3].IsValidDataPointAt(i - int_3)))
                                {
                                    // The current bar failed, so the last bar written is one to
                                    // the right, and the lower edge starts there. If the very
                                    // first bar fails, this is one past the right edge and int_11
                                    // stays -1.
                                    firstPointBarIndex = i + 1;
                                    break;
                                }
                                // Bar i is plotted with the value from bar i - int_3. With int_3
                                // at 2, bar 502 shows the band value of bar 500.
                                yByValue = chartScale.GetYByValue(UpperBand1.GetValueAt(i - int_3));
                                firstPointBarIndex = i;
                                // int_11 is raised before the write. After the walk it holds the
                                // last index used, and the point count is int_11 + 1.
                                int_11++;
                                // Each point stores the bar's x and the band's screen Y as floats
                                // for Direct2D.
                                arrPlotAACoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                            }

                            // The lower edge is added only when the upper edge has at least two
                            // points. Otherwise the figure has no area to fill.
                            if (int_11 > 0)
                            {
                                // Walks back rightward over the same bars, so the points run
                                // around the outline: upper edge right to left, then lower edge
                                // left to right. Example: bars 500 to 490, all valid, give 11
                                // upper points (int_11 of 10) and 11 lower points, ending at an
                                // int_11 of 21, within the 2 * (count + 1) slots.
                                for (int i = firstPointBarIndex; i <= nextBarPaintRegionStartBarIndex; i++)
                                {
                                    xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                    yByValue = chartScale.GetYByValue(LowerBand1.GetValueAt(i - int_3));
                                    int_11++;
                                    arrPlotAACoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                                }
                            }

                            // Open returns a sink that records the outline point by point.
                            sink = pathGeometry1.Open();
                            // The closed figure joins the last lower-edge point back to the first
                            // upper-edge point, sealing the polygon.
                            sink.BeginFigure(arrPlotAACoord[0], SharpDX.Direct2D1.FigureBegin.Filled);
                            // Each remaining point is joined to the one before it with a straight
                            // segment.
                            for (int n = 1; n <= int_11; n++)
                                sink.AddLine(arrPlotAACoord[n]);

                            sink.EndFigure(SharpDX.Direct2D1.FigureEnd.Closed);
                            // Direct2D cannot draw a path geometry until its sink is closed, so
                            // Close comes before FillGeometry.
                            sink.Close();
                            // Per-primitive antialiasing applies only to this fill. The saved mode
                            // is restored right after.
                            RenderTarget.AntialiasMode = SharpDX.Direct2D1.AntialiasMode.PerPrimitive;
                            // brush_28 paints the inner band between UpperBand1 and LowerBand1.
                            RenderTarget.FillGeometry(pathGeometry1, brush_28);
                            // Restoring the mode right after each fill keeps the rest of the frame
                            // in the mode saved on entry.
                            RenderTarget.AntialiasMode = antiAlias;
                        }
                        // The sink came from pathGeometry1.Open and is released separately from
                        // the geometry.
                        sink.Dispose();
                    }

                    // The second ring is two fills with brush_29: UpperBand2 to UpperBand1 and
                    // LowerBand1 to LowerBand2. This leaves the inner band untouched.
                    if (showDevBands && centralAreaOpacity > 0)
                    {
                        // Upper half of the second ring. The outer edge UpperBand2 is walked
                        // leftward and checked against Values[2], and the return runs along
                        // UpperBand1.
                        using (PathGeometry pathGeometry1 = new PathGeometry(NinjaTrader.Core.Globals.D2DFactory))
                        {
                            // int_11 is reset for every figure. The coordinate array is reused,
                            // and points are overwritten from slot 0.
                            int_11 = -1;
                            for (int i = nextBarPaintRegionStartBarIndex; i >= regionStartBarIndex; i--)
                            {
                                xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                if (!(Values[2].IsValidDataPointAt(i - int_3)))
                                {
                                    firstPointBarIndex = i + 1;
                                    break;
                                }
                                yByValue = chartScale.GetYByValue(UpperBand2.GetValueAt(i - int_3));
                                firstPointBarIndex = i;
                                int_11++;
                                arrPlotAACoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                            }
                            // As with the inner band, the return edge is added only when the outer
                            // edge has at least two points.
                            if (int_11 > 0)
                            {
                                for (int i = firstPointBarIndex; i <= nextBarPaintRegionStartBarIndex; i++)
                                {
                                    xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                    yByValue = chartScale.GetYByValue(UpperBand1.GetValueAt(i - int_3));
                                    int_11++;
                                    arrPlotAACoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                                }
                            }
                            sink = pathGeometry1.Open();
                            sink.BeginFigure(arrPlotAACoord[0], SharpDX.Direct2D1.FigureBegin.Filled);
                            for (int n = 1; n <= int_11; n++)
                                sink.AddLine(arrPlotAACoord[n]);

                            sink.EndFigure(SharpDX.Direct2D1.FigureEnd.Closed);
                            sink.Close();

                            RenderTarget.AntialiasMode = SharpDX.Direct2D1.AntialiasMode.PerPrimitive;
                            // brush_29 is used for both halves of the second ring.
                            RenderTarget.FillGeometry(pathGeometry1, brush_29);
                            RenderTarget.AntialiasMode = antiAlias;
                        }
                        // Released after the geometry's using block, in the same order as the
                        // inner fill.
                        sink.Dispose();

                        // Lower half of the second ring. It walks LowerBand1 leftward and returns
                        // along LowerBand2.
                        using (PathGeometry pathGeometry1 = new PathGeometry(NinjaTrader.Core.Globals.D2DFactory))
                        {
                            int_11 = -1;
                            for (int i = nextBarPaintRegionStartBarIndex; i >= regionStartBarIndex; i--)
                            {
                                xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                // Values[4] guards the LowerBand1 edge of this lower half. The
                                // return along LowerBand2 covers the bars that passed this check.
                                if (!(Values[4].IsValidDataPointAt(i - int_3)))
                                {
                                    firstPointBarIndex = i + 1;
                                    break;
                                }
                                yByValue = chartScale.GetYByValue(LowerBand1.GetValueAt(i - int_3));
                                firstPointBarIndex = i;
                                int_11++;
                                arrPlotAACoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                            }
                            if (int_11 > 0)
                            {
                                for (int i = firstPointBarIndex; i <= nextBarPaintRegionStartBarIndex; i++)
                                {
                                    xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                    yByValue = chartScale.GetYByValue(LowerBand2.GetValueAt(i - int_3));
                                    int_11++;
                                    arrPlotAACoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                                }
                            }
                            sink = pathGeometry1.Open();
                            sink.BeginFigure(arrPlotAACoord[0], SharpDX.Direct2D1.FigureBegin.Filled);
                            for (int n = 1; n <= int_11; n++)
                                sink.AddLine(arrPlotAACoord[n]);

                            sink.EndFigure(SharpDX.Direct2D1.FigureEnd.Closed);
                            sink.Close();

                            RenderTarget.AntialiasMode = SharpDX.Direct2D1.AntialiasMode.PerPrimitive;
                            RenderTarget.FillGeometry(pathGeometry1, brush_29);
                            RenderTarget.AntialiasMode = antiAlias;
                        }
                        sink.Dispose();
                    }

                    // The third ring, UpperBand3 to UpperBand2 and LowerBand2 to LowerBand3, is
                    // filled with brush_30. It likewise sits outside the second ring.
                    if (showDevBands && outerAreaOpacity > 0)
                    {
                        // Upper half of the third ring. UpperBand3 is walked leftward and guarded
                        // by Values[1], and the return runs back along UpperBand2.
                        using (PathGeometry pathGeometry1 = new PathGeometry(NinjaTrader.Core.Globals.D2DFactory))
                        {
                            int_11 = -1;
                            for (int i = nextBarPaintRegionStartBarIndex; i >= regionStartBarIndex; i--)
                            {
                                xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                if (!(Values[1].IsValidDataPointAt(i - int_3)))
                                {
                                    firstPointBarIndex = i + 1;
                                    break;
                                }
                                yByValue = chartScale.GetYByValue(UpperBand3.GetValueAt(i - int_3));
                                firstPointBarIndex = i;
                                int_11++;
                                arrPlotAACoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                            }
                            if (int_11 > 0)
                            {
                                for (int i = firstPointBarIndex; i <= nextBarPaintRegionStartBarIndex; i++)
                                {
                                    xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                    yByValue = chartScale.GetYByValue(UpperBand2.GetValueAt(i - int_3));
                                    int_11++;
                                    arrPlotAACoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                                }
                            }
                            sink = pathGeometry1.Open();
                            sink.BeginFigure(arrPlotAACoord[0], SharpDX.Direct2D1.FigureBegin.Filled);
                            for (int n = 1; n <= int_11; n++)
                                sink.AddLine(arrPlotAACoord[n]);

                            sink.EndFigure(SharpDX.Direct2D1.FigureEnd.Closed);
                            sink.Close();
                            RenderTarget.AntialiasMode = SharpDX.Direct2D1.AntialiasMode.PerPrimitive;

                            // brush_30 is used for both halves of the third ring.
                            RenderTarget.FillGeometry(pathGeometry1, brush_30);
                            RenderTarget.AntialiasMode = antiAlias;
                        }
                        sink.Dispose();

                        // Lower half of the third ring. LowerBand2 is walked leftward and guarded
                        // by Values[5], and the return runs back along LowerBand3.
                        using (PathGeometry pathGeometry1 = new PathGeometry(NinjaTrader.Core.Globals.D2DFactory))
                        {
                            int_11 = -1;
                            for (int i = nextBarPaintRegionStartBarIndex; i >= regionStartBarIndex; i--)
                            {
                                xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                if (!(Values[5].IsValidDataPointAt(i - int_3)))
                                {
                                    firstPointBarIndex = i + 1;
                                    break;
                                }
                                yByValue = chartScale.GetYByValue(LowerBand2.GetValueAt(i - int_3));
                                firstPointBarIndex = i;
                                int_11++;
                                arrPlotAACoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                            }
                            if (int_11 > 0)
                            {
                                for (int i = firstPointBarIndex; i <= nextBarPaintRegionStartBarIndex; i++)
                                {
                                    xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                    yByValue = chartScale.GetYByValue(LowerBand3.GetValueAt(i - int_3));
                                    int_11++;
                                    arrPlotAACoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                                }
                            }
                            sink = pathGeometry1.Open();
                            sink.BeginFigure(arrPlotAACoord[0], SharpDX.Direct2D1.FigureBegin.Filled);
                            for (int n = 1; n <= int_11; n++)
                                sink.AddLine(arrPlotAACoord[n]);

                            sink.EndFigure(SharpDX.Direct2D1.FigureEnd.Closed);
                            sink.Close();

                            RenderTarget.AntialiasMode = SharpDX.Direct2D1.AntialiasMode.PerPrimitive;
                            RenderTarget.FillGeometry(pathGeometry1, brush_30);
                            RenderTarget.AntialiasMode = antiAlias;
                        }
                        sink.Dispose();
                    }

                    if (nextBarPaintRegionStartBarIndex < regionStartBarIndex)
                        nextBarPaintRegionStartBarIndex          = 0;
                    else
                        nextBarPaintRegionStartBarIndex          = regionStartBarIndex - 1;
                    lastBarDataSeriesIndexToPaintTo              = nextBarPaintRegionStartBarIndex - int_3;

                    if (nextBarPaintRegionStartBarIndex <= minimumStartBarDataSeriesIndex)
                        break;
                }

                // Third pass, levels and labels. Its first right edge uses the same rules as the
                // first pass, including the trading-day check, so the level lines span the same x
                // range as the shaded rectangles.
                lastBarDataSeriesIndexToPaintTo                 = firstBarDataSeriesIndex;
                if ((int_3 > 0) && (firstBarDataSeriesIndex < lastPaintableDataSeriesIndex))
                    nextBarPaintRegionStartBarIndex             = firstBarDataSeriesIndex + 1;
                else if ((int_3 > 0) && (firstBarDataSeriesIndex == lastPaintableDataSeriesIndex))
                {
                    nextBarPaintRegionStartBarIndex = Math.Max(lastBarIndexPainted + 1, firstBarDataSeriesIndex + int_3);
                    for (int i = 0; i < int_3; i++)
                    {
                        xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, nextBarPaintRegionStartBarIndex);
                        if (xByBarIndex <= ChartPanel.X + ChartPanel.W + 1.5 * barWidth - ChartControl.Properties.BarMarginRight)
                            break;
                        else
                            nextBarPaintRegionStartBarIndex--;
                    }
                }
                else if (dateTime_13 != dateTime_12)
                    nextBarPaintRegionStartBarIndex = firstBarDataSeriesIndex;
                else
                    nextBarPaintRegionStartBarIndex = lastBarIndexPainted;

                // Labels are drawn only for the rightmost region unless showPriorLabels is set. The
                // rightmost region's labels sit labelDev px past its end; the others sit 5 px
                // past.
                isFirstRegion = true;

                // One region per iteration. All nine level values are read again at the region's
                // level bar each time.
                while (true)
                {
                    sessionStartBarIndex = list_0[0];
                    for (int i = list_0.Count - 1; i >= 0; i--)
                    {
                        if (list_0[i] + int_3 <= nextBarPaintRegionStartBarIndex)
                        {
                            sessionStartBarIndex            = list_0[i] + int_3;
                            break;
                        }
                    }
                    regionStartBarIndex = Math.Max(minimumStartBarDataSeriesIndex, sessionStartBarIndex);

                    // Same left x rule as the first pass, so the lines begin where the rectangles
                    // begin.
                    if (regionStartBarIndex > firstBarIndexToPaint)
                        regionBarStartX                     = chartControl.GetXByBarIndex(ChartBars, regionStartBarIndex - 1) + barPaintDeviation;
                    else
                        regionBarStartX                     = barPaintDeviation;

                    // Labels are placed relative to this x.
                    regionBarEndX                           = chartControl.GetXByBarIndex(ChartBars, nextBarPaintRegionStartBarIndex);

                    // Reads the nine level values at the region's level bar. They are stored as
                    // screen Y for the overlap tests below, along with each plot's brush.
                    for (int i = 0; i < 9; i++)
                    {
                        // Values 13 to 21 map to slots 0 to 8 here. For the rightmost region the
                        // level bar is the rightmost data bar. For each later region it is int_3
                        // bars before that region's right edge.
                        plotValue = Values[i + 13].GetValueAt(lastBarDataSeriesIndexToPaintTo);
                        // Only the Y is kept. The line drawing below reads the prices again.
                        // Labels for slots 0, 7 and 8 use those fresh Y values, while slots 1 to 6
                        // use arrVal.
                        arrVal[i] = chartScale.GetYByValue(plotValue);

                        // Refilled for every region, which undoes any solidColorBrush_0 swap made
                        // by the previous region's merging.
                        brush_33[i] = ((NinjaTrader.Gui.Stroke)Plots[i + 13]).BrushDX;
                    }

                    for (int i = 0; i < 7; i++)
                    {
                        // Slots 0 to 6 show the plot names as they are.
                        arrStr[i] = Plots[i + 13].Name;
                    }

                    // Slots 7 and 8 take their text from rangePeriod2 and rangePeriod3, not from plot names. For
                    // example, a rangePeriod2 of 2 gives "2M-VWAP".
                    arrStr[7] = NamePeriod(rangePeriod2 + "M-VWAP");
                    arrStr[8] = NamePeriod(rangePeriod3 + "M-VWAP");

                    // When label 8 lies within fontSize px of another shown label, the other text
                    // is prefixed onto label 8. The other label is blanked and given
                    // solidColorBrush_0. Only the first match in this order merges. For example, Y
                    // values of 300 and 305 with a fontSize of 7 merge.
                    if (showPrior3VWAP)
                    {
                        // yByValue4RM is the screen Y of label 8, and yByValue4SD is that of label
                        // 7. The tests below compare pixel distances, not prices.
                        double yByValue4RM = arrVal[8];
                        double yByValue4SD = arrVal[7];
                        // Labels 7 and 8 overlapping, with both shown, get a single combined name
                        // on label 8.
                        if ((Math.Abs(yByValue4RM - yByValue4SD) < fontSize) && showPrior2VWAP)
                        {
                            // Both periods go into one name. For example, a rangePeriod2 of 2 and
                            // a rangePeriod3 of 3 pass 2M&3M-VWAP to NamePeriod.
                            arrStr[8] = NamePeriod(rangePeriod2 + "M&" + rangePeriod3 + "M-VWAP");
                            arrStr[7] = "";
                            // solidColorBrush_0 replaces the merged slot's brush and its text is
                            // now empty. The line itself is still drawn with the plot's own brush.
                            brush_33[7] = solidColorBrush_0;
                        }
                        else if (Math.Abs(yByValue4RM - arrVal[0]) < fontSize && showPriorMonthVWAP)
                        {
                            // The other label's text comes first. With arrStr[0] holding X and
                            // label 8 holding Y, label 8 becomes X/Y and label 0 is emptied.
                            arrStr[8] = arrStr[0] + "/" + arrStr[8];
                            arrStr[0] = "";
                            brush_33[0] = solidColorBrush_0;
                        }
                        else if (Math.Abs(yByValue4RM - arrVal[1]) < fontSize && (showPriorValueArea || showPriorDevBands))
                        {
                            // Slots 1 and 2 are tested under the same condition that draws their
                            // lines, and slots 3 to 6 under showPriorDevBands. Only labels that
                            // would be shown can merge.
                            arrStr[8] = arrStr[1] + "/" + arrStr[8];
                            arrStr[1] = "";
                            brush_33[1] = solidColorBrush_0;
                        }
                        else if (Math.Abs(yByValue4RM - arrVal[2]) < fontSize && (showPriorValueArea || showPriorDevBands))
                        {
                            arrStr[8] = arrStr[2] + "/" + arrStr[8];
                            arrStr[2] = "";
                            brush_33[2] = solidColorBrush_0;
                        }
                        else if (Math.Abs(yByValue4RM - arrVal[3]) < fontSize && showPriorDevBands)
                        {
                            arrStr[8] = arrStr[3] + "/" + arrStr[8];
                            arrStr[3] = "";
                            brush_33[3] = solidColorBrush_0;
                        }
                        else if (Math.Abs(yByValue4RM - arrVal[4]) < fontSize && showPriorDevBands)
                        {
                            arrStr[8] = arrStr[4] + "/" + arrStr[8];
                            arrStr[4] = "";
                            brush_33[4] = solidColorBrush_0;
                        }
                        else if (Math.Abs(yByValue4RM - arrVal[5]) < fontSize && showPriorDevBands)
                        {
                            arrStr[8] = arrStr[5] + "/" + arrStr[8];
                            arrStr[5] = "";
                            brush_33[5] = solidColorBrush_0;
                        }
                        else if (Math.Abs(yByValue4RM - arrVal[6]) < fontSize && showPriorDevBands)
                        {
                            arrStr[8] = arrStr[6] + "/" + arrStr[8];
                            arrStr[6] = "";
                            brush_33[6] = solidColorBrush_0;
                        }
                    }

                    // Runs after the label 8 merging, so a level already folded into label 8 has
                    // empty text by the time label 7 is checked.
                    if (showPrior2VWAP)
                    {
                        double yByValue4SD = arrVal[7];
                        double yByValue4MD = arrVal[0];
                        // Label 7 can absorb one of slots 0 to 6 under the same visibility rules.
                        // Again, only the first one within fontSize px merges.
                        if (Math.Abs(yByValue4SD - yByValue4MD) < fontSize && showPriorMonthVWAP)
                        {
                            // Prefixing follows the label 8 pattern: the other text, a slash, then
                            // label 7's text.
                            arrStr[7] = arrStr[0] + "/" + arrStr[7];
                            arrStr[0] = "";
                            brush_33[0] = solidColorBrush_0;
                        }
                        else if (Math.Abs(yByValue4SD - arrVal[1]) < fontSize && (showPriorValueArea || showPriorDevBands))
                        {
                            arrStr[7] = arrStr[1] + "/" + arrStr[7];
                            arrStr[1] = "";
                            brush_33[1] = solidColorBrush_0;
                        }
                        else if (Math.Abs(yByValue4SD - arrVal[2]) < fontSize && (showPriorValueArea || showPriorDevBands))
                        {
                            arrStr[7] = arrStr[2] + "/" + arrStr[7];
                            arrStr[2] = "";
                            brush_33[2] = solidColorBrush_0;
                        }
                        else if (Math.Abs(yByValue4SD - arrVal[3]) < fontSize && showPriorDevBands)
                        {
                            arrStr[7] = arrStr[3] + "/" + arrStr[7];
                            arrStr[3] = "";
                            brush_33[3] = solidColorBrush_0;
                        }
                        else if (Math.Abs(yByValue4SD - arrVal[4]) < fontSize && showPriorDevBands)
                        {
                            arrStr[7] = arrStr[4] + "/" + arrStr[7];
                            arrStr[4] = "";
                            brush_33[4] = solidColorBrush_0;
                        }
                        else if (Math.Abs(yByValue4SD - arrVal[5]) < fontSize && showPriorDevBands)
                        {
                            arrStr[7] = arrStr[5] + "/" + arrStr[7];
                            arrStr[5] = "";
                            brush_33[5] = solidColorBrush_0;
                        }
                        else if (Math.Abs(yByValue4SD - arrVal[6]) < fontSize && showPriorDevBands)
                        {
                            arrStr[7] = arrStr[6] + "/" + arrStr[7];
                            arrStr[6] = "";
                            brush_33[6] = solidColorBrush_0;
                        }
                    }

                    // Lines are drawn in the order 21, 20, 16 to 19, 14 to 15, then 13, so each
                    // later line paints over the earlier ones.
                    if (showPrior3VWAP)
                    {
                        // Each level line is flat. Both ends share the Y of its value at the level
                        // bar, and it spans the region's x range.
                        plotValue = Values[21].GetValueAt(lastBarDataSeriesIndexToPaintTo);
                        yByValue = chartScale.GetYByValue(plotValue);
                        lineStart = new Vector2((float)regionBarStartX, (float)yByValue);
                        lineEnd = new Vector2((float)regionBarEndX, (float)yByValue);
                        // Colour, width and dash style all come from the plot's stroke settings.
                        RenderTarget.DrawLine(lineStart, lineEnd, ((NinjaTrader.Gui.Stroke)Plots[21]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[21]).Width, ((NinjaTrader.Gui.Stroke)Plots[21]).StrokeStyle);

                        if (showLabels)
                        {
                            if (isFirstRegion || showPriorLabels)
                            {
                                if (isFirstRegion)
                                    labelWidth                           = labelDev;
                                else
                                    labelWidth                           = 5d;
                                // The label is centred vertically on the line by moving it up half
                                // of textFontSize, which is also the layout height.
                                labelPosition                            = new Vector2((float)(regionBarEndX + labelWidth), (float)(yByValue - textFontSize / 2));
                                // The layout width is the right margin minus the label offset
                                // minus 20 px, but never under 100 px. A 150 px margin and a 9 px
                                // offset give 121.
                                labelLayout                              = new SharpDX.DirectWrite.TextLayout(NinjaTrader.Core.Globals.DirectWriteFactory, arrStr[8], textFormat, Math.Max(100f, ChartControl.Properties.BarMarginRight - (float)labelWidth - 20f), (float)textFontSize);
                                // This method never swaps brush_33[8], so label 8 keeps
                                // Plots[21]'s brush even after it absorbs other labels.
                                RenderTarget.DrawTextLayout(labelPosition, labelLayout, brush_33[8]);
                                // Each layout is released right after drawing, since a new one is
                                // made for every label.
                                labelLayout.Dispose();
                            }
                        }
                    }

                    if (showPrior2VWAP)
                    {
                        // Same as the Values[21] line, for Values[20] and label slot 7.
                        plotValue = Values[20].GetValueAt(lastBarDataSeriesIndexToPaintTo);
                        yByValue = chartScale.GetYByValue(plotValue);
                        lineStart = new Vector2((float)regionBarStartX, (float)yByValue);
                        lineEnd = new Vector2((float)regionBarEndX, (float)yByValue);
                        RenderTarget.DrawLine(lineStart, lineEnd, ((NinjaTrader.Gui.Stroke)Plots[20]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[20]).Width, ((NinjaTrader.Gui.Stroke)Plots[20]).StrokeStyle);
                        if (showLabels)
                        {
                            if (isFirstRegion || showPriorLabels)
                            {
                                if (!(isFirstRegion))
                                    labelWidth                           = 5d;
                                else
                                    labelWidth                           = labelDev;
                                labelPosition                            = new Vector2((float)(regionBarEndX + labelWidth), (float)(yByValue - textFontSize / 2));
                                labelLayout                              = new SharpDX.DirectWrite.TextLayout(NinjaTrader.Core.Globals.DirectWriteFactory, arrStr[7], textFormat, Math.Max(100f, ChartControl.Properties.BarMarginRight - (float)labelWidth - 20f), (float)textFontSize);
                                // brush_33[7] is solidColorBrush_0 here when label 7 was folded
                                // into label 8.
                                RenderTarget.DrawTextLayout(labelPosition, labelLayout, brush_33[7]);
                                labelLayout.Dispose();
                            }
                        }
                    }

                    // showPriorDevBands draws Plots 16 to 19. Their labels are slots 3 to 6, because slot i
                    // belongs to Plots[i + 13].
                    if (showPriorDevBands)
                    {
                        // Four lines for Values 16 to 19 share the region's x range, and each uses
                        // its own plot stroke.
                        plotValue = Values[16].GetValueAt(lastBarDataSeriesIndexToPaintTo);
                        yByValue = chartScale.GetYByValue(plotValue);
                        lineStart = new Vector2((float)regionBarStartX, (float)yByValue);
                        lineEnd = new Vector2((float)regionBarEndX, (float)yByValue);
                        RenderTarget.DrawLine(lineStart, lineEnd, ((NinjaTrader.Gui.Stroke)Plots[16]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[16]).Width, ((NinjaTrader.Gui.Stroke)Plots[16]).StrokeStyle);
                        plotValue = Values[17].GetValueAt(lastBarDataSeriesIndexToPaintTo);
                        yByValue = chartScale.GetYByValue(plotValue);
                        lineStart = new Vector2((float)regionBarStartX, (float)yByValue);
                        lineEnd = new Vector2((float)regionBarEndX, (float)yByValue);
                        RenderTarget.DrawLine(lineStart, lineEnd, ((NinjaTrader.Gui.Stroke)Plots[17]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[17]).Width, ((NinjaTrader.Gui.Stroke)Plots[17]).StrokeStyle);
                        plotValue = Values[18].GetValueAt(lastBarDataSeriesIndexToPaintTo);
                        yByValue = chartScale.GetYByValue(plotValue);
                        lineStart = new Vector2((float)regionBarStartX, (float)yByValue);
                        lineEnd = new Vector2((float)regionBarEndX, (float)yByValue);
                        RenderTarget.DrawLine(lineStart, lineEnd, ((NinjaTrader.Gui.Stroke)Plots[18]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[18]).Width, ((NinjaTrader.Gui.Stroke)Plots[18]).StrokeStyle);
                        plotValue = Values[19].GetValueAt(lastBarDataSeriesIndexToPaintTo);
                        yByValue = chartScale.GetYByValue(plotValue);
                        lineStart = new Vector2((float)regionBarStartX, (float)yByValue);
                        lineEnd = new Vector2((float)regionBarEndX, (float)yByValue);
                        RenderTarget.DrawLine(lineStart, lineEnd, ((NinjaTrader.Gui.Stroke)Plots[19]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[19]).Width, ((NinjaTrader.Gui.Stroke)Plots[19]).StrokeStyle);

                        if (showLabels)
                        {
                            if (isFirstRegion || showPriorLabels)
                            {
                                if (!(isFirstRegion))
                                    labelWidth                           = 5d;
                                else
                                    labelWidth                           = labelDev;
                                // Labels for slots 3 to 6 are drawn together after the four lines,
                                // at the Y values stored in arrVal for the same level bar.
                                for (int i = 3; i < 7; i++)
                                {
                                    // arrVal already holds screen Y, so no further conversion is
                                    // needed here.
                                    labelPosition                        = new Vector2((float)(regionBarEndX + labelWidth), (float)(arrVal[i] - textFontSize / 2));
                                    // The box gets narrower as the offset grows. The 100 px floor
                                    // keeps it usable when the right margin is small.
                                    labelLayout                          = new SharpDX.DirectWrite.TextLayout(NinjaTrader.Core.Globals.DirectWriteFactory, arrStr[i], textFormat, Math.Max(100f, ChartControl.Properties.BarMarginRight - (float)labelWidth - 20f), (float)textFontSize);
                                    RenderTarget.DrawTextLayout(labelPosition, labelLayout, brush_33[i]);
                                    labelLayout.Dispose();
                                }
                            }
                        }
                    }

                    // Plots 14 and 15 are drawn when either showPriorValueArea or showPriorDevBands is set; their labels
                    // are slots 1 and 2.
                    if (showPriorValueArea || showPriorDevBands)
                    {
                        // Values 14 and 15 are drawn after 16 to 19, so they sit over those lines
                        // where they cross.
                        plotValue = Values[14].GetValueAt(lastBarDataSeriesIndexToPaintTo);
                        yByValue = chartScale.GetYByValue(plotValue);
                        lineStart = new Vector2((float)regionBarStartX, (float)yByValue);
                        lineEnd = new Vector2((float)regionBarEndX, (float)yByValue);
                        RenderTarget.DrawLine(lineStart, lineEnd, ((NinjaTrader.Gui.Stroke)Plots[14]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[14]).Width, ((NinjaTrader.Gui.Stroke)Plots[14]).StrokeStyle);
                        plotValue = Values[15].GetValueAt(lastBarDataSeriesIndexToPaintTo);
                        yByValue = chartScale.GetYByValue(plotValue);
                        lineStart = new Vector2((float)regionBarStartX, (float)yByValue);
                        lineEnd = new Vector2((float)regionBarEndX, (float)yByValue);
                        RenderTarget.DrawLine(lineStart, lineEnd, ((NinjaTrader.Gui.Stroke)Plots[15]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[15]).Width, ((NinjaTrader.Gui.Stroke)Plots[15]).StrokeStyle);
                        if (showLabels)
                        {
                            if (isFirstRegion || showPriorLabels)
                            {
                                if (isFirstRegion)
                                    labelWidth                           = labelDev;
                                else
                                    labelWidth                           = 5d;
                                // Slots 1 and 2 take their Y from arrVal.
                                for (int i = 1; i < 3; i++)
                                {
                                    labelPosition                        = new Vector2((float)(regionBarEndX + labelWidth), (float)(arrVal[i] - textFontSize / 2));
                                    labelLayout                          = new SharpDX.DirectWrite.TextLayout(NinjaTrader.Core.Globals.DirectWriteFactory, arrStr[i], textFormat, Math.Max(100f, ChartControl.Properties.BarMarginRight - (float)labelWidth - 20f), (float)textFontSize);
                                    RenderTarget.DrawTextLayout(labelPosition, labelLayout, brush_33[i]);
                                    labelLayout.Dispose();
                                }
                            }
                        }
                    }

                    if (showPriorMonthVWAP)
                    {
                        // The Values[13] line is the last level line drawn, so it lies over all
                        // the other levels.
                        plotValue = Values[13].GetValueAt(lastBarDataSeriesIndexToPaintTo);
                        yByValue = chartScale.GetYByValue(plotValue);
                        lineStart = new Vector2((float)regionBarStartX, (float)yByValue);
                        lineEnd = new Vector2((float)regionBarEndX, (float)yByValue);
                        RenderTarget.DrawLine(lineStart, lineEnd, ((NinjaTrader.Gui.Stroke)Plots[13]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[13]).Width, ((NinjaTrader.Gui.Stroke)Plots[13]).StrokeStyle);
                        if (showLabels)
                        {
                            if (isFirstRegion || showPriorLabels)
                            {
                                if (isFirstRegion)
                                    labelWidth                           = labelDev;
                                else
                                    labelWidth                           = 5d;
                                labelPosition                            = new Vector2((float)(regionBarEndX + labelWidth), (float)(yByValue - textFontSize / 2));
                                labelLayout                              = new SharpDX.DirectWrite.TextLayout(NinjaTrader.Core.Globals.DirectWriteFactory, arrStr[0], textFormat, Math.Max(100f, ChartControl.Properties.BarMarginRight - (float)labelWidth - 20f), (float)textFontSize);
                                // Uses brush_33[0], which is solidColorBrush_0 when this label was
                                // merged into label 7 or 8.
                                RenderTarget.DrawTextLayout(labelPosition, labelLayout, brush_33[0]);
                                labelLayout.Dispose();
                            }
                        }
                    }

                    if (nextBarPaintRegionStartBarIndex < regionStartBarIndex)
                        nextBarPaintRegionStartBarIndex          = 0;
                    else
                        nextBarPaintRegionStartBarIndex          = regionStartBarIndex - 1;
                    // Level bar for the next region. With an int_3 of 3 and a new right edge of
                    // 399, it is bar 396.
                    lastBarDataSeriesIndexToPaintTo              = nextBarPaintRegionStartBarIndex - int_3;
                    // Every region after the first is treated as older, so its labels use the 5 px
                    // offset and need showPriorLabels.
                    isFirstRegion                                = false;

                    if (nextBarPaintRegionStartBarIndex <= minimumStartBarDataSeriesIndex)
                        break;
                }

                // Fourth pass, lines. Its first right edge follows the second pass's rules, so the
                // line paths cover the same bars as the band fills.
                lastBarDataSeriesIndexToPaintTo                 = firstBarDataSeriesIndex;
                if ((int_3 > 0) && (firstBarDataSeriesIndex < lastPaintableDataSeriesIndex))
                    nextBarPaintRegionStartBarIndex            = firstBarDataSeriesIndex + 1;
                else if ((int_3 > 0) && (firstBarDataSeriesIndex == lastPaintableDataSeriesIndex))
                {
                    nextBarPaintRegionStartBarIndex = firstBarDataSeriesIndex + int_3;
                    for (int i = 0; i < int_3; i++)
                    {
                        xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, nextBarPaintRegionStartBarIndex);
                        if (xByBarIndex <= ChartPanel.X + ChartPanel.W + 1.5 * barWidth - ChartControl.Properties.BarMarginRight)
                            break;
                        else
                            nextBarPaintRegionStartBarIndex--;
                    }
                }
                else
                    nextBarPaintRegionStartBarIndex = firstBarDataSeriesIndex;

                // Regions are found as in the other passes. Within each region, every line is a
                // polyline with one point per valid bar.
                while (true)
                {
                    sessionStartBarIndex = list_0[0];
                    for (int i = list_0.Count - 1; i >= 0; i--)
                    {
                        if (list_0[i] + int_3 <= nextBarPaintRegionStartBarIndex)
                        {
                            sessionStartBarIndex            = list_0[i] + int_3;
                            break;
                        }
                    }
                    regionStartBarIndex = Math.Max(minimumStartBarDataSeriesIndex, sessionStartBarIndex);

                    // Band lines are open polylines, one per plot 7 to 12. Going left, each stops
                    // at the first bar where its Values entry is invalid.
                    if (showMidbands)
                    {
                        // Midband lines for Plots 7 to 12, built from UpperBand25, UpperBand15,
                        // UpperBand05, LowerBand05, LowerBand15 and LowerBand25. Each line is
                        // guarded by the Values index of its plot.
                        using (PathGeometry pathGeometry3 = new PathGeometry(NinjaTrader.Core.Globals.D2DFactory))
                        {
                            int_11 = -1;
                            // Walks from the right edge to the region start, one point per bar, as
                            // in the fills.
                            for (int i = nextBarPaintRegionStartBarIndex; i >= regionStartBarIndex; i--)
                            {
                                xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                // Unlike the fills there is no return edge, so the walk only has
                                // to stop. Bars left of the first invalid one are not drawn in
                                // this region.
                                if (!(Values[7].IsValidDataPointAt(i - int_3)))
                                    break;
                                yByValue = chartScale.GetYByValue(UpperBand25.GetValueAt(i - int_3));
                                int_11++;
                                arrPlotMDCoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                            }
                            // Points are stored right to left, so the figure starts at the
                            // rightmost point.
                            sink = pathGeometry3.Open();
                            sink.BeginFigure(arrPlotMDCoord[0], SharpDX.Direct2D1.FigureBegin.Filled);
                            for (int n = 1; n <= int_11; n++)
                                sink.AddLine(arrPlotMDCoord[n]);

                            // Left open so the leftmost point is not joined back to the rightmost
                            // one.
                            sink.EndFigure(SharpDX.Direct2D1.FigureEnd.Open);
                            sink.Close();
                            RenderTarget.AntialiasMode = SharpDX.Direct2D1.AntialiasMode.PerPrimitive;
                            // DrawGeometry strokes the open path with the plot's brush, width and
                            // style.
                            RenderTarget.DrawGeometry(pathGeometry3, ((NinjaTrader.Gui.Stroke)Plots[7]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[7]).Width, ((NinjaTrader.Gui.Stroke)Plots[7]).StrokeStyle);
                            RenderTarget.AntialiasMode = antiAlias;
                        }
                        sink.Dispose();

                        using (PathGeometry pathGeometry3 = new PathGeometry(NinjaTrader.Core.Globals.D2DFactory))
                        {
                            int_11 = -1;
                            for (int i = nextBarPaintRegionStartBarIndex; i >= regionStartBarIndex; i--)
                            {
                                xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                if (!(Values[8].IsValidDataPointAt(i - int_3)))
                                    break;
                                yByValue = chartScale.GetYByValue(UpperBand15.GetValueAt(i - int_3));
                                int_11++;
                                arrPlotMDCoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                            }
                            sink = pathGeometry3.Open();
                            sink.BeginFigure(arrPlotMDCoord[0], SharpDX.Direct2D1.FigureBegin.Filled);
                            for (int n = 1; n <= int_11; n++)
                                sink.AddLine(arrPlotMDCoord[n]);

                            sink.EndFigure(SharpDX.Direct2D1.FigureEnd.Open);
                            sink.Close();
                            RenderTarget.AntialiasMode = SharpDX.Direct2D1.AntialiasMode.PerPrimitive;
                            RenderTarget.DrawGeometry(pathGeometry3, ((NinjaTrader.Gui.Stroke)Plots[8]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[8]).Width, ((NinjaTrader.Gui.Stroke)Plots[8]).StrokeStyle);
                            RenderTarget.AntialiasMode = antiAlias;
                        }
                        sink.Dispose();

                        using (PathGeometry pathGeometry3 = new PathGeometry(NinjaTrader.Core.Globals.D2DFactory))
                        {
                            int_11 = -1;
                            for (int i = nextBarPaintRegionStartBarIndex; i >= regionStartBarIndex; i--)
                            {
                                xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                if (!(Values[9].IsValidDataPointAt(i - int_3)))
                                    break;
                                yByValue = chartScale.GetYByValue(UpperBand05.GetValueAt(i - int_3));
                                int_11++;
                                arrPlotMDCoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                            }
                            sink = pathGeometry3.Open();
                            sink.BeginFigure(arrPlotMDCoord[0], SharpDX.Direct2D1.FigureBegin.Filled);
                            for (int n = 1; n <= int_11; n++)
                                sink.AddLine(arrPlotMDCoord[n]);

                            sink.EndFigure(SharpDX.Direct2D1.FigureEnd.Open);
                            sink.Close();
                            RenderTarget.AntialiasMode = SharpDX.Direct2D1.AntialiasMode.PerPrimitive;
                            RenderTarget.DrawGeometry(pathGeometry3, ((NinjaTrader.Gui.Stroke)Plots[9]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[9]).Width, ((NinjaTrader.Gui.Stroke)Plots[9]).StrokeStyle);
                            RenderTarget.AntialiasMode = antiAlias;
                        }
                        sink.Dispose();

                        using (PathGeometry pathGeometry3 = new PathGeometry(NinjaTrader.Core.Globals.D2DFactory))
                        {
                            int_11 = -1;
                            for (int i = nextBarPaintRegionStartBarIndex; i >= regionStartBarIndex; i--)
                            {
                                xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                if (!(Values[10].IsValidDataPointAt(i - int_3)))
                                    break;
                                yByValue = chartScale.GetYByValue(LowerBand05.GetValueAt(i - int_3));
                                int_11++;
                                arrPlotMDCoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                            }
                            sink = pathGeometry3.Open();
                            sink.BeginFigure(arrPlotMDCoord[0], SharpDX.Direct2D1.FigureBegin.Filled);
                            for (int n = 1; n <= int_11; n++)
                                sink.AddLine(arrPlotMDCoord[n]);

                            sink.EndFigure(SharpDX.Direct2D1.FigureEnd.Open);
                            sink.Close();
                            RenderTarget.AntialiasMode = SharpDX.Direct2D1.AntialiasMode.PerPrimitive;
                            RenderTarget.DrawGeometry(pathGeometry3, ((NinjaTrader.Gui.Stroke)Plots[10]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[10]).Width, ((NinjaTrader.Gui.Stroke)Plots[10]).StrokeStyle);
                            RenderTarget.AntialiasMode = antiAlias;
                        }
                        sink.Dispose();

                        using (PathGeometry pathGeometry3 = new PathGeometry(NinjaTrader.Core.Globals.D2DFactory))
                        {
                            int_11 = -1;
                            for (int i = nextBarPaintRegionStartBarIndex; i >= regionStartBarIndex; i--)
                            {
                                xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                if (!(Values[11].IsValidDataPointAt(i - int_3)))
                                    break;
                                yByValue = chartScale.GetYByValue(LowerBand15.GetValueAt(i - int_3));
                                int_11++;
                                arrPlotMDCoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                            }
                            sink = pathGeometry3.Open();
                            sink.BeginFigure(arrPlotMDCoord[0], SharpDX.Direct2D1.FigureBegin.Filled);
                            for (int n = 1; n <= int_11; n++)
                                sink.AddLine(arrPlotMDCoord[n]);

                            sink.EndFigure(SharpDX.Direct2D1.FigureEnd.Open);
                            sink.Close();
                            RenderTarget.AntialiasMode = SharpDX.Direct2D1.AntialiasMode.PerPrimitive;
                            RenderTarget.DrawGeometry(pathGeometry3, ((NinjaTrader.Gui.Stroke)Plots[11]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[11]).Width, ((NinjaTrader.Gui.Stroke)Plots[11]).StrokeStyle);
                            RenderTarget.AntialiasMode = antiAlias;
                        }
                        sink.Dispose();

                        using (PathGeometry pathGeometry3 = new PathGeometry(NinjaTrader.Core.Globals.D2DFactory))
                        {
                            int_11 = -1;
                            for (int i = nextBarPaintRegionStartBarIndex; i >= regionStartBarIndex; i--)
                            {
                                xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                if (!(Values[12].IsValidDataPointAt(i - int_3)))
                                    break;
                                yByValue = chartScale.GetYByValue(LowerBand25.GetValueAt(i - int_3));
                                int_11++;
                                arrPlotMDCoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                            }
                            sink = pathGeometry3.Open();
                            sink.BeginFigure(arrPlotMDCoord[0], SharpDX.Direct2D1.FigureBegin.Filled);
                            for (int n = 1; n <= int_11; n++)
                                sink.AddLine(arrPlotMDCoord[n]);

                            sink.EndFigure(SharpDX.Direct2D1.FigureEnd.Open);
                            sink.Close();
                            RenderTarget.AntialiasMode = SharpDX.Direct2D1.AntialiasMode.PerPrimitive;
                            RenderTarget.DrawGeometry(pathGeometry3, ((NinjaTrader.Gui.Stroke)Plots[12]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[12]).Width, ((NinjaTrader.Gui.Stroke)Plots[12]).StrokeStyle);
                            RenderTarget.AntialiasMode = antiAlias;
                        }
                        sink.Dispose();
                    }

                    // Lines for bands 1 to 3 above and below, Plots 1 to 6. They use the same
                    // leftward walk and stopping rule as the lines above.
                    if (showDevBands)
                    {
                        // Each deviation line is guarded by one Values index, from 1 for
                        // UpperBand3 to 6 for LowerBand3, and is drawn with the matching plot's
                        // stroke. These lines come after the midband lines, so they lie over them
                        // where they cross.
                        using (PathGeometry pathGeometry3 = new PathGeometry(NinjaTrader.Core.Globals.D2DFactory))
                        {
                            int_11 = -1;
                            for (int i = nextBarPaintRegionStartBarIndex; i >= regionStartBarIndex; i--)
                            {
                                xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                if (!(Values[1].IsValidDataPointAt(i - int_3)))
                                    break;
                                yByValue = chartScale.GetYByValue(UpperBand3.GetValueAt(i - int_3));
                                int_11++;
                                arrPlotMDCoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                            }
                            sink = pathGeometry3.Open();
                            sink.BeginFigure(arrPlotMDCoord[0], SharpDX.Direct2D1.FigureBegin.Filled);
                            for (int n = 1; n <= int_11; n++)
                                sink.AddLine(arrPlotMDCoord[n]);

                            sink.EndFigure(SharpDX.Direct2D1.FigureEnd.Open);
                            sink.Close();
                            RenderTarget.AntialiasMode = SharpDX.Direct2D1.AntialiasMode.PerPrimitive;
                            RenderTarget.DrawGeometry(pathGeometry3, ((NinjaTrader.Gui.Stroke)Plots[1]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[1]).Width, ((NinjaTrader.Gui.Stroke)Plots[1]).StrokeStyle);
                            RenderTarget.AntialiasMode = antiAlias;
                        }
                        sink.Dispose();

                        using (PathGeometry pathGeometry3 = new PathGeometry(NinjaTrader.Core.Globals.D2DFactory))
                        {
                            int_11 = -1;
                            for (int i = nextBarPaintRegionStartBarIndex; i >= regionStartBarIndex; i--)
                            {
                                xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                if (!(Values[2].IsValidDataPointAt(i - int_3)))
                                    break;
                                yByValue = chartScale.GetYByValue(UpperBand2.GetValueAt(i - int_3));
                                int_11++;
                                arrPlotMDCoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                            }
                            sink = pathGeometry3.Open();
                            sink.BeginFigure(arrPlotMDCoord[0], SharpDX.Direct2D1.FigureBegin.Filled);
                            for (int n = 1; n <= int_11; n++)
                                sink.AddLine(arrPlotMDCoord[n]);

                            sink.EndFigure(SharpDX.Direct2D1.FigureEnd.Open);
                            sink.Close();
                            RenderTarget.AntialiasMode = SharpDX.Direct2D1.AntialiasMode.PerPrimitive;
                            RenderTarget.DrawGeometry(pathGeometry3, ((NinjaTrader.Gui.Stroke)Plots[2]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[2]).Width, ((NinjaTrader.Gui.Stroke)Plots[2]).StrokeStyle);
                            RenderTarget.AntialiasMode = antiAlias;
                        }
                        sink.Dispose();

                        using (PathGeometry pathGeometry3 = new PathGeometry(NinjaTrader.Core.Globals.D2DFactory))
                        {
                            int_11 = -1;
                            for (int i = nextBarPaintRegionStartBarIndex; i >= regionStartBarIndex; i--)
                            {
                                xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                if (!(Values[3].IsValidDataPointAt(i - int_3)))
                                    break;
                                yByValue = chartScale.GetYByValue(UpperBand1.GetValueAt(i - int_3));
                                int_11++;
                                arrPlotMDCoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                            }
                            sink = pathGeometry3.Open();
                            sink.BeginFigure(arrPlotMDCoord[0], SharpDX.Direct2D1.FigureBegin.Filled);
                            for (int n = 1; n <= int_11; n++)
                                sink.AddLine(arrPlotMDCoord[n]);

                            sink.EndFigure(SharpDX.Direct2D1.FigureEnd.Open);
                            sink.Close();
                            RenderTarget.AntialiasMode = SharpDX.Direct2D1.AntialiasMode.PerPrimitive;
                            RenderTarget.DrawGeometry(pathGeometry3, ((NinjaTrader.Gui.Stroke)Plots[3]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[3]).Width, ((NinjaTrader.Gui.Stroke)Plots[3]).StrokeStyle);
                            RenderTarget.AntialiasMode = antiAlias;
                        }
                        sink.Dispose();

                        using (PathGeometry pathGeometry3 = new PathGeometry(NinjaTrader.Core.Globals.D2DFactory))
                        {
                            int_11 = -1;
                            for (int i = nextBarPaintRegionStartBarIndex; i >= regionStartBarIndex; i--)
                            {
                                xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                if (!(Values[4].IsValidDataPointAt(i - int_3)))
                                    break;
                                yByValue = chartScale.GetYByValue(LowerBand1.GetValueAt(i - int_3));
                                int_11++;
                                arrPlotMDCoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                            }
                            sink = pathGeometry3.Open();
                            sink.BeginFigure(arrPlotMDCoord[0], SharpDX.Direct2D1.FigureBegin.Filled);
                            for (int n = 1; n <= int_11; n++)
                                sink.AddLine(arrPlotMDCoord[n]);

                            sink.EndFigure(SharpDX.Direct2D1.FigureEnd.Open);
                            sink.Close();
                            RenderTarget.AntialiasMode = SharpDX.Direct2D1.AntialiasMode.PerPrimitive;
                            RenderTarget.DrawGeometry(pathGeometry3, ((NinjaTrader.Gui.Stroke)Plots[4]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[4]).Width, ((NinjaTrader.Gui.Stroke)Plots[4]).StrokeStyle);
                            RenderTarget.AntialiasMode = antiAlias;
                        }
                        sink.Dispose();

                        using (PathGeometry pathGeometry3 = new PathGeometry(NinjaTrader.Core.Globals.D2DFactory))
                        {
                            int_11 = -1;
                            for (int i = nextBarPaintRegionStartBarIndex; i >= regionStartBarIndex; i--)
                            {
                                xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                if (!(Values[5].IsValidDataPointAt(i - int_3)))
                                    break;
                                yByValue = chartScale.GetYByValue(LowerBand2.GetValueAt(i - int_3));
                                int_11++;
                                arrPlotMDCoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                            }
                            sink = pathGeometry3.Open();
                            sink.BeginFigure(arrPlotMDCoord[0], SharpDX.Direct2D1.FigureBegin.Filled);
                            for (int n = 1; n <= int_11; n++)
                                sink.AddLine(arrPlotMDCoord[n]);

                            sink.EndFigure(SharpDX.Direct2D1.FigureEnd.Open);
                            sink.Close();
                            RenderTarget.AntialiasMode = SharpDX.Direct2D1.AntialiasMode.PerPrimitive;
                            RenderTarget.DrawGeometry(pathGeometry3, ((NinjaTrader.Gui.Stroke)Plots[5]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[5]).Width, ((NinjaTrader.Gui.Stroke)Plots[5]).StrokeStyle);
                            RenderTarget.AntialiasMode = antiAlias;
                        }
                        sink.Dispose();

                        using (PathGeometry pathGeometry3 = new PathGeometry(NinjaTrader.Core.Globals.D2DFactory))
                        {
                            int_11 = -1;
                            for (int i = nextBarPaintRegionStartBarIndex; i >= regionStartBarIndex; i--)
                            {
                                xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);
                                if (!(Values[6].IsValidDataPointAt(i - int_3)))
                                    break;
                                yByValue = chartScale.GetYByValue(LowerBand3.GetValueAt(i - int_3));
                                int_11++;
                                arrPlotMDCoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);
                            }
                            sink = pathGeometry3.Open();
                            sink.BeginFigure(arrPlotMDCoord[0], SharpDX.Direct2D1.FigureBegin.Filled);
                            for (int n = 1; n <= int_11; n++)
                                sink.AddLine(arrPlotMDCoord[n]);

                            sink.EndFigure(SharpDX.Direct2D1.FigureEnd.Open);
                            sink.Close();
                            RenderTarget.AntialiasMode = SharpDX.Direct2D1.AntialiasMode.PerPrimitive;
                            RenderTarget.DrawGeometry(pathGeometry3, ((NinjaTrader.Gui.Stroke)Plots[6]).BrushDX, ((NinjaTrader.Gui.Stroke)Plots[6]).Width, ((NinjaTrader.Gui.Stroke)Plots[6]).StrokeStyle);
                            RenderTarget.AntialiasMode = antiAlias;
                        }
                        sink.Dispose();
                    }

                    // Splits the main line into runs of one trend sign and draws each with
                    // brush_26 or brush_27 by sign. A run whose reversal stays 0 is not drawn.
                    if (showVWAP)
                    {
                        // Marks that no run has been given its sign yet. It turns false at the
                        // first bar with a valid Trend value, not at the end of the first run.
                        bool isFirstSegment = true;
                        // Bar the next run starts from. Each run ends with this left one bar to
                        // the left of its last point.
                        int  segmentStartBarIndex = nextBarPaintRegionStartBarIndex;
                        // Pixel point where the last sign change happened. The next run begins
                        // there, so the two colours meet.
                        int  previousX = 0;
                        int  previousY = 0;
                        // Trend value at the latest bar where it was valid. It carries over bars
                        // whose Trend is invalid.
                        int  currentTrend = 0;
                        // Sign of the run being built, or 0 after a run ended on a zero trend.
                        int  lastNonZeroTrend = 0;
                        // Colour of the run being drawn: 1 selects brush_26 and -1 selects
                        // brush_27. It is not reset between runs in a region, so a later run that
                        // never sets it keeps the previous run's value.
                        int  reversal = 0;

                        // Each pass of the do-while builds and draws one run, until the walk goes
                        // past the region start.
                        do
                        {
                            // A new geometry for every run, since each run can take a different
                            // colour.
                            using (PathGeometry pathGeometry = new PathGeometry(NinjaTrader.Core.Globals.D2DFactory))
                            {
                                // After the first run, each run starts at the point where the
                                // previous one ended, so neighbouring colours meet without a gap.
                                if (isFirstSegment)
                                    int_11 = -1;
                                else
                                {
                                    // Slot 0 holds the saved turning point, so the new run starts
                                    // where the last one stopped.
                                    int_11 = 0;
                                    arrPlotMDCoord[int_11] = new Vector2((float)previousX, (float)previousY);
                                }

                                // Walks leftward from segmentStartBarIndex. The breaks inside the
                                // loop end the run early.
                                for (int i = segmentStartBarIndex; i >= regionStartBarIndex; i--)
                                {
                                    // x is read before the validity test but is used only once the
                                    // bar is accepted.
                                    xByBarIndex = ChartControl.GetXByBarIndex(ChartBars, i);

                                    // An invalid main-line value ends the current run and skips
                                    // that bar, so each invalid bar costs one pass of the
                                    // do-while.
                                    if (!(Values[0].IsValidDataPointAt(i - int_3)))
                                    {
                                        // The failing bar is skipped by moving the start one more
                                        // bar left. The points collected so far are still drawn as
                                        // a run.
                                        segmentStartBarIndex--;
                                        break;
                                    }

                                    // The y comes from SessionVWAP, while validity was checked on
                                    // Values[0].
                                    yByValue = chartScale.GetYByValue(SessionVWAP.GetValueAt(i - int_3));
                                    if (Trend.IsValidDataPointAt(i - int_3))
                                    {
                                        // Cast to int. Only its sign decides whether the run
                                        // continues.
                                        currentTrend = (int)Trend.GetValueAt(i - int_3);
                                        if (isFirstSegment)
                                        {
                                            // The first valid Trend sets the run's sign, so the
                                            // first bar continues the run whenever its Trend is
                                            // nonzero.
                                            lastNonZeroTrend = currentTrend;
                                            isFirstSegment = false;
                                        }
                                    }

                                    // The point is added before the sign test, so a turning bar
                                    // ends up in the run it closes.
                                    int_11++;
                                    arrPlotMDCoord[int_11] = new Vector2((float)xByBarIndex, (float)yByValue);

                                    // Set for every point written, so when a run breaks the next
                                    // one resumes just left of its last point.
                                    segmentStartBarIndex = i - 1;

                                    // While the trend keeps its sign the run continues. A sign
                                    // change stores the current point as the next run's start and
                                    // ends this run with its old colour. A zero trend ends the run
                                    // and takes its colour from the last nonzero trend.
                                    if (lastNonZeroTrend > 0 && currentTrend > 0)
                                    {
                                        // Example: Trend values of 1, 1, 1, -1 and -1 at bars 500
                                        // to 496 keep reversal at 1 through bar 498. Bar 497 ends
                                        // the first run, which is drawn from 500 to 497 with
                                        // brush_26. The second run starts at bar 497's point and
                                        // continues with brush_27.
                                        reversal = 1;       // upward trend
                                    }
                                    else if (lastNonZeroTrend < 0 && currentTrend < 0)
                                    {
                                        reversal = -1;      // downwards trend
                                    }
                                    else
                                    {
                                        // A nonzero trend here means the sign flipped or the run
                                        // had no sign yet.
                                        if (currentTrend != 0)
                                        {
                                            // The turning bar's point ends this run and also
                                            // starts the next one.
                                            previousX = xByBarIndex;
                                            previousY = yByValue;
                                            lastNonZeroTrend = currentTrend;
                                        }
                                        else
                                        {
                                            // The run is drawn in the colour of the trend it had,
                                            // and the next run starts with no sign.
                                            reversal = lastNonZeroTrend;
                                            lastNonZeroTrend = 0;
                                        }
                                        // Both cases that do not continue the run end it here.
                                        // segmentStartBarIndex has already moved past this bar.
                                        break;
                                    }
                                }

                                // The run's points become an open figure. With int_11 at 0 it
                                // holds a single point.
                                sink = pathGeometry.Open();
                                sink.BeginFigure(arrPlotMDCoord[0], SharpDX.Direct2D1.FigureBegin.Filled);
                                for (int n = 1; n <= int_11; n++)
                                    sink.AddLine(arrPlotMDCoord[n]);

                                sink.EndFigure(SharpDX.Direct2D1.FigureEnd.Open);
                                sink.Close();
                                RenderTarget.AntialiasMode = SharpDX.Direct2D1.AntialiasMode.PerPrimitive;
                                // Only reversal values of 1 and -1 draw. Any other value builds
                                // the geometry without drawing it.
                                if (reversal == 1)
                                    RenderTarget.DrawGeometry(pathGeometry, brush_26, ((NinjaTrader.Gui.Stroke)Plots[0]).Width, ((NinjaTrader.Gui.Stroke)Plots[0]).StrokeStyle);
                                else if (reversal == -1)
                                    RenderTarget.DrawGeometry(pathGeometry, brush_27, ((NinjaTrader.Gui.Stroke)Plots[0]).Width, ((NinjaTrader.Gui.Stroke)Plots[0]).StrokeStyle);

                                // Restored after each run, so later drawing uses the saved mode.
                                RenderTarget.AntialiasMode = antiAlias;
                            }
                            sink.Dispose();
                        }
                        while (segmentStartBarIndex >= regionStartBarIndex);
                    }

                    if (nextBarPaintRegionStartBarIndex < regionStartBarIndex)
                        nextBarPaintRegionStartBarIndex                     = 0;
                    else
                        nextBarPaintRegionStartBarIndex                     = regionStartBarIndex - 1;
                    lastBarDataSeriesIndexToPaintTo                         = nextBarPaintRegionStartBarIndex - int_3;

                    if (nextBarPaintRegionStartBarIndex <= minimumStartBarDataSeriesIndex)
                        break;
                }
            }

            // Leaves the render target in the antialias mode it had on entry.
            RenderTarget.AntialiasMode = antiAlias;
            // textFormat is released on this normal path as well as on both early exits.
            textFormat.Dispose();
        }

		#endregion

	}
}
