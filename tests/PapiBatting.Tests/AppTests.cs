using System.Collections.Generic;
using JTApp;
using Xunit;

// MonoGame runs one game at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PapiBatting.Tests
{
	// MyAppCore started as Program starts it, one frame in; touches reach the canvas as AppCoreBase feeds them
	public abstract class AppTests
	{
		// every game started stays referenced and undisposed: disposing one shuts MonoGame's sound down
		// for the process, and a game finalized while another runs crashes it
		private static List<MyAppCore> started_ = new List<MyAppCore>();

		protected MyAppCore app_ = new MyAppCore();
		private int ticks_;

		protected AppTests()
		{
			started_.Add(app_);
			app_.RunOneFrame();
		}
		// the touch as it is for one tick of the current scene
		protected void touch(bool down, float x, float y)
		{
			Assert.True(++ticks_ < 100000, "the game never got there");
			app_.appContext.getCanvas().getTouchInfo().update(down, x, y);
			app_.currentScene.tick();
		}
		protected void tap(float x, float y)
		{
			touch(false, x, y);
			touch(true, x, y);
			touch(false, x, y);
		}
		protected MyGameScene startGame()
		{
			tap(200, 120);
			Assert.Equal(MyConstant.LEVEL_NORMAL, app_.appContext.getLevelInfo().getLevelId());
			return Assert.IsType<MyGameScene>(app_.currentScene);
		}
		protected Tama nextPitch(MyGameScene scene)
		{
			while (true)
			{
				for (int i = 0; i < scene.tamas.size(); i++)
				{
					var t = (Tama)scene.tamas.get(i);
					if (t.isEnable() && t.m <= 2)
					{
						return t;
					}
				}
				touch(false, 0, 0);
			}
		}
		// taps so that the next pitch arrives ticks into the swing (a jump swing swings after its jump)
		protected void swingAt(MyGameScene scene, int ticks, float y)
		{
			var pitch = nextPitch(scene);
			int lead = ticks + (y < 140 ? MyGameScene.SENSYU_JUMP_HT : 0);
			while (pitch.t > lead)
			{
				touch(false, 60, y);
			}
			touch(true, 60, y);
			for (int i = 1; i < lead; i++)
			{
				touch(false, 60, y);
			}
		}
	}
}
