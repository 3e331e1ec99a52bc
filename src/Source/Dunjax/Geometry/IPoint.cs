/*
 * Mutable point with in-place offset and copy.
 */
namespace Dunjax.Geometry
{
	public interface IPoint
	{
		short X {get; set;}
		short Y {get; set;}
		void Add (short x, short y);
		void Set (IPoint point);
	}
}
