// Stand-in for the platform's core services (NinjaTrader.Core): the globals the scripts read and the
// type registry the platform keeps of the loaded script assembly. Not the platform; only what src/ calls.
using System;
using System.Collections.Generic;

namespace NinjaTrader.Core
{
	public class GeneralOptions
	{
		public TimeZoneInfo TimeZoneInfo { get; set; } = TimeZoneInfo.Local;
	}

	public class AssemblyRegistry
	{
		private readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		public void Register(Type type) { types[type.FullName] = type; }

		/// <summary>The type registered under this full name, or null.</summary>
		public Type GetType(string fullName) { Type type; return types.TryGetValue(fullName, out type) ? type : null; }
	}

	public static class Globals
	{
		public static readonly DateTime MinDate = new DateTime(1800, 1, 1);
		public static string InstallDir = AppContext.BaseDirectory;
		public static GeneralOptions GeneralOptions { get; } = new GeneralOptions();
		public static AssemblyRegistry AssemblyRegistry { get; set; } = new AssemblyRegistry();
		public static SharpDX.Direct2D1.Factory D2DFactory { get; } = new SharpDX.Direct2D1.Factory();
		public static SharpDX.DirectWrite.Factory DirectWriteFactory { get; } = new SharpDX.DirectWrite.Factory();
	}
}

namespace NinjaTrader.Core.FloatingPoint
{
	public static class MathExtentions
	{
		/// <summary>Compares two prices as equal when they differ by less than a tiny epsilon: -1, 0 or 1.</summary>
		public static int ApproxCompare(this double value, double other)
		{
			if (Math.Abs(value - other) < 1E-10)
				return 0;
			return value < other ? -1 : 1;
		}
	}
}
