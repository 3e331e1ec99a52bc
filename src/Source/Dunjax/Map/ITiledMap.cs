/*
 * Tile queries by pixel location: the tile, its center, and visibility from an observer.
 */
using Dunjax.Geometry;

namespace Dunjax.Map
{
	public interface ITiledMap
	{
		ITile GetTile (IPoint location);
		IPoint GetTileCenterLocation (IPoint location);
		bool IsTileAtLocationVisibleFrom (IPoint location, IPoint observer, bool targetTileCanBlock);
	}
}
