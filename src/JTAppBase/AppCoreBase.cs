/*
 * Runs the app on MonoGame: Initialize builds the shared context, gives its canvas a SpriteBatch
 * and the image array, gives its sound helper the sound array, and then opens the title. Each
 * Update copies the first touch into the canvas's touch info, or the left mouse button when there
 * is no touch. It then acts on a newly pressed back key or pause button, and ticks the current
 * scene at that scene's fixed interval as many times as the elapsed time allows. Draw clears the
 * screen to the background colour and renders the scene inside one SpriteBatch Begin and End, with
 * the pause label drawn on top during game scenes. Subclasses supply the constants, the context
 * and the scene switches, which go through startScene.
 */
using System;
using System.IO;
using JTCore;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace JTAppBase
{
	public abstract class AppCoreBase : Game
	{
		/// <summary>
		/// The pause button is a square of this size, and a press counts as hitting it when it
		/// lands within half of this (24 px) of the button centre on both axes.
		/// </summary>
		private const int PAUSE_BUTTON_SIZE = 48;

		public abstract string appVersionString { get; }
		public abstract string appCopyrightString { get; }
		public abstract int appGameId { get; }
		public abstract string appWebSecretKey { get; }
		public abstract string appDescName { get; }
		public abstract int colorBackground { get; }
		public abstract string appWebUrl { get; }
		public abstract int imagesNum { get; }
		public abstract int soundsNum { get; }
		public abstract int canvasLayout { get; }
		public abstract int canvasWidth { get; }
		public abstract int canvasHeight { get; }
		public abstract int acceleromterType { get; }

		private JTAppContext appContext_;
		private JTScene currentScene_;
		private Texture2D[] images_;
		private SoundEffect[] sounds_;
		private JTTextLabel pauseLabel_;
		private double tickMillis_;
		private bool touchWasDown_;
		private bool backWasDown_;

		/// <summary>
		/// The abstract size and count properties are read here, before any subclass constructor
		/// body has run, so their overrides must not depend on state that body sets.
		/// </summary>
		public AppCoreBase()
		{
			var graphics = new GraphicsDeviceManager(this);
			graphics.PreferredBackBufferWidth = canvasWidth;
			graphics.PreferredBackBufferHeight = canvasHeight;
			IsMouseVisible = true;
			Window.Title = appDescName;
			// Slots are filled by loadImage and loadSound with ids from 0 to the count minus one.
			// Initialize hands these same array objects to the canvas and the sound helper, so a
			// slot filled later is seen there too.
			images_ = new Texture2D[imagesNum];
			sounds_ = new SoundEffect[soundsNum];
		}
		protected abstract JTAppContext newAppContext();

		public JTAppContext appContext { get { return appContext_; } }
		public JTScene currentScene { get { return currentScene_; } }

		public void startScene(JTScene scene)
		{
			currentScene_ = scene;
		}
		public virtual void startTitle()
		{
		}
		public virtual void startGameOver()
		{
		}
		public virtual void startTools()
		{
		}
		public virtual void startPauseScene()
		{
		}
		public virtual bool isGameScene()
		{
			return false;
		}
		public void loadImage(int id, string name)
		{
			// The texture is created on GraphicsDevice, so this works only once the device exists;
			// the file is name plus .png under the Content folder beside the executable.
			images_[id] = Texture2D.FromFile(GraphicsDevice, Path.Combine(AppContext.BaseDirectory, "Content", name + ".png"));
		}
		public void loadSound(int id, string name)
		{
			sounds_[id] = SoundEffect.FromFile(Path.Combine(AppContext.BaseDirectory, "Content", name + ".wav"));
		}
		protected override void Initialize()
		{
			// The context must exist before the canvas, the sound helper and the pause label can
			// be reached through it.
			appContext_ = newAppContext();
			var canvas = appContext_.getCanvas();
			canvas.setUp(new SpriteBatch(GraphicsDevice), images_);
			appContext_.getSoundHelper().setSounds(sounds_);
			TouchPanel.EnableMouseTouchPoint = true;
			pauseLabel_ = appContext_.createTextLabel(canvas);
			// Sets the pause label to opaque white at size 24, centred (align 1) in a box the size
			// of the button.
			pauseLabel_.setTextStyle(unchecked((int)0xffffffff), 24, 1, PAUSE_BUTTON_SIZE, PAUSE_BUTTON_SIZE);
			pauseLabel_.setShadowStyle(unchecked((int)0xff000000), 2, 2);
			pauseLabel_.setText(new JTString("II"));
			// base.Initialize runs before startTitle, and startTitle must set a scene, because
			// Update and Draw use currentScene_ without a null check.
			base.Initialize();
			startTitle();
		}
		protected override void Update(GameTime gameTime)
		{
			// Scenes read this one touch-info object in their tick, so it is updated before any
			// scene ticks in this frame.
			var ti = appContext_.getCanvas().getTouchInfo();
			var touches = TouchPanel.GetState();
			if (touches.Count == 0)
			{
				// DesktopGL hands no mouse events to TouchPanel: a held mouse button is the finger there
				var mouse = Mouse.GetState();
				ti.update(mouse.LeftButton == ButtonState.Pressed, mouse.X, mouse.Y);
			}
			else
			{
				// Only the first touch is followed; the Pressed and Moved states count as down and
				// Released counts as up, with the position still recorded.
				ti.update(touches[0].State != TouchLocationState.Released, touches[0].Position.X, touches[0].Position.Y);
			}
			bool back = GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Escape);
			// Acts only on the frame the key goes down, so a key held for ten frames does one
			// thing. A game scene pauses, the title exits the app, and any other scene returns to
			// the title.
			if (back && !backWasDown_)
			{
				if (isGameScene())
				{
					startPauseScene();
				}
				else if (currentScene_ is TitleSceneBase)
				{
					Exit();
				}
				else
				{
					startTitle();
				}
			}
			else if (isGameScene() && ti.isDown() && !touchWasDown_
				&& Math.Abs(ti.getX() - appContext_.getPauseMenuButtonX()) < PAUSE_BUTTON_SIZE / 2
				&& Math.Abs(ti.getY() - appContext_.getPauseMenuButtonY()) < PAUSE_BUTTON_SIZE / 2)
			{
				// Reached only for a press that begins this frame near the button centre. For
				// example, centre (456, 24) and a press at (470, 40) give offsets of 14 and 16,
				// both under 24.
				startPauseScene();
			}
			// The previous states are saved after all handling, so the next frame can tell a new
			// press from a held one.
			backWasDown_ = back;
			touchWasDown_ = ti.isDown();
			// Fixed-step accumulator: with the default 1000/60 ms interval, a 40 ms frame runs two
			// ticks and carries 6.67 ms over. The interval must be positive or the loop never
			// ends, and a tick that changes scene makes the next pass use the new scene's
			// interval.
			tickMillis_ += gameTime.ElapsedGameTime.TotalMilliseconds;
			while (tickMillis_ >= currentScene_.getTickIntervalMillisFloat())
			{
				tickMillis_ -= currentScene_.getTickIntervalMillisFloat();
				currentScene_.tick();
			}
			base.Update(gameTime);
		}
		protected override void Draw(GameTime gameTime)
		{
			// colorBackground is an ARGB int, converted by JTCanvas.toColor.
			GraphicsDevice.Clear(JTCanvas.toColor(colorBackground));
			var spriteBatch = appContext_.getCanvas().getSpriteBatch();
			spriteBatch.Begin();
			currentScene_.render();
			// Drawn after the scene so it sits on top, centred on the stored pause-button
			// position.
			if (isGameScene())
			{
				pauseLabel_.draw(appContext_.getPauseMenuButtonX(), appContext_.getPauseMenuButtonY(), 0.5f, 0.5f);
			}
			spriteBatch.End();
			base.Draw(gameTime);
		}
	}
}
