/*
 * Binds each resource id from MyResource to an asset name through the owner's loadImage and
 * loadSound. MyAppCore.LoadContent calls it after the base content load.
 */
using JTAppBase;

// native-size: 480x320

namespace JTApp
{
    public class MyResourceLoader
    {
        public static void loadResources(MyAppCore owner)
        {
			// Every id below IMAGES_NUM and SOUNDS_NUM gets an entry; the six player swing frames
			// go to consecutive ids.
			owner.loadImage(MyResource.IMAGE_GAME_OVER, "gameover");
            owner.loadImage(MyResource.IMAGE_SENSYU, "sensyu_anim1");
            owner.loadImage(MyResource.IMAGE_SENSYU_ANIM_B, "sensyu_anim2");
            owner.loadImage(MyResource.IMAGE_SENSYU_ANIM_3, "sensyu_anim3");
            owner.loadImage(MyResource.IMAGE_SENSYU_ANIM_4, "sensyu_anim4");
            owner.loadImage(MyResource.IMAGE_SENSYU_ANIM_5, "sensyu_anim5");
			owner.loadImage(MyResource.IMAGE_SENSYU_ANIM_E, "sensyu_anim6");
			owner.loadImage(MyResource.IMAGE_PAPI, "papi_s");
            owner.loadImage(MyResource.IMAGE_PAPI_OUCH, "papi_ouch");
		    owner.loadImage(MyResource.IMAGE_HELP_BOX, "help_box");
		    owner.loadImage(MyResource.IMAGE_BG, "bg");
			owner.loadSound(MyResource.SOUND_FALL, "fall2");
			owner.loadSound(MyResource.SOUND_HIT0, "hit2_22k");
			// SOUND_HIT1 reuses the asset loaded for SOUND_HIT0.
			owner.loadSound(MyResource.SOUND_HIT1, "hit2_22k");
			owner.loadSound(MyResource.SOUND_HIT2, "up_noise1_22k");
			owner.loadSound(MyResource.SOUND_PUNYO, "punyo1_22k");
			owner.loadSound(MyResource.SOUND_SYU, "syu1_22k");
			owner.loadSound(MyResource.SOUND_FALL1_2, "fall1_2_22k");
			owner.loadSound(MyResource.SOUND_JUMP, "jump2");
        }
    }
}
