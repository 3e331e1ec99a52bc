using Dunjax.Geometry;

namespace Dunjax.Images
{
	/// <summary>
	/// Platform image behind an Image, exposing only its size.
	/// </summary>
	public interface ISystemImage
	{
		ISize Size {get;}
	}
}
