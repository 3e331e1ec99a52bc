/*
 * An axis-aligned rectangle stored as a top-left corner plus a replaceable Size. The only way to
 * move it is the Center setter, which computes the corner from the current width and height. Right
 * and bottom edges are inclusive (LeftX + Width − 1), and the corner getters, Contains and
 * Intersects all follow that rule.
 */
using Dunjax.Attributes;

namespace Dunjax.Geometry.Concrete
{
	class Rectangle : IRectangle
	{
		[Implementation]
		public ISize Size {get; set;} = new Size ();
		
		[Implementation]
		public short LeftX {get; private set;}
		
		[Implementation]
		public short TopY {get; private set;}
		
		[Implementation]
		public short Width
		{
			get {return Size.Width;}
		}
		
		[Implementation]
		public short Height
		{
			get {return Size.Height;}
		}
		
		short RightX
		{
			// Inclusive: a 16-wide rectangle at LeftX 0 has RightX 15.
			get {return (short) (LeftX + Width - 1);}
		}
		
		short BottomY
		{
			get {return (short) (TopY + Height - 1);}
		}
		
		[Implementation]
		public IPoint Center
		{
			get {return GeometryFactory.CreatePoint ((short) (LeftX + Width / 2), (short) (TopY + Height / 2));}
			
			set
			{
				// Width 16 with center 40 gives LeftX 32. With an odd width 5 and center 10, LeftX
				// is 8, and the getter returns 8 + 2 = 10 again.
				LeftX = (short) (value.X - Width / 2);
				TopY = (short) (value.Y - Height / 2);
			}
		}
		
		[Implementation]
		public IPoint TopLeft
		{
			get {return GeometryFactory.CreatePoint (LeftX, TopY);}
		}
		
		[Implementation]
		public IPoint TopRight
		{
			get {return GeometryFactory.CreatePoint (RightX, TopY);}
		}
		
		[Implementation]
		public IPoint BottomLeft
		{
			get {return GeometryFactory.CreatePoint (LeftX, BottomY);}
		}
		
		[Implementation]
		public IPoint BottomRight
		{
			get {return GeometryFactory.CreatePoint (RightX, BottomY);}
		}
		
		[Implementation]
		public bool Intersects (IRectangle rectangle)
		{
			// The other rectangle's right edge is taken as exclusive and this one's as inclusive,
			// so 0–15 and 16–31 touch without intersecting.
			return LeftX < rectangle.LeftX + rectangle.Width && rectangle.LeftX <= RightX &&
			 TopY < rectangle.TopY + rectangle.Height && rectangle.TopY <= BottomY;
		}
		
		[Implementation]
		public bool Contains (IPoint point)
		{
			return point.X >= LeftX && point.X <= RightX && point.Y >= TopY && point.Y <= BottomY;
		}
	}
}
