using System;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using SharpDX.Direct2D1;
using Brushes = System.Windows.Media.Brushes;
using Vector2 = SharpDX.Vector2;

namespace NinjaTrader.NinjaScript.Indicators.RalbeZo
{
    public partial class RalbeZo_Day_VWAP : Indicator
    {
        /// <summary>
        /// Paints the trading days from the right edge leftward, one region per day as dayStartBars marks
        /// their first chart bars, in the layers of LT_Current_Month_VWAP.OnRender: the prior value area
        /// and the range of the 2nd and 3rd prior VWAPs, the band areas, the prior-day levels with
        /// their labels (the rightmost day only, unless ShowPriorLabels), then the bands and the
        /// VWAP coloured by its direction. Plots are shifted right by plotDisplacement bars.
        /// </summary>
        protected override void OnRender(ChartControl chartControl, ChartScale chartScale)
        {
            if (ChartBars == null || blockOuter || !IsVisible || dayStartBars.Count == 0)
                return;
            int lastBarIndexPainted = ChartBars.ToIndex;
            if (lastBarIndexPainted < 0 || BarsArray[0].Count <= lastBarIndexPainted)
                return;
            AntialiasMode antiAlias = RenderTarget.AntialiasMode;
            int lastPaintableDataSeriesIndex = Inputs[0].Count - 1 - (Calculate == Calculate.OnBarClose ? 1 : 0);
            int regionEndBarIndex = Math.Min(lastBarIndexPainted, lastPaintableDataSeriesIndex);
            int minimumStartBarDataSeriesIndex = Math.Max(BarsRequiredToPlot, ChartBars.FromIndex);
            float labelShift = (float)(12 + chartControl.GetBarPaintWidth(ChartBars)) / 2;

            // The plots' own brushes on this render target, released at the end.
            Brush[] plotBrushesDX = new Brush[22];
            for (int i = 0; i < 22; i++)
                plotBrushesDX[i] = Plots[i].Brush.ToDxBrush(RenderTarget);
            SharpDX.DirectWrite.TextFormat textFormat = new SharpDX.DirectWrite.TextFormat(NinjaTrader.Core.Globals.DirectWriteFactory, "Arial", 12f);

            bool isFirstRegion = true;
            while (regionEndBarIndex >= minimumStartBarDataSeriesIndex)
            {
                // The day's first bar is the latest dayStartBars entry at or before the region's end;
                // bars before the first entry form one region from the minimum start.
                int sessionStartBarIndex = minimumStartBarDataSeriesIndex;
                for (int i = dayStartBars.Count - 1; i >= 0; i--)
                {
                    if (dayStartBars[i] <= regionEndBarIndex)
                    {
                        sessionStartBarIndex = dayStartBars[i];
                        break;
                    }
                }
                int regionStartBarIndex = Math.Max(minimumStartBarDataSeriesIndex, sessionStartBarIndex);
                float regionBarStartX = regionStartBarIndex > ChartBars.FromIndex ? chartControl.GetXByBarIndex(ChartBars, regionStartBarIndex - 1 + plotDisplacement) + 2f : 2f;
                float regionBarEndX = chartControl.GetXByBarIndex(ChartBars, regionEndBarIndex + plotDisplacement);

                // Level-pair areas: the range between the 2nd and 3rd prior VWAP and the prior
                // value area, as rectangles across the day.
                if (showPrior2VWAP && showPrior3VWAP && opacityDEVRES10 > 0 && Values[20].IsValidDataPointAt(regionEndBarIndex) && Values[21].IsValidDataPointAt(regionEndBarIndex))
                    FillLevels(regionBarStartX, regionBarEndX, Values[20].GetValueAt(regionEndBarIndex), Values[21].GetValueAt(regionEndBarIndex), chartScale, vwapRangeBrushDX);
                if (showPriorValueArea && opacityDEVRES > 0 && Values[14].IsValidDataPointAt(regionEndBarIndex) && Values[15].IsValidDataPointAt(regionEndBarIndex))
                    FillLevels(regionBarStartX, regionBarEndX, Values[14].GetValueAt(regionEndBarIndex), Values[15].GetValueAt(regionEndBarIndex), chartScale, valueAreaBrushDX);

                // Band areas: the inner band, then the rings between bands 1 and 2 and 2 and 3.
                if (showDevBands)
                {
                    RenderTarget.AntialiasMode = AntialiasMode.PerPrimitive;
                    if (opacityDEV1 > 0)
                        FillBand(3, 4, regionStartBarIndex, regionEndBarIndex, chartControl, chartScale, innerAreaBrushDX);
                    if (opacityDEV2 > 0)
                    {
                        FillBand(2, 3, regionStartBarIndex, regionEndBarIndex, chartControl, chartScale, centralAreaBrushDX);
                        FillBand(4, 5, regionStartBarIndex, regionEndBarIndex, chartControl, chartScale, centralAreaBrushDX);
                    }
                    if (opacityDEV3 > 0)
                    {
                        FillBand(1, 2, regionStartBarIndex, regionEndBarIndex, chartControl, chartScale, outerAreaBrushDX);
                        FillBand(5, 6, regionStartBarIndex, regionEndBarIndex, chartControl, chartScale, outerAreaBrushDX);
                    }
                    RenderTarget.AntialiasMode = antiAlias;
                }

                // Prior-day levels are constant through the day: one line each, with its label
                // past the region's end.
                for (int i = 13; i < 22; i++)
                {
                    if (!Values[i].IsValidDataPointAt(regionEndBarIndex) || PlotBrushes[i].GetValueAt(regionEndBarIndex) == Brushes.Transparent)
                        continue;
                    float y = chartScale.GetYByValue(Values[i].GetValueAt(regionEndBarIndex));
                    RenderTarget.DrawLine(new Vector2(regionBarStartX, y), new Vector2(regionBarEndX, y), plotBrushesDX[i], Plots[i].Width, Plots[i].StrokeStyle);
                    if (showLabels && (isFirstRegion || showPriorLabels))
                    {
                        string label = i == 20 ? rangePeriod2 + "D-VWAP" : i == 21 ? rangePeriod3 + "D-VWAP" : Plots[i].Name;
                        using (SharpDX.DirectWrite.TextLayout labelLayout = new SharpDX.DirectWrite.TextLayout(NinjaTrader.Core.Globals.DirectWriteFactory, label, textFormat, 200f, textFormat.FontSize))
                            RenderTarget.DrawTextLayout(new Vector2(regionBarEndX + (isFirstRegion ? labelShift : 5f), y - labelLayout.Metrics.Height / 2), labelLayout, plotBrushesDX[i], DrawTextOptions.NoSnap);
                    }
                }

                // Bands and midbands, then the VWAP in the direction colours (upBrushDX rising,
                // downBrushDX falling). A segment is drawn where both its bars hold a visible value.
                for (int n = 12; n >= 0; n--)
                {
                    for (int i = regionStartBarIndex + 1; i <= regionEndBarIndex; i++)
                    {
                        if (!Values[n].IsValidDataPointAt(i) || !Values[n].IsValidDataPointAt(i - 1) || PlotBrushes[n].GetValueAt(i) == Brushes.Transparent)
                            continue;
                        Brush segmentBrush = plotBrushesDX[n];
                        if (n == 0)
                            segmentBrush = PlotBrushes[0].GetValueAt(i) == downBrush ? downBrushDX : upBrushDX;
                        RenderTarget.DrawLine(new Vector2(chartControl.GetXByBarIndex(ChartBars, i - 1 + plotDisplacement), chartScale.GetYByValue(Values[n].GetValueAt(i - 1))),
                            new Vector2(chartControl.GetXByBarIndex(ChartBars, i + plotDisplacement), chartScale.GetYByValue(Values[n].GetValueAt(i))), segmentBrush, Plots[n].Width, Plots[n].StrokeStyle);
                    }
                }

                isFirstRegion = false;
                regionEndBarIndex = regionStartBarIndex - 1;
            }

            RenderTarget.AntialiasMode = antiAlias;
            textFormat.Dispose();
            for (int i = 0; i < 22; i++)
                plotBrushesDX[i].Dispose();
        }

