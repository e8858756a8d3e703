/*
 * Holds what the scenes share: one canvas and one sound helper made with the context, the level
 * manager and chosen level info, the last game-over score, and the pause button position. Scene
 * changes go through appCore, so that field must be set before startScene, gameOver or
 * setPauseMenuButtonPos is called.
 */
using System;
using JTCore;

namespace JTAppBase
{
	// what the scenes of the app share
	public class JTAppContext
	{
		public AppCoreBase appCore;

		private JTCanvas canvas_ = new JTCanvas();
		private JTSoundHelper soundHelper_ = new JTSoundHelper();
		private JTLevelManager levelManager_;
		private JTLevelInfo levelInfo_;
		private int gameOverScore_;
		private int pauseMenuButtonX_;
		private int pauseMenuButtonY_;

		public JTCanvas getCanvas()
		{
			return canvas_;
		}
		public JTSoundHelper getSoundHelper()
		{
			return soundHelper_;
		}
		public JTTextLabel createTextLabel(JTCanvas canvas)
		{
			return new JTTextLabel(canvas);
		}
		public void setLevelManager(JTLevelManager levelManager)
		{
			levelManager_ = levelManager;
		}
		public JTLevelManager getLevelManager()
		{
			return levelManager_;
		}
		public void setLevelInfo(JTLevelInfo levelInfo)
		{
			levelInfo_ = levelInfo;
		}
		public JTLevelInfo getLevelInfo()
		{
			return levelInfo_;
		}
		public void startScene(JTScene scene)
		{
			appCore.startScene(scene);
		}
		public void gameOver(int score)
		{
			// The score is stored before the game-over scene starts, so that scene's constructor
			// can read it through getGameOverScore.
			gameOverScore_ = score;
			appCore.startGameOver();
		}
		public int getGameOverScore()
		{
			return gameOverScore_;
		}
		// a negative x counts from the right edge
		public void setPauseMenuButtonPos(int x, int y)
		{
			// For example, with a canvas 480 wide, x = -24 gives 456, which is 24 px in from the
			// right edge.
			pauseMenuButtonX_ = x < 0 ? appCore.canvasWidth + x : x;
			pauseMenuButtonY_ = y;
		}
		public int getPauseMenuButtonX()
		{
			return pauseMenuButtonX_;
		}
		public int getPauseMenuButtonY()
		{
			return pauseMenuButtonY_;
		}
		public void logD(JTString s)
		{
			// Console.WriteLine prints the JTString through its ToString, which returns the
			// wrapped text.
			Console.WriteLine(s);
		}
	}
}
