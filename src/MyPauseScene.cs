/*
 * Pause scene with no behaviour of its own; MyAppCore passes it the interrupted scene.
 */
using JTCore;
using JTAppBase;
using Microsoft.Xna.Framework.Input;

namespace JTApp
{
	public class MyPauseScene : PauseSceneBase
	{
		public MyPauseScene(MyAppContext myAppContext, JTScene previousScene)
			: base(myAppContext, previousScene)
		{
		}
	}
}
