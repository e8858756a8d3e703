/*
 * Base for the play scene. It combines a small integer state machine driven by a tick counter with
 * score, message and game-over overlays. Each tick, tickStateHolder advances sceneCount_ and
 * dispatches to the current state. changeState disposes the old state, stamps the tick it happened
 * on and inits the new one, so getStateCount measures ticks spent in the current state. The init*
 * methods create the labels and the render* methods draw them; the message label and the game-over
 * animation time themselves against those counters, and reaching the game-over delay hands the
 * score to the app context.
 */
using JTCore;
using JTAppBase;
using System;
using Microsoft.Xna.Framework.Input;

namespace JTApp
{
	public abstract class GameSceneBase : JTScene
	{
		//// SYS STATES
        public const int ST_UNDEFINED = -1;
        /// <summary>
        /// ST_UNDEFINED above is the starting value of state_ and is skipped by changeState for
        /// both dispose and init; the ids below select tickState branches, and ST_APP has none.
        /// </summary>
        public const int ST_GAMEMAIN = 0;
        public const int ST_GAMEOVER = 1;
        public const int ST_APP = 2;

        private JTCanvas canvas_;

		private int state_ = ST_UNDEFINED;
		private ScIntHolder scoreHolder_ = new ScIntHolder(0);
		/// <summary>
		/// Dirty flag that starts true, so the first renderScoreLabel builds the text; addScore
		/// sets it again.
		/// </summary>
		private bool scoreLabelUpdated_ = true;
        private int levelId_;

        /// <summary>
        /// Fixed logical canvas size returned by getCanvasWidth and getCanvasHeight, which subclass
        /// layout math relies on.
        /// </summary>
        public const int CANVAS_WIDTH = 480;
        public const int CANVAS_HEIGHT = 320;
        
	    private int sceneCount_;
		/// <summary>
		/// Value of sceneCount_ when the current state began; see getStateCount.
		/// </summary>
		private int stateChangedAt_;

		private JTTextLabel scoreLabel_;

		/// <summary>
		/// Scene tick up to which, exclusive, the message label is drawn.
		/// </summary>
		private int msgLabelShowsUntil_;
		private JTTextLabel msgLabel_;

		/// <summary>
		/// Game-over wait in ticks, set by initGameOverLabel.
		/// </summary>
		private int gameOverLabelDelay_;

        public GameSceneBase(JTAppContext ctx)
        : base(ctx)
		{
			canvas_ = appContext_.getCanvas();
            levelId_ = ctx.getLevelInfo().getLevelId();
		}
		public JTCanvas getCanvas()
		{
			return canvas_;
		}
        public int getLevelId()
        {
            return levelId_;
        }
		public JTSoundHelper getSoundHelper()
		{
			return appContext_.getSoundHelper();
		}
		public int getState()
		{
			return state_;
		}
		public int getSceneCount()
		{
			return sceneCount_;
		}
		/// <summary>
		/// Counts ticks since the last changeState: tickStateHolder increments sceneCount_ before
		/// tickState, so the first tick in a new state sees 1.
		/// </summary>
		public int getStateCount()
		{
			return sceneCount_ - stateChangedAt_;
		}
		/// <summary>
		/// Order matters: the old state is disposed before state_ changes, and stateChangedAt_ is
		/// set before initState, so init code already sees a state count of 0.
		/// </summary>
		public virtual void changeState(int newState)
		{
			if (state_ != ST_UNDEFINED)
			{
				disposeState(state_);
			}
			state_ = newState;
			stateChangedAt_ = sceneCount_;
			if (state_ != ST_UNDEFINED)
			{
				initState(state_);
			}
		}
		// tick sys states
		protected void tickStateHolder()
		{
			sceneCount_++;
			tickState(state_);
		}
		protected virtual void initState(int state)
		{
		}
		protected virtual void disposeState(int state)
		{
		}
		/// <summary>
		/// Only the two game states have work here; ST_APP and ST_UNDEFINED fall through.
		/// </summary>
		protected virtual void tickState(int state)
		{
			switch (state)
			{
			case ST_GAMEMAIN:
				tickGameMain();
				break;
			case ST_GAMEOVER:
				tickGameOverLabel();
				break;
			}
		}
		// abstract sys state action
		protected abstract void tickGameMain();

