/*
 * Describes a sound by file name, looping flag and single-clip flag, and hands it to the static
 * SystemSoundCreator, which returns the platform sound. Play, Stop and Playing all pass through to
 * that platform sound.
 */
using Dunjax.Attributes;

namespace Dunjax.Sound.Concrete
{
	public class Sound : ISound
	{
		public string fileName;
		public bool loop;
		public bool onlyOneClipAtATime;
		readonly ISystemSound systemSound;
		
		public static ISystemSoundCreator SystemSoundCreator;
		
		[Constructor]
		public Sound (string fileName, bool loop, bool onlyOneClipAtATime)
		{
			this.fileName = fileName;
			this.loop = loop;
			this.onlyOneClipAtATime = onlyOneClipAtATime;
			// The fields are assigned first because the creator receives this object and can read
			// them; SystemSoundCreator must be set before any Sound is built.
			systemSound = SystemSoundCreator.CreateSystemSound (this);
		}
		
		#region ISound implementation
		
		[Implementation]
		public void Play ()
		{
			systemSound.Play ();
		}
		
		[Implementation]
		public void Stop ()
		{
			systemSound.Stop ();
		}
		
		[Implementation]
		public bool Playing
		{
			get {return systemSound.Playing;}
		}
		
		#endregion
	}
}
