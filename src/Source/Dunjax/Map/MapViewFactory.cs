/*
 * Creates a new map view and returns it as IMapView.
 */
using Dunjax.Map.Concrete;

namespace Dunjax.Map
{
	public static class MapViewFactory
	{
		public static IMapView CreateMapView ()
		{
			return new MapView ();
		}
	}
}
