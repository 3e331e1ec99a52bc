namespace Dunjax
{
	/// <summary>
	/// A duration whose length depends on time since the fall began and on a slowdown factor.
	/// </summary>
	public interface IFallDuration : IDuration
	{
		float SlowdownFactor {set;}
		void FallStarted ();
	}
}
