/*
 * The colors available to text and fill drawing calls.
 */
namespace Dunjax.Gui
{
	public enum Color
	{
		Black,
		Yellow,
	}
}
