/*
 * Measures a span of Length clock units against an injected clock, recording when the span began.
 * Done and DoneOnly compare the elapsed time with Length, and Done also restarts the span once it
 * has run out. Start either moves on by exactly one period, keeping a regular rhythm, or resets to
 * the current time, then calls a hook that subclasses override.
 */
using Dunjax.Attributes;

namespace Dunjax.Concrete
{
	public class Duration : IDuration
	{
		public float Length { get; set; }
		
		/// <summary>
		/// Starting at float.MinValue makes the elapsed time huge, so a new duration reports done
		/// until Start is first called.
		/// </summary>
		protected float startTime = float.MinValue;
		/// <summary>
		/// When true, Start advances by whole periods instead of snapping to the current time, so
		/// repeated restarts keep a steady rhythm.
		/// </summary>
		protected bool representsPeriod = true;
		protected readonly IClock clock;
		
		[Constructor]
		public Duration (IClock clock, float length = 0, bool representsPeriod = true)
		{
			this.clock = clock;
			Length = length;
			this.representsPeriod = representsPeriod;
		}
		
		#region IDuration implementation
		
		[Implementation]
		public bool Done
		{
			get {return IsDone (true);}
		}
		
		[Implementation]
		public bool DoneOnly
		{
			get {return IsDone (false);}
		}
		
		/// <summary>
		/// Shared by Done and DoneOnly; only Done passes true, so only Done restarts an expired
		/// span.
		/// </summary>
		bool IsDone (bool restartIfDone)
		{
			var done = clock.Time - startTime >= Length;
			
			if (done && restartIfDone)
				Start ();
			
			return done;
		}
		
		[Implementation]
		public void Start ()
		{
			// Advances by one period unless the previous period ended more than one Length ago.
			// Example with Length 100 and startTime 0: at time 150, 100 >= 50, so startTime
			// becomes 100; at time 350, 200 >= 250 fails, so startTime becomes 350. On the first
			// call, startTime is float.MinValue, so the test fails and startTime becomes the
			// current time.
			if (representsPeriod && startTime + Length >= clock.Time - Length)
				startTime += Length;
			else
				startTime = clock.Time;
			
			// Runs after startTime is updated, so a hook that changes Length affects the next
			// span, not the one just started.
			AfterStart ();
		}
		
		[Hook]
		protected virtual void AfterStart ()
		{
		}
		
		[Implementation]
		public float LengthLeft
		{
			// Goes negative once the span has expired.
			get {return startTime + Length - clock.Time;}
		}
		
		[Implementation]
		public void MakeDone ()
		{
			// Puts the start exactly Length before now, so the elapsed time equals Length and the
			// >= test in IsDone succeeds.
			startTime = clock.Time - Length;
		}
		
		[Implementation]
		public bool AtStart
		{
			// Exact float equality holds only while the clock still reads the time Start recorded,
			// which usually means right after a reset to the current time.
			get {return startTime == clock.Time;}
		}
		
		#endregion
	}
}
