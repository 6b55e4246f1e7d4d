/*
 * Holds the helpers of the month VWAP indicator: naming of user-facing texts, the live clock and
 * session check, trading-day and period-end lookups, and Direct2D brush setup. The trading-day
 * methods run a session iterator and then compare the day with the four holiday entries, leaving
 * the result in shared flag fields. GetMonthEnd also appends to list_0 the bar on which the period
 * end changes. GetLastDayOfMonth and NamePeriod are virtual, so a derived class can change the
 * period without changing this flow.
 */
using System;
using NinjaTrader.Gui;

namespace NinjaTrader.NinjaScript.Indicators.RalbeZo
{
	public partial class LT_Current_Month_VWAP : Indicator
	{
		/// <summary>Names the period in a text the user sees (alerts, labels); the month names its own.</summary>
		protected virtual string NamePeriod(string text)
		{
			return text;
		}

		/// <summary>A setup error text, naming the indicator that shows it (the texts name the month's).</summary>
		private string NameIndicator(string text)
		{
			return text.Replace("RalbeZo_Month_VWAP", Name.Trim('"'));
		}

		/// <summary>
		/// Hides the base Alert so that every alert raised in this class passes its message through
		/// NamePeriod first.
		/// </summary>
		private new void Alert(string id, Priority priority, string message, string soundLocation, int rearmSeconds, System.Windows.Media.Brush backBrush, System.Windows.Media.Brush foreBrush)
		{
			base.Alert(id, priority, NamePeriod(message), soundLocation, rearmSeconds, backBrush, foreBrush);
		}

		public override string FormatPriceMarker(double price)
		{
			// Rounds to the nearest tick before formatting, so a marker never shows digits finer
			// than the instrument's tick.
			return Instrument.MasterInstrument.FormatPrice(Instrument.MasterInstrument.RoundToTickSize(price), true);
		}

