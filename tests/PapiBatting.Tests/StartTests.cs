using JTApp;
using Xunit;

// MonoGame runs one game at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PapiBatting.Tests
{
	public class StartTests
	{
		[Fact]
		public void startLoadsEveryImageAndSoundAndShowsTheTitle()
		{
			using (var app = new MyAppCore())
			{
				app.RunOneFrame();
				Assert.Equal("MyTitleScene", app.currentScene.GetType().Name);
				var canvas = app.appContext.getCanvas();
				canvas.getSpriteBatch().Begin();
				for (int i = 0; i < MyResource.IMAGES_NUM; i++)
				{
					canvas.drawImage(i, 0, 0, 0, 0);
				}
				canvas.getSpriteBatch().End();
				for (int i = 0; i < MyResource.SOUNDS_NUM; i++)
				{
					app.appContext.getSoundHelper().playSE(i);
				}
			}
		}
	}
}
