/*
 * Holds the SpriteBatch, the shared image array and the one touch info. setUp must come before any
 * drawing, and draw calls queue sprites, so they belong between that batch's Begin and End.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace JTCore
{
	// the drawing surface, drawn through the SpriteBatch that AppCoreBase hands it; colours are ARGB ints
	public class JTCanvas
	{
		private SpriteBatch spriteBatch_;
		private Texture2D[] images_;
		private JTTouchInfo touchInfo_ = new JTTouchInfo();

		public void setUp(SpriteBatch spriteBatch, Texture2D[] images)
		{
			spriteBatch_ = spriteBatch;
			images_ = images;
		}
		public SpriteBatch getSpriteBatch()
		{
			return spriteBatch_;
		}
		public static Color toColor(int argb)
		{
			// Channels are pulled out by shift and mask, so the sign of the int does not matter:
			// 0xff000000 gives opaque black and 0xffffffff gives opaque white.
			return new Color((argb >> 16) & 0xff, (argb >> 8) & 0xff, argb & 0xff, (argb >> 24) & 0xff);
		}
		public void clearCanvas(int color)
		{
			spriteBatch_.GraphicsDevice.Clear(toColor(color));
		}
		public void drawImage(int imageId, float x, float y, float anchorX, float anchorY)
		{
			drawRotatedImage(imageId, x, y, anchorX, anchorY, 1, 1, 0);
		}
		public void drawRotatedImage(int imageId, float x, float y, float anchorX, float anchorY, float scaleX, float scaleY, float angle)
		{
			var image = images_[imageId];
			// The anchor fractions become the origin in pixels: anchor 0.5 on a 64-wide image
			// gives an origin of 32, so x marks the centre, and scaling and rotation (in radians)
			// happen about that point.
			spriteBatch_.Draw(image, new Vector2(x, y), null, Color.White, angle, new Vector2(anchorX * image.Width, anchorY * image.Height), new Vector2(scaleX, scaleY), SpriteEffects.None, 0);
		}
		public void setUseMultiTouch(bool useMultiTouch)
		{
			// the canvas follows one touch only
		}
		public JTTouchInfo getTouchInfo()
		{
			return touchInfo_;
		}
	}
}