		private bool IsLiveAndInSession()
		{
			// Any exception during the check, such as a missing connection, is treated as not
			// live.
			try
			{
				if (BarsArray[0] != null && BarsArray[0].Instrument.GetMarketDataConnection().PriceStatus == Cbi.ConnectionStatus.Connected && primarySessionIterator1.IsInSession(GetCurrentTime(), true, true))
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

		private DateTime GetCurrentTime()
		{
			// Playback uses the connection's replay clock; otherwise the local machine clock is
			// used.
			DateTime now = this.BarsArray[0].Instrument.GetMarketDataConnection().Options.Provider == Cbi.Provider.Playback ? Bars.Instrument.GetMarketDataConnection().Now : DateTime.Now;
			if (now.Millisecond > 0)
			{
				// Drops the milliseconds by flooring the seconds elapsed since MinDate, so that
				// 10:15:30.750 becomes 10:15:30.
				now = Core.Globals.MinDate.AddSeconds(System.Math.Floor(now.Subtract(Core.Globals.MinDate).TotalSeconds));
			}
			return now;
		}

		/// <summary>
		/// The last day of the period holding the trading day: the month here; the weekly and
		/// N-monthly VWAPs end their periods elsewhere.
		/// </summary>
		protected virtual DateTime GetLastDayOfMonth(DateTime time)
		{
			// Goes to the 1st of the month, then to the 1st of the next month, then one day back,
			// so any day in a 30-day month yields its 30th.
			DateTime dateTime = new DateTime(time.Year, time.Month, 1);
			dateTime = dateTime.AddMonths(1);
			return dateTime.AddDays(-1.0);
		}

		private DateTime GetTradingDay(DateTime time)
		{
			primarySessionIterator1.CalculateTradingDay(time, this.primaryIsTimeBased);
			dateTime_0 = primarySessionIterator1.ActualTradingDayExchange;
			bool_28 = false;
			// Sets bool_28 when the trading day matches any of the four holiday entries.
			for (int i = 0; i < 4; i++)
			{
				if (holidays[i].Date == dateTime_0)
				{
					bool_28 = true;
				}
			}
			return dateTime_0;
		}

		private DateTime GetMonthEnd(DateTime time)
		{
			primarySessionIterator2.CalculateTradingDay(time, primaryIsTimeBased);
			dateTime_1 = primarySessionIterator2.ActualTradingDayExchange;
			// The holiday check runs only when the trading day changes, and it tests the previous
			// trading day before dateTime_3 is replaced.
			if (dateTime_1 != dateTime_3)
			{
				bool_26 = false;
				for (int i = 0; i < 4; i++)
				{
					if (holidays[i].Date == dateTime_3)
					{
						bool_26 = true;
					}
				}
				dateTime_3 = dateTime_1;
			}
			if (bool_26)
			{
				// After a holiday, the period end is taken three days later, so a trading day on
				// 30 January yields 2 February and an end of 28 February.
				dateTime_4 = GetLastDayOfMonth(dateTime_1.AddDays(3.0));
			}
			else
			{
				dateTime_4 = GetLastDayOfMonth(dateTime_1);
			}
			if (dateTime_4 != dateTime_5)
			{
				// Records a bar only if it is later than the last one recorded, so the indices
				// stay strictly increasing and no bar is added twice.
				if (list_0.Count == 0 || (list_0.Count > 0 && this.CurrentBars[0] > list_0[list_0.Count - 1]))
				{
					list_0.Add(this.CurrentBars[0]);
				}
				dateTime_5 = dateTime_4;
			}
			return dateTime_4;
		}

		private DateTime GetSecondaryTradingDay(DateTime time)
		{
			dataSessionIterator1.CalculateTradingDay(time, dataIsTimeBased);
			dateTime_6 = dataSessionIterator1.ActualTradingDayExchange;
			bool_29 = false;
			for (int i = 0; i < 4; i++)
			{
				if (holidays[i].Date == dateTime_6)
				{
					bool_29 = true;
				}
			}
			return dateTime_6;
		}

		private DateTime GetSecondaryMonthEnd(DateTime time)
		{
			dataSessionIterator2.CalculateTradingDay(time, dataIsTimeBased);
			dateTime_7 = dataSessionIterator2.ActualTradingDayExchange;
			return GetLastDayOfMonth(dateTime_7);
		}

		public override void OnRenderTargetChanged()
		{
			if (brush_26 != null)
			{
				brush_26.Dispose();
			}
			if (brush_27 != null)
			{
				brush_27.Dispose();
			}
			if (brush_28 != null)
			{
				brush_28.Dispose();
			}
			if (brush_29 != null)
			{
				brush_29.Dispose();
			}
			if (brush_30 != null)
			{
				brush_30.Dispose();
			}
			if (brush_31 != null)
			{
				brush_31.Dispose();
			}
			if (brush_32 != null)
			{
				brush_32.Dispose();
			}
			if (solidColorBrush_0 != null)
			{
				solidColorBrush_0.Dispose();
			}
			// brush_33 only borrows the plots' own brushes (or solidColorBrush_0), so its
			// references are dropped, not disposed.
			for (int i = 0; i < 9; i++)
			{
				brush_33[i] = null;
			}
			// With no render target, the old brushes stay disposed and are not rebuilt.
			if (RenderTarget != null)
			{
				try
				{
					brush_26 = upBrushVWAP.ToDxBrush(RenderTarget);
					brush_27 = downBrushVWAP.ToDxBrush(RenderTarget);
					brush_28 = innerAreaFill.ToDxBrush(RenderTarget);
					brush_29 = centralAreaFill.ToDxBrush(RenderTarget);
					brush_30 = outerAreaFill.ToDxBrush(RenderTarget);
					brush_31 = valueAreaFill.ToDxBrush(RenderTarget);
					brush_32 = vwapRangeFill.ToDxBrush(RenderTarget);
					solidColorBrush_0 = new SharpDX.Direct2D1.SolidColorBrush(RenderTarget, SharpDX.Color.Transparent);
					for (int i = 0; i < 9; i++)
					{
						// Slots 0 to 8 take the device brushes of plots 13 to 21.
						brush_33[i] = Plots[i + 13].BrushDX;
					}
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
