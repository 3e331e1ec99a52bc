/*
 * Checks that a movement method's player-side helpers follow whatever side the monster view
 * reports. The test class itself acts as that view: each case sets playersSide, and a subclass
 * joins the two helpers' answers into one string.
 */
using Dunjax.Entities;
using Dunjax.Entities.Beings.Monsters.Movement;
using Dunjax.Entities.Beings.Monsters.Movement.Concrete;
using Dunjax.Map;
using Dunjax.Map.Concrete;
using Xunit;

public class MonsterMovementMethodTests : IMonsterMovementMethodView
{
	/// <summary>
	/// Its single tile slot stays null; the test relies only on Player.
	/// </summary>
	public IMap Map {get;} = new Map (new ITile [1, 1]) {Player = new Entity (1, "@", 0, 0)};
	Side playersSide;
	
	public Side GetSideEntityIsOn (IMapEntity entity)
	{
		// Fails unless the movement method asks about the map's own player object.
		Assert.Same (Map.Player, entity);
		return playersSide;
	}
	
	class Movement : MonsterMovementMethod
	{
		public Movement (IMonsterMovementMethodView monster) :
			base (monster)
		{
		}
		
		public string PlayersPlace
		{
			get {return $"{IsPlayerToSide ()} {IsPlayerOnLeft ()}";}
		}
	}
	
	/// <summary>
	/// Left gives to-side and on-left; Right gives to-side only; NeitherSide gives neither.
	/// </summary>
	[Theory]
	[InlineData (Side.Left, "True True")]
	[InlineData (Side.Right, "True False")]
	[InlineData (Side.NeitherSide, "False False")]
	public void TellsWhereThePlayerIs (Side side, string playersPlace)
	{
		playersSide = side;
		Assert.Equal (playersPlace, new Movement (this).PlayersPlace);
	}
}
