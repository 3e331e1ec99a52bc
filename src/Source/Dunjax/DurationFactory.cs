/*
 * Builds a fall duration on the given clock, returned as IFallDuration.
 */
using Dunjax.Concrete;

namespace Dunjax
{
	public static class DurationFactory
	{
		public static IFallDuration CreateFallDuration (IClock clock)
		{
			return new FallDuration (clock);
		}
	}
}
