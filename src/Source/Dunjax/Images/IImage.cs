using Dunjax.Geometry;

namespace Dunjax.Images
{
	/// <summary>
	/// Drawable image with a size and a horizontally mirrored counterpart.
	/// </summary>
	public interface IImage
	{
		ISize Size {get;}
		IImage FlipXWise ();
	}
}
