/*
 * Times the steps of a fall as a periodic Duration whose Length shrinks the longer the fall lasts.
 * FallStarted records when the fall began. After each Start, the AfterStart override derives the
 * next step delay from the time spent falling and a slowdown factor, clamped between 2 and 64.
 */
using System;
using Dunjax.Attributes;

namespace Dunjax.Concrete
{
	class FallDuration : Duration, IFallDuration
	{
		protected const int StartingDelayBetweenFallMoves = 64;
		protected const int MinDelayBetweenFallMoves = 2;
		
		/// <summary>
		/// Has its default value of 0 until FallStarted is called, so the first delays are measured
		/// from time 0.
		/// </summary>
		protected float currentFallStartTime;
		
		/// <summary>
		/// Divides the fall speed, so larger values give longer delays; the property only lets
		/// callers set it.
		/// </summary>
		float slowdownFactor = 1;
		[Implementation][Property]
		public float SlowdownFactor
		{
			set {slowdownFactor = value;}
		}
		
		[Constructor]
		public FallDuration (IClock clock) :
			base (clock, 0, true)
		{
		}
		
		[Implementation]
		public void FallStarted ()
		{
			currentFallStartTime = clock.Time;
		}
		
		[HookOverride]
		protected override void AfterStart ()
		{
			// The floor of 1 keeps the speed above zero.
			var timeSpentFalling = Math.Max (clock.Time - currentFallStartTime, 1);
			// Worked example: with 100 units spent falling and a factor of 1, the speed is 55
			// moves, giving a delay of (int)(1000/55) = 18. After 1 unit the delay would be 1818,
			// clamped to 64. After 1000 units it is 1, raised to 2.
			var movesPerSecond = .55f * timeSpentFalling / slowdownFactor;
			
			var timeBetweenMoves = (int) (1000f / movesPerSecond);
			timeBetweenMoves = Math.Max (timeBetweenMoves, MinDelayBetweenFallMoves);
			timeBetweenMoves = Math.Min (timeBetweenMoves, StartingDelayBetweenFallMoves);
			
			// Applies from the next Start onward, because the base Start has already advanced
			// startTime with the old Length.
			Length = timeBetweenMoves;
		}
	}
}
