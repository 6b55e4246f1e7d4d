// Stand-in for the platform's instrument model (NinjaTrader.Cbi): name, tick size, type and trading hours.
using System;
using System.Globalization;
using NinjaTrader.Data;

namespace NinjaTrader.Cbi
{
	public enum InstrumentType { Future, Forex, CryptoCurrency }

	public class MasterInstrument
	{
		public string Name { get; set; }
		public double TickSize { get; set; } = 0.25;
		public InstrumentType InstrumentType { get; set; } = InstrumentType.Future;
		public TradingHours TradingHours { get; set; }

		public double RoundToTickSize(double price) { return Math.Round(price / TickSize, MidpointRounding.AwayFromZero) * TickSize; }

		/// <summary>The price rounded to the tick, with as many decimals as the tick size has.</summary>
		public string FormatPrice(double price, bool round = true)
		{
			string tick = TickSize.ToString("0.##########", CultureInfo.InvariantCulture);
			int decimals = tick.Contains(".") ? tick.Length - tick.IndexOf('.') - 1 : 0;
			return (round ? RoundToTickSize(price) : price).ToString("F" + decimals, CultureInfo.InvariantCulture);
		}
	}

	public class Instrument
	{
		public string FullName { get; set; }
		public MasterInstrument MasterInstrument { get; set; }
		/// <summary>The connection the instrument's prices come from; the host replays its bars as a playback connection.</summary>
		public Connection Connection { get; set; } = new Connection();

		public Connection GetMarketDataConnection() { return Connection; }
	}

	public enum ConnectionStatus { Disconnected, Connected }
	public enum Provider { Playback, Databento }

	public class ConnectionOptions
	{
		public Provider Provider { get; set; } = Provider.Playback;
	}

	public class Connection
	{
		public ConnectionStatus PriceStatus { get; set; } = ConnectionStatus.Disconnected;
		public ConnectionOptions Options { get; } = new ConnectionOptions();
		/// <summary>The connection's clock: for playback, the time of the data being replayed.</summary>
		public DateTime Now { get; set; }
	}
}
