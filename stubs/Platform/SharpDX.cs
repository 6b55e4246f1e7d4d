// Stand-in for the Direct2D/DirectWrite types the scripts call, under their SharpDX names. The served
// SharpDX package loads d2d1.dll and dwrite.dll, which these machines lack, and the renderer is not
// rebuilt: a render target only counts the draw calls made on it, and text is measured as 0.6 em a character.
using System;

namespace SharpDX
{
	/// <summary>
	/// Plain value structs plus Direct2D and DirectWrite classes whose methods mostly have empty
	/// bodies: a geometry sink keeps no figures, a path geometry hands back one shared sink, and
	/// disposing marks only a brush. A text layout's metrics come from character count and font
	/// size, capped by the layout box, so 10 characters at size 12 measure 72 wide and 14.4 high.
	/// DirectWrite itself measures the shaped glyphs of the font.
	/// </summary>
	public struct Vector2
	{
		public float X, Y;
		public Vector2(float x, float y) { X = x; Y = y; }
	}

	public struct RectangleF
	{
		public float X, Y, Width, Height;
		public RectangleF(float x, float y, float width, float height) { X = x; Y = y; Width = width; Height = height; }
	}

	public struct Color
	{
		public byte R, G, B, A;
		public Color(byte r, byte g, byte b, byte a) { R = r; G = g; B = b; A = a; }
		public static readonly Color Transparent = new Color(0, 0, 0, 0);
	}
}

namespace SharpDX.Direct2D1
{
	public enum AntialiasMode { PerPrimitive }
	public enum FigureBegin { Filled }
	public enum FigureEnd { Open, Closed }
	public enum DrawTextOptions { None, NoSnap }

	public class Factory : IDisposable
	{
		public void Dispose() { }
	}

	public class Brush : IDisposable
	{
		public float Opacity { get; set; } = 1f;
		public bool IsDisposed { get; private set; }
		public void Dispose() { IsDisposed = true; }
	}

	public class SolidColorBrush : Brush
	{
		public SolidColorBrush(RenderTarget renderTarget, Color color) { Color = color; }
		public Color Color { get; set; }
	}

	public class GeometrySink : IDisposable
	{
		public void BeginFigure(Vector2 startPoint, FigureBegin figureBegin) { }
		public void AddLine(Vector2 point) { }
		public void EndFigure(FigureEnd figureEnd) { }
		public void Close() { }
		public void Dispose() { }
	}

	public class PathGeometry : IDisposable
	{
		private readonly GeometrySink sink = new GeometrySink();
		public PathGeometry(Factory factory) { }
		public GeometrySink Open() { return sink; }
		public void Dispose() { }
	}

	/// <summary>Counts what is drawn on it; a draw with a disposed brush is an error, as on the device.</summary>
	public class RenderTarget
	{
		public AntialiasMode AntialiasMode { get; set; }
		public int DrawCalls { get; private set; }

		private void Count(Brush brush)
		{
			if (brush == null || brush.IsDisposed)
				throw new ObjectDisposedException("brush", "drawn with a disposed or missing brush");
			DrawCalls++;
		}

		public void DrawLine(Vector2 point0, Vector2 point1, Brush brush, float strokeWidth = 1f) { Count(brush); }
		public void DrawLine(Vector2 point0, Vector2 point1, Brush brush, float strokeWidth, StrokeStyle strokeStyle) { Count(brush); }
		public void DrawGeometry(PathGeometry geometry, Brush brush, float strokeWidth = 1f) { Count(brush); }
		public void DrawGeometry(PathGeometry geometry, Brush brush, float strokeWidth, StrokeStyle strokeStyle) { Count(brush); }
		public void FillGeometry(PathGeometry geometry, Brush brush) { Count(brush); }
		public void FillRectangle(RectangleF rectangle, Brush brush) { Count(brush); }
		public void DrawTextLayout(Vector2 origin, DirectWrite.TextLayout textLayout, Brush brush, DrawTextOptions options = DrawTextOptions.None) { Count(brush); }
	}

	public class StrokeStyle : IDisposable
	{
		public void Dispose() { }
	}
}

namespace SharpDX.DirectWrite
{
	public class Factory : IDisposable
	{
		public void Dispose() { }
	}

	public class TextFormat : IDisposable
	{
		public TextFormat(Factory factory, string fontFamilyName, float fontSize)
		{
			FontFamilyName = fontFamilyName;
			FontSize = fontSize;
		}

		public string FontFamilyName { get; }
		public float FontSize { get; }
		public void Dispose() { }
	}

	public struct TextMetrics
	{
		public float Width, Height;
	}

	public class TextLayout : IDisposable
	{
		public TextLayout(Factory factory, string text, TextFormat textFormat, float maxWidth, float maxHeight)
		{
			Metrics = new TextMetrics { Width = Math.Min(maxWidth, (text ?? "").Length * textFormat.FontSize * 0.6f), Height = Math.Min(maxHeight, textFormat.FontSize * 1.2f) };
		}

		public TextMetrics Metrics { get; }
		public void Dispose() { }
	}
}
namespace SharpDX.Mathematics.Interop { }
