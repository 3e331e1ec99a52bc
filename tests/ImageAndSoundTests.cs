/*
 * Checks that an Image wraps the system image its creator made from the path, and that flipping
 * shares that image and only sets a flag. Also checks that Sound hands its file name, loop and
 * clip settings to the static system sound creator and forwards Play and Stop to what it gets
 * back.
 */
using Dunjax.Images.Concrete;
using Dunjax.Sound;
using Dunjax.Sound.Concrete;
using Xunit;

public class ImageAndSoundTests
{
	[Fact]
	public void ImageComesFromTheSystemImageAndFlips ()
	{
		var image = new Image ("player.png");
		Assert.Equal ("player.png", ((TestSystemImage) image.image).Path);
		// Same object, not just equal: the image reports its system image's own size.
		Assert.Same (image.image.Size, image.Size);
		
		var flipped = (Image) image.FlipXWise ();
		// The flipped copy reuses the system image instead of asking the creator for another.
		Assert.Same (image.image, flipped.image);
		Assert.True (flipped.DrawFlipped);
		Assert.False (image.DrawFlipped);
	}
	
	/// <summary>
	/// A single object acts as both creator and sound, so Created shows what Sound passed, and
	/// Playing shows the forwarded calls.
	/// </summary>
	class TestSystemSound : ISystemSoundCreator, ISystemSound
	{
		public string Created;
		public bool Playing {get; private set;}
		
		public ISystemSound CreateSystemSound (Sound sound)
		{
			Created = $"{sound.fileName} {sound.loop} {sound.onlyOneClipAtATime}";
			return this;
		}
		
		public void Play ()
		{
			Playing = true;
		}
		
		public void Stop ()
		{
			Playing = false;
		}
	}
	
	[Fact]
	public void SoundPlaysThroughItsSystemSound ()
	{
		var systemSound = new TestSystemSound ();
		// Set before the Sound is constructed, because the assertion right after construction
		// already expects Created to be filled.
		Sound.SystemSoundCreator = systemSound;
		var sound = new Sound ("shot.wav", true, false);
		Assert.Equal ("shot.wav True False", systemSound.Created);
		
		sound.Play ();
		Assert.True (sound.Playing);
		sound.Stop ();
		Assert.False (sound.Playing);
	}
}
