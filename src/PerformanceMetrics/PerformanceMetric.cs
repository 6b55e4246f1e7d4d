//This namespace holds PerformanceMetrics in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.PerformanceMetrics
{
	/// <summary>
	/// Base class for custom performance metrics. It adds no members yet.
	/// </summary>
	public class PerformanceMetric : PerformanceMetricBase
	{
	}
}
