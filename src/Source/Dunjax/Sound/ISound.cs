/*
 * A playable sound that can be stopped and asked whether it is playing.
 */
namespace Dunjax.Sound
{
	public interface ISound
	{
		void Play ();
		void Stop ();
		bool Playing {get;}
	}
}
