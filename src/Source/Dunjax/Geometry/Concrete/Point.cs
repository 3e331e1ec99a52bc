/*
 * A mutable point with short coordinates. Equality and hashing go by X and Y, so two IPoint
 * implementations with the same coordinates compare equal; Add shifts the point in place and Set
 * copies another point's values.
 */
using Dunjax.Attributes;

namespace Dunjax.Geometry.Concrete
{
	class Point : IPoint
	{
		[Implementation]
		public short X {get; set;}
		
		[Implementation]
		public short Y {get; set;}
		
		[Implementation]
		public void Add (short x, short y)
		{
			X += x;
			Y += y;
		}
		
		[Implementation]
		public void Set (IPoint point)
		{
			X = point.X;
			Y = point.Y;
		}
		
		public override bool Equals (object other)
		{
			return other is IPoint point && point.X == X && point.Y == Y;
		}
		
		public override int GetHashCode ()
		{
			// X takes the high 16 bits; Y is cast to ushort so a negative Y can't sign-extend over
			// X.
			return X << 16 | (ushort) Y;
		}
	}
}
