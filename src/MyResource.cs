/*
 * Integer ids for images and sounds, used as indexes by MyResourceLoader and by drawing and sound
 * calls; the *_NUM values are the counts MyAppCore reports.
 */
using JTCore;

namespace JTApp
{
	public class MyResource : JTObject
	{
		public const int IMAGE_GAME_OVER		= 0;
		/// <summary>
		/// IMAGE_SENSYU through IMAGE_SENSYU_ANIM_E must stay consecutive, because MyGameScene
		/// draws IMAGE_SENSYU plus a frame offset of 0..5.
		/// </summary>
		public const int IMAGE_SENSYU			= 1;
        public const int IMAGE_SENSYU_ANIM_B	= 2;
        public const int IMAGE_SENSYU_ANIM_3	= 3;
        public const int IMAGE_SENSYU_ANIM_4	= 4;
        public const int IMAGE_SENSYU_ANIM_5	= 5;
	    public const int IMAGE_SENSYU_ANIM_E	= 6;
		public const int IMAGE_PAPI             = 7;
        public const int IMAGE_PAPI_OUCH		= 8;
		public const int IMAGE_HELP_BOX         = 9;
		public const int IMAGE_BG               = 10;
		/// <summary>
		/// One past the last image id, used as the count.
		/// </summary>
		public const int IMAGES_NUM				= 11;

		public const int SOUND_FALL				= 0;
		public const int SOUND_HIT0				= 1;
		public const int SOUND_HIT1				= 2;
		public const int SOUND_HIT2				= 3;
		public const int SOUND_PUNYO			= 4;
		public const int SOUND_SYU				= 5;
		public const int SOUND_FALL1_2			= 6;
		public const int SOUND_JUMP				= 7;
		public const int SOUNDS_NUM				= 8;

		public const int MUSICS_NUM				= 0;

		public MyResource()
		{
		}
	}
}
