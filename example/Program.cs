// The README's example: the program's part around Dunjax's map view, with text images and a drawing area
// that prints one character a tile.
using System;
using Dunjax.Entities.Beings.Monsters;
using Dunjax.Entities.Shots;
using Dunjax.Geometry;
using Dunjax.Gui;
using Dunjax.Images;
using Dunjax.Images.Concrete;
using Dunjax.Map;
using Dunjax.Map.Concrete;

// Must be set before any Image is built, since the Image constructor asks this creator for its
// system image from the given text.
Image.systemImageCreator = new TextImageCreator ();
string[] rows =
{
	"##########",
	"#...#....#",
	"#...#....#",
	"#...#....#",
	"##########",
};
// Tiles are indexed [x, y], so the grid is rows[0].Length (10) wide and rows.Length (5) high.
var tiles = new ITile [rows [0].Length, rows.Length];
for (var y = 0; y < rows.Length; y++)
	for (var x = 0; x < rows [y].Length; x++)
		tiles [x, y] = new Tile (new Image (rows [y] [x].ToString ()), rows [y] [x] == '#');

// Tile (2, 2) puts the player's center at pixel (40, 40).
var map = new Map (tiles) {Player = new Entity (1, "@", 2, 2)};
map.monsters.Add (new Entity (2, "M", 6, 2));
map.shots.Add (new Entity (3, "*", 3, 2));

var view = MapViewFactory.CreateMapView ();
view.Map = map;
// 144 × 80 pixels is 9 × 5 tiles of 16, the same grid that ConsoleDrawingArea prints.
view.Size = GeometryFactory.CreateSize (144, 80);
view.LabelEntities = true;
var drawingArea = new ConsoleDrawingArea ();
view.Draw (drawingArea);
drawingArea.Print ();

Console.WriteLine ("The wall in front of the player opens:");
// Pixel (64, 32) lies in tile (4, 2), the wall column between player and monster, and tiles[2, 2]
// is a floor tile; SetTile then raises LineOfSightChangeOccurred.
map.SetTile (GeometryFactory.CreatePoint (4 * 16, 2 * 16), tiles [2, 2]);
view.Draw (drawingArea);
drawingArea.Print ();

record TextImage (string Text) : ISystemImage
{
	/// <summary>
	/// Every text image reports a full tile's size.
	/// </summary>
	public ISize Size {get;} = Tile.TileSize;
}

class TextImageCreator : ISystemImageCreator
{
	public ISystemImage CreateSystemImage (string path)
	{
		// The path is kept as the image's text, and its first character is what gets printed.
		return new TextImage (path);
	}
}

/// <summary>
/// A single class serves as player, monster and shot.
/// </summary>
class Entity : IMonster, IShot
{
	public IRectangle Bounds {get;} = GeometryFactory.CreateRectangle ();
	public IImage Image {get;}
	public int Id {get;}
	
	public Entity (int id, string text, int tileX, int tileY)
	{
		Id = id;
		Image = new Image (text);
		Bounds.Size = Tile.TileSize;
		// tile × 16 + 8 is the middle of a 16-pixel tile; for example, tile (6, 2) gives (104,
		// 40).
		Bounds.Center = GeometryFactory.CreatePoint ((short) (tileX * 16 + 8), (short) (tileY * 16 + 8));
	}
}

class ConsoleDrawingArea : IDrawingArea
{
	/// <summary>
	/// Five rows of nine characters, one for each 16-pixel cell of the view.
	/// </summary>
	readonly char[][] rows = {new char [9], new char [9], new char [9], new char [9], new char [9]};
	string labels = "labels:";
	
	void Put (char character, int x, int y)
	{
		// Points outside 144 × 80 are dropped, and dividing by 16 picks the cell.
		if (x >= 0 && x < 9 * 16 && y >= 0 && y < 5 * 16)
			rows [y / 16] [x / 16] = character;
	}
	
	public void DrawImage (IImage image, int x, int y)
	{
		// Expects the concrete Image wrapping a TextImage and prints only its first character.
		Put (((TextImage) ((Image) image).image).Text [0], x, y);
	}
	
	public void DrawText (string text, int x, int y, Color color)
	{
		// Labels are written in tile coordinates and build up until Print.
		labels += $" {text} at {x / 16},{y / 16}";
	}
	
	public void FillRect (int x, int y, int width, int height, Color color)
	{
		// Only the cell holding the rectangle's top-left corner is blanked.
		Put (' ', x, y);
	}
	
	public void Print ()
	{
		foreach (var row in rows)
			Console.WriteLine (new string (row));
		Console.WriteLine (labels);
		// Only the labels are reset; grid cells keep their old characters unless a later draw
		// overwrites them.
		labels = "labels:";
	}
}
