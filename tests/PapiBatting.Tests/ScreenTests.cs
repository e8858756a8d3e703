/*
 * Checks that pausing freezes the game scene and a tap resumes the same scene object, and that the
 * tools label opens the tools screen and a tap there returns to the title.
 */
using JTApp;
using Xunit;

namespace PapiBatting.Tests
{
	public class ScreenTests : AppTests
	{
		[Fact]
		public void aTapResumesThePausedGameWhereItStopped()
		{
			var scene = startGame();
			swingAt(scene, 17, 250);
			int count = scene.getSceneCount();
			app_.startPauseScene();
			Assert.IsType<MyPauseScene>(app_.currentScene);
			// A tick of the pause scene must not advance the game's scene count.
			touch(false, 300, 150);
			Assert.Equal(count, scene.getSceneCount());
			tap(300, 150);
			Assert.Same(scene, app_.currentScene);
			Assert.Equal(100, scene.getScore());
			// Once resumed, one tick advances the count by exactly one.
			touch(false, 300, 150);
			Assert.Equal(count + 1, scene.getSceneCount());
		}

		[Fact]
		public void theToolsButtonOpensToolsAndATapThereGoesBackToTheTitle()
		{
			// Taps the tools label's centre.
			tap(420, 250);
			Assert.IsType<MyToolsScene>(app_.currentScene);
			tap(200, 150);
			Assert.Equal("MyTitleScene", app_.currentScene.GetType().Name);
		}
	}
}
