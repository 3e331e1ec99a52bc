/*
 * Source of the current time that durations read.
 */
namespace Dunjax
{
	public interface IClock
	{
		float Time {get;}
	}
}
