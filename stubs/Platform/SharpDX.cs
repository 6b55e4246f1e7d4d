// Stand-in for the Direct2D/DirectWrite types the scripts call, under their SharpDX names. The served
// SharpDX package loads d2d1.dll and dwrite.dll, which these machines lack, and the renderer is not
// rebuilt: a render target only counts the draw calls made on it.
namespace SharpDX.Direct2D1
{
	public class RenderTarget
	{
	}
}
