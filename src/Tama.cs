/*
 * A pooled ball. init picks a kind (m 1 low, met by a plain swing; m 2 high, met by a jump swing)
 * and a flight time from the owner's phase and scnt. tick flies it toward the batter along a
 * parabola, and on the tick its countdown reaches 0 it checks the owner's current swing and timing
 * to award a hit. Hit balls switch to m 3 and fly off under simple gravity; missed balls keep
 * going and add an out when they leave the field. dispose returns the ball to the pool.
 */
using System;
using JTAppBase;
using JTCore;

namespace JTApp
{
	public class Tama : TaskBase
	{
		private MyGameScene owner_;

		/// <summary>
		/// Position in 240-unit game coordinates; velocity is used only after a hit.
		/// </summary>
		public float x;
		public float y;
		public float vx;
		public float vy;
		/// <summary>
		/// tx and ty are the arrival point, m the kind, and t the ticks left until arrival (also
		/// read by MyGameScene to time pha 1). ht is the ticks per unit of f, hw the horizontal
		/// reach per unit of f, and h the arc height.
		/// </summary>
		public int tx;
		public int ty;
		public int m;
		public int t;
		public int ht;
		public int hw;
		public int h;
		
		public Tama(MyGameScene owner)
		{
			owner_ = owner;
		}
		public override void init()
		{
			base.init();
			// pha 2 forces one high ball and moves the owner on to pha 3; otherwise a third of
			// balls are high.
			if (owner_.pha == 0)
			{
				m = 1;
			}
			else if (owner_.pha == 2)
			{
				m = 2;
				owner_.pha = 3;
			}
			else
			{
				m = GameLogicUtil.random(3) == 0 ? 2 : 1;
			}
			tx = 48;
			// Flight time in ticks: about 20 plus zenkin of the owner's scnt.
			t = MyGameScene.rconv_t(2) + GameLogicUtil.zenkin(MyGameScene.rconv_t(20), MyGameScene.rconv_t(1600), owner_.scnt);
			if (m == 1)
			{
				ty = 180;
				// ht of t/2 starts a low ball at f = 2, where the arc is at ty. t/3 starts a high
				// ball at f = 3, which is 3h below ty, so it rises onto its arc.
				ht = t / 2;
				hw = 120 + GameLogicUtil.random(100);
				h = 50 + GameLogicUtil.random(100);
			}
			else
			{
				ty = 70;
				ht = t / 3;
				hw = 80 + GameLogicUtil.random(60);
				h = 20 + GameLogicUtil.random(20);
			}
			// Placeholders; the first tick recomputes x and y from t.
			x = 300;
			y = 0;
			vx = 0;
			vy = 0;
		}
		public override void render()
		{
			base.render();
			var canvas = owner_.getCanvas();
			if (m == 3)
			{
				// Rotated to face along the velocity; -vy is used because canvas y grows downward.
				var angle = (float)(Math.Atan2(-vy, vx) - Math.PI / 2.0);
				canvas.drawRotatedImage(MyResource.IMAGE_PAPI_OUCH, MyGameScene.conv_x(x), MyGameScene.conv_y(y), 0.5f, 0.5f, 0.8f, 0.8f, angle);
			}
			else
			{
				canvas.drawImage(MyResource.IMAGE_PAPI, MyGameScene.conv_x(x), MyGameScene.conv_y(y), 0.5f, 0.5f);
			}
		}
		public override void tick()
		{
			base.tick();
			if (m <= 2)
			{
				// f = t/ht falls to 0 at arrival, where x reaches tx = 48; y uses 1-(f-1)²,
				// peaking h above ty at f = 1 and back at ty at f = 0. E.g. for a low ball at t
				// 150 with ht 100 and hw 150: f = 1.5, x = 273, y = 180 - 0.75h.
				t--;
				var f = (float)t / ht;
				var prevX = x;
				x = tx + hw * f;
				var sh = owner_.getSoundHelper();
				// Plays once, as the ball crosses x = 260 heading left.
				if (prevX > 260f && x <= 260)
				{
					sh.playSE(MyResource.SOUND_PUNYO);
				}
				f = (1f - (f - 1f) * (f - 1f));
				y = ty - h * f;
				// Message duration for a hit; it is computed each tick but used only at t == 0.
				int msgCount = MyGameScene.rconv_t(11 + GameLogicUtil.zenkin(8, 100, owner_.getSceneCount()));
				if (t == 0)
				{
					int js = owner_.getJs();
					// A hit needs the swing kind to match the ball kind and a non-zero timing
					// value; otherwise the ball keeps flying past.
					if (m == owner_.jm && js != 0)
					{
						owner_.getAppContext().logD(new JTStringBuilder().append("js:").append(js).jtToString());
						// js is 1..9, so the error is 0..4 and every case is covered; e.g. js 7
						// gives error 2, a double worth 30 points.
						int timingError = Math.Abs(js - 5);
						switch (timingError)
						{
						case 4:
							owner_.addScore(7);
							owner_.showMessageLabel(new JTString("Foul ball +7 pts."), msgCount);
							vx = 10f;
							vy = -10f;
							sh.playSE(MyResource.SOUND_HIT0);
							break;
						case 3:
							owner_.addScore(10);
							owner_.showMessageLabel(new JTString("Single +10 pts."), msgCount);
							vx = 20f;
							vy = -15f;
							sh.playSE(MyResource.SOUND_HIT0);
							break;
						case 2:
							owner_.addScore(30);
							owner_.showMessageLabel(new JTString("Double +30 pts."), msgCount);
							vx = 30f;
							vy = -20f;
							sh.playSE(MyResource.SOUND_HIT1);
							break;
						case 1:
							owner_.addScore(50);
							owner_.showMessageLabel(new JTString("Triple +50 pts."), msgCount);
							vx = 40f;
							vy = -30f;
							sh.playSE(MyResource.SOUND_HIT1);
							break;
						case 0:
							owner_.addScore(100);
							owner_.showMessageLabel(new JTString("Home run! +100 pts."), msgCount);
							vx = 50f;
							vy = -50f;
							sh.playSE(MyResource.SOUND_HIT0);
							sh.playSE(MyResource.SOUND_HIT2);
							break;
						}
						// m 3 also takes the hit flight branch below on this same tick.
						m = 3;
					}
				}
				else if (x < -10f || y > 260f)
				{
					// Leaving the field counts as an out only after arrival (t < 0). The third out
					// shortens the owner's countdown to about 120 ticks, after which the game
					// ends.
					if (t < 0)
					{
						owner_.setMiss(owner_.getMiss() + 1);
						owner_.showMessageLabel(new JTStringBuilder().append(owner_.getMiss()).append(" OUT!").jtToString(), MyGameScene.rconv_t(16));
						if (owner_.getMiss() >= 3)
						{
							owner_.tnxt = MyGameScene.rconv_t(12);
						}
						sh.playSE(MyResource.SOUND_FALL1_2);
						dispose();
					}
				}
			}
			if (m == 3)
			{
				// Euler step: position moves by velocity*0.08 and vy grows by 0.4 per tick;
				// leaving at the right or bottom frees the ball.
				float dt = 0.08f;
				x += vx * dt;
				y += vy * dt;
				vy += 5 * dt;
				if (x > 250 || y > 260)
				{
					dispose();
				}
			}
		}
	}
}
