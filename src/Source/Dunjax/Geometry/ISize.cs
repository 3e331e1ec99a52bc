/*
 * Width and height, always set together.
 */
namespace Dunjax.Geometry
{
	public interface ISize
	{
		short Width {get;}
		short Height {get;}
		void Set (short width, short height);
	}
}
