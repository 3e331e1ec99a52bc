/*
 * Marker interface for shots, adding nothing to a map entity.
 */
namespace Dunjax.Entities.Shots
{
	public interface IShot : IMapEntity
	{
	}
}
