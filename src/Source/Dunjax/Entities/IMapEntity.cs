/*
 * Anything placed on the map: pixel bounds, the image drawn, and an id.
 */
using Dunjax.Geometry;
using Dunjax.Images;

namespace Dunjax.Entities
{
	public interface IMapEntity
	{
		IRectangle Bounds {get;}
		IImage Image {get;}
		int Id {get;}
	}
}
