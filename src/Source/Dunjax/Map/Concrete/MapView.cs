/*
 * Draws the part of a tiled map centred on the player into a drawing area, hiding tiles the player
 * cannot see. Setting Size sizes the tile grid and allocates the visibility array, so it must
 * happen before Draw. Each Draw finds the top-left tile and its screen offset, recomputes
 * visibility when that tile has moved, then draws the visible tiles, monsters, animation entities,
 * the player and shots in that order. Last, it paints blocked tiles black over everything. The
 * map's line-of-sight event also triggers a visibility recomputation.
 */
using System;
using Dunjax.Attributes;
using Dunjax.Entities.Beings.Monsters;
using Dunjax.Entities.Shots;
using Dunjax.Entities;
using Dunjax.Geometry;
using Dunjax.Gui;
using Dunjax.Images;

namespace Dunjax.Map.Concrete
{
	class MapView : IMapView
	{
		IMap map_;
		
		#region IMapView implementation
		
		/// <summary>
		/// The view's rectangle in map coordinates; Draw re-centres it on the player each frame,
		/// and entity screen positions are offsets from its left and top edges.
		/// </summary>
		protected IRectangle boundsOnMap = GeometryFactory.CreateRectangle ();
		
		public IMap Map
		{
			get {return map_;}
			
			set
			{
				map_ = value;
				// Subscribes to the newly assigned map's event; the setter does not unsubscribe
				// from a previously assigned map.
				map_.LineOfSightChangeOccurred += MapLineOfSightChangeOccurred;
			}
		}
		
		public ISize Size
		{
			get {return boundsOnMap.Size;}
			
			set
			{
				boundsOnMap.Size = value;
				// Also rebuilds the tile grid and visibility array to match the new size.
				OnSizeSet (value);
			}
		}
		
		[Implementation]
		public bool LabelEntities {get; set;}
		
		[Implementation]
		public void Draw (IDrawingArea intoDrawingArea)
		{
			// A zero width means Size has not been set to a visible area, so nothing is drawn.
			if (boundsOnMap.Width == 0)
				return;
			
			DrawingArea = intoDrawingArea;
			
			var player = Map.Player;
			if (player == null)
				return;
			
			// Must come before the tile search, because both Find methods read this centre.
			boundsOnMap.Center = player.Bounds.Center;
			
			FindLeftmostTileX ();
			FindTopmostTileY ();
			
			// Line of sight is recomputed only when the view has scrolled onto a different tile;
			// otherwise the previous tileBlocked values are reused.
			if (! topLeftTileLocation.Equals (oldTopLeftTileLocation))
			{
				oldTopLeftTileLocation.Set (topLeftTileLocation);
				DetermineTilesVisibility ();
			}
			
			DrawVisibleTiles ();
			
			// Requires the concrete Map type, whose monster, animation and shot lists are read
			// directly.
			var map = (Map) Map;
			
			var monsters = map.monsters;
			for (var monsterNum = 0; monsterNum < monsters.Count; monsterNum++)
			{
				DrawEntity (monsters [monsterNum]);
			}
			
			var animationEntities = map.animationEntities;
			for (var animationEntityNum = 0; animationEntityNum < animationEntities.Count; animationEntityNum++)
			{
				DrawEntity (animationEntities [animationEntityNum]);
			}
			
			// Drawn after monsters and animations so the player appears over them, and before
			// shots.
			DrawEntity (Map.Player);
			
			var shots = map.shots;
			for (var shotNum = 0; shotNum < shots.Count; shotNum++)
			{
				DrawEntity (shots [shotNum]);
			}
			
			// Runs after all entities so the black fill also covers parts of entities that lie in
			// hidden tiles.
			DrawSightBlockedTiles ();
		}
		
		#endregion
		
