namespace Dunjax.Geometry
{
	/// <summary>
	/// A rectangle whose size and center can be set; corners and edges are read-only results of
	/// those.
	/// </summary>
	public interface IRectangle
	{
		ISize Size {get; set;}
		short Width {get;}
		short Height {get;}
		IPoint Center {get; set;}
		short LeftX {get;}
		short TopY {get;}
		IPoint TopLeft {get;}
		IPoint TopRight {get;}
		IPoint BottomLeft {get;}
		IPoint BottomRight {get;}
		bool Intersects (IRectangle rectangle);
		bool Contains (IPoint point);
	}
}
