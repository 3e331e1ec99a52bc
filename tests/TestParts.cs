using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Dunjax;
using Dunjax.Entities.Beings.Monsters;
using Dunjax.Geometry;
using Dunjax.Gui;
using Dunjax.Images;
using Dunjax.Images.Concrete;

// The program's parts. Image.systemImageCreator is set once, before any test; Sound.SystemSoundCreator and
// MapView.UseLOSBlocking are each set in one test class only, whose tests run one at a time.
static class TestSetup
{
	/// <summary>
	/// Runs as the module loads, before any test and before static fields such as MapViewTests'
	/// tiles build their Images.
	/// </summary>
	[ModuleInitializer]
	internal static void SetSystemImageCreator ()
	{
		Image.systemImageCreator = new TestSystemImageCreator ();
	}
}

/// <summary>
/// A settable Time lets tests step time exactly.
/// </summary>
class Clock : IClock
{
	public float Time {get; set;}
}

/// <summary>
/// Path is kept so RecordingDrawingArea can name what it drew.
/// </summary>
record TestSystemImage (string Path) : ISystemImage
{
	public ISize Size {get;} = GeometryFactory.CreateSize (16, 16);
}

class TestSystemImageCreator : ISystemImageCreator
{
	public ISystemImage CreateSystemImage (string path)
	{
		return new TestSystemImage (path);
	}
}

class Entity : IMonster
{
	public IRectangle Bounds {get;} = GeometryFactory.CreateRectangle ();
	public IImage Image {get;}
	public int Id {get;}
	
	public Entity (int id, string path, int tileX, int tileY)
	{
		Id = id;
		Image = new Image (path);
		// Size comes before Center, which places the rectangle by its size: tile (1, 1) gives
		// centre (24, 24) and corner (16, 16).
		Bounds.Size = GeometryFactory.CreateSize (16, 16);
		Bounds.Center = GeometryFactory.CreatePoint ((short) (tileX * 16 + 8), (short) (tileY * 16 + 8));
	}
}

/// <summary>Records each call as "path x y", "text id x y" or "fill x y".</summary>
class RecordingDrawingArea : IDrawingArea
{
	public readonly List<string> Calls = new List<string> ();
	
	public void DrawImage (IImage image, int x, int y)
	{
		// Every drawn image must be a concrete Image over a TestSystemImage, or this cast throws.
		Calls.Add ($"{((TestSystemImage) ((Image) image).image).Path} {x} {y}");
	}
	
	public void DrawText (string text, int x, int y, Color color)
	{
		Calls.Add ($"text {text} {x} {y}");
	}
	
	public void FillRect (int x, int y, int width, int height, Color color)
	{
		// Width, height and colour are left out, as the view only fills whole tiles.
		Calls.Add ($"fill {x} {y}");
	}
}
