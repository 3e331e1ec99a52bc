/*
 * A width and height pair, changed only through Set, which writes both.
 */
using Dunjax.Attributes;

namespace Dunjax.Geometry.Concrete
{
	class Size : ISize
	{
		[Implementation]
		public short Width {get; private set;}
		
		[Implementation]
		public short Height {get; private set;}
		
		[Implementation]
		public void Set (short width, short height)
		{
			Width = width;
			Height = height;
		}
	}
}
