/*
 * Tests the map view's drawing against line of sight on a small 6 × 3 map, plus the map's own
 * sight and lookup rules. Each test builds a fresh map and view, and the drawing area records
 * calls as strings so assertions can look for images, labels and fills at pixel positions. One
 * test turns off the static MapView.UseLOSBlocking and restores it in finally.
 */
using Dunjax.Geometry;
using Dunjax.Images.Concrete;
using Dunjax.Map;
using Dunjax.Map.Concrete;
using Xunit;

public class MapViewTests
{
	/// <summary>
	/// Shared tile objects let Assert.Same tell which tile a lookup returned.
	/// </summary>
	static readonly ITile Floor = new Tile (new Image ("."), false);
	static readonly ITile Wall = new Tile (new Image ("#"), true);
	
	/// <summary>Walls, but for the right edge (x = 5) and a row of floor (y = 1) with a wall at x = 3 between
	/// the player (1, 1) and a monster (4, 1); the view's two left columns lie off the map.</summary>
	static (Map, IMapView) CreateMapAndView ()
	{
		var tiles = new ITile [6, 3];
		for (var x = 0; x < 6; x++)
			for (var y = 0; y < 3; y++)
				tiles [x, y] = (x == 5 || y == 1 && x != 0 && x != 3) ? Floor : Wall;
		
		var map = new Map (tiles) {Player = new Entity (1, "@", 1, 1)};
		map.monsters.Add (new Entity (2, "M", 4, 1));
		var view = MapViewFactory.CreateMapView ();
		view.Map = map;
		// 112 × 48 pixels is 7 × 3 tiles.
		view.Size = GeometryFactory.CreateSize (112, 48);
		view.LabelEntities = true;
		return (map, view);
	}
	
	[Fact]
	public void DrawsWhatThePlayerSeesAndRechecksWhenAWallOpens ()
	{
		var (map, view) = CreateMapAndView ();
		var drawingArea = new RecordingDrawingArea ();
		view.Draw (drawingArea);
		
		// The player's tile (1, 1) is drawn at (48, 16), so map column x shows at view pixel (x +
		// 2) × 16: the wall at x 3 lands at 80 and the monster's tile at 96.
		Assert.Contains (". 48 16", drawingArea.Calls);
		Assert.Contains ("# 80 16", drawingArea.Calls);
		Assert.Contains ("@ 48 16", drawingArea.Calls);
		Assert.Contains ("text 1 48 16", drawingArea.Calls);
		// The monster's tile is hidden behind the wall, so it is filled instead and the monster is
		// not drawn.
		Assert.Contains ("fill 96 16", drawingArea.Calls);
		Assert.DoesNotContain ("M 96 16", drawingArea.Calls);
		
		// Pixel (48, 16) is tile (3, 1), the wall; SetTile raises the sight-change event before
		// the next draw.
		map.SetTile (GeometryFactory.CreatePoint (48, 16), Floor);
		drawingArea.Calls.Clear ();
		view.Draw (drawingArea);
		Assert.Contains ("M 96 16", drawingArea.Calls);
		Assert.Contains ("text 2 96 16", drawingArea.Calls);
		Assert.DoesNotContain ("fill 96 16", drawingArea.Calls);
	}
	
	[Fact]
	public void WithoutSightBlockingDrawsEveryTilePastTheMapsEdge ()
	{
		// Static switch, so it is reset in finally to keep it from leaking into other tests.
		MapView.UseLOSBlocking = false;
		try
		{
			var (_, view) = CreateMapAndView ();
			var drawingArea = new RecordingDrawingArea ();
			view.Draw (drawingArea);
			
			// 32 tile images, one more column and one more row than the 7 × 3 the size holds,
			// including the off-map columns.
			Assert.Equal (8 * 4, drawingArea.Calls.FindAll (call => call [0] == '.' || call [0] == '#').Count);
			Assert.Contains ("M 96 16", drawingArea.Calls);
			Assert.DoesNotContain (drawingArea.Calls, call => call.StartsWith ("fill"));
		}
		finally
		{
			MapView.UseLOSBlocking = true;
		}
	}
	
	[Fact]
	public void LineOfSightRules ()
	{
		var (map, _) = CreateMapAndView ();
		IPoint At (short x, short y) => GeometryFactory.CreatePoint (x, y);
		
		// Tiles (1, 1) to (4, 1) check x 2 and 3, and the wall at x 3 blocks.
		Assert.False (map.IsTileAtLocationVisibleFrom (At (72, 24), At (24, 24), false));
		// The target is the wall at (3, 1), but it is not checked when targetTileCanBlock is
		// false.
		Assert.True (map.IsTileAtLocationVisibleFrom (At (56, 24), At (24, 24), false));
		// The same target now counts, and it blocks.
		Assert.False (map.IsTileAtLocationVisibleFrom (At (56, 24), At (24, 24), true));
		// The observer stands in the wall tile, which is never checked; x 2 and x 1 are floor.
		Assert.True (map.IsTileAtLocationVisibleFrom (At (24, 24), At (56, 24), true));
		
		// (200, −5) is tile (12, −1), clamped to (5, 0), and column 5 is floor.
		Assert.Same (Floor, map.GetTile (At (200, -5)));
		// (−40, −5) is tile (−3, −1), clamped to the wall at (0, 0).
		Assert.Same (Wall, map.GetTile (At (-40, -5)));
		// (−1, 16) floors to tile (−1, 1), whose center is (−8, 24).
		Assert.Equal (At (-8, 24), map.GetTileCenterLocation (At (-1, 16)));
	}
}