		/// <summary>
		/// Aligns the player's x down to a tile boundary, then steps left one tile at a time until
		/// that tile's screen x is at or left of 0. Example with tile width 16, view width 100 and
		/// player x 37: the offset is 5, the tile starts at 32 and is drawn at 45, and stepping
		/// gives 29, 13 and then -3. That leaves the top-left tile at map x -16, drawn at -3.
		/// </summary>
		protected void FindLeftmostTileX ()
		{
			var playerX = boundsOnMap.Center.X;
			
			var xOffset = playerX % TileSize.Width;
			topLeftTileLocation.X = (short) (playerX - xOffset);
			topLeftTileImageLocation.X = (short) (boundsOnMap.Width / 2 - xOffset);
			
			while (topLeftTileImageLocation.X > 0)
			{
				topLeftTileLocation.Add ((short) -TileSize.Width, 0);
				topLeftTileImageLocation.Add ((short) -TileSize.Width, 0);
			}
		}
		
		/// <summary>
		/// Does the same as FindLeftmostTileX for the vertical axis.
		/// </summary>
		protected void FindTopmostTileY ()
		{
			var playerY = boundsOnMap.Center.Y;
			topLeftTileLocation.Y = (short) (playerY - playerY % TileSize.Height);
			topLeftTileImageLocation.Y = (short) (boundsOnMap.Height / 2 - playerY % TileSize.Height);
			
			while (topLeftTileImageLocation.Y > 0)
			{
				topLeftTileLocation.Add (0, (short) -TileSize.Height);
				topLeftTileImageLocation.Add (0, (short) -TileSize.Height);
			}
		}
		
		protected void DetermineTilesVisibility ()
		{
			// When blocking is off, tileBlocked keeps whatever it last held; a freshly allocated
			// array is all false.
			if (! UseLOSBlocking)
				return;
			
			var position = GeometryFactory.CreatePoint ();
			
			var map = (ITiledMap) Map;
			// Visibility is tested from the centre of the player's tile to the centre of each grid
			// tile.
			var observerCenter = map.GetTileCenterLocation (boundsOnMap.Center);
			
			position.X = (short) (topLeftTileLocation.X + TileSize.Width / 2);
			
			for (var x = 0; x < imageTileSize.Width; x ++)
			{
				position.Y = (short) (topLeftTileLocation.Y + TileSize.Height / 2);
				
				for (var y = 0; y < imageTileSize.Height; y ++)
				{
					// Stores the opposite of visibility, so true means the cell is hidden.
					tileBlocked [x, y] = ! map.IsTileAtLocationVisibleFrom (position, observerCenter, false);
					position.Y += TileSize.Height;
				}
				
				position.X += TileSize.Width;
			}
		}
		
		/// <summary>
		/// Walks the grid in columns, tracking two positions together: the tile centre in map
		/// coordinates, used to look up the tile, and its screen position.
		/// </summary>
		protected void DrawVisibleTiles ()
		{
			var curTileLocation = GeometryFactory.CreatePoint ();
			
			curTileLocation.X = (short) (topLeftTileLocation.X + TileSize.Width / 2);
			
			var imageX = 0;
			var drawX = topLeftTileImageLocation.X;
			while (imageX < imageTileSize.Width)
			{
				curTileLocation.Y = (short) (topLeftTileLocation.Y + TileSize.Height / 2);
				
				var imageY = 0;
				var drawY = topLeftTileImageLocation.Y;
				while (imageY < imageTileSize.Height)
				{
					if (! tileBlocked [imageX, imageY])
					{
						DrawingArea.DrawImage (((ITiledMap) Map).GetTile (curTileLocation).Image, drawX, drawY);
					}
					
					imageY ++;
					curTileLocation.Y += TileSize.Height;
					drawY += TileSize.Height;
				}
				
				imageX ++;
				curTileLocation.X += TileSize.Width;
				drawX += TileSize.Width;
			}
		}
		
		/// <summary>
		/// Map position of the grid's top-left tile, aligned to tile boundaries.
		/// </summary>
		protected IPoint topLeftTileLocation = GeometryFactory.CreatePoint ();
		/// <summary>
		/// Screen position of that tile, which is at or left of 0 and at or above 0.
		/// </summary>
		protected IPoint topLeftTileImageLocation = GeometryFactory.CreatePoint ();
		/// <summary>
		/// Grid size in tiles, not pixels, as set by OnSizeSet.
		/// </summary>
		protected ISize imageTileSize = GeometryFactory.CreateSize ();
		/// <summary>
		/// Indexed [column, row] over the grid; true means hidden.
		/// </summary>
		protected bool[,] tileBlocked;
		
