/*
 * Makes the platform sound for a given Sound.
 */
namespace Dunjax.Sound
{
	public interface ISystemSoundCreator
	{
		ISystemSound CreateSystemSound (Concrete.Sound sound);
	}
}
