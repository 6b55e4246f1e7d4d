// Stand-in for the platform's GUI helpers (NinjaTrader.Gui): strokes, dash styles and the
// property-grid descriptor wrapper. No WPF runs here.
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace NinjaTrader.Gui
{
	public enum DashStyleHelper { Dash, DashDot, DashDotDot, Dot, Solid }

	public class Stroke
	{
		public Stroke() : this(Brushes.Black, 1f) { }
		public Stroke(Brush brush, float width) : this(brush, DashStyleHelper.Solid, width) { }
		public Stroke(Brush brush, DashStyleHelper dashStyle, float width)
		{
			Brush = brush;
			DashStyleHelper = dashStyle;
			Width = width;
		}

		public Brush Brush { get; set; }
		public DashStyleHelper DashStyleHelper { get; set; }
		public float Width { get; set; }
		public SharpDX.Direct2D1.RenderTarget RenderTarget { get; set; }

		public void CopyTo(Stroke stroke)
		{
			stroke.Brush = Brush;
			stroke.DashStyleHelper = DashStyleHelper;
			stroke.Width = Width;
			stroke.RenderTarget = RenderTarget;
		}
	}

	public interface IStrokeProvider
	{
		Stroke Stroke { get; set; }
	}
}
