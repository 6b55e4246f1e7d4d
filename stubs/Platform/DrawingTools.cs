// Stand-in for the platform's drawing-tool layer (NinjaTrader.NinjaScript.DrawingTools): the
// DrawingTool and PriceLevel bases that src/DrawingTools derives from, and one host tool built on
// PriceLevelContainer. Not the platform's chart tools; nothing is drawn.
using System;
using System.Reflection;
using NinjaTrader.Gui;

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public abstract class DrawingTool : NinjaScript
	{
		public SharpDX.Direct2D1.RenderTarget RenderTarget { get; set; }

		/// <summary>Copies this tool's settable public properties to a target that has them, except those marked SkipOnCopyTo.</summary>
		public virtual void CopyTo(NinjaScript ninjaScript)
		{
			foreach (PropertyInfo source in GetType().GetProperties())
			{
				SkipOnCopyToAttribute skip = source.GetCustomAttribute<SkipOnCopyToAttribute>();
				if ((skip != null && skip.Value) || !source.CanRead || source.GetIndexParameters().Length > 0)
					continue;
				PropertyInfo target = ninjaScript.GetType().GetProperty(source.Name);
				if (target != null && target.CanWrite && target.PropertyType.IsAssignableFrom(source.PropertyType))
					target.SetValue(ninjaScript, source.GetValue(this));
			}
		}
	}

	/// <summary>One level of a levels tool: a value and the stroke it is drawn with.</summary>
	public class PriceLevel : NinjaScript, IStrokeProvider
	{
		public double Value { get; set; }
		public Stroke Stroke { get; set; }
	}

	/// <summary>The host's levels tool (retracement style): a PriceLevelContainer with nothing of its own.</summary>
	public class FibonacciRetracements : PriceLevelContainer
	{
	}
}
