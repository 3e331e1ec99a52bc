/*
 * Creates points, sizes and rectangles as interfaces; the concrete geometry classes stay internal
 * to the assembly.
 */
using Dunjax.Geometry.Concrete;

namespace Dunjax.Geometry
{
	public static class GeometryFactory
	{
		public static IPoint CreatePoint ()
		{
			return new Point ();
		}
		
		public static IPoint CreatePoint (short x, short y)
		{
			return new Point {X = x, Y = y};
		}
		
		/// <summary>
		/// Both default to zero, so CreateSize() gives an empty size.
		/// </summary>
		public static ISize CreateSize (short width = 0, short height = 0)
		{
			var size = new Size ();
			size.Set (width, height);
			return size;
		}
		
		/// <summary>
		/// A new rectangle has zero size at (0, 0).
		/// </summary>
		public static IRectangle CreateRectangle ()
		{
			return new Rectangle ();
		}
	}
}
