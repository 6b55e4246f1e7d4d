/*
 * Sets up a monthly volume-weighted average price indicator on the NinjaTrader platform, with
 * three upper and three lower bands, half-step bands between them, and levels carried over from
 * prior months. OnStateChange runs once per lifecycle state and depends on their order.
 * SetDefaults creates the 22 plots and a table of per-symbol session hours. Configure quotes the
 * name, adds the calculation data series and styles the plots. DataLoaded builds the working
 * series on the primary or added bars. Historical picks band multipliers, time zones, session
 * hours and holidays, resets counters and draws the first matching setup error on the chart.
 */
#region Using declarations
using System;
using System.Windows.Media;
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
	/// CurrentMonthVWAP is volume weighted average price of the current month.
	/// </summary>
	public partial class LT_Current_Month_VWAP : Indicator
	{
		/// <summary>
		/// The plot indexes fixed in SetDefaults are used by number in Configure, so each state
		/// depends on the earlier ones having run.
		/// </summary>
		protected override void OnStateChange()
		{
			// Each state block ends with return, so one call handles exactly one state.
			if (State == State.SetDefaults)
			{
				Description = "\r\nThe Current Month VWAP is the volume weighted average price of the current month. The indicator further displays three upper and lower volatility bands.";
				Name = "RalbeZo_Month_VWAP";
				IsSuspendedWhileInactive = false;
				IsOverlay = true;
				// Any Calculate setting is kept off OnPriceChange again in Configure, so the
				// indicator works on each tick or on bar close.
				Calculate = Calculate.OnEachTick;
				IsAutoScale = false;
				ArePlotsConfigurable = false;

				// Order matters: Configure sets brushes, widths and names by index. 0 is the VWAP,
				// 1–6 run from Upper Band 3 to Lower Band 3, 7–12 are the half-step bands, 13–19
				// are prior-month levels, and 20–21 are the two older VWAPs.
				string[] plotNames = new string[]
				{
					"Session VWAP", "Upper Band 3", "Upper Band 2", "Upper Band 1", "Lower Band 1", "Lower Band 2", "Lower Band 3",
					"Upper Band 2.5", "Upper Band 1.5", "Upper Band 0.5", "Lower Band 0.5", "Lower Band 1.5", "Lower Band 2.5",
					"PM-VWAP", "PM-VAH", "PM-VAL", "PM+3DEV", "PM+2DEV", "PM-2DEV", "PM-3DEV", "Prior VWAP 2", "Prior VWAP 3"
				};
				// Every plot starts as a gray 2-pixel line; Configure then replaces brush, width,
				// style and dash from the user settings.
				foreach (string plotName in plotNames)
					AddPlot(new Stroke(Brushes.Gray, 2f), PlotStyle.Line, plotName);
				SetZOrder(-4);

				// Twenty entries, numbered 0 to 19, are built here and copied into
				// tradingHoursTable in Historical. When ElectronicOpen is later than
				// ElectronicClose, the session wraps past midnight: 17:00 to 16:00 Central is a
				// 23-hour session that ends the next day.
				TradingHoursObject0 = new TradingHoursClass
				{
					SymbolArray = Symbols_Index,
					DefaultTZSelector = TradingHoursClass.TimeZones.US_Central_Standard_Time,
					ElectronicOpen = new TimeSpan(17, 0, 0),
					ElectronicClose = new TimeSpan(16, 0, 0),
					EarlyOpen = false,
					RegularOpen = new TimeSpan(8, 30, 0),
					RegularClose = new TimeSpan(15, 15, 0),
					GlobexHolidays = true
				};
				TradingHoursObject1 = new TradingHoursClass
				{
					SymbolArray = Symbols_Interest,
					DefaultTZSelector = TradingHoursClass.TimeZones.US_Central_Standard_Time,
					ElectronicOpen = new TimeSpan(17, 0, 0),
					ElectronicClose = new TimeSpan(16, 0, 0),
					EarlyOpen = false,
					RegularOpen = new TimeSpan(7, 20, 0),
					RegularClose = new TimeSpan(14, 0, 0),
					GlobexHolidays = true
				};
				TradingHoursObject2 = new TradingHoursClass
				{
					SymbolArray = Symbols_FX,
					DefaultTZSelector = TradingHoursClass.TimeZones.US_Central_Standard_Time,
					ElectronicOpen = new TimeSpan(17, 0, 0),
					ElectronicClose = new TimeSpan(16, 0, 0),
					EarlyOpen = false,
					RegularOpen = new TimeSpan(7, 20, 0),
					RegularClose = new TimeSpan(14, 0, 0),
					GlobexHolidays = true
				};
				TradingHoursObject3 = new TradingHoursClass
				{
					SymbolArray = Symbols_Energy,
					DefaultTZSelector = TradingHoursClass.TimeZones.US_Eastern_Standard_Time,
					ElectronicOpen = new TimeSpan(18, 0, 0),
					ElectronicClose = new TimeSpan(17, 0, 0),
					EarlyOpen = false,
					RegularOpen = new TimeSpan(9, 0, 0),
					RegularClose = new TimeSpan(14, 30, 0),
					GlobexHolidays = true
				};
				TradingHoursObject4 = new TradingHoursClass
				{
					SymbolArray = Symbols_Gold,
					DefaultTZSelector = TradingHoursClass.TimeZones.US_Eastern_Standard_Time,
					ElectronicOpen = new TimeSpan(18, 0, 0),
					ElectronicClose = new TimeSpan(17, 0, 0),
					EarlyOpen = false,
					RegularOpen = new TimeSpan(8, 20, 0),
					RegularClose = new TimeSpan(13, 30, 0),
					GlobexHolidays = true
				};
				TradingHoursObject5 = new TradingHoursClass
				{
					SymbolArray = Symbols_Silver,
					DefaultTZSelector = TradingHoursClass.TimeZones.US_Eastern_Standard_Time,
					ElectronicOpen = new TimeSpan(18, 0, 0),
					ElectronicClose = new TimeSpan(17, 0, 0),
					EarlyOpen = false,
					RegularOpen = new TimeSpan(8, 25, 0),
					RegularClose = new TimeSpan(13, 25, 0),
					GlobexHolidays = true
				};
				TradingHoursObject6 = new TradingHoursClass
				{
					SymbolArray = Symbols_Copper,
					DefaultTZSelector = TradingHoursClass.TimeZones.US_Eastern_Standard_Time,
					ElectronicOpen = new TimeSpan(18, 0, 0),
					ElectronicClose = new TimeSpan(17, 0, 0),
					EarlyOpen = false,
					RegularOpen = new TimeSpan(8, 10, 0),
					RegularClose = new TimeSpan(13, 0, 0),
					GlobexHolidays = true
				};
				// Unlike the other wrapped sessions, this electronic session closes at the same
				// time as the regular session, 13:20.
				TradingHoursObject7 = new TradingHoursClass
				{
					SymbolArray = Symbols_Grains,
					DefaultTZSelector = TradingHoursClass.TimeZones.US_Central_Standard_Time,
					ElectronicOpen = new TimeSpan(19, 0, 0),
					ElectronicClose = new TimeSpan(13, 20, 0),
					EarlyOpen = false,
					RegularOpen = new TimeSpan(8, 30, 0),
					RegularClose = new TimeSpan(13, 20, 0),
					GlobexHolidays = true
				};
				// The two European entries open at 01:15 and close at 22:00 on the same day, so
				// their electronic session does not wrap past midnight.
				TradingHoursObject8 = new TradingHoursClass
				{
					SymbolArray = Symbols_Stoxx,
					DefaultTZSelector = TradingHoursClass.TimeZones.Central_European_Time,
					ElectronicOpen = new TimeSpan(1, 15, 0),
					ElectronicClose = new TimeSpan(22, 0, 0),
					EarlyOpen = false,
					RegularOpen = new TimeSpan(9, 0, 0),
					RegularClose = new TimeSpan(17, 30, 0),
					GlobexHolidays = false
				};
				TradingHoursObject9 = new TradingHoursClass
				{
					SymbolArray = Symbols_StoxxBonds,
					DefaultTZSelector = TradingHoursClass.TimeZones.Central_European_Time,
					ElectronicOpen = new TimeSpan(1, 15, 0),
					ElectronicClose = new TimeSpan(22, 0, 0),
					EarlyOpen = false,
					RegularOpen = new TimeSpan(8, 30, 0),
					RegularClose = new TimeSpan(17, 15, 0),
					GlobexHolidays = false
				};
				// The two Nikkei entries are the only ones with EarlyOpen true, and that flag is
				// read only for Electronic_Trading_Hours.
				TradingHoursObject10 = new TradingHoursClass
				{
					SymbolArray = Symbols_Nikkei,
					DefaultTZSelector = TradingHoursClass.TimeZones.US_Eastern_Standard_Time,
					ElectronicOpen = new TimeSpan(20, 0, 0),
					ElectronicClose = new TimeSpan(18, 0, 0),
					EarlyOpen = true,
					RegularOpen = new TimeSpan(9, 30, 0),
					RegularClose = new TimeSpan(16, 15, 0),
					GlobexHolidays = false
				};
				TradingHoursObject11 = new TradingHoursClass
				{
					SymbolArray = Symbols_NikkeiYen,
					DefaultTZSelector = TradingHoursClass.TimeZones.US_Eastern_Standard_Time,
					ElectronicOpen = new TimeSpan(20, 0, 0),
					ElectronicClose = new TimeSpan(18, 0, 0),
					EarlyOpen = true,
					RegularOpen = new TimeSpan(9, 0, 0),
					RegularClose = new TimeSpan(14, 30, 0),
					GlobexHolidays = false
				};
				// Eight more symbol lists all get the same stock-style hours from
				// CreateStockHours, which fills table slots 12 to 19.
				TradingHoursObject12 = CreateStockHours(Symbols_EmptyLine0);
				TradingHoursObject13 = CreateStockHours(Symbols_EmptyLine1);
				TradingHoursObject14 = CreateStockHours(Symbols_EmptyLine2);
				TradingHoursObject15 = CreateStockHours(Symbols_EmptyLine3);
				TradingHoursObject16 = CreateStockHours(Symbols_EmptyLine4);
				TradingHoursObject17 = CreateStockHours(Symbols_EmptyLine5);
				TradingHoursObject18 = CreateStockHours(Symbols_EmptyLine6);
				TradingHoursObject19 = CreateStockHours(Symbols_EmptyLine7);
				return;
			}
			if (State == State.Configure)
			{
				// Checking for an empty Name first keeps Name[0] from throwing. An empty name
				// counts as unquoted, so hiding parameters turns it into a pair of quotes.
				if (Name != "")
					nameIsQuoted = Name[0] == '"';
				else
					nameIsQuoted = false;

				// Quoting follows showParameters. A name already in the wanted form is left alone, so
				// repeated Configure passes don't stack quotes. TrimStart and TrimEnd remove every
				// leading and trailing quote, not just one.
				if (showParameters && nameIsQuoted)
				{
					Name = Name.TrimStart('"');
					Name = Name.TrimEnd('"');
				}
				else if (!showParameters && !nameIsQuoted)
				{
					Name = "\"" + Name + "\"";
				}

				// Any data input other than Primary_Bars adds a second bars series. BarsArray[1]
				// exists only in that case, and DataLoaded relies on useSecondarySeries to know
				// whether it can use it.
				if (dataInput == global::ltDataInputVWAPM.Default)
				{
					AddDataSeries(BarsPeriodType.Tick, 50);
					useSecondarySeries = true;
				}
				else if (dataInput == global::ltDataInputVWAPM.Minute_Bars)
				{
					AddDataSeries(BarsPeriodType.Minute, 1);
					useSecondarySeries = true;
				}
				else if (dataInput == global::ltDataInputVWAPM.Tick_Bars)
				{
					AddDataSeries(BarsPeriodType.Tick, barPeriod);
					useSecondarySeries = true;
				}
				else if (dataInput == global::ltDataInputVWAPM.Primary_Bars)
				{
					useSecondarySeries = false;
				}

				// OnPriceChange is changed to OnEachTick, so per-tick volume is not skipped when
				// the price does not move.
				if (Calculate == Calculate.OnPriceChange)
					Calculate = Calculate.OnEachTick;

				// The displacement is copied here; Historical rejects negative values and rejects
				// nonzero values on brick or equidistant-multi charts.
				int_3 = Displacement;

				// Each plot gets its own clone, so changing one plot's brush cannot change a
				// shared user brush. Bands 1–6 mirror each other from outer to inner and back to
				// outer, and plots 7–12 do the same with the midband brushes.
				Plots[1].Brush = outerBandBrush.Clone();
				Plots[2].Brush = centralBandBrush.Clone();
				Plots[3].Brush = innerBandBrush.Clone();
				Plots[4].Brush = innerBandBrush.Clone();
				Plots[5].Brush = centralBandBrush.Clone();
				Plots[6].Brush = outerBandBrush.Clone();
				Plots[7].Brush = outerMidbandBrush.Clone();
				Plots[8].Brush = centralMidbandBrush.Clone();
				Plots[9].Brush = innerMidbandBrush.Clone();
				Plots[10].Brush = innerMidbandBrush.Clone();
				Plots[11].Brush = centralMidbandBrush.Clone();
				Plots[12].Brush = outerMidbandBrush.Clone();
				// Plots 14 and 15 share the first prior-month deviation brush and keep their VAH
				// and VAL names. Only plots 16 to 19 are renamed to match the band type.
				Plots[13].Brush = priorMonthVWAPBrush.Clone();
				Plots[14].Brush = priorMonthDev1Brush.Clone();
				Plots[15].Brush = priorMonthDev1Brush.Clone();
				Plots[16].Brush = priorMonthDev3Brush.Clone();
				Plots[17].Brush = priorMonthDev2Brush.Clone();
				Plots[18].Brush = priorMonthDev2Brush.Clone();
				Plots[19].Brush = priorMonthDev3Brush.Clone();
				Plots[20].Brush = prior2VWAPBrush.Clone();
				Plots[21].Brush = prior3VWAPBrush.Clone();

				// Groups that share a width, plot style and dash style: 0 alone, bands 1–6,
				// half-steps 7–12, prior VWAP 13, prior-month bands 14–19, older VWAPs 20–21.
				SetPlotStyle(0, 0, plot0Width, vwapPlotStyle, dash0Style);
				SetPlotStyle(1, 6, plot1Width, bandPlotStyle, dash1Style);
				SetPlotStyle(7, 12, plot7Width, quarterBandPlotStyle, dash7Style);
				SetPlotStyle(13, 13, plot13Width, priorVwapPlotStyle, dash13Style);
				SetPlotStyle(14, 19, plot14Width, priorBandPlotStyle, dash14Style);
				SetPlotStyle(20, 21, plot20Width, olderVwapPlotStyle, dash20Style);

				// If the band type matches none of the four listed types, plots 16–19 keep the
				// generic DEV names given in SetDefaults.
				if (bandType != global::ltBandTypeVWAPM.Standard_Deviation)
				{
					if (bandType == global::ltBandTypeVWAPM.Res_Standard_Deviation)
					{
						Plots[16].Name = "PM+3RSD";
						Plots[17].Name = "PM+2RSD";
						Plots[18].Name = "PM-2RSD";
						Plots[19].Name = "PM-3RSD";
					}
					else if (bandType == global::ltBandTypeVWAPM.Res_Mean_Abs_Deviation)
					{
						Plots[16].Name = "PM+3MAD";
						Plots[17].Name = "PM+2MAD";
						Plots[18].Name = "PM-2MAD";
						Plots[19].Name = "PM-3MAD";
					}
					else if (bandType == global::ltBandTypeVWAPM.Quarter_Range)
					{
						Plots[16].Name = "PM+3QR";
						Plots[17].Name = "PM+2QR";
						Plots[18].Name = "PM-2QR";
						Plots[19].Name = "PM-3QR";
					}
				}
				else
				{
					Plots[16].Name = "PM+3SD";
					Plots[17].Name = "PM+2SD";
					Plots[18].Name = "PM-2SD";
					Plots[19].Name = "PM-3SD";
				}

				// Freezing makes these WPF brushes read-only, which lets threads other than the
				// one that created them use them.
				upBrushVWAP.Freeze();
				downBrushVWAP.Freeze();
				// Each fill is a frozen copy of the user brush with the percent opacity applied;
				// the source brush itself is not changed.
				innerAreaFill = CreateAreaFill(innerAreaBrushS, innerAreaOpacity);
				centralAreaFill = CreateAreaFill(centralAreaBrushS, centralAreaOpacity);
				outerAreaFill = CreateAreaFill(outerAreaBrushS, outerAreaOpacity);
				valueAreaFill = CreateAreaFill(priorValueAreaBrush, valueAreaOpacity);
				vwapRangeFill = CreateAreaFill(vwapRangeBrushS, vwapRangeOpacity);
				// Nine empty slots are set aside for Direct2D brushes; nothing is created in them
				// here.
				brush_33 = new SharpDX.Direct2D1.Brush[9];
				return;
			}
			if (State == State.DataLoaded)
			{
				// Series on BarsArray[0] follow chart bars. Series on dataBars follow the
				// calculation series, which is the added series when one exists. Both keep only
				// the last 256 values.
				series_0 = new Series<DateTime>(BarsArray[0], MaximumBarsLookBack.TwoHundredFiftySix);
				series_1 = new Series<DateTime>(BarsArray[0], MaximumBarsLookBack.TwoHundredFiftySix);
				series_7 = new Series<bool>(BarsArray[0], MaximumBarsLookBack.TwoHundredFiftySix);
				series_9 = new Series<bool>(BarsArray[0], MaximumBarsLookBack.TwoHundredFiftySix);
				series_12 = new Series<bool>(BarsArray[0], MaximumBarsLookBack.TwoHundredFiftySix);
				series_13 = new Series<bool>(BarsArray[0], MaximumBarsLookBack.TwoHundredFiftySix);
				series_14 = new Series<bool>(BarsArray[0], MaximumBarsLookBack.TwoHundredFiftySix);
				series_15 = new Series<bool>(BarsArray[0], MaximumBarsLookBack.TwoHundredFiftySix);

				Bars dataBars = useSecondarySeries ? BarsArray[1] : BarsArray[0];
				series_2 = new Series<DateTime>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				series_3 = new Series<DateTime>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				series_4 = new Series<DateTime>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				series_8 = new Series<bool>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				series_5 = new Series<DateTime>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				series_6 = new Series<DateTime>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				series_10 = new Series<bool>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				series_11 = new Series<bool>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				series_16 = new Series<int>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				series_17 = new Series<double>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				series_18 = new Series<double>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				series_19 = new Series<double>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				series_20 = new Series<double>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				series_21 = new Series<double>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				series_22 = new Series<double>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				series_23 = new Series<double>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				series_24 = new Series<double>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				series_25 = new Series<double>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);

				// These two series keep every bar, not a 256-value window. The argument also
				// assigns Infinite to the indicator's own MaximumBarsLookBack property.
				trend = new Series<double>(BarsArray[0], MaximumBarsLookBack = MaximumBarsLookBack.Infinite);
				series_26 = new Series<double>(BarsArray[0], MaximumBarsLookBack = MaximumBarsLookBack.Infinite);

				primaryIsTimeBased = BarsArray[0].BarsType.IsTimeBased;
				// Without an added series, the data series is the primary series, so it shares the
				// primary series' time-based flag.
				if (useSecondarySeries)
					dataIsTimeBased = BarsArray[1].BarsType.IsTimeBased;
				else
					dataIsTimeBased = primaryIsTimeBased;

				inputIsPriceSeries = Input is PriceSeries;

				// Each bars series gets two iterators, so two separate session lookups can run
				// without resetting each other's position.
				primarySessionIterator1 = new SessionIterator(BarsArray[0]);
				primarySessionIterator2 = new SessionIterator(BarsArray[0]);
				dataSessionIterator1 = new SessionIterator(dataBars);
				dataSessionIterator2 = new SessionIterator(dataBars);
				chartSessionIterator = new SessionIterator(BarsArray[0]);
				return;
			}
			if (State == State.Historical)
			{
				// double_11 to double_13 hold the first, second and third band multipliers for the
				// chosen band type. With any other band type they keep their previous values.
				if (bandType == global::ltBandTypeVWAPM.Standard_Deviation)
				{
					double_11 = multiplierSD_1;
					double_12 = multiplierSD_2;
					double_13 = multiplierSD_3;
				}
				else if (bandType == global::ltBandTypeVWAPM.Res_Standard_Deviation)
				{
					double_11 = multiplierRSD_1;
					double_12 = multiplierRSD_2;
					double_13 = multiplierRSD_3;
				}
				else if (bandType == global::ltBandTypeVWAPM.Res_Mean_Abs_Deviation)
				{
					double_11 = multiplierRMAD_1;
					double_12 = multiplierRMAD2;
					double_13 = multiplierRMAD3;
				}
				else if (bandType == global::ltBandTypeVWAPM.Quarter_Range)
				{
					double_11 = multiplierQR1;
					double_12 = multiplierQR2;
					double_13 = multiplierQR3;
				}

				isCrypto = Instrument.MasterInstrument.InstrumentType == InstrumentType.CryptoCurrency;

				// The IDs are Windows time zone names. FindSystemTimeZoneById throws if the system
				// does not know an ID. Exchange_Time and Chart_Time use zones the platform already
				// has.
				switch (customTimeZone)
				{
					case global::ltTimeZonesVWAPM.Exchange_Time:
						customTimeZoneInfo = Instrument.MasterInstrument.TradingHours.TimeZoneInfo;
						break;
					case global::ltTimeZonesVWAPM.Chart_Time:
						customTimeZoneInfo = NinjaTrader.Core.Globals.GeneralOptions.TimeZoneInfo;
						break;
					case global::ltTimeZonesVWAPM.US_Eastern_Standard_Time:
						customTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time");
						break;
					case global::ltTimeZonesVWAPM.US_Central_Standard_Time:
						customTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time");
						break;
					case global::ltTimeZonesVWAPM.US_Mountain_Standard_Time:
						customTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Mountain Standard Time");
						break;
					case global::ltTimeZonesVWAPM.US_Pacific_Standard_Time:
						customTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Pacific Standard Time");
						break;
					case global::ltTimeZonesVWAPM.AUS_Eastern_Standard_Time:
						customTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("AUS Eastern Standard Time");
						break;
					case global::ltTimeZonesVWAPM.Japan_Standard_Time:
						customTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Tokyo Standard Time");
						break;
					case global::ltTimeZonesVWAPM.China_Standard_Time:
						customTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("China Standard Time");
						break;
					case global::ltTimeZonesVWAPM.India_Standard_Time:
						customTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("India Standard Time");
						break;
					case global::ltTimeZonesVWAPM.Central_European_Time:
						customTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Central Europe Standard Time");
						break;
					case global::ltTimeZonesVWAPM.GMT_Standard_Time:
						customTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("GMT Standard Time");
						break;
				}

				tradingHoursTable[0] = TradingHoursObject0;
				tradingHoursTable[1] = TradingHoursObject1;
				tradingHoursTable[2] = TradingHoursObject2;
				tradingHoursTable[3] = TradingHoursObject3;
				tradingHoursTable[4] = TradingHoursObject4;
				tradingHoursTable[5] = TradingHoursObject5;
				tradingHoursTable[6] = TradingHoursObject6;
				tradingHoursTable[7] = TradingHoursObject7;
				tradingHoursTable[8] = TradingHoursObject8;
				tradingHoursTable[9] = TradingHoursObject9;
				tradingHoursTable[10] = TradingHoursObject10;
				tradingHoursTable[11] = TradingHoursObject11;
				tradingHoursTable[12] = TradingHoursObject12;
				tradingHoursTable[13] = TradingHoursObject13;
				tradingHoursTable[14] = TradingHoursObject14;
				tradingHoursTable[15] = TradingHoursObject15;
				tradingHoursTable[16] = TradingHoursObject16;
				tradingHoursTable[17] = TradingHoursObject17;
				tradingHoursTable[18] = TradingHoursObject18;
				tradingHoursTable[19] = TradingHoursObject19;

				instrumentFound = false;
				// Scans all 20 table entries and compares each symbol exactly with the master
				// instrument name. The first entry holding the name wins; later entries with the
				// same symbol are never read, because the loop breaks once a match is found.
				for (int i = 0; i < 20; i++)
				{
					foreach (string symbol in tradingHoursTable[i].SymbolArray)
					{
						if (symbol != Instrument.MasterInstrument.Name)
							continue;

						instrumentFound = true;
						instrumentTimeZone = tradingHoursTable[i].DefaultTZSelector;
						switch (instrumentTimeZone)
						{
							case TradingHoursClass.TimeZones.US_Eastern_Standard_Time:
								instrumentTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time");
								break;
							case TradingHoursClass.TimeZones.US_Central_Standard_Time:
								instrumentTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time");
								break;
							case TradingHoursClass.TimeZones.US_Mountain_Standard_Time:
								instrumentTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Mountain Standard Time");
								break;
							case TradingHoursClass.TimeZones.US_Pacific_Standard_Time:
								instrumentTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Pacific Standard Time");
								break;
							case TradingHoursClass.TimeZones.AUS_Eastern_Standard_Time:
								instrumentTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("AUS Eastern Standard Time");
								break;
							case TradingHoursClass.TimeZones.Japan_Standard_Time:
								instrumentTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Tokyo Standard Time");
								break;
							case TradingHoursClass.TimeZones.China_Standard_Time:
								instrumentTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("China Standard Time");
								break;
							case TradingHoursClass.TimeZones.India_Standard_Time:
								instrumentTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("India Standard Time");
								break;
							case TradingHoursClass.TimeZones.Central_European_Time:
								instrumentTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Central Europe Standard Time");
								break;
							case TradingHoursClass.TimeZones.GMT_Standard_Time:
								instrumentTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("GMT Standard Time");
								break;
						}

						// For regular hours, instrumentEarlyOpen is not read; the regular-hours
						// branch below sets earlyOpen to false anyway.
						if (sessionType == ltSessionTypeVWAPM.Electronic_Trading_Hours)
						{
							instrumentOpen = tradingHoursTable[i].ElectronicOpen;
							instrumentClose = tradingHoursTable[i].ElectronicClose;
							instrumentGlobexHolidays = tradingHoursTable[i].GlobexHolidays;
							instrumentEarlyOpen = tradingHoursTable[i].EarlyOpen;
						}
						else if (sessionType == ltSessionTypeVWAPM.Regular_Trading_Hours)
						{
							instrumentOpen = tradingHoursTable[i].RegularOpen;
							instrumentClose = tradingHoursTable[i].RegularClose;
							instrumentGlobexHolidays = tradingHoursTable[i].GlobexHolidays;
						}
					}
					if (instrumentFound)
						break;
				}

				// bool_38 is true when session hours were set here. With electronic hours and an
				// unknown instrument, it stays false and no session times are assigned. The
				// holiday flag then takes whatever instrumentGlobexHolidays already holds, since
				// no table entry set it.
				if (sessionType == ltSessionTypeVWAPM.Electronic_Trading_Hours)
				{
					if (!instrumentFound)
					{
						applyGlobexHolidays = instrumentGlobexHolidays;
						bool_38 = false;
						earlyOpen = false;
					}
					else
					{
						applyGlobexHolidays = instrumentGlobexHolidays;
						bool_38 = true;
						sessionTimeZoneInfo = instrumentTimeZoneInfo;
						timeSpan_4 = instrumentOpen;
						sessionClose = instrumentClose;
						earlyOpen = instrumentEarlyOpen;
					}
				}
				else if (sessionType == ltSessionTypeVWAPM.Regular_Trading_Hours)
				{
					// With regular hours and an unknown instrument, nothing in this block is
					// assigned. The setup checks below show an error for that case when bars reset
					// on a new trading day.
					if (instrumentFound)
					{
						applyGlobexHolidays = false;
						bool_38 = true;
						sessionTimeZoneInfo = instrumentTimeZoneInfo;
						timeSpan_4 = instrumentOpen;
						sessionClose = instrumentClose;
						earlyOpen = false;
					}
				}
				else if (sessionType == ltSessionTypeVWAPM.Custom_Hours)
				{
					applyGlobexHolidays = false;
					bool_38 = true;
					sessionTimeZoneInfo = customTimeZoneInfo;
					timeSpan_4 = customSessionStart;
					sessionClose = customSessionEnd;
					earlyOpen = false;
				}

				// Without holiday handling, all four slots get the fixed date 1 Jan 1900 instead
				// of the configured public holidays.
				if (!applyGlobexHolidays)
				{
					for (int i = 0; i < 4; i++)
						holidays[i] = new DateTime(1900, 1, 1);
				}
				else
				{
					holidays[0] = publicHoliday0;
					holidays[1] = publicHoliday1;
					holidays[2] = publicHoliday2;
					holidays[3] = publicHoliday3;
				}

				// Indexes start at -1, so the first bar processed begins a new session and a new
				// month.
				sessionIndex = -1;
				monthIndex = -1;
				bool_19 = true;
				isCalculated = false;
				// Both lists get bufferSize + 1 zeros. For example, range periods 3 and 5 give
				// bufferSize 5 and six entries in each list.
				bufferSize = Math.Max(rangePeriod2, rangePeriod3);
				for (int i = 0; i <= bufferSize; i++)
				{
					list_1.Add(0d);
					list_2.Add(0d);
				}
				currentPeriodCountdown = 0;
				// The countdowns start at 0, 1 and the two range periods, so each prior level
				// becomes due after its own number of periods.
				priorPeriodCountdown = 1;
				prior2VWAPCountdown = rangePeriod2;
				prior3VWAPCountdown = rangePeriod3;
				// Converts a tick count to a price distance: 4 ticks at a tick size of 0.25 gives
				// 1.0.
				double_58 = int_24 * BarsArray[0].Instrument.MasterInstrument.TickSize;

				// ChartBars is null when the indicator is not on a chart. In that case the reset
				// flag, axis brush and error font are not set here.
				if (ChartBars != null)
				{
					resetsOnNewTradingDay = ChartBars.Bars.IsResetOnNewTradingDay;
					axisBrush = ChartControl.Properties.AxisPen.Brush;
					axisBrush.Freeze();
					errorFont = new SimpleFont("Arial", 24);
				}

				bool_17 = activateAlerts && soundAlerts;
				bool_16 = activateAlerts && visualAlerts;
				// The rearm setting is in seconds; 90 gives a span of 1 minute 30 seconds.
				rearmInterval = new TimeSpan(0, 0, alertRearmSeconds);

				// Every alert sound name is turned into a full path under the install directory's
				// sounds folder before any alert can play.
				string_48 = GetSoundPath(string_28);
				string_49 = GetSoundPath(string_29);
				string_50 = GetSoundPath(string_30);
				string_51 = GetSoundPath(string_31);
				string_52 = GetSoundPath(string_32);
				string_53 = GetSoundPath(string_33);
				string_54 = GetSoundPath(string_34);
				string_55 = GetSoundPath(string_35);
				string_56 = GetSoundPath(string_36);
				string_57 = GetSoundPath(string_37);
				string_58 = GetSoundPath(string_38);
				string_59 = GetSoundPath(string_39);
				string_60 = GetSoundPath(string_40);
				string_61 = GetSoundPath(string_41);
				string_62 = GetSoundPath(string_42);
				string_63 = GetSoundPath(string_43);
				string_64 = GetSoundPath(priorMonthUD3Sound);
				string_65 = GetSoundPath(string_44);
				string_66 = GetSoundPath(string_45);
				string_67 = GetSoundPath(string_46);
				string_68 = GetSoundPath(string_47);
				prior3VWAPSoundPath = GetSoundPath(prior3VWAPSound);

				// Both error flags are cleared first, then at most one error is drawn. The checks
				// run in this order: input not a price series, primary bars not intraday, negative
				// displacement, displacement on a brick or equidistant-multi chart, bars not
				// resetting on a new trading day, regular hours for an unknown instrument.
				bool_42 = false;
				errorDisplayed = false;
				if (!inputIsPriceSeries)
				{
					ShowError("error text 1", errorPriceData);
				}
				else if (!BarsArray[0].BarsType.IsIntraday)
				{
					ShowError("error text 2", errorIntraday);
				}
				else if (int_3 >= 0)
				{
					// This check needs ChartBars, so off-chart use skips the chart-type test and
					// goes on to the session-reset check.
					if (ChartBars != null
						&& (ChartControl.BarSpacingType == BarSpacingType.BrickChart || ChartControl.BarSpacingType == BarSpacingType.EquidistantMulti)
						&& int_3 != 0)
					{
						ShowError("error text 4", errorDisplacement);
					}
					else if (resetsOnNewTradingDay)
					{
						if (sessionType == ltSessionTypeVWAPM.Regular_Trading_Hours && !instrumentFound)
							ShowError("error text 6", errorSessionRTH);
					}
					else
					{
						ShowError("error text 5", errorBreakEOD);
					}
				}
				else
				{
					ShowError("error text 3", errorNegativeDisplacement);
				}
				alertTriggered = false;
				alertRearmed = false;
			}
		}

		/// <summary>
		/// Stock-style hours: regular 09:30–16:00 Eastern, electronic 18:00 to 17:00 the next day,
		/// with no early open and no holiday handling.
		/// </summary>
		private static TradingHoursClass CreateStockHours(string[] symbols)
		{
			return new TradingHoursClass
			{
				SymbolArray = symbols,
				DefaultTZSelector = TradingHoursClass.TimeZones.US_Eastern_Standard_Time,
				ElectronicOpen = new TimeSpan(18, 0, 0),
				ElectronicClose = new TimeSpan(17, 0, 0),
				EarlyOpen = false,
				RegularOpen = new TimeSpan(9, 30, 0),
				RegularClose = new TimeSpan(16, 0, 0),
				GlobexHolidays = false
			};
		}

		/// <summary>
		/// Applies the same width, plot style and dash style to plots first through last, both ends
		/// included; passing the same index twice styles a single plot.
		/// </summary>
		private void SetPlotStyle(int first, int last, int width, PlotStyle plotStyle, DashStyleHelper dashStyle)
		{
			for (int i = first; i <= last; i++)
			{
				Plots[i].Width = width;
				Plots[i].PlotStyle = plotStyle;
				Plots[i].DashStyleHelper = dashStyle;
			}
		}

		/// <summary>
		/// Opacity is given as a percent: 40 becomes 0.4. The clone is frozen so it can be shared
		/// across threads without changes.
		/// </summary>
		private static Brush CreateAreaFill(Brush source, int opacity)
		{
			Brush fill = source.Clone();
			fill.Opacity = opacity / 100d;
			fill.Freeze();
			return fill;
		}

		/// <summary>
		/// Builds the path by plain text joining: install directory, then "sounds\", then the file
		/// name. No separator is added between the install directory and "sounds".
		/// </summary>
		private static string GetSoundPath(string fileName)
		{
			return string.Format("{0}sounds\\{1}", NinjaTrader.Core.Globals.InstallDir, fileName);
		}

		/// <summary>
		/// Draws the message in the chart center using the axis color and the 24-point font from
		/// Historical. Outline and background are transparent, with zero area opacity. Each error
		/// uses its own tag, so it becomes its own drawing object. Both flags are set so other code
		/// can tell that setup failed.
		/// </summary>
		private void ShowError(string tag, string message)
		{
			Draw.TextFixed(this, tag, NameIndicator(message), TextPosition.Center, axisBrush, errorFont, Brushes.Transparent, Brushes.Transparent, 0);
			errorDisplayed = true;
			bool_42 = true;
		}
	}
}
