/*
 * What a movement method may ask of its monster: the map, and which side an entity lies on.
 */
using Dunjax.Map;

namespace Dunjax.Entities.Beings.Monsters.Movement
{
	public interface IMonsterMovementMethodView
	{
		IMap Map {get;}
		Side GetSideEntityIsOn (IMapEntity entity);
	}
}
