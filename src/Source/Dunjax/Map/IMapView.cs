/*
 * Draws a map at a pixel size into a drawing area, optionally labelling entities.
 */
using Dunjax.Geometry;
using Dunjax.Gui;

namespace Dunjax.Map
{
	public interface IMapView
	{
		IMap Map {get; set;}
		ISize Size {get; set;}
		bool LabelEntities {get; set;}
		void Draw (IDrawingArea intoDrawingArea);
	}
}
