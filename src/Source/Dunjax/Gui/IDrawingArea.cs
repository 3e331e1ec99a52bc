using Dunjax.Images;

namespace Dunjax.Gui
{
	/// <summary>
	/// Surface the map view paints onto: images, text labels and filled rectangles, at pixel
	/// positions.
	/// </summary>
	public interface IDrawingArea
	{
		void DrawImage (IImage image, int x, int y);
		void DrawText (string text, int x, int y, Color color);
		void FillRect (int x, int y, int width, int height, Color color);
	}
}
