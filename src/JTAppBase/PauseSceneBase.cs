using JTCore;

namespace JTAppBase
{
	// the paused scene drawn still; a tap goes on with it where it stopped
	public class PauseSceneBase : JTScene
	{
		private JTScene previousScene_;
		private JTTextLabel pausedLabel_;

		public PauseSceneBase(JTAppContext ctx, JTScene previousScene)
			: base(ctx)
		{
			previousScene_ = previousScene;
			pausedLabel_ = newLabel("Paused - tap to resume", 28);
		}
		public override void tick()
		{
			if (isTapped())
			{
				appContext_.startScene(previousScene_);
			}
		}
		public override void render()
		{
			previousScene_.render();
			pausedLabel_.draw(getCanvasWidth() / 2, getCanvasHeight() / 2, 0.5f, 0.5f);
		}
	}
}
