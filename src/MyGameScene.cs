/*
 * The batting game itself. Each 10 ms tick reads the touch and, on a fresh press, starts a plain
 * swing (lower left) or a jump swing (upper left). It then counts down tnxt to launch pooled Tama
 * balls and ticks all balls. Each Tama judges its own hit against getJs when it arrives and
 * reports score or outs back through public fields and methods. pha sequences the game: plain
 * balls only, then a wait with the jump-swing hint, one forced high ball, then a random mix. After
 * three outs, the next tnxt expiry switches to ST_GAMEOVER.
 */
using JTAppBase;
using JTCore;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace JTApp
{
	public class MyGameScene : GameSceneBase
	{
		/// <summary>
		/// Milliseconds per tick, returned by getTickIntervalMillisFloat.
		/// </summary>
		public const int TICK_INTERVAL = 10;

		public const bool USE_MOUSE = false;

		/// <summary>
		/// Game-time unit: rconv_t divides by it, so t units become about 10t ticks, and conv_t
		/// multiplies.
		/// </summary>
		public const float DT = 0.1f;

		/// <summary>
		/// Touches below this y, in canvas pixels, give a plain swing; touches above it give a jump
		/// swing.
		/// </summary>
		private const int CONTROL_Y_THRETHOLD = 140;

		/// <summary>
		/// Size of the ball pool, so at most four balls are in play at once.
		/// </summary>
		public const int TAMAS_NUM = 4;

		/// <summary>
		/// Swing timing values 1..JS_MAX count as contact; JS_MAX2 scales the 50-tick swing so
		/// later ticks go past JS_MAX and count as nothing.
		/// </summary>
		public const int JS_MAX = 9;
		public const int JS_MAX2 = 13;

		/// <summary>
		/// Swing length in ticks, the jump rise before the swing, and the number of swing frames
		/// after the idle frame.
		/// </summary>
		public const int SENSYU_ANIM_T = 50;
		public const int SENSYU_JUMP_HT = 30;
        public const int SENSYU_ANIM_MAX = 5;

		private int miss_;
	    protected JTTextLabel missLabel_;
		protected JTTextLabel helpLabel_;
			
		/// <summary>
		/// Ball pool; TaskBase.getIdleTask reuses disabled entries.
		/// </summary>
		public JTArrayList<TaskBase> tamas = new JTArrayList<TaskBase>();

		/// <summary>
		/// scnt is ticks since start or since the switch to pha 1, and feeds ball flight time and
		/// spacing. tnxt is ticks until the next spawn or phase step. pha is 0 for plain balls, 1
		/// while waiting, 2 when the next ball is forced high, and 3 for the mix.
		/// </summary>
		public int scnt;
		public int tnxt;
		public int pha;

		/// <summary>
		/// 0 hides the hint; 1 or 2 picks its text and position.
		/// </summary>
		protected int helpLabelType_;
		protected int helpLabelStartedAt_;

		protected bool missLabelUpdated_ = true;

		/// <summary>
		/// 0 idle, 1 plain swing, 2 jump swing; Tama compares it with its own m.
		/// </summary>
		public int jm;

		/// <summary>
		/// Touch bits of the previous tick, used to detect new presses.
		/// </summary>
		public int prevKeys_;

		/// <summary>
		/// Ticks since the current swing began.
		/// </summary>
		public int jmc;
		
        public MyGameScene(JTAppContext ctx)
        : base(ctx)
		{
            // The labels must exist before initScene, which calls showHelp and changeState.
            initScoreLabel(24, unchecked((int)0xffffffff), unchecked((int)0xff000000), 2);
			initMissLabel(24, unchecked((int)0xffffffff), unchecked((int)0xff000000), 2);
			initHelpLabel(24, unchecked((int)0xffffff00), unchecked((int)0xff000000), 2);
			initMessageLabel(24, unchecked((int)0xffffff00), unchecked((int)0xff000000), 2);
			// 1500 ms at 10 ms per tick gives 150 ticks from ST_GAMEOVER to gameOver.
			initGameOverLabel(1500);
			initScene();
		}
		public override void tick()
		{
			tickStateHolder();
		}
		public override void render()
		{
			// Background, player and balls are drawn first, overlays after.
			renderGameBody();
			int margin = 12;
			renderScoreLabel(margin, margin);
			// x is 480 - 12 - 48 = 420.
			renderMissLabel(getCanvasWidth() - margin - 48, margin);
			renderHelp();
			renderMessageLabel(getCanvasHeight() / 2f);
			renderGameOverLabel(200);
		}
		public override float getTickIntervalMillisFloat()
		{
			return TICK_INTERVAL;
		}
		public virtual void setMiss(int miss)
		{
			miss_ = miss;
			missLabelUpdated_ = true;
		}
		public virtual int getMiss()
		{
			return miss_;
		}
	    protected void initMissLabel(int fontSize, int color, int shadowColor, int shadowOffset)
	    {
	        missLabel_ = appContext_.createTextLabel(getCanvas());
	        missLabel_.setTextStyle(color, fontSize, 2, 256, 32);
	        if (shadowOffset != 0)
	        {
	            missLabel_.setShadowStyle(shadowColor, shadowOffset, shadowOffset);
	        }
	    }
	    protected void renderMissLabel(int x, int y)
	    {
	        if (missLabelUpdated_)
	        {
	            var buf = missLabel_.getStringBuilder(true);
	            buf.append("OUT: ");
                JTAppUtil.append(buf, miss_);
	            missLabel_.setText(buf);
	            missLabelUpdated_ = false;
	        }
	        missLabel_.draw(x, y, 1, 0);
	    }
		protected void initHelpLabel(int fontSize, int color, int shadowColor, int shadowOffset)
		{
			helpLabel_ = appContext_.createTextLabel(getCanvas());
			helpLabel_.setTextStyle(color, fontSize, 0, 400, 32);
			if (shadowOffset != 0)
			{
				helpLabel_.setShadowStyle(shadowColor, shadowOffset, shadowOffset);
			}
		}
		protected void showHelp(int type)
		{
			// Records the start tick; any other type keeps the bare text.
			helpLabelStartedAt_ = getSceneCount();
			helpLabelType_ = type;
			JTString t = new JTString("Tap here");
			switch (helpLabelType_)
			{
			case 1:
				t = new JTStringBuilder().append(t).append(" for swing").jtToString();
				break;
			case 2:
				t = new JTStringBuilder().append(t).append(" for JUMP SWING").jtToString();
				break;
			}
			helpLabel_.setText(t);
		}
		protected void renderHelp()
		{
			if (helpLabelType_ == 0)
			{
				return;
			}
			var canvas = getCanvas();
			// Ticks since the hint was shown.
			int t = getSceneCount() - helpLabelStartedAt_;
			float y = 0;
			switch (helpLabelType_)
			{
			case 1:
				y = 160;
				break;
			case 2:
				y = 20;
				break;
			}
			// The box blinks: it is drawn for 50 ticks, then hidden for the next 50, while t/50 is
			// even.
			if (((t / SENSYU_ANIM_T) & 1) == 0)
			{
				canvas.drawImage(MyResource.IMAGE_HELP_BOX, 10, y, 0, 0);
			}
			helpLabel_.draw(160, y+70, 0, 0.5f);
			// Hides itself after 320 ticks.
			if (t > 320)
			{
				helpLabelType_ = 0;
			}
		}
		protected override void initScene()
		{
			base.initScene();
		    var ctx = getAppContext();
            ctx.setPauseMenuButtonPos(-27, 25);
			scnt = 0;
			miss_ = 0;
			// The first ball comes after about 200 ticks.
			tnxt = rconv_t(20);
			pha = 0;
			for (int i = 0; i < TAMAS_NUM; i++)
			{
				tamas.add(new Tama(this));
			}
			showHelp(1);
			changeState(ST_GAMEMAIN);
		}
		/// <summary>
		/// rconv_t(20) is about 200 ticks.
		/// </summary>
		public static int rconv_t(int t)
		{
			return (int)(t / DT);
		}
		public static int conv_t(int t)
		{
			return (int)(t * DT);
		}
		/// <summary>
		/// Game coordinates span 240 units on each axis: x=50 maps to 100 px and y=230 to about
		/// 306.7 px.
		/// </summary>
		public static float conv_x(float x)
		{
            return x * CANVAS_WIDTH / 240;
		}
		public static float conv_y(float y)
		{
            return y * CANVAS_HEIGHT / 240;
		}
		protected override void tickGameMain()
		{
			scnt++;
			int keys = 0;
			// Only touches in the left half count; no touch gives keys 0.
			var ti = getCanvas().getTouchInfo();
			if (ti != null && ti.isDown())
			{
				var xf = ti.getX();
				var yf = ti.getY();
                if (xf>0 && xf < getCanvasWidth()/2) {
    				if (yf > CONTROL_Y_THRETHOLD )
					{
						keys |= 0x1;
					}
				    else
				    {
						keys |= 0x2;
				    }
                }
			}
			// Keeps bits set now but not last tick, so holding a finger does not repeat swings; a
			// new swing starts only when idle.
			int edgeKeys = keys & ~prevKeys_;
		    if ((edgeKeys & 0x1) != 0)
		    {
		        if (jm == 0)
		        {
		            jm = 1;
		            jmc = 0;
		            getSoundHelper().playSE(MyResource.SOUND_SYU);
		        }
		    }
            if ((edgeKeys & 0x2) != 0)
            {
                if (jm == 0)
                {
                    jm = 2;
                    jmc = 0;
                    getSoundHelper().playSE(MyResource.SOUND_JUMP);
                }
            }
			// A plain swing ends after 50 ticks; a jump swing plays the swing sound again at tick
			// 30 and ends at 80.
			if (jm != 0)
			{
				jmc++;
				if (jm == 2 && jmc == SENSYU_JUMP_HT)
				{
					getSoundHelper().playSE(MyResource.SOUND_SYU);
				}
                if ((jm == 1 && jmc == SENSYU_ANIM_T) || (jm == 2 && jmc == (SENSYU_JUMP_HT + SENSYU_ANIM_T)))
				{
					jm = 0;
				}
			}
			prevKeys_ = keys;
			// When tnxt runs out, the game ends after three outs; otherwise the phase advances or
			// a ball is launched. If no ball is idle, tnxt stays at or below 0 and the launch is
			// retried next tick.
			tnxt--;
			if (tnxt <= 0)
			{
				if (miss_ >= 3)
				{
					getSoundHelper().playSE(MyResource.SOUND_FALL);
					changeState(ST_GAMEOVER);
					return;
				}
				if (pha == 1)
				{
					tnxt = rconv_t(24);
					showHelp(2);
					pha = 2;
				}
				else
				{
					Tama t = (Tama)TaskBase.getIdleTask(tamas);
					if (t != null)
					{
						t.init();
						// After about 4500 ticks of plain balls, waits for this ball's flight plus
						// about 100 ticks, then restarts scnt and enters pha 1.
						if (pha == 0 && scnt >= rconv_t(450))
						{
							tnxt = t.t + rconv_t(10);
							scnt = 0;
							pha = 1;
						}
						else
						{
                            // The gap is a base of about 50 ticks, plus zenkin of scnt, plus a
                            // random extra.
                            tnxt = rconv_t(5) + GameLogicUtil.zenkin(rconv_t(25), rconv_t(1300), scnt) + GameLogicUtil.random(rconv_t(10));
						}
					}
				}
			}
			// Balls tick after jm and jmc update, so a ball arriving this tick judges the swing at
			// its current jmc.
			TaskBase.tickAll(tamas);
		}

        private void renderGameBody()
        {
            clearCanvas(unchecked((int)0xff000080));
			var canvas = getCanvas();
            canvas.drawImage(MyResource.IMAGE_BG, 0, 0, 0, 0);
			float x = 50, y = 230;
			float hy = 110;
			// Jump height follows a parabola over the 80 ticks: r runs from -1 to 1 and the lift
			// is 110*(1-r²), peaking at jmc 40. At jmc 20, r = -0.5 and the lift is 82.5 units.
			if (jm == 2)
			{
				var r = jmc / (float)(SENSYU_JUMP_HT + SENSYU_ANIM_T);	// 0 to 1
				r = 2*r - 1;
				y -= hy * (1 - r*r);
			}
			// Adding a frame index of 0..5 to IMAGE_SENSYU relies on image ids 1..6 being
			// consecutive.
			canvas.drawImage(MyResource.IMAGE_SENSYU + getJAnimI(), conv_x(x), conv_y(y), 0.5f, 1);
			TaskBase.renderAll(tamas);
        }

	    /// <summary>
	    /// For a plain swing, s = 13*jmc/50 + 1 in integer math, so jmc 0..34 gives 1..9 and later
	    /// ticks exceed JS_MAX and return 0. s = 5, the best contact, falls on jmc 16..19 (13*17/50
	    /// = 4). Jump swings count jmc from tick 30; the value is 0 during the rise or when idle.
	    /// </summary>
	    public virtual int getJs()
	    {
	        int s = 0;
	        switch (jm)
	        {
		        case 1:
		        	s = JS_MAX2 * jmc / SENSYU_ANIM_T + 1;
		            break;
				case 2:
					if (jmc >= SENSYU_JUMP_HT)
					{
						s = JS_MAX2 * (jmc - SENSYU_JUMP_HT) / SENSYU_ANIM_T + 1;
					}
					break;
				default:
		            return 0;
	        }
	        if (0 <= s && s <= JS_MAX)
	        {
	            return s;
	        }
		    return 0;
	    }
	    /// <summary>
	    /// The frame is 5*jmc/50 + 1, giving 1..5 over the 50 swing ticks (jmc 49 gives 5); it is 0
	    /// when idle or during the jump rise.
	    /// </summary>
	    public virtual int getJAnimI()
	    {
	        int s = 0;
	        switch (jm)
	        {
		        case 1:
		        	s = SENSYU_ANIM_MAX * jmc / SENSYU_ANIM_T + 1;
		            break;
				case 2:
					if (jmc >= SENSYU_JUMP_HT)
					{
		            	s = SENSYU_ANIM_MAX * (jmc - SENSYU_JUMP_HT) / SENSYU_ANIM_T + 1;
					}
					break;
				default:
		            return 0;
	        }
	        if (0 <= s && s <= SENSYU_ANIM_MAX)
	        {
	            return s;
	        }
		    return 0;
	    }
	}
}
