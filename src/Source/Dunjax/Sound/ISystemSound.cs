/*
 * Platform sound behind a Sound, with the same play, stop and playing members.
 */
namespace Dunjax.Sound
{
	public interface ISystemSound
	{
		void Play ();
		void Stop ();
		bool Playing {get;}
	}
}
