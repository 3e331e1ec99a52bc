/*
 * Marker interface: a monster is a map entity with nothing added.
 */
namespace Dunjax.Entities.Beings.Monsters
{
	public interface IMonster : IMapEntity
	{
	}
}
