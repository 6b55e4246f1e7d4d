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
		public SharpDX.Direct2D1.RenderTarget RenderTarget { get { return renderTarget; } set { renderTarget = value; brushDX = null; } }
		private SharpDX.Direct2D1.RenderTarget renderTarget;
		/// <summary>The stroke's Direct2D brush for its render target, made anew when the target is set.</summary>
		public SharpDX.Direct2D1.Brush BrushDX { get { return RenderTarget == null ? null : brushDX ?? (brushDX = Brush.ToDxBrush(RenderTarget)); } }
		/// <summary>
		/// The stroke style here is one object made with the stroke, so it ignores DashStyleHelper.
		/// The platform's stroke draws the dash style that is set.
		/// </summary>
		public SharpDX.Direct2D1.StrokeStyle StrokeStyle { get; } = new SharpDX.Direct2D1.StrokeStyle();
		private SharpDX.Direct2D1.Brush brushDX;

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

namespace NinjaTrader.Gui.Tools
{
	public class SimpleFont
	{
		public SimpleFont(string family, double size)
		{
			Family = family;
			Size = size;
		}

		public string Family { get; set; }
		public double Size { get; set; }
	}
}

namespace NinjaTrader.Gui
{
	public static class BrushExtensions
	{
		/// <summary>The Direct2D brush of a WPF brush's colour and opacity.</summary>
		public static SharpDX.Direct2D1.Brush ToDxBrush(this Brush brush, SharpDX.Direct2D1.RenderTarget renderTarget)
		{
			// Only a solid brush keeps its colour in this stub. Any other brush gives a brush of
			// the default colour (all channels zero), unlike the platform, which also turns
			// gradient brushes into Direct2D brushes.
			Color color = brush is SolidColorBrush ? ((SolidColorBrush)brush).Color : default(Color);
			return new SharpDX.Direct2D1.SolidColorBrush(renderTarget, new SharpDX.Color(color.R, color.G, color.B, color.A)) { Opacity = (float)brush.Opacity };
		}
	}

	/// <summary>A property as the property grid shows it: another descriptor's property with attributes of its own, read on the component given.</summary>
	public class PropertyDescriptorExtended : PropertyDescriptor
	{
		private readonly PropertyDescriptor descriptor;
		private readonly Func<object, object> getComponent;

		public PropertyDescriptorExtended(PropertyDescriptor descriptor, Func<object, object> getComponent, string displayName, params Attribute[] attributes)
			: base(descriptor, attributes)
		{
			this.descriptor = descriptor;
			this.getComponent = getComponent;
			if (displayName != null)
				DisplayNameOverride = displayName;
		}

		private string DisplayNameOverride;
		public override string DisplayName { get { return DisplayNameOverride ?? base.DisplayName; } }
		public override Type ComponentType { get { return descriptor.ComponentType; } }
		public override bool IsReadOnly { get { return descriptor.IsReadOnly; } }
		public override Type PropertyType { get { return descriptor.PropertyType; } }
		public override bool CanResetValue(object component) { return descriptor.CanResetValue(getComponent(component)); }
		public override object GetValue(object component) { return descriptor.GetValue(getComponent(component)); }
		public override void ResetValue(object component) { descriptor.ResetValue(getComponent(component)); }
		public override void SetValue(object component, object value) { descriptor.SetValue(getComponent(component), value); }
		public override bool ShouldSerializeValue(object component) { return descriptor.ShouldSerializeValue(getComponent(component)); }
	}

	/// <summary>How a brush setting is saved with a workspace: its colour as text.</summary>
	public static class Serialize
	{
		public static string BrushToString(Brush brush) { return brush == null ? "" : brush.ToString(); }

		public static Brush StringToBrush(string text)
		{
			uint argb = Convert.ToUInt32(text.TrimStart('#'), 16);
			SolidColorBrush brush = new SolidColorBrush(Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb));
			brush.Freeze();
			return brush;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class CategoryOrderAttribute : Attribute
	{
		public CategoryOrderAttribute(string category, int order)
		{
			Category = category;
			Order = order;
		}

		public string Category { get; }
		public int Order { get; }
	}
}
