/*
 * Draws four centred title labels. Each completed tap near the tools label opens the tools screen,
 * and any other tap plays entry 0 of the level manager's list.
 */
using System;
using JTCore;

namespace JTAppBase
{
	// the app's name, "Tap to start" and a "Tools" button; a tap elsewhere plays the first level
	public class TitleSceneBase : JTScene
	{
		/// <summary>
		/// Centre of the tools label; the tap box around it is 100 by 50 px (±50, ±25).
		/// </summary>
		private const int TOOLS_BUTTON_X = 420;
		private const int TOOLS_BUTTON_Y = 250;

		private JTTextLabel nameLabel_;
		private JTTextLabel startLabel_;
		private JTTextLabel toolsLabel_;
		private JTTextLabel versionLabel_;

		public TitleSceneBase(JTAppContext ctx)
			: base(ctx)
		{
			var core = ctx.appCore;
			nameLabel_ = newLabel(core.appDescName, 40);
			startLabel_ = newLabel("Tap to start", 24);
			toolsLabel_ = newLabel("[ Tools ]", 20);
			versionLabel_ = newLabel("Version " + core.appVersionString + "  " + core.appCopyrightString, 14);
		}
		public override void tick()
		{
			if (!isTapped())
			{
				return;
			}
			// isTapped is true on the tick the touch lifts, so this is the position where it was
			// released.
			var ti = appContext_.getCanvas().getTouchInfo();
			// For example, a tap at (200, 120) is 220 px off in x and plays the level, while a tap
			// at (420, 250) opens the tools screen.
			if (Math.Abs(ti.getX() - TOOLS_BUTTON_X) < 50 && Math.Abs(ti.getY() - TOOLS_BUTTON_Y) < 25)
			{
				appContext_.appCore.startTools();
			}
			else
			{
				// 0 is a list index, not a level id; playLevel looks the id up.
				appContext_.getLevelManager().playLevel(0);
			}
		}
		public override void render()
		{
			nameLabel_.draw(getCanvasWidth() / 2, 90, 0.5f, 0.5f);
			startLabel_.draw(getCanvasWidth() / 2, 170, 0.5f, 0.5f);
			toolsLabel_.draw(TOOLS_BUTTON_X, TOOLS_BUTTON_Y, 0.5f, 0.5f);
			versionLabel_.draw(getCanvasWidth() / 2, getCanvasHeight() - 20, 0.5f, 0.5f);
		}
	}
}
