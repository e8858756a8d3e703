/*
 * Game-over scene with no behaviour beyond its base; MyAppCore.startGameOver creates it.
 */
using JTCore;
using JTAppBase;

namespace JTApp
{
	public class MyGameOverScene : GameOverSceneBase
	{
		public MyGameOverScene(MyAppContext myAppContext)
			: base(myAppContext)
		{
		}
	}
}
