#region Using declarations
using System.Windows.Media;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Tools;
#endregion

//This namespace holds Drawing tools in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.DrawingTools
{
	/// <summary>
	/// Adds no members of its own; it only gives the PriceLevel drawing tool a separate type name
	/// in the drawing tools namespace.
	/// </summary>
	public class TrendLevel : PriceLevel
	{
		 
       
        public TrendLevel()
        {
		  
        }
    }
}
