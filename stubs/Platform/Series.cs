// Stand-in for the platform's data series (NinjaTrader.NinjaScript): values kept per bar of the bars
// they follow, read bars-ago from the bar the host is processing.
using System;
using System.Collections.Generic;
using NinjaTrader.Data;

namespace NinjaTrader.NinjaScript
{
	public enum MaximumBarsLookBack { TwoHundredFiftySix, Infinite }

	public interface ISeries<T>
	{
		T this[int barsAgo] { get; }
		int Count { get; }
		T GetValueAt(int barIndex);
		bool IsValidDataPoint(int barsAgo);
		bool IsValidDataPointAt(int barIndex);
	}

	/// <summary>A series of values, one slot per bar of the bars it follows; a slot never set is not valid and reads as default.</summary>
	public class Series<T> : ISeries<T>
	{
		private readonly List<T> values = new List<T>();
		private readonly List<bool> valid = new List<bool>();

		public Series(Bars bars, MaximumBarsLookBack maximumBarsLookBack = MaximumBarsLookBack.TwoHundredFiftySix)
		{
			Bars = bars;
			MaximumBarsLookBack = maximumBarsLookBack;
		}

		public Bars Bars { get; }
		public MaximumBarsLookBack MaximumBarsLookBack { get; }
		public int Count { get { return Bars.Count; } }

		private int IndexOf(int barsAgo)
		{
			int index = Bars.CurrentBar - barsAgo;
			if (index < 0 || index > Bars.CurrentBar)
				throw new ArgumentOutOfRangeException(nameof(barsAgo), "bars ago " + barsAgo + " is out of range at bar " + Bars.CurrentBar);
			return index;
		}

		public T this[int barsAgo]
		{
			get { return GetValueAt(IndexOf(barsAgo)); }
			set { SetValueAt(IndexOf(barsAgo), value); }
		}

		public T GetValueAt(int barIndex) { return barIndex < values.Count ? values[barIndex] : default(T); }

		private void SetValueAt(int barIndex, T value)
		{
			while (values.Count <= barIndex)
			{
				values.Add(default(T));
				valid.Add(false);
			}
			values[barIndex] = value;
			valid[barIndex] = true;
		}

		public bool IsValidDataPoint(int barsAgo) { return IsValidDataPointAt(IndexOf(barsAgo)); }
		public bool IsValidDataPointAt(int barIndex) { return barIndex >= 0 && barIndex < valid.Count && valid[barIndex]; }

		/// <summary>Marks the slot bars-ago as not set.</summary>
		public void Reset(int barsAgo = 0)
		{
			int index = IndexOf(barsAgo);
			if (index < values.Count)
			{
				values[index] = default(T);
				valid[index] = false;
			}
		}
	}

	/// <summary>A price field of the bars (open, high, low or close) as a series.</summary>
	public class PriceSeries : BarsSeries<double>
	{
		public PriceSeries(Bars bars, Func<int, double> field) : base(bars, field) { }
	}

	/// <summary>One field of the bars (open, high, low, close, volume or time) read as a series.</summary>
	public class BarsSeries<T> : ISeries<T>
	{
		private readonly Func<int, T> field;

		public BarsSeries(Bars bars, Func<int, T> field)
		{
			Bars = bars;
			this.field = field;
		}

		public Bars Bars { get; }
		public int Count { get { return Bars.Count; } }
		public T this[int barsAgo] { get { return GetValueAt(Bars.CurrentBar - barsAgo); } }
		public T GetValueAt(int barIndex) { return field(barIndex); }
		public bool IsValidDataPoint(int barsAgo) { return IsValidDataPointAt(Bars.CurrentBar - barsAgo); }
		public bool IsValidDataPointAt(int barIndex) { return barIndex >= 0 && barIndex < Bars.Count; }
	}
}