        /// <summary>
        /// The area between two price levels across a region; equal levels fill nothing.
        /// </summary>
        private void FillLevels(float startX, float endX, double level1, double level2, ChartScale chartScale, Brush brush)
        {
            int y1 = chartScale.GetYByValue(level1);
            int y2 = chartScale.GetYByValue(level2);
            if (y1 != y2)
                RenderTarget.FillRectangle(new SharpDX.RectangleF(startX, Math.Min(y1, y2), endX - startX, Math.Abs(y2 - y1)), brush);
        }

        /// <summary>
        /// The area between plots upper and lower over the region: the upper edge leftward as far
        /// as the upper plot holds values, then the lower edge back, closed into one figure.
        /// </summary>
        private void FillBand(int upper, int lower, int regionStartBarIndex, int regionEndBarIndex, ChartControl chartControl, ChartScale chartScale, Brush brush)
        {
            Vector2[] points = new Vector2[2 * (regionEndBarIndex - regionStartBarIndex + 1)];
            int count = 0;
            int firstPointBarIndex = regionEndBarIndex + 1;
            for (int i = regionEndBarIndex; i >= regionStartBarIndex && Values[upper].IsValidDataPointAt(i); i--)
            {
                points[count++] = new Vector2(chartControl.GetXByBarIndex(ChartBars, i + plotDisplacement), chartScale.GetYByValue(Values[upper].GetValueAt(i)));
                firstPointBarIndex = i;
            }
            // Fewer than two points enclose no area.
            if (count < 2)
                return;
            for (int i = firstPointBarIndex; i <= regionEndBarIndex; i++)
                points[count++] = new Vector2(chartControl.GetXByBarIndex(ChartBars, i + plotDisplacement), chartScale.GetYByValue(Values[lower].GetValueAt(i)));
            using (PathGeometry pathGeometry = new PathGeometry(NinjaTrader.Core.Globals.D2DFactory))
            {
                GeometrySink sink = pathGeometry.Open();
                sink.BeginFigure(points[0], FigureBegin.Filled);
                for (int n = 1; n < count; n++)
                    sink.AddLine(points[n]);
                sink.EndFigure(FigureEnd.Closed);
                sink.Close();
                RenderTarget.FillGeometry(pathGeometry, brush);
                sink.Dispose();
            }
        }
    }
}
