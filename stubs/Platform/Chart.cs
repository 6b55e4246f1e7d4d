// Stand-in for the platform's chart (NinjaTrader.Gui.Chart): a control, scale, panel and bars that map
// bar indexes and prices to pixels, so a script's OnRender can run. Nothing is shown.
using System.Windows.Media;
using NinjaTrader.Data;

namespace NinjaTrader.Gui.Chart
{
	public enum PlotStyle { Line }
	public enum BarSpacingType { TimeBased, EquidistantMulti, BrickChart, PlotWidth, Strict }

	public class Pen
	{
		public Brush Brush { get; set; }
	}

	public class ChartControlProperties
	{
		public int BarMarginRight { get; set; } = 8;
		public Pen AxisPen { get; set; } = new Pen { Brush = Brushes.Black };
	}

	public class ChartPanel
	{
		public int X { get; set; }
		public int Y { get; set; }
		public int W { get; set; }
		public int H { get; set; }
	}

	/// <summary>The bars shown on the chart: FromIndex to ToIndex of the script's primary bars.</summary>
	public class ChartBars
	{
		public Bars Bars { get; set; }
		public int FromIndex { get; set; }
		public int ToIndex { get; set; }
	}

	public class ChartControl
	{
		public ChartControl(ChartPanel panel) { Panel = panel; }

		public ChartPanel Panel { get; }
		public ChartControlProperties Properties { get; } = new ChartControlProperties();
		public BarSpacingType BarSpacingType { get; set; } = BarSpacingType.TimeBased;
		/// <summary>Pixels from one bar to the next.</summary>
		public int BarDistance { get; set; } = 8;

		public int GetXByBarIndex(ChartBars chartBars, int barIndex) { return Panel.X + (barIndex - chartBars.FromIndex) * BarDistance + BarDistance / 2; }
		public int GetBarPaintWidth(ChartBars chartBars) { return BarDistance - 2; }
	}

	/// <summary>Maps prices between MinValue and MaxValue onto the panel's height, high prices at the top.</summary>
	public class ChartScale
	{
		public ChartScale(ChartPanel panel, double minValue, double maxValue)
		{
			Panel = panel;
			MinValue = minValue;
			MaxValue = maxValue;
		}

		public ChartPanel Panel { get; }
		public double MinValue { get; }
		public double MaxValue { get; }

		public int GetYByValue(double value) { return Panel.Y + (int)((MaxValue - value) / (MaxValue - MinValue) * Panel.H); }
	}
}
