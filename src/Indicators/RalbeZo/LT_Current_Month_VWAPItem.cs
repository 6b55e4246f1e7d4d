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
		/// The states arrive in the order SetDefaults, Configure, DataLoaded, Historical, and later
		/// branches read fields set by earlier ones. For example, useSecondarySeries is chosen in
		/// Configure and decides which bars the DataLoaded series follow.
		/// </summary>
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description = "\r\nThe Current Month VWAP is the volume weighted average price of the current month. The indicator further displays three upper and lower volatility bands.";
				Name = "RalbeZo_Month_VWAP";
				IsSuspendedWhileInactive = false;
				IsOverlay = true;
				Calculate = Calculate.OnEachTick;
				IsAutoScale = false;
				ArePlotsConfigurable = false;

				// Plot indices come from this order and are hard-coded below: 0 is the VWAP, 1-6
				// the full bands, 7-12 the half bands, 13 the prior VWAP, 14-15 the prior value
				// area, 16-19 the prior bands and 20-21 the older VWAPs. Reordering or inserting a
				// name shifts every brush, style and rename in Configure.
				string[] plotNames = new string[]
				{
					"Session VWAP", "Upper Band 3", "Upper Band 2", "Upper Band 1", "Lower Band 1", "Lower Band 2", "Lower Band 3",
					"Upper Band 2.5", "Upper Band 1.5", "Upper Band 0.5", "Lower Band 0.5", "Lower Band 1.5", "Lower Band 2.5",
					"PM-VWAP", "PM-VAH", "PM-VAL", "PM+3DEV", "PM+2DEV", "PM-2DEV", "PM-3DEV", "Prior VWAP 2", "Prior VWAP 3"
				};
				foreach (string plotName in plotNames)
					AddPlot(new Stroke(Brushes.Gray, 2f), PlotStyle.Line, plotName);
				SetZOrder(-4);

				// An electronic close earlier than the open means the session crosses midnight:
				// 17:00 to 16:00 the next day is 23 hours.
				TradingHoursObject0 = new TradingHoursClass
				{
					SymbolArray = symbolList0,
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
					SymbolArray = symbolList1,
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
					SymbolArray = symbolList2,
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
					SymbolArray = symbolList3,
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
					SymbolArray = symbolList4,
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
					SymbolArray = symbolList5,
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
					SymbolArray = symbolList6,
					DefaultTZSelector = TradingHoursClass.TimeZones.US_Eastern_Standard_Time,
					ElectronicOpen = new TimeSpan(18, 0, 0),
					ElectronicClose = new TimeSpan(17, 0, 0),
					EarlyOpen = false,
					RegularOpen = new TimeSpan(8, 10, 0),
					RegularClose = new TimeSpan(13, 0, 0),
					GlobexHolidays = true
				};
				// In this group the electronic session ends at the regular close, 13:20.
				TradingHoursObject7 = new TradingHoursClass
				{
					SymbolArray = symbolList7,
					DefaultTZSelector = TradingHoursClass.TimeZones.US_Central_Standard_Time,
					ElectronicOpen = new TimeSpan(19, 0, 0),
					ElectronicClose = new TimeSpan(13, 20, 0),
					EarlyOpen = false,
					RegularOpen = new TimeSpan(8, 30, 0),
					RegularClose = new TimeSpan(13, 20, 0),
					GlobexHolidays = true
				};
				// Both sessions open and close on the same day in Central European time.
				TradingHoursObject8 = new TradingHoursClass
				{
					SymbolArray = symbolList8,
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
					SymbolArray = symbolList9,
					DefaultTZSelector = TradingHoursClass.TimeZones.Central_European_Time,
					ElectronicOpen = new TimeSpan(1, 15, 0),
					ElectronicClose = new TimeSpan(22, 0, 0),
					EarlyOpen = false,
					RegularOpen = new TimeSpan(8, 30, 0),
					RegularClose = new TimeSpan(17, 15, 0),
					GlobexHolidays = false
				};
				// Only these two groups set EarlyOpen, and it is read for electronic hours only.
				TradingHoursObject10 = new TradingHoursClass
				{
					SymbolArray = symbolList10,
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
					SymbolArray = symbolList11,
					DefaultTZSelector = TradingHoursClass.TimeZones.US_Eastern_Standard_Time,
					ElectronicOpen = new TimeSpan(20, 0, 0),
					ElectronicClose = new TimeSpan(18, 0, 0),
					EarlyOpen = true,
					RegularOpen = new TimeSpan(9, 0, 0),
					RegularClose = new TimeSpan(14, 30, 0),
					GlobexHolidays = false
				};
				TradingHoursObject12 = CreateStockHours(symbolList12);
				TradingHoursObject13 = CreateStockHours(symbolList13);
				TradingHoursObject14 = CreateStockHours(symbolList14);
				TradingHoursObject15 = CreateStockHours(symbolList15);
				TradingHoursObject16 = CreateStockHours(symbolList16);
				TradingHoursObject17 = CreateStockHours(symbolList17);
				TradingHoursObject18 = CreateStockHours(symbolList18);
				TradingHoursObject19 = CreateStockHours(symbolList19);
				return;
			}
			if (State == State.Configure)
			{
				// The empty check keeps Name[0] from throwing on an empty name.
				if (Name != "")
					nameIsQuoted = Name[0] == '"';
				else
					nameIsQuoted = false;

				// Quoting follows omitQuotes. A name already in the wanted form is left alone, so
				// repeated Configure passes don't stack quotes. TrimStart and TrimEnd remove every
				// leading and trailing quote, not just one.
				if (omitQuotes && nameIsQuoted)
				{
					Name = Name.TrimStart('"');
					Name = Name.TrimEnd('"');
				}
				else if (!omitQuotes && !nameIsQuoted)
				{
					Name = "\"" + Name + "\"";
				}

				// Any added series becomes BarsArray[1], which DataLoaded reads when
				// useSecondarySeries is set.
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
					AddDataSeries(BarsPeriodType.Tick, tickBarSize);
					useSecondarySeries = true;
				}
				else if (dataInput == global::ltDataInputVWAPM.Primary_Bars)
				{
					useSecondarySeries = false;
				}

				// VWAP weights by volume, and a tick at an unchanged price still adds volume, so
				// the price-change mode is promoted to every tick.
				if (Calculate == Calculate.OnPriceChange)
					Calculate = Calculate.OnEachTick;

				displacement = Displacement;

				// Each plot gets its own clone, so plots sharing a source brush can be changed
				// independently and the source stays untouched.
				Plots[1].Brush = band3Brush.Clone();
				Plots[2].Brush = band2Brush.Clone();
				Plots[3].Brush = band1Brush.Clone();
				Plots[4].Brush = band1Brush.Clone();
				Plots[5].Brush = band2Brush.Clone();
				Plots[6].Brush = band3Brush.Clone();
				Plots[7].Brush = band2x50Brush.Clone();
				Plots[8].Brush = band1x50Brush.Clone();
				Plots[9].Brush = band0x50Brush.Clone();
				Plots[10].Brush = band0x50Brush.Clone();
				Plots[11].Brush = band1x50Brush.Clone();
				Plots[12].Brush = band2x50Brush.Clone();
				Plots[13].Brush = priorVwapBrush.Clone();
				Plots[14].Brush = priorValueAreaBrush.Clone();
				Plots[15].Brush = priorValueAreaBrush.Clone();
				Plots[16].Brush = priorOuterBandBrush.Clone();
				Plots[17].Brush = priorInnerBandBrush.Clone();
				Plots[18].Brush = priorInnerBandBrush.Clone();
				Plots[19].Brush = priorOuterBandBrush.Clone();
				Plots[20].Brush = priorVwap2Brush.Clone();
				Plots[21].Brush = priorVwap3Brush.Clone();

				SetPlotStyle(0, 0, vwapWidth, vwapPlotStyle, vwapDashStyle);
				SetPlotStyle(1, 6, bandWidth, bandPlotStyle, bandDashStyle);
				SetPlotStyle(7, 12, quarterBandWidth, quarterBandPlotStyle, quarterBandDashStyle);
				SetPlotStyle(13, 13, priorVwapWidth, priorVwapPlotStyle, priorVwapDashStyle);
				SetPlotStyle(14, 19, priorBandWidth, priorBandPlotStyle, priorBandDashStyle);
				SetPlotStyle(20, 21, olderVwapWidth, olderVwapPlotStyle, olderVwapDashStyle);

				// The renames give plots 16-19 a suffix for the band type. With a type not listed
				// here, they keep the DEV names from SetDefaults.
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

				// Frozen WPF brushes are immutable and can be read from threads other than the one
				// that created them.
				primaryBrush.Freeze();
				secondaryBrush.Freeze();
				// Opacity is given as a percentage: 40 gives 0.4.
				areaFill1 = CreateAreaFill(areaBrush1, areaOpacity1);
				areaFill2 = CreateAreaFill(areaBrush2, areaOpacity2);
				areaFill3 = CreateAreaFill(areaBrush3, areaOpacity3);
				areaFill4 = CreateAreaFill(areaBrush4, areaOpacity4);
				areaFill5 = CreateAreaFill(areaBrush5, areaOpacity5);
				dxBrushes = new SharpDX.Direct2D1.Brush[9];
				return;
			}
			if (State == State.DataLoaded)
			{
				// These series keep only 256 bars of history, so reading further back than that is
				// invalid.
				primaryDates1 = new Series<DateTime>(BarsArray[0], MaximumBarsLookBack.TwoHundredFiftySix);
				primaryDates2 = new Series<DateTime>(BarsArray[0], MaximumBarsLookBack.TwoHundredFiftySix);
				primaryFlags1 = new Series<bool>(BarsArray[0], MaximumBarsLookBack.TwoHundredFiftySix);
				primaryFlags2 = new Series<bool>(BarsArray[0], MaximumBarsLookBack.TwoHundredFiftySix);
				primaryFlags3 = new Series<bool>(BarsArray[0], MaximumBarsLookBack.TwoHundredFiftySix);
				primaryFlags4 = new Series<bool>(BarsArray[0], MaximumBarsLookBack.TwoHundredFiftySix);
				primaryFlags5 = new Series<bool>(BarsArray[0], MaximumBarsLookBack.TwoHundredFiftySix);
				primaryFlags6 = new Series<bool>(BarsArray[0], MaximumBarsLookBack.TwoHundredFiftySix);

				// When a secondary series was added, the data series are bound to it, so their
				// slots follow that series' bars rather than the chart's.
				Bars dataBars = useSecondarySeries ? BarsArray[1] : BarsArray[0];
				dataDates1 = new Series<DateTime>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				dataDates2 = new Series<DateTime>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				dataDates3 = new Series<DateTime>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				dataFlags1 = new Series<bool>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				dataDates4 = new Series<DateTime>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				dataDates5 = new Series<DateTime>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				dataFlags2 = new Series<bool>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				dataFlags3 = new Series<bool>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				dataCounts = new Series<int>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				dataValues1 = new Series<double>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				dataValues2 = new Series<double>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				dataValues3 = new Series<double>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				dataValues4 = new Series<double>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				dataValues5 = new Series<double>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				dataValues6 = new Series<double>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				dataValues7 = new Series<double>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				dataValues8 = new Series<double>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);
				dataValues9 = new Series<double>(dataBars, MaximumBarsLookBack.TwoHundredFiftySix);

				helperSeries1 = new Series<double>(BarsArray[0], MaximumBarsLookBack = MaximumBarsLookBack.Infinite);
				helperSeries2 = new Series<double>(BarsArray[0], MaximumBarsLookBack = MaximumBarsLookBack.Infinite);

				primaryIsTimeBased = BarsArray[0].BarsType.IsTimeBased;
				if (useSecondarySeries)
					dataIsTimeBased = BarsArray[1].BarsType.IsTimeBased;
				else
					dataIsTimeBased = primaryIsTimeBased;

				inputIsPriceSeries = Input is PriceSeries;

				// Separate iterators keep independent positions, so advancing one doesn't move
				// another.
				primarySessionIterator1 = new SessionIterator(BarsArray[0]);
				primarySessionIterator2 = new SessionIterator(BarsArray[0]);
				dataSessionIterator1 = new SessionIterator(dataBars);
				dataSessionIterator2 = new SessionIterator(dataBars);
				chartSessionIterator = new SessionIterator(BarsArray[0]);
				return;
			}
			if (State == State.Historical)
			{
				// With a band type not matched here, the multipliers keep their previous values.
				if (bandType == global::ltBandTypeVWAPM.Standard_Deviation)
				{
					bandMultiplier1 = sdMultiplier1;
					bandMultiplier2 = sdMultiplier2;
					bandMultiplier3 = sdMultiplier3;
				}
				else if (bandType == global::ltBandTypeVWAPM.Res_Standard_Deviation)
				{
					bandMultiplier1 = rsdMultiplier1;
					bandMultiplier2 = rsdMultiplier2;
					bandMultiplier3 = rsdMultiplier3;
				}
				else if (bandType == global::ltBandTypeVWAPM.Res_Mean_Abs_Deviation)
				{
					bandMultiplier1 = madMultiplier1;
					bandMultiplier2 = madMultiplier2;
					bandMultiplier3 = madMultiplier3;
				}
				else if (bandType == global::ltBandTypeVWAPM.Quarter_Range)
				{
					bandMultiplier1 = qrMultiplier1;
					bandMultiplier2 = qrMultiplier2;
					bandMultiplier3 = qrMultiplier3;
				}

				isCrypto = Instrument.MasterInstrument.InstrumentType == InstrumentType.CryptoCurrency;

				// These are Windows time zone IDs, and FindSystemTimeZoneById throws
				// TimeZoneNotFoundException when an ID is not registered on the machine. Any other
				// enum value leaves customTimeZoneInfo as it was.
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
				// The bound 20 must match the number of table entries filled above. Groups are
				// searched in index order and the first one holding the symbol wins; later groups
				// are not read.
				for (int i = 0; i < 20; i++)
				{
					foreach (string symbol in tradingHoursTable[i].SymbolArray)
					{
						// The match is exact and case-sensitive against the master instrument
						// name.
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

				// Without a table match, electronic hours do not use a custom session and
				// earlyOpen stays off.
				if (sessionType == ltSessionTypeVWAPM.Electronic_Trading_Hours)
				{
					if (!instrumentFound)
					{
						applyGlobexHolidays = instrumentGlobexHolidays;
						useCustomSession = false;
						earlyOpen = false;
					}
					else
					{
						applyGlobexHolidays = instrumentGlobexHolidays;
						useCustomSession = true;
						sessionTimeZoneInfo = instrumentTimeZoneInfo;
						sessionOpen = instrumentOpen;
						sessionClose = instrumentClose;
						earlyOpen = instrumentEarlyOpen;
					}
				}
				else if (sessionType == ltSessionTypeVWAPM.Regular_Trading_Hours)
				{
					if (instrumentFound)
					{
						applyGlobexHolidays = false;
						useCustomSession = true;
						sessionTimeZoneInfo = instrumentTimeZoneInfo;
						sessionOpen = instrumentOpen;
						sessionClose = instrumentClose;
						earlyOpen = false;
					}
				}
				else if (sessionType == ltSessionTypeVWAPM.Custom_Hours)
				{
					applyGlobexHolidays = false;
					useCustomSession = true;
					sessionTimeZoneInfo = customTimeZoneInfo;
					sessionOpen = customOpen;
					sessionClose = customClose;
					earlyOpen = false;
				}

				// 1 January 1900 serves as a date on which no trading session falls, so no holiday
				// applies.
				if (!applyGlobexHolidays)
				{
					for (int i = 0; i < 4; i++)
						holidays[i] = new DateTime(1900, 1, 1);
				}
				else
				{
					holidays[0] = globexHoliday1;
					holidays[1] = globexHoliday2;
					holidays[2] = globexHoliday3;
				}

				// This run state is reset each time the indicator enters historical processing.
				sessionIndex = -1;
				monthIndex = -1;
				isFirstRun = true;
				isCalculated = false;
				// Each buffer gets bufferSize + 1 zero slots; with periods of 20 and 50 that is
				// 51.
				bufferSize = Math.Max(period1, period2);
				for (int i = 0; i <= bufferSize; i++)
				{
					buffer1.Add(0d);
					buffer2.Add(0d);
				}
				bufferStart = 0;
				bufferStep = 1;
				remaining1 = period1;
				remaining2 = period2;
				// The offset is converted from ticks to price: 4 ticks at a tick size of 0.25
				// gives 1.0.
				labelOffset = labelOffsetTicks * BarsArray[0].Instrument.MasterInstrument.TickSize;

				// ChartBars is null when the indicator is not on a chart. In that case the error
				// brush and font are not created here and resetsOnNewTradingDay is not read.
				if (ChartBars != null)
				{
					resetsOnNewTradingDay = ChartBars.Bars.IsResetOnNewTradingDay;
					axisBrush = ChartControl.Properties.AxisPen.Brush;
					axisBrush.Freeze();
					errorFont = new SimpleFont("Arial", 24);
				}

				playSounds = alertsOn && soundAlertsOn;
				writeLog = alertsOn && logAlertsOn;
				// TimeSpan normalises the seconds, so a value of 90 gives one minute thirty.
				rearmInterval = new TimeSpan(0, 0, rearmSeconds);

				// The format places "sounds\" directly after InstallDir, so it expects InstallDir
				// to end with a separator.
				soundPath1 = GetSoundPath(soundFile1);
				soundPath2 = GetSoundPath(soundFile2);
				soundPath3 = GetSoundPath(soundFile3);
				soundPath4 = GetSoundPath(soundFile4);
				soundPath5 = GetSoundPath(soundFile5);
				soundPath6 = GetSoundPath(soundFile6);
				soundPath7 = GetSoundPath(soundFile7);
				soundPath8 = GetSoundPath(soundFile8);
				soundPath9 = GetSoundPath(soundFile9);
				soundPath10 = GetSoundPath(soundFile10);
				soundPath11 = GetSoundPath(soundFile11);
				soundPath12 = GetSoundPath(soundFile12);
				soundPath13 = GetSoundPath(soundFile13);
				soundPath14 = GetSoundPath(soundFile14);
				soundPath15 = GetSoundPath(soundFile15);
				soundPath16 = GetSoundPath(soundFile16);
				soundPath17 = GetSoundPath(soundFile17);
				soundPath18 = GetSoundPath(soundFile18);
				soundPath19 = GetSoundPath(soundFile19);
				soundPath20 = GetSoundPath(soundFile20);
				soundPath21 = GetSoundPath(soundFile21);
				soundPath22 = GetSoundPath(soundFile22);

				// The checks run in order and only the first failure is drawn. A negative
				// displacement is error 3, bars that don't reset on each trading day are error 5,
				// and regular hours for an instrument missing from the table are error 6.
				isInvalid = false;
				errorDisplayed = false;
				if (!inputIsPriceSeries)
				{
					ShowError("error text 1", errorMessage1);
				}
				else if (!BarsArray[0].BarsType.IsIntraday)
				{
					ShowError("error text 2", errorMessage2);
				}
				else if (displacement >= 0)
				{
					// On a chart, a non-zero displacement is refused for brick and
					// equidistant-multi bar spacing.
					if (ChartBars != null
						&& (ChartControl.BarSpacingType == BarSpacingType.BrickChart || ChartControl.BarSpacingType == BarSpacingType.EquidistantMulti)
						&& displacement != 0)
					{
						ShowError("error text 4", errorMessage4);
					}
					else if (resetsOnNewTradingDay)
					{
						if (sessionType == ltSessionTypeVWAPM.Regular_Trading_Hours && !instrumentFound)
							ShowError("error text 6", errorMessage6);
					}
					else
					{
						ShowError("error text 5", errorMessage5);
					}
				}
				else
				{
					ShowError("error text 3", errorMessage3);
				}
				alertTriggered = false;
				alertRearmed = false;
			}
		}

		/// <summary>
		/// This template is shared by groups 12-19: US Eastern time, electronic hours 18:00 to
		/// 17:00 the next day, regular hours 9:30 to 16:00, and no Globex holidays.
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
		/// The range first..last is inclusive, and both ends must be valid plot indices.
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
		/// The source is cloned so it keeps its own opacity. The result is frozen, so the fill
		/// cannot be changed afterwards.
		/// </summary>
		private static Brush CreateAreaFill(Brush source, int opacity)
		{
			Brush fill = source.Clone();
			fill.Opacity = opacity / 100d;
			fill.Freeze();
			return fill;
		}

		private static string GetSoundPath(string fileName)
		{
			return string.Format("{0}sounds\\{1}", NinjaTrader.Core.Globals.InstallDir, fileName);
		}

		/// <summary>
		/// Each message has its own tag, and drawing again with the same tag replaces the earlier
		/// text rather than adding another. Besides showing the text, this marks the indicator
		/// invalid.
		/// </summary>
		private void ShowError(string tag, string message)
		{
			Draw.TextFixed(this, tag, message, TextPosition.Center, axisBrush, errorFont, Brushes.Transparent, Brushes.Transparent, 0);
			errorDisplayed = true;
			isInvalid = true;
		}
	}
}
