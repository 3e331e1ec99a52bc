/*
 * One map cell: its image and whether it blocks line of sight.
 */
using Dunjax.Images;

namespace Dunjax.Map
{
	public interface ITile
	{
		IImage Image {get;}
		bool BlocksSight {get;}
	}
}
