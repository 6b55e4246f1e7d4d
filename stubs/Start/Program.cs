// The console start: does the platform's part for one script. Not the platform.
using System;
using System.Linq;

class Program
{
	static int Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.Error.WriteLine("usage: Start SCRIPT BARS.csv [Name=Value ...]");
			return 2;
		}
		Type type = typeof(NinjaTrader.NinjaScript.NinjaScript).Assembly.GetTypes().FirstOrDefault(t => t.Name == args[0]);
		if (type == null)
		{
			Console.Error.WriteLine("No script named " + args[0] + " is in this build yet.");
			return 1;
		}
		return 0;
	}
}
