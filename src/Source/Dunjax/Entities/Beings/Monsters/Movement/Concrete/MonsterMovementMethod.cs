/*
 * Base for monster movement strategies: it holds the monster view it moves and offers checks of
 * which side of that monster the map's player is on.
 */
using Dunjax.Attributes;

namespace Dunjax.Entities.Beings.Monsters.Movement.Concrete
{
	public abstract class MonsterMovementMethod
	{
		protected IMonsterMovementMethodView monster;
		
		[Constructor]
		protected MonsterMovementMethod (IMonsterMovementMethodView monster)
		{
			this.monster = monster;
		}
		
		protected bool IsPlayerToSide ()
		{
			// True when the player is on either side, that is, when the result is anything but
			// NeitherSide.
			return monster.GetSideEntityIsOn (monster.Map.Player) != Side.NeitherSide;
		}
		
		protected bool IsPlayerOnLeft ()
		{
			return monster.GetSideEntityIsOn (monster.Map.Player) == Side.Left;
		}
	}
}
