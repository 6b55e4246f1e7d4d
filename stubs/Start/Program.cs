// The console start: does the platform's part for one script. It reads bars from a CSV file, creates the
// script named by its class name with the settings given as Name=Value, drives it through its states on
// the historical bars, replays the last bars as real-time ticks, and prints what the script computed
// and the texts it left drawn.
// Not the platform.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using NinjaTrader.Cbi;
using NinjaTrader.Core;
using NinjaTrader.Data;
using NinjaTrader.Gui.NinjaScript;
using NinjaTrader.NinjaScript;

/// <summary>
/// Main reads the script name, the bars file, `--` options (defaulting to an ES contract, 0.25
/// tick, a CME ETH session, 60-minute bars and 8 real-time bars) and Name=Value settings. It passes
/// them to Run, which finds the script by simple class name in the add-on assembly and this one.
/// Settings are applied after SetDefaults through each property's type converter. Run returns 2 for
/// bad usage or an unknown setting, 1 for an unknown script, 3 for a licence refusal and 0
/// otherwise. Columns print their value on every replayed tick; indicators print plots at session
/// ends, texts, alerts and draw calls.
/// </summary>
public static class Program
{
	private const string Usage = "usage: Start SCRIPT BARS.csv [--instrument NAME] [--tick SIZE] [--session TEMPLATE] [--minutes N] [--realtime BARS] [Name=Value ...]";

	public static int Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.Error.WriteLine(Usage);
			return 2;
		}
		Dictionary<string, string> options = new Dictionary<string, string> { { "instrument", "ES 06-26" }, { "tick", "0.25" }, { "session", "CME US Index Futures ETH" }, { "minutes", "60" }, { "realtime", "8" } };
		List<string> settings = new List<string>();
		for (int i = 2; i < args.Length; i++)
		{
			if (args[i].StartsWith("--") && i + 1 < args.Length)
				options[args[i].Substring(2)] = args[++i];
			else if (args[i].Contains("="))
				settings.Add(args[i]);
			else
			{
				Console.Error.WriteLine(Usage);
				return 2;
			}
		}
		return Run(args[0], args[1], options, settings, Console.Out);
	}

	public static int Run(string scriptName, string barsFile, Dictionary<string, string> options, List<string> settings, TextWriter output)
	{
		Assembly addOns = typeof(NinjaScriptBase).Assembly;
		Type type = addOns.GetTypes().Concat(typeof(Program).Assembly.GetTypes()).FirstOrDefault(t => t.Name == scriptName && typeof(NinjaScriptBase).IsAssignableFrom(t) && !t.IsAbstract);
		if (type == null)
		{
			output.WriteLine("No script named " + scriptName + " is in this build yet.");
			return 1;
		}
		foreach (Type t in addOns.GetTypes())
			Globals.AssemblyRegistry.Register(t);
		TradingHours tradingHours = TradingHours.Get(options["session"]);
		Globals.GeneralOptions.TimeZoneInfo = tradingHours.TimeZoneInfo;
		Instrument instrument = new Instrument
		{
			FullName = options["instrument"],
			MasterInstrument = new MasterInstrument { Name = options["instrument"].Split(' ')[0], TickSize = double.Parse(options["tick"], CultureInfo.InvariantCulture), TradingHours = tradingHours }
		};
		NinjaScriptBase.Output = output;

		NinjaScriptBase script = (NinjaScriptBase)Activator.CreateInstance(type);
		if (script.LicenseError != null)
		{
			output.WriteLine("Refused to run " + scriptName + ": " + script.LicenseError);
			return 3;
		}
		script.SetState(State.SetDefaults);
		foreach (string setting in settings)
		{
			string name = setting.Substring(0, setting.IndexOf('=')), text = setting.Substring(setting.IndexOf('=') + 1);
			PropertyDescriptor property = TypeDescriptor.GetProperties(type)[name];
			if (property == null || property.IsReadOnly)
			{
				output.WriteLine(scriptName + " has no setting named " + name + ".");
				return 2;
			}
			property.SetValue(script, property.Converter.ConvertFromInvariantString(text));
		}

		ScriptRunner runner = new ScriptRunner(instrument, ReadBars(barsFile), new BarsPeriod { BarsPeriodType = BarsPeriodType.Minute, Value = int.Parse(options["minutes"]) }, int.Parse(options["realtime"]));
		MarketAnalyzerColumnBase column = script as MarketAnalyzerColumnBase;
		if (column != null)
			runner.Tick += tick => output.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss} last {1} -> {2} {3}", tick.Time, tick.Price, column.Name, column.CurrentValue.ToString("F" + column.FormatDecimals, CultureInfo.InvariantCulture)));
		runner.Run(script);

		IndicatorRenderBase indicator = script as IndicatorRenderBase;
		if (indicator != null)
		{
			PrintPlots(indicator, output);
			foreach (NinjaTrader.NinjaScript.DrawingTools.TextFixed text in indicator.DrawObjects.Values)
				output.WriteLine("Text " + text.Tag + ": " + text.Text);
			foreach (AlertEvent alert in indicator.Alerts)
				output.WriteLine("Alert " + alert.Id + ": " + alert.Message);
			output.WriteLine("OnRender: " + runner.Render(indicator).DrawCalls + " draw calls on the stand-in chart");
		}
		runner.Terminate();
		return 0;
	}

	/// <summary>Each plot's value, and each other series the indicator shows (such as Trend), at each session's last bar and at the last bar.</summary>
	private static void PrintPlots(IndicatorRenderBase indicator, TextWriter output)
	{
		Bars bars = indicator.BarsArray[0];
		PropertyInfo[] others = indicator.GetType().GetProperties().Where(p => p.PropertyType == typeof(Series<double>) && p.GetIndexParameters().Length == 0 && !indicator.Values.Contains(p.GetValue(indicator))).ToArray();
		List<Series<double>> series = indicator.Values.Concat(others.Select(p => (Series<double>)p.GetValue(indicator))).ToList();
		output.WriteLine("time\t" + string.Join("\t", indicator.Plots.Select(plot => plot.Name).Concat(others.Select(p => p.Name))));
		for (int i = 0; i < bars.Count; i++)
		{
			if (i + 1 < bars.Count && !bars.IsFirstBarOfSessionByIndex(i + 1))
				continue;
			IEnumerable<string> values = series.Select(s => s.IsValidDataPointAt(i) ? s.GetValueAt(i).ToString("F4", CultureInfo.InvariantCulture) : "-");
			output.WriteLine(bars.GetTime(i).ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture) + "\t" + string.Join("\t", values));
		}
	}

	/// <summary>Bars from a CSV file: time (the bar's end, in the exchange's zone), open, high, low, close, volume; a header line is skipped.</summary>
	public static List<Bar> ReadBars(string path)
	{
		List<Bar> bars = new List<Bar>();
		foreach (string line in File.ReadLines(path))
		{
			string[] fields = line.Split(',');
			DateTime time;
			if (fields.Length < 6 || !DateTime.TryParse(fields[0], CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
				continue;
			bars.Add(new Bar
			{
				Time = time,
				Open = double.Parse(fields[1], CultureInfo.InvariantCulture),
				High = double.Parse(fields[2], CultureInfo.InvariantCulture),
				Low = double.Parse(fields[3], CultureInfo.InvariantCulture),
				Close = double.Parse(fields[4], CultureInfo.InvariantCulture),
				Volume = long.Parse(fields[5], CultureInfo.InvariantCulture)
			});
		}
		return bars;
	}
}
