/*
 * Wraps a platform image made by the static systemImageCreator, remembering its path and whether
 * it should be drawn mirrored. systemImageCreator must be set before any Image is built, because
 * the constructor calls it.
 */
using Dunjax.Attributes;
using Dunjax.Geometry;

namespace Dunjax.Images.Concrete
{
	public class Image : IImage
	{
		/// <summary>
		/// Private setters let FlipXWise replace these values through an object initializer.
		/// </summary>
		public ISystemImage image {get; private set;}
		public bool DrawFlipped {get; private set;}
		protected string path;
		
		public static ISystemImageCreator systemImageCreator;
		
		[Constructor]
		public Image (string path)
		{
			this.path = path;
			image = systemImageCreator.CreateSystemImage (path);
		}
		
		#region IImage implementation
		
		[Implementation]
		public ISize Size
		{
			get {return image.Size;}
		}
		
		[Implementation]
		public IImage FlipXWise ()
		{
			// The new Image first loads its own system image from path. The initializer then
			// replaces it with this instance's system image and sets the flag, so both images
			// share one system image.
			return new Image (path)
			{
				image = image,
				DrawFlipped = true,
			};
		}
		
		#endregion
	}
}
