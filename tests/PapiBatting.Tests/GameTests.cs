/*
 * Plays the game through touches alone. It checks swing scoring by timing, outs from pitches let
 * through, taps that should not swing, the jump swing at a high pitch, and the run from three outs
 * to the game-over score and back to the title.
 */
using JTApp;
using JTAppBase;
using Xunit;

namespace PapiBatting.Tests
{
	public class GameTests : AppTests
	{
		/// <summary>
		/// Each row pairs how many ticks into the swing the pitch arrives with the score that swing
		/// must give, with no out recorded.
		/// </summary>
		[Theory]
		[InlineData(2, 7)]
		[InlineData(5, 10)]
		[InlineData(9, 30)]
		[InlineData(13, 50)]
		[InlineData(17, 100)]
		public void aSwingScoresByItsTiming(int ticks, int score)
		{
			var scene = startGame();
			swingAt(scene, ticks, 250);
			Assert.Equal(score, scene.getScore());
			Assert.Equal(0, scene.getMiss());
		}

		[Fact]
		public void thePaceHalvesInItsHalfTime()
		{
			// Worked values: 250·13000/(13000+0) = 250, 250·13000/26000 = 125, and 200·7.5/15 =
			// 100.
			Assert.Equal(250, GameLogicUtil.zenkin(250, 13000, 0));
			Assert.Equal(125, GameLogicUtil.zenkin(250, 13000, 13000));
			Assert.Equal(100f, GameLogicUtil.fzenkin(200f, 7.5f, 7.5f));
		}

		[Fact]
		public void aPitchLetThroughIsAnOut()
		{
			var scene = startGame();
			var pitch = nextPitch(scene);
			// Ticks with no touch until the pitch is disabled, with no swing made.
			while (pitch.isEnable())
			{
				touch(false, 0, 0);
			}
			Assert.Equal(1, scene.getMiss());
			Assert.Equal(0, scene.getScore());
		}

		[Fact]
		public void aTapOnTheRightHalfDoesNotSwing()
		{
			var scene = startGame();
			// Taps and presses at x = 300 must leave jm at 0.
			tap(300, 250);
			touch(true, 300, 100);
			Assert.Equal(0, scene.jm);
		}

		[Fact]
		public void theHighPitchAfterFortyFiveSecondsTakesAJumpSwing()
		{
			var scene = startGame();
			// Swings at low pitches until the next pitch's m is no longer 1.
			while (nextPitch(scene).m == 1)
			{
				swingAt(scene, 17, 250);
			}
			// By then the scene count must be past rconv_t(450).
			Assert.True(scene.getSceneCount() > MyGameScene.rconv_t(450));
			int score = scene.getScore();
			swingAt(scene, 17, 100);
			Assert.Equal(score + 100, scene.getScore());
			Assert.Equal(0, scene.getMiss());
		}

		[Fact]
		public void threeOutsEndTheGameWithItsScoreThenATapGoesToTheTitle()
		{
			var scene = startGame();
			swingAt(scene, 17, 250);
			// Ticks with no touch until the game scene gives way, after one hit of 100.
			while (app_.currentScene == scene)
			{
				touch(false, 0, 0);
			}
			Assert.Equal(3, scene.getMiss());
			Assert.IsType<MyGameOverScene>(app_.currentScene);
			Assert.Equal(100, app_.appContext.getGameOverScore());
			// A tap on the game-over screen goes to the title, and a new game starts again from 0.
			tap(200, 120);
			Assert.Equal("MyTitleScene", app_.currentScene.GetType().Name);
			Assert.Equal(0, startGame().getScore());
		}
	}
}
