/*
 * Computes a volume weighted average price over a sliding window of the chart's in-session bars,
 * with volatility bands around it and two earlier values of the same average. OnStateChange adds
 * fifteen plots and their defaults, styles the plots in Configure, and in DataLoaded sets the
 * per-run state: band multipliers and labels, the custom time zone, the regular-hours session and
 * the alert arrays, all indexed by plot number. OnBarUpdate records each in-session bar,
 * recalculates the window through CalculateWindow on every tick, fills the plots, colours the VWAP
 * and calls CheckAlerts. OnRender labels the levels with DirectX brushes rebuilt in
 * OnRenderTargetChanged.
 */
#region Using declarations
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.Indicators.RalbeZo
{
	/// <summary>
	/// The Rolling VWAP is the volume weighted average price of the last RollingPeriod bars of the
	/// chosen session. Unlike the day, week and month VWAPs it has no anchor: the window slides one
	/// bar at a time, across session breaks. It shows three upper and lower volatility bands of the
	/// chosen band type, their midbands, and the rolling VWAP one and two lookbacks earlier.
	/// </summary>
	[TypeConverter("NinjaTrader.NinjaScript.Indicators.LTRollingVWAPTypeConverter")]
	[CategoryOrder("Algorithmic Options", 0)]
	[CategoryOrder("Custom Session", 5)]
	[CategoryOrder("Standard Deviation Bands", 10)]
	[CategoryOrder("Res. Standard Deviation Bands", 15)]
	[CategoryOrder("Res. Mean Abs. Deviation Bands", 20)]
	[CategoryOrder("Quarter Range Bands", 25)]
	[CategoryOrder("Prior VWAPs", 30)]
	[CategoryOrder("Display Options", 35)]
	[CategoryOrder("Plot Colors", 55)]
	[CategoryOrder("Plot Parameters", 60)]
	[CategoryOrder("Plot Labels", 65)]
	[CategoryOrder("Alerts", 75)]
	[CategoryOrder("Alert Categories", 80)]
	[CategoryOrder("Alerts Log", 85)]
	[CategoryOrder("Sound Alerts", 90)]
	public class LT_Rolling_VWAP : Indicator
	{
		// Plots 0-14 in the order of AddPlot: the VWAP, upper bands 3, 2, 1, lower bands 1, 2, 3,
		// midbands 2.5, 1.5, 0.5 above and 0.5, 1.5, 2.5 below, the two prior VWAPs.
		private static readonly string[] alertIds = { "RollingVWAP", "UpperDev3R", "UpperDev2R", "UpperDev1R", "LowerDev1R", "LowerDev2R", "LowerDev3R",
			"UpperDev25R", "UpperDev15R", "UpperDev05R", "LowerDev05R", "LowerDev15R", "LowerDev25R", "Prior1RollingVWAP", "Prior2RollingVWAP" };
		// The full levels from top to bottom; each midband lies halfway between two neighbours.
		private static readonly int[] levelOrder = { 1, 2, 3, 0, 4, 5, 6 };
		// Windows ids of ltTimeZonesVWAPR from US_Eastern_Standard_Time on.
		private static readonly string[] timeZoneIds = { "Eastern Standard Time", "Central Standard Time", "Mountain Standard Time", "Pacific Standard Time",
			"AUS Eastern Standard Time", "Tokyo Standard Time", "China Standard Time", "India Standard Time", "Central Europe Standard Time", "GMT Standard Time" };

		/// <summary>
		/// Defaults for the custom session, set by the field initializers and changed only through
		/// S_CustomSessionStart and S_CustomSessionEnd.
		/// </summary>
		private TimeSpan customSessionStart = new TimeSpan(8, 30, 0);
		private TimeSpan customSessionEnd = new TimeSpan(15, 15, 0);
		/// <summary>
		/// Set in DataLoaded for every session type, but read only for the custom session.
		/// </summary>
		private TimeZoneInfo customTimeZone;
		/// <summary>
		/// Assigned only when the session is RTH and a regular-hours template is found.
		/// </summary>
		private SessionIterator regularSession;
		/// <summary>
		/// Whether a bar's timestamp marks its end, which decides how IsInChosenSession treats the
		/// custom start time.
		/// </summary>
		private bool isTimeBased;
		/// <summary>
		/// Set in DataLoaded when RTH has no template. OnBarUpdate and OnRender then do nothing.
		/// </summary>
		private bool isInvalid;

		// The in-session bars seen so far (bar indexes, oldest first) and the rolling VWAP as it
		// stood on each of them, which the prior VWAPs and the VWAP's colour read.
		private List<int> sessionBars;
		/// <summary>
		/// Runs in step with sessionBars, one entry per in-session bar. An entry stays 0.0 until
		/// that bar's window is full, so entries before index RollingPeriod - 1 are never real
		/// VWAPs.
		/// </summary>
		private List<double> sessionVWAPs;
		/// <summary>
		/// Decided on the bar's first tick and kept for its later ticks.
		/// </summary>
		private bool barInSession;

		/// <summary>
		/// The three band multipliers of the chosen band type, copied in DataLoaded.
		/// </summary>
		private double multiplier1, multiplier2, multiplier3;
		/// <summary>
		/// Level labels, drawn by OnRender and used in alert messages, indexed like the plots.
		/// </summary>
		private string[] labels;
		/// <summary>
		/// Whether alerts are wanted for each plot: the plot must be shown and its category
		/// selected.
		/// </summary>
		private bool[] alertOn;
		/// <summary>
		/// Whether the previous close was already within alert distance of each level when the bar
		/// opened.
		/// </summary>
		private bool[] nearAtOpen;
		private string[] soundPaths;
		/// <summary>
		/// Per-level time before which a sound-only alert may not play again.
		/// </summary>
		private DateTime[] rearmTimes;
		/// <summary>
		/// The alert distance in price, that is TicksForAlert times the tick size.
		/// </summary>
		private double alertDistance;
		private TimeSpan rearmInterval;
		/// <summary>
		/// One DirectX brush per plot for the labels, made for the current render target.
		/// </summary>
		private SharpDX.Direct2D1.Brush[] labelBrushesDX;

		protected override void OnStateChange()
		{
			// Sets the defaults, the plots and the property values before any saved settings are
			// applied.
			if (State == State.SetDefaults)
			{
				Description = "\r\nThe Rolling VWAP is the volume weighted average price of the last bars of the selected session. The indicator further displays three upper and lower volatility bands.";
				Name = "LT_Rolling_VWAP";
				// Keeps OnBarUpdate running while the chart is not active, so the alerts keep
				// working.
				IsSuspendedWhileInactive = false;
				IsOverlay = true;
				// Each tick recalculates the current bar's window, so the levels move during the
				// bar.
				Calculate = Calculate.OnEachTick;
				// The plots do not widen the chart's price scale, which stays fitted to the bars.
				IsAutoScale = false;
				// The plot styles come from this indicator's own colour, dash and width
				// properties, applied in Configure.
				ArePlotsConfigurable = false;

				// The plot order fixes every index used below. The alertIds, the brushes, the
				// labels and the sound files all follow it.
				string[] plotNames =
				{
					"Rolling VWAP", "Upper Band 3", "Upper Band 2", "Upper Band 1", "Lower Band 1", "Lower Band 2", "Lower Band 3",
					"Upper Band 2.5", "Upper Band 1.5", "Upper Band 0.5", "Lower Band 0.5", "Lower Band 1.5", "Lower Band 2.5",
					"Prior1 VWAP", "Prior2 VWAP"
				};
				// All plots start gray. Configure replaces each brush, width and dash style.
				foreach (string plotName in plotNames)
					AddPlot(new Stroke(Brushes.Gray, 2f), PlotStyle.Line, plotName);
				// A negative z-order draws the plots beneath chart objects that have a higher
				// order.
				SetZOrder(-4);

				SessionType = ltSessionTypeVWAPR.Electronic_Trading_Hours;
				BandType = ltBandTypeVWAPR.Standard_Deviation;
				// The window is 20 in-session bars. The VWAP first appears on the 20th of them.
				RollingPeriod = 20;
				CustomTZSelector = ltTimeZonesVWAPR.Exchange_Time;
				MultiplierSD1 = 1.0;
				MultiplierSD2 = 2.0;
				MultiplierSD3 = 3.0;
				// The residual band types have their own, wider default multipliers.
				MultiplierRSD1 = 1.25;
				MultiplierRSD2 = 2.5;
				MultiplierRSD3 = 3.75;
				MultiplierRMAD1 = 1.25;
				MultiplierRMAD2 = 2.5;
				MultiplierRMAD3 = 3.75;
				MultiplierQR1 = 1.0;
				MultiplierQR2 = 2.0;
				MultiplierQR3 = 3.0;
				// Lookbacks counted in whole windows. With 1 and 2, the prior plots show the
				// windows just before the current one and just before that.
				RangePeriod1 = 1;
				RangePeriod2 = 2;

				ShowVWAP = true;
				ShowDevBands = true;
				// Midbands start hidden. Because alertOn needs a shown plot, their alerts start
				// off too.
				ShowMidbands = false;
				ShowPrior1VWAP = true;
				ShowPrior2VWAP = true;
				ShowLabels = true;
				UpBrush = Brushes.Blue;
				DownBrush = Brushes.Red;
				InnerBandBrush = Brushes.DarkSlateGray;
				CentralBandBrush = Brushes.DarkSlateBlue;
				OuterBandBrush = Brushes.Maroon;
				InnerMidbandBrush = Brushes.Gray;
				CentralMidbandBrush = Brushes.Gray;
				OuterMidbandBrush = Brushes.Gray;
				Prior1VWAPBrush = Brushes.Purple;
				Prior2VWAPBrush = Brushes.Indigo;
				Dash0Style = DashStyleHelper.Solid;
				Plot0Width = 3;
				Dash1Style = DashStyleHelper.Solid;
				Plot1Width = 1;
				Dash7Style = DashStyleHelper.Dot;
				Plot7Width = 1;
				Dash13Style = DashStyleHelper.Dash;
				Plot13Width = 2;
				TextFontSize = 12;
				ShiftLabelOffset = 0;

				// Alerts start off. CheckAlerts stays silent until ActivateAlerts and either
				// VisualAlerts or SoundAlerts are on.
				ActivateAlerts = false;
				TicksForAlert = 1;
				RearmSeconds = 60;
				SelectVWAPAlerts = true;
				SelectDevBandAlerts = true;
				SelectMidBandAlerts = true;
				SelectPrior1VWAPAlerts = true;
				SelectPrior2VWAPAlerts = true;
				VisualAlerts = true;
				AlertForeBrush = Brushes.Red;
				AlertBackBrush = Brushes.Black;
				SoundAlerts = false;
				// Bare file names. DataLoaded joins each to the platform's sounds folder.
				RollingVWAPAlert = "rollingVWAP.wav";
				UpperDev3Alert = "upperDev30R.wav";
				UpperDev2Alert = "upperDev20R.wav";
				UpperDev1Alert = "upperDev10R.wav";
				LowerDev1Alert = "lowerDev10R.wav";
				LowerDev2Alert = "lowerDev20R.wav";
				LowerDev3Alert = "lowerDev30R.wav";
				UpperDev25Alert = "upperDev25R.wav";
				UpperDev15Alert = "upperDev15R.wav";
				UpperDev05Alert = "upperDev05R.wav";
				LowerDev05Alert = "lowerDev05R.wav";
				LowerDev15Alert = "lowerDev15R.wav";
				LowerDev25Alert = "lowerDev25R.wav";
				Prior1VWAPAlert = "prior1RollingVWAP.wav";
				Prior2VWAPAlert = "prior2RollingVWAP.wav";
				// Kept false: the rolling VWAP does not use the anchored VWAPs' trading-hours
				// table.
				ShowTradingHours = false;
			}
			else if (State == State.Configure)
			{
				// VWAP weights by volume, and a tick at an unchanged price still adds volume.
				if (Calculate == Calculate.OnPriceChange)
					Calculate = Calculate.OnEachTick;

				// A hidden plot keeps its values (for strategies and the data box) and is drawn
				// transparent. The VWAP's own colour is set bar by bar from its direction.
				Brush[] brushes = { UpBrush, OuterBandBrush, CentralBandBrush, InnerBandBrush, InnerBandBrush, CentralBandBrush, OuterBandBrush,
					OuterMidbandBrush, CentralMidbandBrush, InnerMidbandBrush, InnerMidbandBrush, CentralMidbandBrush, OuterMidbandBrush, Prior1VWAPBrush, Prior2VWAPBrush };
				// Plot 0 is the VWAP, plots 1-6 the bands, 7-12 the midbands and 13-14 the prior
				// VWAPs. Widths and dash styles follow these groups.
				for (int i = 0; i < 15; i++)
				{
					// Clone gives the plot its own brush object rather than the one the property
					// holds. The labels later take their colours from these plot brushes.
					Plots[i].Brush = IsShown(i) ? brushes[i].Clone() : Brushes.Transparent;
					// For example, plot 5 takes Plot1Width, plot 10 takes Plot7Width and plot 14
					// takes Plot13Width.
					Plots[i].Width = i == 0 ? Plot0Width : i <= 6 ? Plot1Width : i <= 12 ? Plot7Width : Plot13Width;
					Plots[i].DashStyleHelper = i == 0 ? Dash0Style : i <= 6 ? Dash1Style : i <= 12 ? Dash7Style : Dash13Style;
				}
			}
			else if (State == State.DataLoaded)
			{
				// New lists on each data load, so a reloaded chart rebuilds its window from the
				// first bar.
				sessionBars = new List<int>();
				sessionVWAPs = new List<double>();
				isTimeBased = BarsArray[0].BarsType.IsTimeBased;

				string suffix;
				// Standard deviation falls to the default branch. The suffix names the band type
				// in the labels.
				switch (BandType)
				{
					case ltBandTypeVWAPR.Res_Standard_Deviation:
						multiplier1 = MultiplierRSD1; multiplier2 = MultiplierRSD2; multiplier3 = MultiplierRSD3; suffix = "RSD";
						break;
					case ltBandTypeVWAPR.Res_Mean_Abs_Deviation:
						multiplier1 = MultiplierRMAD1; multiplier2 = MultiplierRMAD2; multiplier3 = MultiplierRMAD3; suffix = "MAD";
						break;
					case ltBandTypeVWAPR.Quarter_Range:
						multiplier1 = MultiplierQR1; multiplier2 = MultiplierQR2; multiplier3 = MultiplierQR3; suffix = "QR";
						break;
					default:
						multiplier1 = MultiplierSD1; multiplier2 = MultiplierSD2; multiplier3 = MultiplierSD3; suffix = "SD";
						break;
				}
				// In plot order. The prior VWAPs are labelled by their lookback: with RangePeriod1
				// = 1 the label is "1P-VWAP".
				labels = new[] { "R-VWAP", "+3" + suffix, "+2" + suffix, "+1" + suffix, "-1" + suffix, "-2" + suffix, "-3" + suffix,
					"+2.5" + suffix, "+1.5" + suffix, "+0.5" + suffix, "-0.5" + suffix, "-1.5" + suffix, "-2.5" + suffix,
					RangePeriod1 + "P-VWAP", RangePeriod2 + "P-VWAP" };

				// Exchange_Time takes the instrument's trading-hours zone, and Chart_Time takes
				// the platform's zone. Any other choice is counted from US_Eastern_Standard_Time
				// into timeZoneIds, so US_Eastern_Standard_Time gives "Eastern Standard Time".
				// FindSystemTimeZoneById throws when the id is not known on the machine.
				customTimeZone = CustomTZSelector == ltTimeZonesVWAPR.Exchange_Time ? Instrument.MasterInstrument.TradingHours.TimeZoneInfo
					: CustomTZSelector == ltTimeZonesVWAPR.Chart_Time ? Core.Globals.GeneralOptions.TimeZoneInfo
					: TimeZoneInfo.FindSystemTimeZoneById(timeZoneIds[(int)CustomTZSelector - (int)ltTimeZonesVWAPR.US_Eastern_Standard_Time]);

				// Reset on each load, so an earlier failure does not carry over.
				isInvalid = false;
				if (SessionType == ltSessionTypeVWAPR.Regular_Trading_Hours)
				{
					// Looks up the RTH template that belongs to the chart's trading hours.
					TradingHours regularHours = GetRegularHours(BarsArray[0].TradingHours);
					if (regularHours != null)
						regularSession = new SessionIterator(regularHours);
					else
					{
						// Without a regular session nothing can be placed in RTH, so OnBarUpdate
						// and OnRender stop and a centred message is shown.
						isInvalid = true;
						Draw.TextFixed(this, "error text", "LT_Rolling_VWAP: no regular trading hours template was found for the trading hours '" + BarsArray[0].TradingHours.Name + "'. Please select ETH or a custom session.",
							TextPosition.Center, Brushes.Gray, new SimpleFont("Arial", 20), Brushes.Transparent, Brushes.Transparent, 0);
					}
				}

				// Sound files in plot order, so soundPaths[i] belongs to plot i.
				string[] soundFiles = { RollingVWAPAlert, UpperDev3Alert, UpperDev2Alert, UpperDev1Alert, LowerDev1Alert, LowerDev2Alert, LowerDev3Alert,
					UpperDev25Alert, UpperDev15Alert, UpperDev05Alert, LowerDev05Alert, LowerDev15Alert, LowerDev25Alert, Prior1VWAPAlert, Prior2VWAPAlert };
				soundPaths = new string[15];
				alertOn = new bool[15];
				nearAtOpen = new bool[15];
				rearmTimes = new DateTime[15];
				for (int i = 0; i < 15; i++)
				{
					// The file is looked up under the installation folder, in "sounds".
					soundPaths[i] = string.Format("{0}sounds\\{1}", Core.Globals.InstallDir, soundFiles[i]);
					// Chooses the category flag by index group, as in Configure. A hidden plot
					// never alerts, whatever its category says.
					alertOn[i] = IsShown(i) && (i == 0 ? SelectVWAPAlerts : i <= 6 ? SelectDevBandAlerts : i <= 12 ? SelectMidBandAlerts : i == 13 ? SelectPrior1VWAPAlerts : SelectPrior2VWAPAlerts);
					// MinDate lets the first sound-only alert of each level play at once.
					rearmTimes[i] = Core.Globals.MinDate;
				}
				// For example, 2 ticks at a tick size of 0.25 give 0.5 points.
				alertDistance = TicksForAlert * Instrument.MasterInstrument.TickSize;
				// With the default of 60, a sound-only alert for a level waits one minute before
				// it can play again.
				rearmInterval = new TimeSpan(0, 0, RearmSeconds);
			}
			else if (State == State.Terminated)
				DisposeLabelBrushes();
		}

		protected override void OnBarUpdate()
		{
			// A failed RTH lookup leaves every plot empty.
			if (isInvalid)
				return;

			// A bar's session is settled on its first tick; only in-session bars enter the window.
			if (IsFirstTickOfBar)
			{
				// The first tick's time decides the session for the whole bar.
				barInSession = IsInChosenSession(Time[0]);
				// Adds each bar at most once, which keeps the indexes rising. The last entry is
				// then always the current bar while barInSession holds.
				if (barInSession && (sessionBars.Count == 0 || sessionBars[sessionBars.Count - 1] < CurrentBar))
				{
					sessionBars.Add(CurrentBar);
					// A 0.0 entry that CalculateWindow overwrites once the window is full.
					sessionVWAPs.Add(0.0);
				}
			}
			// Bars outside the session get no values and no alerts. They leave gaps in the plots
			// but do not break the window.
			if (!barInSession)
				return;

			int n = sessionBars.Count;
			// With RollingPeriod 20, the first 19 in-session bars stay blank.
			if (n < RollingPeriod)
				return;
			double vwap, spread;
			// The whole window is summed again on each tick, so the work per tick grows with
			// RollingPeriod.
			CalculateWindow(out vwap, out spread);

			Values[0][0] = vwap;
			Values[1][0] = vwap + multiplier3 * spread;
			Values[2][0] = vwap + multiplier2 * spread;
			Values[3][0] = vwap + multiplier1 * spread;
			Values[4][0] = vwap - multiplier1 * spread;
			Values[5][0] = vwap - multiplier2 * spread;
			Values[6][0] = vwap - multiplier3 * spread;
			// Each midband is the average of two neighbouring levels from levelOrder. j = 0 pairs
			// upper 3 and upper 2 into plot 7, j = 2 pairs upper 1 and the VWAP into plot 9, and j
			// = 5 pairs lower 2 and lower 3 into plot 12. With multipliers 1, 2 and 3 they lie at
			// 2.5, 1.5 and 0.5 spreads, and with other multipliers at the halfway points.
			for (int j = 0; j < 6; j++)
				Values[7 + j][0] = (Values[levelOrder[j]][0] + Values[levelOrder[j + 1]][0]) / 2.0;

			// Prior1 and Prior2 are the rolling VWAP RangePeriod1 and RangePeriod2 rolling periods
			// back, that is the VWAP of an earlier window that does not overlap the current one.
			for (int j = 0; j < 2; j++)
			{
				// With n = 60, RollingPeriod 20 and a lookback of 1, back = 39. The window ending
				// there spans entries 20 to 39, just before the current 40 to 59. A lookback of 2
				// gives back = 19, the window 0 to 19.
				int back = n - 1 - (j == 0 ? RangePeriod1 : RangePeriod2) * RollingPeriod;
				// RollingPeriod - 1 is the first index that holds a computed VWAP. Before that the
				// prior plot stays empty; for example, with n = 59 a lookback of 2 gives 18.
				if (back >= RollingPeriod - 1)
					Values[13 + j][0] = sessionVWAPs[back];
			}

			// An unchanged VWAP keeps the colour of the bar before.
			if (ShowVWAP && n > RollingPeriod)
			{
				// The previous in-session bar's VWAP, as its last tick left it. The n >
				// RollingPeriod test makes sure that entry was computed.
				double previous = sessionVWAPs[n - 2];
				// When the VWAP is unchanged, the colour is taken from the chart bar just before.
				// That bar may be outside the session and carry no brush, and UpBrush then
				// applies.
				PlotBrushes[0][0] = vwap > previous ? UpBrush : vwap < previous ? DownBrush : PlotBrushes[0][1] ?? UpBrush;
			}

			// Only bars with computed levels reach the alert check.
			CheckAlerts();
		}

		#region Helpers

		/// <summary>
		/// The VWAP and band spread of the last RollingPeriod in-session bars: the anchored VWAPs'
		/// calculation run over the window, its first bar standing for the anchor. A bar's typical
		/// price is the mean of its high-low and open-close midpoints, its second moment the mean
		/// square of open, high, low, close and twice each midpoint; the residual band types
		/// measure each bar against the window's running VWAP as it stood on that bar (so, as for
		/// the anchored VWAPs, the residual variance cannot go below zero but by rounding). Prices
		/// are taken relative to the window's first open to keep the squares small.
		/// </summary>
		private void CalculateWindow(out double vwap, out double spread)
		{
			// OnBarUpdate calls this only when n >= RollingPeriod, so first is never negative.
			int n = sessionBars.Count;
			int first = n - RollingPeriod;
			// The anchor is the first window bar's open. All sums below are taken relative to it
			// and shifted back at the end.
			double anchor = Open.GetValueAt(sessionBars[first]);
			// high and low start at the extremes, so the first bar's high and low replace them.
			double sumV = 0, sumVP = 0, sumVSq = 0, sumRes = 0, sumAbs = 0, mean = 0, high = double.MinValue, low = double.MaxValue;
			for (int k = first; k < n; k++)
			{
				double o, h, l, c, hl, oc, v;
				GetBar(sessionBars[k], anchor, out o, out h, out l, out c, out hl, out oc, out v);
				// The average of the two midpoints equals (o + h + l + c) / 4. Relative prices o =
				// 0, h = 4, l = -2 and c = 2 give 1.
				double typical = 0.5 * (hl + oc);
				sumV += v;
				sumVP += v * typical;
				// A total volume at or below 0.5 counts as none: the bar's typical price stands.
				mean = sumV > 0.5 ? sumVP / sumV : typical;
				// The weights 1, 1, 1, 1, 2, 2 add up to 8. For the bar above this gives (0 + 16 +
				// 4 + 4 + 2 + 2) / 8 = 3.5, so alone its variance is 3.5 - 1 = 2.5.
				sumVSq += v * (o * o + h * h + l * l + c * c + 2.0 * oc * oc + 2.0 * hl * hl) / 8.0;
				// Measured against the running VWAP at this bar. The first bar with volume adds
				// nothing, because its running VWAP is its own typical price.
				sumRes += v * (typical - mean);
				// Uses the same eight-weight scheme as the second moment, with absolute distances
				// to the running VWAP in place of squares.
				sumAbs += v * (Math.Abs(o - mean) + Math.Abs(h - mean) + Math.Abs(l - mean) + Math.Abs(c - mean) + 2.0 * Math.Abs(oc - mean) + 2.0 * Math.Abs(hl - mean)) / 8.0;
				high = Math.Max(high, h);
				low = Math.Min(low, l);
			}
			// Adds the anchor back to turn the relative VWAP into a price.
			vwap = anchor + mean;
			// Overwritten on each tick. The value that remains is the one from the bar's last
			// tick.
			sessionVWAPs[n - 1] = vwap;

			switch (BandType)
			{
				case ltBandTypeVWAPR.Res_Standard_Deviation:
					// The volume-weighted mean residual, or 0 when the window holds no volume.
					double residual = sumV > 0.5 ? sumRes / sumV : 0.0;
					// Subtracting the squared mean residual gives the residual variance. Math.Max
					// stops rounding from passing a negative number to Sqrt.
					spread = sumV > 0.5 ? Math.Sqrt(Math.Max(0.0, sumVSq / sumV - mean * mean - residual * residual)) : 0.0;
					break;
				case ltBandTypeVWAPR.Res_Mean_Abs_Deviation:
					// The volume-weighted mean absolute distance, used directly as the spread.
					spread = sumV > 0.5 ? sumAbs / sumV : 0.0;
					break;
				case ltBandTypeVWAPR.Quarter_Range:
					// A window range of 8 points gives a spread of 2. Since it is a difference,
					// the anchor cancels out.
					spread = 0.25 * (high - low);
					break;
				default:
					// The plain variance, that is the second moment less the squared VWAP, both
					// relative to the anchor.
					spread = sumV > 0.5 ? Math.Sqrt(Math.Max(0.0, sumVSq / sumV - mean * mean)) : 0.0;
					break;
			}
		}

		/// <summary>
		/// A bar's prices relative to the anchor, its high-low and open-close midpoints and volume.
		/// </summary>
		private void GetBar(int bar, double anchor, out double o, out double h, out double l, out double c, out double hl, out double oc, out double v)
		{
			// GetValueAt takes an absolute bar index, which is how sessionBars stores them.
			o = Open.GetValueAt(bar) - anchor;
			h = High.GetValueAt(bar) - anchor;
			l = Low.GetValueAt(bar) - anchor;
			c = Close.GetValueAt(bar) - anchor;
			hl = 0.5 * (h + l);
			oc = 0.5 * (o + c);
			v = Volume.GetValueAt(bar);
		}

		/// <summary>
		/// ETH takes every bar of the chart's own sessions. RTH takes the bars inside the regular
		/// hours template; Custom those whose time, in the custom time zone, lies after the start
		/// and up to the end (a start later than the end spans midnight; equal times take all day).
		/// </summary>
		private bool IsInChosenSession(DateTime time)
		{
			// The regular session's template decides for RTH. The custom time zone plays no part.
			if (SessionType == ltSessionTypeVWAPR.Regular_Trading_Hours)
				return regularSession.IsInSession(time, true, true);
			// Any type other than RTH and Custom, which is ETH, takes every bar.
			if (SessionType != ltSessionTypeVWAPR.Custom_Hours)
				return true;
			// The bar time is in the platform's zone. Marking it Unspecified lets ConvertTime read
			// it in that zone and not by its Kind, which could otherwise make ConvertTime throw.
			TimeSpan t = TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(time, DateTimeKind.Unspecified), Core.Globals.GeneralOptions.TimeZoneInfo, customTimeZone).TimeOfDay;
			// A time-based bar is stamped at its end, so a bar ending at the start lies before it.
			bool afterStart = isTimeBased ? t > customSessionStart : t >= customSessionStart;
			// With 08:30 to 15:15, a time-based bar stamped 08:30 is left out, 08:31 counts and
			// 15:15 counts. With 18:00 to 16:00, the session spans midnight and a 17:00 bar is
			// left out.
			return customSessionStart < customSessionEnd ? afterStart && t <= customSessionEnd : afterStart || t <= customSessionEnd;
		}

		/// <summary>
		/// The platform's regular-hours template that goes with the chart's: the chart's own when it
		/// is an RTH template, the RTH twin of an ETH template (CME US Index Futures ETH gives CME US
		/// Index Futures RTH), otherwise none.
		/// </summary>
		private static TradingHours GetRegularHours(TradingHours hours)
		{
			// A template already ending in "RTH" is taken as it is.
			if (hours.Name.EndsWith("RTH"))
				return hours;
			// A name ending in neither suffix has no twin, and the caller then marks the indicator
			// invalid.
			if (!hours.Name.EndsWith("ETH"))
				return null;
			try
			{
				// Swaps the last three letters for "RTH". Any exception from the lookup yields
				// null, the same result as a name with no twin.
				return TradingHours.Get(hours.Name.Substring(0, hours.Name.Length - 3) + "RTH");
			}
			catch
			{
				return null;
			}
		}

		private bool IsShown(int plot)
		{
			// Uses the same index groups as Configure and DataLoaded.
			return plot == 0 ? ShowVWAP : plot <= 6 ? ShowDevBands : plot <= 12 ? ShowMidbands : plot == 13 ? ShowPrior1VWAP : ShowPrior2VWAP;
		}

		/// <summary>
		/// Alerts on real-time touches: the last price within TicksForAlert ticks of a shown and
		/// selected level that the previous bar did not close at. Visual alerts go to the alerts log
		/// (with the level's sound when sounds are on) and rearm after RearmSeconds; sounds alone
		/// play at most once per RearmSeconds a level.
		/// </summary>
		private void CheckAlerts()
		{
			// Runs for historical bars too, so the flags are ready when real-time data begins. A
			// level that opened the bar next to the previous close does not alert during that bar.
			if (IsFirstTickOfBar && CurrentBar > 0)
				for (int i = 0; i < 15; i++)
					nearAtOpen[i] = Values[i].IsValidDataPoint(0) && Math.Abs(Close[1] - Values[i][0]) <= alertDistance;

			// Alerts only in real time, when they are activated, when at least one output is on
			// and while the price feed is connected.
			if (State != State.Realtime || !ActivateAlerts || !(VisualAlerts || SoundAlerts)
				|| Instrument.GetMarketDataConnection().PriceStatus != ConnectionStatus.Connected)
				return;

			// Taken once, so every level in this pass compares against the same time.
			DateTime now = GetCurrentTime();
			for (int i = 0; i < 15; i++)
			{
				// A prior plot with no value yet is skipped, as is any level farther than
				// alertDistance from the last price.
				if (!alertOn[i] || nearAtOpen[i] || !Values[i].IsValidDataPoint(0) || Math.Abs(Close[0] - Values[i][0]) > alertDistance)
					continue;
				// The platform's Alert rearms each alert id after RearmSeconds. An empty sound
				// path means the alert plays no sound.
				if (VisualAlerts)
					Alert(alertIds[i], Priority.Low, "Rolling VWAP " + labels[i], SoundAlerts ? soundPaths[i] : "", RearmSeconds, AlertBackBrush, AlertForeBrush);
				else if (now > rearmTimes[i])
				{
					PlaySound(soundPaths[i]);
					rearmTimes[i] = now.Add(rearmInterval);
				}
			}
		}

		/// <summary>
		/// The connection's clock under playback (the replay time), the computer's clock otherwise.
		/// </summary>
		private DateTime GetCurrentTime()
		{
			Connection connection = Instrument.GetMarketDataConnection();
			// Under playback the rearm times follow the replayed clock, so they stay in step with
			// the replayed data.
			return connection.Options.Provider == Provider.Playback ? connection.Now : DateTime.Now;
		}

		public override string FormatPriceMarker(double price)
		{
			// The price marker shows the level rounded to the tick size.
			return Instrument.MasterInstrument.FormatPrice(Instrument.MasterInstrument.RoundToTickSize(price), true);
		}

		#endregion

		#region Rendering

		/// <summary>
		/// DirectX brushes belong to one render target, so the label brushes are made anew for each.
		/// </summary>
		public override void OnRenderTargetChanged()
		{
			// Old brushes belong to the old target and are released before new ones are made.
			DisposeLabelBrushes();
			// With no target, labelBrushesDX stays null and OnRender draws no labels.
			if (RenderTarget == null)
				return;
			labelBrushesDX = new SharpDX.Direct2D1.Brush[15];
			for (int i = 0; i < 15; i++)
				labelBrushesDX[i] = Plots[i].Brush.ToDxBrush(RenderTarget);
		}

		private void DisposeLabelBrushes()
		{
			if (labelBrushesDX == null)
				return;
			// Entries can be null, for example when making a brush failed partway.
			foreach (SharpDX.Direct2D1.Brush brush in labelBrushesDX)
				if (brush != null)
					brush.Dispose();
			// Set to null so that OnRender and a second call see that no brushes remain.
			labelBrushesDX = null;
		}

		/// <summary>
		/// The plots are drawn by the platform; this adds a label right of the last painted bar to
		/// each shown level that has a value there.
		/// </summary>
		protected override void OnRender(ChartControl chartControl, ChartScale chartScale)
		{
			// The platform draws the plot lines first, and the labels go on top.
			base.OnRender(chartControl, chartScale);
			if (!ShowLabels || isInvalid || ChartBars == null || labelBrushesDX == null || !IsVisible)
				return;
			// The rightmost painted bar, limited to the bars loaded so far.
			int lastBar = Math.Min(ChartBars.ToIndex, BarsArray[0].Count - 1);
			if (lastBar < 0)
				return;
			// Starts half the font size plus half a bar width right of the bar's centre, then adds
			// the offset. Font 12 and a bar width of 6 place the label 9 pixels right.
			float x = chartControl.GetXByBarIndex(ChartBars, lastBar) + (TextFontSize + chartControl.GetBarPaintWidth(ChartBars)) / 2f + ShiftLabelOffset;
			// The using blocks release the DirectWrite objects made on each render.
			using (SharpDX.DirectWrite.TextFormat textFormat = new SharpDX.DirectWrite.TextFormat(Core.Globals.DirectWriteFactory, "Arial", TextFontSize))
				for (int i = 0; i < 15; i++)
				{
					// Skips hidden levels and levels with no value at that bar, for example
					// outside the session or before the window fills.
					if (!IsShown(i) || !Values[i].IsValidDataPointAt(lastBar))
						continue;
					using (SharpDX.DirectWrite.TextLayout layout = new SharpDX.DirectWrite.TextLayout(Core.Globals.DirectWriteFactory, labels[i], textFormat, 200f, TextFontSize * 1.5f))
					{
						// Centres the text vertically on the level's price.
						float y = chartScale.GetYByValue(Values[i].GetValueAt(lastBar)) - layout.Metrics.Height / 2f;
						RenderTarget.DrawTextLayout(new SharpDX.Vector2(x, y), layout, labelBrushesDX[i]);
					}
				}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Changing the session changes which bars enter the window. ETH, RTH and Custom are chosen
		/// in IsInChosenSession.
		/// </summary>
		[NinjaScriptProperty]
		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Select session", Description = "Select session - ETH, RTH or Custom - for calculating the VWAP", Order = 0, GroupName = "Algorithmic Options")]
		public ltSessionTypeVWAPR SessionType { get; set; }

		/// <summary>
		/// Picks both the spread formula in CalculateWindow and the multiplier set and label suffix
		/// in DataLoaded.
		/// </summary>
		[NinjaScriptProperty]
		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Band type", Description = "Select formula for calculating volatility bands", Order = 1, GroupName = "Algorithmic Options")]
		public ltBandTypeVWAPR BandType { get; set; }

		/// <summary>
		/// Counted in bars of the chart that fall inside the selected session.
		/// </summary>
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Rolling period", Description = "Select the number of bars (of the selected session) over which the VWAP is calculated", Order = 2, GroupName = "Algorithmic Options")]
		public int RollingPeriod { get; set; }

		/// <summary>
		/// Used only for Custom sessions. The choices from US_Eastern_Standard_Time on must stay in
		/// the order of timeZoneIds.
		/// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Select time zone", Description = "Enter time zone for custom session", Order = 0, GroupName = "Custom Session")]
		public ltTimeZonesVWAPR CustomTZSelector { get; set; }

		/// <summary>
		/// "HH:mm"; "9:30" is read as 09:30, seconds after a second colon are ignored.
		/// </summary>
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Custom start time (+ h:min)", Description = "Enter start time for VWAP calculation in the selected time zone", Order = 1, GroupName = "Custom Session")]
		public string S_CustomSessionStart
		{
			// Shows only the hours and minutes parts, so seconds and whole days are not shown.
			get { return string.Format("{0:D2}:{1:D2}", customSessionStart.Hours, customSessionStart.Minutes); }
			// Text without a colon, or with a part that is not a number, throws. Hours of 24 or
			// more carry into days.
			set { string[] parts = value.Split(':'); customSessionStart = new TimeSpan(Convert.ToInt16(parts[0]), Convert.ToInt16(parts[1]), 0); }
		}

		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Custom end time (+ h:min)", Description = "Enter end time for VWAP calculation in the selected time zone", Order = 2, GroupName = "Custom Session")]
		public string S_CustomSessionEnd
		{
			// Formatted like the start time, with two digits each.
			get { return string.Format("{0:D2}:{1:D2}", customSessionEnd.Hours, customSessionEnd.Minutes); }
			// Parsed like the start. An end earlier than the start makes the session span
			// midnight.
			set { string[] parts = value.Split(':'); customSessionEnd = new TimeSpan(Convert.ToInt16(parts[0]), Convert.ToInt16(parts[1]), 0); }
		}

		/// <summary>
		/// A multiplier of 0 puts that band on the VWAP itself. The SD set applies only when
		/// BandType is standard deviation.
		/// </summary>
		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "SD multiplier 1", Description = "Select multiplier for inner standard deviation bands", Order = 0, GroupName = "Standard Deviation Bands")]
		public double MultiplierSD1 { get; set; }

		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "SD multiplier 2", Description = "Select multiplier for central standard deviation bands", Order = 1, GroupName = "Standard Deviation Bands")]
		public double MultiplierSD2 { get; set; }

		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "SD multiplier 3", Description = "Select multiplier for outer standard deviation bands", Order = 2, GroupName = "Standard Deviation Bands")]
		public double MultiplierSD3 { get; set; }

		/// <summary>
		/// Used only by the residual standard deviation bands.
		/// </summary>
		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "RSD multiplier 1", Description = "Select multiplier for inner residual standard deviation bands", Order = 0, GroupName = "Res. Standard Deviation Bands")]
		public double MultiplierRSD1 { get; set; }

		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "RSD multiplier 2", Description = "Select multiplier for central residual standard deviation bands", Order = 1, GroupName = "Res. Standard Deviation Bands")]
		public double MultiplierRSD2 { get; set; }

		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "RSD multiplier 3", Description = "Select multiplier for outer residual standard deviation bands", Order = 2, GroupName = "Res. Standard Deviation Bands")]
		public double MultiplierRSD3 { get; set; }

		/// <summary>
		/// Used only by the residual mean absolute deviation bands.
		/// </summary>
		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "RMAD multiplier 1", Description = "Select multiplier for inner residual mean absolute deviation bands", Order = 0, GroupName = "Res. Mean Abs. Deviation Bands")]
		public double MultiplierRMAD1 { get; set; }

		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "RMAD multiplier 2", Description = "Select multiplier for central residual mean absolute deviation bands", Order = 1, GroupName = "Res. Mean Abs. Deviation Bands")]
		public double MultiplierRMAD2 { get; set; }

		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "RMAD multiplier 3", Description = "Select multiplier for outer residual mean absolute deviation bands", Order = 2, GroupName = "Res. Mean Abs. Deviation Bands")]
		public double MultiplierRMAD3 { get; set; }

		/// <summary>
		/// These multiply a quarter of the window's high-low range.
		/// </summary>
		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "QR multiplier 1", Description = "Select multiplier for inner quarter range bands", Order = 0, GroupName = "Quarter Range Bands")]
		public double MultiplierQR1 { get; set; }

		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "QR multiplier 2", Description = "Select multiplier for central quarter range bands", Order = 1, GroupName = "Quarter Range Bands")]
		public double MultiplierQR2 { get; set; }

		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "QR multiplier 3", Description = "Select multiplier for outer quarter range bands", Order = 2, GroupName = "Quarter Range Bands")]
		public double MultiplierQR3 { get; set; }

		/// <summary>
		/// Counted in whole rolling periods. With RollingPeriod 20, a lookback of 2 reads the VWAP
		/// 40 in-session bars back.
		/// </summary>
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Lookback 1st prior VWAP", Description = "Select lookback in rolling periods for the first prior VWAP", Order = 0, GroupName = "Prior VWAPs")]
		public int RangePeriod1 { get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Lookback 2nd prior VWAP", Description = "Select lookback in rolling periods for the second prior VWAP", Order = 1, GroupName = "Prior VWAPs")]
		public int RangePeriod2 { get; set; }

		/// <summary>
		/// Hiding a plot also turns off its alerts and its label.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show VWAP", Description = "Shows the VWAP plot", Order = 0, GroupName = "Display Options")]
		public bool ShowVWAP { get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show deviation bands", Description = "Shows deviation bands above and below the VWAP", Order = 1, GroupName = "Display Options")]
		public bool ShowDevBands { get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show midbands", Description = "Adds midbands between deviation bands and VWAP", Order = 2, GroupName = "Display Options")]
		public bool ShowMidbands { get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show 1st prior VWAP", Description = "Shows the rolling VWAP of the first lookback", Order = 3, GroupName = "Display Options")]
		public bool ShowPrior1VWAP { get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show 2nd prior VWAP", Description = "Shows the rolling VWAP of the second lookback", Order = 4, GroupName = "Display Options")]
		public bool ShowPrior2VWAP { get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show labels", Description = "Shows labels for the VWAP and deviation levels", Order = 5, GroupName = "Display Options")]
		public bool ShowLabels { get; set; }

		// Brushes are not XML-serializable: each is saved through a hidden string twin.
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Rising VWAP", Description = "Sets the color for a bullish VWAP", Order = 0, GroupName = "Plot Colors")]
		public Brush UpBrush { get; set; }

		[Browsable(false)]
		public string UpBrushSerializable
		{
			// Read when settings are saved, the same as the other Serializable twins below.
			get { return Serialize.BrushToString(UpBrush); }
			// Runs when saved settings are loaded, replacing the default brush.
			set { UpBrush = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// The VWAP's colour on bars where it falls.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Falling VWAP", Description = "Sets the color for a bearish VWAP", Order = 1, GroupName = "Plot Colors")]
		public Brush DownBrush { get; set; }

		[Browsable(false)]
		public string DownBrushSerializable
		{
			get { return Serialize.BrushToString(DownBrush); }
			set { DownBrush = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Shared by upper and lower band 1, plots 3 and 4.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Dev.bands 1.0", Description = "Sets the color for the inner first deviation bands", Order = 2, GroupName = "Plot Colors")]
		public Brush InnerBandBrush { get; set; }

		[Browsable(false)]
		public string InnerBandBrushSerializable
		{
			get { return Serialize.BrushToString(InnerBandBrush); }
			set { InnerBandBrush = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Dev.bands 2.0", Description = "Sets the color for the central second deviation bands", Order = 3, GroupName = "Plot Colors")]
		public Brush CentralBandBrush { get; set; }

		[Browsable(false)]
		public string CentralBandBrushSerializable
		{
			get { return Serialize.BrushToString(CentralBandBrush); }
			set { CentralBandBrush = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Dev.bands 3.0", Description = "Sets the color for the outer third deviation bands", Order = 4, GroupName = "Plot Colors")]
		public Brush OuterBandBrush { get; set; }

		[Browsable(false)]
		public string OuterBandBrushSerializable
		{
			get { return Serialize.BrushToString(OuterBandBrush); }
			set { OuterBandBrush = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Shared by the two 0.5 midbands, plots 9 and 10.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Midbands 0.5", Description = "Sets the color for the inner midbands", Order = 5, GroupName = "Plot Colors")]
		public Brush InnerMidbandBrush { get; set; }

		[Browsable(false)]
		public string InnerMidbandBrushSerializable
		{
			get { return Serialize.BrushToString(InnerMidbandBrush); }
			set { InnerMidbandBrush = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Midbands 1.5", Description = "Sets the color for the central midbands", Order = 6, GroupName = "Plot Colors")]
		public Brush CentralMidbandBrush { get; set; }

		[Browsable(false)]
		public string CentralMidbandBrushSerializable
		{
			get { return Serialize.BrushToString(CentralMidbandBrush); }
			set { CentralMidbandBrush = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Midbands 2.5", Description = "Sets the color for the outer midbands", Order = 7, GroupName = "Plot Colors")]
		public Brush OuterMidbandBrush { get; set; }

		[Browsable(false)]
		public string OuterMidbandBrushSerializable
		{
			get { return Serialize.BrushToString(OuterMidbandBrush); }
			set { OuterMidbandBrush = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Applies to plot 13, the first lookback.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "1st prior VWAP", Description = "Sets the color for the first prior VWAP", Order = 8, GroupName = "Plot Colors")]
		public Brush Prior1VWAPBrush { get; set; }

		[Browsable(false)]
		public string Prior1VWAPBrushSerializable
		{
			get { return Serialize.BrushToString(Prior1VWAPBrush); }
			set { Prior1VWAPBrush = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "2nd prior VWAP", Description = "Sets the color for the second prior VWAP", Order = 9, GroupName = "Plot Colors")]
		public Brush Prior2VWAPBrush { get; set; }

		[Browsable(false)]
		public string Prior2VWAPBrushSerializable
		{
			get { return Serialize.BrushToString(Prior2VWAPBrush); }
			set { Prior2VWAPBrush = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Applies to plot 0 only.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Dash style VWAP", Description = "Sets the dash style for the VWAP plot", Order = 0, GroupName = "Plot Parameters")]
		public DashStyleHelper Dash0Style { get; set; }

		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Plot width VWAP", Description = "Sets the plot width for the VWAP plot", Order = 1, GroupName = "Plot Parameters")]
		public int Plot0Width { get; set; }

		/// <summary>
		/// Applies to all six bands, plots 1-6.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Dash style dev.bands", Description = "Sets the dash style for the volatility bands", Order = 2, GroupName = "Plot Parameters")]
		public DashStyleHelper Dash1Style { get; set; }

		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Plot width dev.bands", Description = "Sets the plot width for the volatility bands", Order = 3, GroupName = "Plot Parameters")]
		public int Plot1Width { get; set; }

		/// <summary>
		/// Applies to the midbands, plots 7-12.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Dash style midbands", Description = "Sets the dash style for the volatility midbands", Order = 4, GroupName = "Plot Parameters")]
		public DashStyleHelper Dash7Style { get; set; }

		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Plot width midbands", Description = "Sets the plot width for the volatility midbands", Order = 5, GroupName = "Plot Parameters")]
		public int Plot7Width { get; set; }

		/// <summary>
		/// Applies to both prior VWAPs, plots 13 and 14.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Dash style prior VWAPs", Description = "Sets the dash style for the first and second prior VWAP", Order = 6, GroupName = "Plot Parameters")]
		public DashStyleHelper Dash13Style { get; set; }

		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Plot width prior VWAPs", Description = "Sets the plot width for the first and second prior VWAP", Order = 7, GroupName = "Plot Parameters")]
		public int Plot13Width { get; set; }

		/// <summary>
		/// Also sets the label's distance from the last bar and its layout height.
		/// </summary>
		[Range(10, 40)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Label font size", Description = "Sets the size for all plot labels", Order = 0, GroupName = "Plot Labels")]
		public int TextFontSize { get; set; }

		/// <summary>
		/// Extra pixels to the right of the label's computed position.
		/// </summary>
		[Range(0, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Label offset", Description = "Allows for shifting the labels further to the right", Order = 1, GroupName = "Plot Labels")]
		public int ShiftLabelOffset { get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Activate alerts", Description = "Shows alerts and alert settings", Order = 0, GroupName = "Alerts")]
		public bool ActivateAlerts { get; set; }

		/// <summary>
		/// At least 1 tick, so the alert distance is never zero.
		/// </summary>
		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Alert offset in ticks", Description = "Distance between last price and plot at which the alert will be triggered", Order = 1, GroupName = "Alerts")]
		public int TicksForAlert { get; set; }

		/// <summary>
		/// Passed to the platform's Alert as its rearm time and used for the sound-only rearm.
		/// </summary>
		[Range(0, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Rearm seconds", Description = "Rearm time for all alerts in seconds", Order = 2, GroupName = "Alerts")]
		public int RearmSeconds { get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "VWAP", Description = "Activates alerts for the rolling VWAP being touched from above or below", Order = 0, GroupName = "Alert Categories")]
		public bool SelectVWAPAlerts { get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Deviation bands", Description = "Activates alerts for deviation bands being touched from above or below", Order = 1, GroupName = "Alert Categories")]
		public bool SelectDevBandAlerts { get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Midbands", Description = "Activates alerts for midbands being touched from above or below", Order = 2, GroupName = "Alert Categories")]
		public bool SelectMidBandAlerts { get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "1st prior VWAP", Description = "Activates alerts for the first prior VWAP being touched from above or below", Order = 3, GroupName = "Alert Categories")]
		public bool SelectPrior1VWAPAlerts { get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "2nd prior VWAP", Description = "Activates alerts for the second prior VWAP being touched from above or below", Order = 4, GroupName = "Alert Categories")]
		public bool SelectPrior2VWAPAlerts { get; set; }

		/// <summary>
		/// When this is on, sounds go through the alert log. When it is off, sounds play by
		/// themselves.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Activate alert log", Description = "Activates visual alerts on the alert log", Order = 0, GroupName = "Alerts Log")]
		public bool VisualAlerts { get; set; }

		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Alert Foreground", Description = "Sets the color for the alert window", Order = 1, GroupName = "Alerts Log")]
		public Brush AlertForeBrush { get; set; }

		[Browsable(false)]
		public string AlertForeBrushSerializable
		{
			get { return Serialize.BrushToString(AlertForeBrush); }
			set { AlertForeBrush = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Alert Background", Description = "Sets the color for the alert window", Order = 2, GroupName = "Alerts Log")]
		public Brush AlertBackBrush { get; set; }

		[Browsable(false)]
		public string AlertBackBrushSerializable
		{
			get { return Serialize.BrushToString(AlertBackBrush); }
			set { AlertBackBrush = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Without the alert log, this alone makes CheckAlerts play sounds.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Activate sounds", Description = "Activates sound alerts for real-time data", Order = 0, GroupName = "Sound Alerts")]
		public bool SoundAlerts { get; set; }

		// Sound files, looked up in the platform's sounds folder.
		[Display(ResourceType = typeof(Custom.Resource), Name = "VWAP", Description = "Sound file played when price approaches the rolling VWAP", Order = 1, GroupName = "Sound Alerts")]
		public string RollingVWAPAlert { get; set; }

		/// <summary>
		/// Like all sound settings, a file name resolved to a full path in DataLoaded.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Upper dev.band 3.0", Description = "Sound file played when price approaches the third upper deviation band", Order = 2, GroupName = "Sound Alerts")]
		public string UpperDev3Alert { get; set; }

		[Display(ResourceType = typeof(Custom.Resource), Name = "Upper dev.band 2.0", Description = "Sound file played when price approaches the second upper deviation band", Order = 3, GroupName = "Sound Alerts")]
		public string UpperDev2Alert { get; set; }

		[Display(ResourceType = typeof(Custom.Resource), Name = "Upper dev.band 1.0", Description = "Sound file played when price approaches the first upper deviation band", Order = 4, GroupName = "Sound Alerts")]
		public string UpperDev1Alert { get; set; }

		[Display(ResourceType = typeof(Custom.Resource), Name = "Lower dev.band 1.0", Description = "Sound file played when price approaches the first lower deviation band", Order = 5, GroupName = "Sound Alerts")]
		public string LowerDev1Alert { get; set; }

		[Display(ResourceType = typeof(Custom.Resource), Name = "Lower dev.band 2.0", Description = "Sound file played when price approaches the second lower deviation band", Order = 6, GroupName = "Sound Alerts")]
		public string LowerDev2Alert { get; set; }

		[Display(ResourceType = typeof(Custom.Resource), Name = "Lower dev.band 3.0", Description = "Sound file played when price approaches the third lower deviation band", Order = 7, GroupName = "Sound Alerts")]
		public string LowerDev3Alert { get; set; }

		[Display(ResourceType = typeof(Custom.Resource), Name = "Upper midband 2.5", Description = "Sound file played when price approaches the third upper deviation midband", Order = 8, GroupName = "Sound Alerts")]
		public string UpperDev25Alert { get; set; }

		[Display(ResourceType = typeof(Custom.Resource), Name = "Upper midband 1.5", Description = "Sound file played when price approaches the second upper deviation midband", Order = 9, GroupName = "Sound Alerts")]
		public string UpperDev15Alert { get; set; }

		[Display(ResourceType = typeof(Custom.Resource), Name = "Upper midband 0.5", Description = "Sound file played when price approaches the first upper deviation midband", Order = 10, GroupName = "Sound Alerts")]
		public string UpperDev05Alert { get; set; }

		[Display(ResourceType = typeof(Custom.Resource), Name = "Lower midband 0.5", Description = "Sound file played when price approaches the first lower deviation midband", Order = 11, GroupName = "Sound Alerts")]
		public string LowerDev05Alert { get; set; }

		[Display(ResourceType = typeof(Custom.Resource), Name = "Lower midband 1.5", Description = "Sound file played when price approaches the second lower deviation midband", Order = 12, GroupName = "Sound Alerts")]
		public string LowerDev15Alert { get; set; }

		[Display(ResourceType = typeof(Custom.Resource), Name = "Lower midband 2.5", Description = "Sound file played when price approaches the third lower deviation midband", Order = 13, GroupName = "Sound Alerts")]
		public string LowerDev25Alert { get; set; }

		[Display(ResourceType = typeof(Custom.Resource), Name = "1st prior VWAP", Description = "Sound file played when price approaches the first prior VWAP", Order = 14, GroupName = "Sound Alerts")]
		public string Prior1VWAPAlert { get; set; }

		[Display(ResourceType = typeof(Custom.Resource), Name = "2nd prior VWAP", Description = "Sound file played when price approaches the second prior VWAP", Order = 15, GroupName = "Sound Alerts")]
		public string Prior2VWAPAlert { get; set; }

		/// <summary>
		/// Read by LTRollingVWAPTypeConverter, which shows or hides the anchored VWAPs' trading-hours
		/// table with it. The rolling VWAP takes its regular hours from the platform's RTH template
		/// and has no such table, so the switch is kept out of the grid.
		/// </summary>
		[Browsable(false)]
		public bool ShowTradingHours { get; set; }

		#endregion
	}
}
