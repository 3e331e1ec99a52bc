/*
 * An immutable map cell: its image and whether it blocks sight, both fixed at construction. The
 * static 16 × 16 TileSize is what the map's pixel-to-tile arithmetic divides by and what entities
 * take as their size.
 */
using Dunjax.Attributes;
using Dunjax.Geometry;
using Dunjax.Images;

namespace Dunjax.Map.Concrete
{
	public class Tile : ITile
	{
		public static readonly ISize TileSize = GeometryFactory.CreateSize (16, 16);
		
		[Implementation]
		public IImage Image {get; private set;}
		
		[Implementation]
		public bool BlocksSight {get; private set;}
		
		[Constructor]
		public Tile (IImage image, bool blocksSight)
		{
			Image = image;
			BlocksSight = blocksSight;
		}
	}
}
