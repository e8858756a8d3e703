using JTCore;

namespace JTAppBase
{
	// "Game Over" and the score that the context kept; a tap goes back to the title
	public class GameOverSceneBase : JTScene
	{
		private JTTextLabel gameOverLabel_;
		private JTTextLabel scoreLabel_;

		public GameOverSceneBase(JTAppContext ctx)
			: base(ctx)
		{
			gameOverLabel_ = newLabel("Game Over", 40);
			scoreLabel_ = newLabel("Score: " + ctx.getGameOverScore(), 28);
		}
		public override void tick()
		{
			if (isTapped())
			{
				appContext_.appCore.startTitle();
			}
		}
		public override void render()
		{
			gameOverLabel_.draw(getCanvasWidth() / 2, 110, 0.5f, 0.5f);
			scoreLabel_.draw(getCanvasWidth() / 2, 190, 0.5f, 0.5f);
		}
	}
}
