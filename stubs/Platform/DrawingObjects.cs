// Stand-in for the platform's draw methods (NinjaTrader.NinjaScript.DrawingTools.Draw): a drawn object
// is kept on the script under its tag, replacing one of the same tag.
using System.Windows.Media;
using NinjaTrader.Gui.Tools;

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public class TextFixed
	{
		public string Tag { get; set; }
		public string Text { get; set; }
		public TextPosition TextPosition { get; set; }
		public Brush TextBrush { get; set; }
		public SimpleFont Font { get; set; }
	}

	public static class Draw
	{
		public static TextFixed TextFixed(NinjaScriptBase owner, string tag, string text, TextPosition textPosition, Brush textBrush, SimpleFont font, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			TextFixed drawn = new TextFixed { Tag = tag, Text = text, TextPosition = textPosition, TextBrush = textBrush, Font = font };
			owner.DrawObjects[tag] = drawn;
			return drawn;
		}
	}
}
