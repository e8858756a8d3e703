/*
 * App constants: the canvas layout and accelerometer mode read by MyAppCore, and the level id that
 * MyLevelManager registers.
 */
using JTAppBase;

namespace JTApp
{
	public class MyConstant : JTAppConstant
	{
		public const int CANVAS_LAYOUT_STATIC	= 1;
		public const int ACCELEROMETER_TYPE		= 0;

		public const bool NO_DAMAGE             = false;

        public const int LEVEL_NORMAL = 1;

		public MyConstant()
		{
		}
	}
}
