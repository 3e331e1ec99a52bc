/*
 * Left, right, or neither: where one entity lies relative to another.
 */
namespace Dunjax.Entities
{
	public enum Side
	{
		Left,
		Right,
		NeitherSide,
	}
}
