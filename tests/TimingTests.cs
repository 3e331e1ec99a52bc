/*
 * Exercises Duration and the fall duration against a Clock whose time the test sets by hand. The
 * first test walks a 10-unit duration through start, running, done and restart. The second shows
 * the fall length shrinking as time since FallStarted grows and scaling with the slowdown factor.
 */
using Dunjax;
using Dunjax.Concrete;
using Xunit;

public class TimingTests
{
	readonly Clock clock = new Clock ();
	
	[Fact]
	public void DurationRunsOnTheCallersClock ()
	{
		var duration = new Duration (clock, 10);
		duration.Start ();
		Assert.True (duration.AtStart);
		
		clock.Time = 9;
		Assert.False (duration.Done);
		// Started at time 0, so at time 9 there is 1 left.
		Assert.Equal (1, duration.LengthLeft);
		
		clock.Time = 15;
		// DoneOnly is true here, but after this read and a Done read, the DoneOnly check below is
		// false; the order of these asserts matters.
		Assert.True (duration.DoneOnly);
		Assert.True (duration.Done);
		// At time 15, 5 past the 10-unit end, LengthLeft also reads 5.
		Assert.Equal (5, duration.LengthLeft);
		Assert.False (duration.DoneOnly);
		
		clock.Time = 50;
		duration.Start ();
		Assert.True (duration.AtStart);
		
		// MakeDone right after a restart makes DoneOnly true at once.
		duration.MakeDone ();
		Assert.True (duration.DoneOnly);
	}
	
	[Fact]
	public void FallDelayShrinksAsTheFallGoesOn ()
	{
		var fall = DurationFactory.CreateFallDuration (clock);
		fall.FallStarted ();
		fall.Start ();
		// With no time passed since the fall began, the length is 64.
		Assert.Equal (64, fall.Length);
		
		clock.Time = 100;
		fall.Start ();
		Assert.Equal (18, fall.Length);
		
		// Doubling the factor doubles the length at the same time, from 18 to 36; each new Length
		// is checked after Start.
		fall.SlowdownFactor = 2;
		fall.Start ();
		Assert.Equal (36, fall.Length);
		
		clock.Time = 10000;
		fall.Start ();
		// Long into the fall, the length drops to 2.
		Assert.Equal (2, fall.Length);
	}
}
