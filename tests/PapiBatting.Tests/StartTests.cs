/*
 * Checks that the started app shows the title, and that every image draws and every sound plays by
 * index; any slot left unloaded makes this throw.
 */
using JTApp;
using Xunit;

namespace PapiBatting.Tests
{
	public class StartTests : AppTests
	{
		[Fact]
		public void startLoadsEveryImageAndSoundAndShowsTheTitle()
		{
			Assert.Equal("MyTitleScene", app_.currentScene.GetType().Name);
			var canvas = app_.appContext.getCanvas();
			canvas.getSpriteBatch().Begin();
			for (int i = 0; i < MyResource.IMAGES_NUM; i++)
			{
				canvas.drawImage(i, 0, 0, 0, 0);
			}
			canvas.getSpriteBatch().End();
			for (int i = 0; i < MyResource.SOUNDS_NUM; i++)
			{
				app_.appContext.getSoundHelper().playSE(i);
			}
		}
	}
}
