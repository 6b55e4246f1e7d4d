// Stand-in for the few WPF value types (System.Windows, System.Windows.Media) that src/ uses, and the
// WPF and Windows Forms namespaces it imports without using anything from them. WPF does not run here
// and is not rebuilt: a brush is its colour and opacity.
namespace System.Windows
{
	public struct Point
	{
		/// <summary>
		/// X and Y are public fields in this stub, unlike WPF's Point, where they are properties.
		/// </summary>
		public double X, Y;
		public Point(double x, double y) { X = x; Y = y; }
	}
}

namespace System.Windows.Media.TextFormatting { }
namespace System.Windows.Media.Animation { }
namespace System.Windows.Controls { }
namespace System.Windows.Controls.Primitives { }
namespace System.Windows.Threading { }
namespace System.Windows.Forms { }

namespace System.Windows.Media
{
	public struct Color
	{
		/// <summary>
		/// A, R, G and B are public fields in this stub, unlike WPF's Color, where they are
		/// properties.
		/// </summary>
		public byte A, R, G, B;

		public static Color FromArgb(byte a, byte r, byte g, byte b) { return new Color { A = a, R = r, G = g, B = b }; }
		public override string ToString() { return "#" + A.ToString("X2") + R.ToString("X2") + G.ToString("X2") + B.ToString("X2"); }
	}

	public abstract class Brush
	{
		public double Opacity { get; set; } = 1.0;
		public bool IsFrozen { get; private set; }

		public void Freeze() { IsFrozen = true; }
		public Brush Clone()
		{
			Brush clone = (Brush)MemberwiseClone();
			clone.IsFrozen = false;
			return clone;
		}
	}

	public class SolidColorBrush : Brush
	{
		public SolidColorBrush() { }
		public SolidColorBrush(Color color) { Color = color; }
		public Color Color { get; set; }
		public override string ToString() { return Color.ToString(); }
	}

	public static class Brushes
	{
		private static SolidColorBrush Named(uint argb)
		{
			SolidColorBrush brush = new SolidColorBrush(Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb));
			brush.Freeze();
			return brush;
		}

		public static SolidColorBrush Black { get; } = Named(0xFF000000);
		public static SolidColorBrush Blue { get; } = Named(0xFF0000FF);
		public static SolidColorBrush DarkRed { get; } = Named(0xFF8B0000);
		public static SolidColorBrush DarkSlateBlue { get; } = Named(0xFF483D8B);
		public static SolidColorBrush DarkSlateGray { get; } = Named(0xFF2F4F4F);
		public static SolidColorBrush Gray { get; } = Named(0xFF808080);
		public static SolidColorBrush Indigo { get; } = Named(0xFF4B0082);
		public static SolidColorBrush Maroon { get; } = Named(0xFF800000);
		public static SolidColorBrush PeachPuff { get; } = Named(0xFFFFDAB9);
		public static SolidColorBrush Purple { get; } = Named(0xFF800080);
		public static SolidColorBrush Red { get; } = Named(0xFFFF0000);
		public static SolidColorBrush SandyBrown { get; } = Named(0xFFF4A460);
		public static SolidColorBrush Transparent { get; } = Named(0x00FFFFFF);
	}
}
