namespace JTCore
{
	// the current touch on the canvas, in canvas coordinates; the position stays where the touch was lifted
	public class JTTouchInfo
	{
		private bool down_;
		private float x_;
		private float y_;

		public bool isDown()
		{
			return down_;
		}
		public float getX()
		{
			return x_;
		}
		public float getY()
		{
			return y_;
		}
		public void update(bool down, float x, float y)
		{
			down_ = down;
			x_ = x;
			y_ = y;
		}
	}
}
