/*
 * A tile grid plus entity lists, with pixel-to-tile conversion, edge-clamped tile lookup and
 * line-of-sight tests. Every public query takes pixel points and converts them to tile indexes by
 * floored division by Tile.TileSize, so negative pixels land in negative tiles. Reads outside the
 * grid are clamped to the nearest edge tile. SetTile writes straight into the array and then
 * raises LineOfSightChangeOccurred for any listeners.
 */
using System;
using System.Collections.Generic;
using Dunjax.Attributes;
using Dunjax.Entities;
using Dunjax.Entities.Beings.Monsters;
using Dunjax.Entities.Shots;
using Dunjax.Geometry;

namespace Dunjax.Map.Concrete
{
	public class Map : IMap, ITiledMap
	{
		/// <summary>
		/// Public lists that callers fill directly.
		/// </summary>
		public readonly List<IMonster> monsters = new List<IMonster> ();
		public readonly List<IMapEntity> animationEntities = new List<IMapEntity> ();
		public readonly List<IShot> shots = new List<IShot> ();
		
		/// <summary>Indexed [x, y], in tiles.</summary>
		readonly ITile[,] tiles;
		
		[Implementation]
		public IMapEntity Player {get; set;}
		
		/// <summary>
		/// Raised after every SetTile.
		/// </summary>
		public event EventHandler LineOfSightChangeOccurred;
		
		[Constructor]
		public Map (ITile[,] tiles)
		{
			this.tiles = tiles;
		}
		
		static int ToTile (short pixel, short tileLength)
		{
			// Floor instead of integer division maps pixel −1 to tile −1 (−1/16 = −0.0625), not to
			// 0.
			return (int) Math.Floor ((float) pixel / tileLength);
		}
		
		static int TileX (IPoint location)
		{
			return ToTile (location.X, Tile.TileSize.Width);
		}
		
		static int TileY (IPoint location)
		{
			return ToTile (location.Y, Tile.TileSize.Height);
		}
		
		/// <summary>Off the map, the nearest edge tile stands.</summary>
		ITile GetTile (int x, int y)
		{
			return tiles [Math.Clamp (x, 0, tiles.GetLength (0) - 1), Math.Clamp (y, 0, tiles.GetLength (1) - 1)];
		}
		
		public void SetTile (IPoint location, ITile tile)
		{
			// This write is not clamped, so the location must lie on the map or array indexing
			// throws.
			tiles [TileX (location), TileY (location)] = tile;
			LineOfSightChangeOccurred?.Invoke (this, EventArgs.Empty);
		}
		
		#region ITiledMap implementation
		
		[Implementation]
		public ITile GetTile (IPoint location)
		{
			return GetTile (TileX (location), TileY (location));
		}
		
		[Implementation]
		public IPoint GetTileCenterLocation (IPoint location)
		{
			// Pixel (−1, 16) is tile (−1, 1), which gives center (−16 + 8, 16 + 8) = (−8, 24).
			return GeometryFactory.CreatePoint (
				(short) (TileX (location) * Tile.TileSize.Width + Tile.TileSize.Width / 2),
				(short) (TileY (location) * Tile.TileSize.Height + Tile.TileSize.Height / 2));
		}
		
		/// <summary>Walks the line between the two tiles' centres a tile a step along its longer axis;
		/// the observer's tile never blocks, the target's only when targetTileCanBlock.</summary>
		[Implementation]
		public bool IsTileAtLocationVisibleFrom (IPoint location, IPoint observer, bool targetTileCanBlock)
		{
			int fromX = TileX (observer), fromY = TileY (observer);
			int dx = TileX (location) - fromX, dy = TileY (location) - fromY;
			// Steps run along the longer axis: tiles (1, 1) to (4, 1) give dx 3, dy 0, and 3
			// steps.
			var steps = Math.Max (Math.Abs (dx), Math.Abs (dy));
			// Dropping the last step skips the target tile when it may not block.
			var lastStep = targetTileCanBlock ? steps : steps - 1;
			
			// Starting at step 1 skips the observer's tile. When both points share a tile, steps
			// is 0 and the loop never runs, so there is no division by zero and the result is
			// true.
			for (var step = 1; step <= lastStep; step++)
			{
				// Math.Round's default rounds halves to even, so with dx 1 and steps 2, step 1
				// gives 0.5, which rounds to 0. From (1, 1) to (4, 1), steps 1 and 2 check x = 2
				// and x = 3.
				var x = fromX + (int) Math.Round ((double) dx * step / steps);
				var y = fromY + (int) Math.Round ((double) dy * step / steps);
				if (GetTile (x, y).BlocksSight)
					return false;
			}
			
			return true;
		}
		
		#endregion
	}
}