		public int getScore()
		{
			return scoreHolder_.getValue();
		}
		/// <summary>
		/// dsc may be negative; the score is not clamped.
		/// </summary>
		public void addScore(int dsc)
		{
			scoreHolder_.setValue(scoreHolder_.getValue() + dsc);
			scoreLabelUpdated_ = true;
		}
		protected void initScoreLabel(int fontSize, int color, int shadowColor, int shadowOffset)
		{
			scoreLabel_ = appContext_.createTextLabel(getCanvas());
            scoreLabel_.setTextStyle(color, fontSize, 0, 256, 32);
			if (shadowOffset != 0)
			{
				scoreLabel_.setShadowStyle(shadowColor, shadowOffset, shadowOffset);
			}
		}
		/// <summary>
		/// Rebuilds the text only when the score changed since the last draw, then draws on every
		/// call.
		/// </summary>
		protected void renderScoreLabel(int x, int y)
		{
			if (scoreLabelUpdated_)
			{
				var buf = scoreLabel_.getStringBuilder(true);
				buf.append("Score: ");
				JTAppUtil.append(buf, getScore());
				scoreLabel_.setText(buf);
				scoreLabelUpdated_ = false;
			}
			scoreLabel_.draw(x, y, 0, 0);
		}
		public JTTextLabel getScoreLabel()
		{
			return scoreLabel_;
		}
		protected void initMessageLabel(int fontSize, int color, int shadowColor, int shadowOffset)
		{
			msgLabelShowsUntil_ = 0;
			msgLabel_ = appContext_.createTextLabel(getCanvas());
			msgLabel_.setTextStyle(color, fontSize, 1, getCanvasWidth(), 32);
			if (shadowOffset != 0)
			{
				msgLabel_.setShadowStyle(shadowColor, shadowOffset, shadowOffset);
			}
		}
		/// <summary>
		/// Drawn at half the canvas width while the scene count is below the expiry; e.g.
		/// showMessageLabel(s, 160) at scene count 1000 keeps it up through count 1159.
		/// </summary>
		protected void renderMessageLabel(float y)
		{
			if (msgLabelShowsUntil_ > getSceneCount())
			{
				msgLabel_.draw(getCanvasWidth() / 2, y, 0.5f, 0.5f);
			}
		}
		/// <summary>
		/// Ignored for null or empty text and before initMessageLabel has run; a new message
		/// replaces the current one and restarts its expiry.
		/// </summary>
		public void showMessageLabel(JTString s, int count)
		{
			if (s == null || s.length() == 0 || msgLabel_ == null)
			{
				return;
			}
			msgLabel_.setText(s);
            msgLabelShowsUntil_ = getSceneCount() + count;
		}
		public JTTextLabel getMessageLabel()
		{
			return msgLabel_;
		}
		public int getMessageLabelExpires()
		{
			return msgLabelShowsUntil_;
		}
		/// <summary>
		/// Converts milliseconds to ticks: with MyGameScene's 10 ms tick, 1500 ms gives 150. The
		/// minimum of 1 matters because getStateCount is at least 1 on any tick, so a delay of 0
		/// would never match in tickGameOverLabel.
		/// </summary>
		protected virtual void initGameOverLabel(int delayMs)
		{
            gameOverLabelDelay_ = Math.Max(1, (int)(delayMs / getTickIntervalMillisFloat()));
		}
		/// <summary>
		/// Uses equality rather than &gt;=, so gameOver fires once, on the delay-th tick in
		/// ST_GAMEOVER.
		/// </summary>
		protected virtual void tickGameOverLabel()
		{
			if (getStateCount() == gameOverLabelDelay_)
			{
				appContext_.gameOver(getScore());
			}
		}
		/// <summary>
		/// The image's vertical offset comes from fzenkin with its last argument capped at half the
		/// delay, so with a 150-tick delay the value stops changing after 75 ticks.
		/// </summary>
		protected virtual void renderGameOverLabel(int y)
		{
			if (getState() == ST_GAMEOVER)
			{
				getCanvas().drawImage(MyResource.IMAGE_GAME_OVER, getCanvasWidth() / 2, y - GameLogicUtil.fzenkin(y, gameOverLabelDelay_ / 20f, Math.Min(gameOverLabelDelay_ / 2f, getStateCount())), 0.5f, 0.5f);
			}
		}
		protected virtual void initScene()
		{
			getCanvas().setUseMultiTouch(false);
		}

        public override int getCanvasWidth() {
	        return CANVAS_WIDTH;
        }
	    
        public override int getCanvasHeight() {
	        return CANVAS_HEIGHT;
        }

        public void clearCanvas(int bgColor)
        {
            getCanvas().clearCanvas(bgColor);
        }

        /// <summary>
        /// Elapsed scene time in ms: 300 ticks at 10 ms is 3000.
        /// </summary>
        public virtual float getSceneCountMillis()
        {
            return getSceneCount() * getTickIntervalMillisFloat();
        }
        public virtual float getStateCountMillis()
        {
            return getStateCount() * getTickIntervalMillisFloat();
        }
}
}
