/*
 * Tests how a Fibonacci retracement tool copies its price levels into another drawing tool, and
 * how it hands its render target to the levels' strokes. Each copy test first replaces the global
 * assembly registry. Whether PriceLevel is registered then decides the type of the copies:
 * registry instances when it is, clones of the source's own TrendLevel items when it is not. In
 * both cases each copied level must end up with its own stroke.
 */
using System.Windows.Media;
using NinjaTrader.Core;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript.DrawingTools;
using Xunit;

public class DrawingToolsTests
{
	private static FibonacciRetracements ToolWithLevels()
	{
		FibonacciRetracements tool = new FibonacciRetracements();
		// The two levels have different widths and brushes, so the copies of each one can be told
		// apart after the copy.
		tool.PriceLevels.Add(new TrendLevel { Value = 38.2, Stroke = new Stroke(Brushes.Gray, 2f) });
		tool.PriceLevels.Add(new TrendLevel { Value = 61.8, Stroke = new Stroke(Brushes.Black, 1f) });
		return tool;
	}

	[Fact]
	public void CopyToClonesLevelsAsTheRegistryTypeAfterClearingTheTarget()
	{
		Globals.AssemblyRegistry = new AssemblyRegistry();
		Globals.AssemblyRegistry.Register(typeof(PriceLevel));
		FibonacciRetracements source = ToolWithLevels(), target = new FibonacciRetracements();
		// The target starts with a level of its own; the exact list check below shows CopyTo
		// clears it rather than appending to it.
		target.PriceLevels.Add(new PriceLevel { Value = 100 });

		source.CopyTo(target);

		Assert.Equal(new[] { 38.2, 61.8 }, target.PriceLevels.ConvertAll(level => level.Value));
		// The source holds TrendLevel items, yet registering PriceLevel makes every copy a plain
		// PriceLevel.
		Assert.All(target.PriceLevels, level => Assert.Equal(typeof(PriceLevel), level.GetType()));
		Assert.NotSame(source.PriceLevels[0].Stroke, target.PriceLevels[0].Stroke);
		Assert.Equal(2f, target.PriceLevels[0].Stroke.Width);
	}

	[Fact]
	public void CopyToFallsBackToACloneWithItsOwnStrokeWhenTheRegistryLacksTheType()
	{
		Globals.AssemblyRegistry = new AssemblyRegistry();
		FibonacciRetracements source = ToolWithLevels(), target = new FibonacciRetracements();

		source.CopyTo(target);

		Assert.Equal(2, target.PriceLevels.Count);
		Assert.IsType<TrendLevel>(target.PriceLevels[1]);
		Assert.NotSame(source.PriceLevels[1].Stroke, target.PriceLevels[1].Stroke);
		Assert.Same(Brushes.Black, target.PriceLevels[1].Stroke.Brush);
	}

	/// <summary>
	/// This tool has no PriceLevels collection, so CopyTo has nothing to fill and must leave its
	/// other properties untouched.
	/// </summary>
	private class ToolWithoutLevels : DrawingTool { public double Anchor { get; set; } }

	[Fact]
	public void CopyToLeavesATargetWithoutPriceLevelsAlone()
	{
		ToolWithoutLevels target = new ToolWithoutLevels { Anchor = 5 };
		ToolWithLevels().CopyTo(target);
		Assert.Equal(5, target.Anchor);
	}

	[Fact]
	public void SetAllPriceLevelsRenderTargetReachesEachLevelWithAStroke()
	{
		FibonacciRetracements tool = ToolWithLevels();
		// This third level has no stroke, so the pass must skip it and leave its stroke null.
		tool.PriceLevels.Add(new TrendLevel { Value = 50 });
		tool.RenderTarget = new SharpDX.Direct2D1.RenderTarget();

		tool.SetAllPriceLevelsRenderTarget();

		Assert.Same(tool.RenderTarget, tool.PriceLevels[0].Stroke.RenderTarget);
		Assert.Same(tool.RenderTarget, tool.PriceLevels[1].Stroke.RenderTarget);
		Assert.Null(tool.PriceLevels[2].Stroke);
	}
}