		[StaticImport]
		protected static readonly ISize TileSize = Tile.TileSize;
		
		protected IDrawingArea DrawingArea;
		/// <summary>
		/// Starts at (-1, -1), a value a tile-aligned location does not normally equal, so the
		/// first Draw normally computes visibility.
		/// </summary>
		readonly IPoint oldTopLeftTileLocation =
			GeometryFactory.CreatePoint (-1, -1);
		/// <summary>
		/// Static, so turning it off affects every view.
		/// </summary>
		public static bool UseLOSBlocking = true;
		
		/// <summary>
		/// Skips entities outside the view or with all four corners in hidden tiles. Otherwise it
		/// draws the image, if any, at its offset from the view's top-left, and optionally its Id
		/// in yellow.
		/// </summary>
		protected void DrawEntity (IMapEntity entity)
		{
			if (! entity.Bounds.Intersects (boundsOnMap))
				return;
			
			if (IsCompletelySightBlocked (entity.Bounds))
				return;
			
			var x = entity.Bounds.LeftX - boundsOnMap.LeftX;
			var y = entity.Bounds.TopY - boundsOnMap.TopY;
			
			var image = entity.Image;
			if (image != null)
				DrawingArea.DrawImage (image, x, y);
			
			if (LabelEntities)
				DrawingArea.DrawText ("" + entity.Id, x, y, Color.Yellow);
		}
		
		/// <summary>
		/// An entity counts as hidden only if every corner is blocked, so one visible corner is
		/// enough to draw it.
		/// </summary>
		protected bool IsCompletelySightBlocked (IRectangle rect)
		{
			return IsTileSightBlocked (rect.TopLeft) &&
			 IsTileSightBlocked (rect.TopRight) &&
		  IsTileSightBlocked (rect.BottomLeft) &&
		  IsTileSightBlocked (rect.BottomRight);
		}
		
		protected bool IsTileSightBlocked (IPoint location)
		{
			// Corners outside the view count as not blocked, so an entity partly off-screen is
			// still drawn.
			if (! boundsOnMap.Contains (location))
				return false;
			
			// Integer division turns a map offset into a grid index. Example with tile width 16
			// and top-left tile x -16: x 20 gives 36 / 16 = column 2.
			var imageX = (location.X - topLeftTileLocation.X) / TileSize.Width;
			var imageY = (location.Y - topLeftTileLocation.Y) / TileSize.Height;
			return tileBlocked [imageX, imageY];
		}
		
		protected void DrawSightBlockedTiles ()
		{
			var x = 0;
			var drawX = topLeftTileImageLocation.X;
			
			while (x < imageTileSize.Width)
			{
				var y = 0;
				var drawY = topLeftTileImageLocation.Y;
				while (y < imageTileSize.Height)
				{
					if (tileBlocked [x, y])
						DrawingArea.FillRect (drawX, drawY, TileSize.Width, TileSize.Height, Color.Black);
					
					y ++;
					drawY += TileSize.Height;
				}
				
				x ++;
				drawX += TileSize.Width;
			}
		}
		
		void OnSizeSet (ISize size)
		{
			// Adds one tile per axis for the partial tile at the starting offset. Example: width
			// 100 with 16-pixel tiles gives ceil(6.25) + 1 = 8 columns, covering screen x -3
			// through 125.
			var x = (short) (Math.Ceiling ((float) size.Width / TileSize.Width) + 1);
			var y = (short) (Math.Ceiling ((float) size.Height / TileSize.Height) + 1);
			
			imageTileSize.Set (x, y);
			// A new array, so earlier visibility results are discarded until the next
			// recomputation.
			tileBlocked = new bool [imageTileSize.Width, imageTileSize.Height];
		}
		
		#region Handlers
		
		[Handler]
		void MapLineOfSightChangeOccurred (object sender, EventArgs args)
		{
			// Recomputes with the current top-left tile, so changes to line of sight show without
			// waiting for the view to scroll.
			DetermineTilesVisibility ();
		}
		
		#endregion
	}
}
