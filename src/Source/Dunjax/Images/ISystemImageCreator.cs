namespace Dunjax.Images
{
	/// <summary>
	/// Turns a path into a platform image; Image uses one static creator.
	/// </summary>
	public interface ISystemImageCreator
	{
		ISystemImage CreateSystemImage (string path);
	}
}
