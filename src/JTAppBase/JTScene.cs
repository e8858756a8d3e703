using JTCore;

namespace JTAppBase
{
	public abstract class JTScene
	{
		protected JTAppContext appContext_;

		private bool touchWasDown_ = true;
		private bool touchBegan_;

		public JTScene(JTAppContext ctx)
		{
			appContext_ = ctx;
		}
		public JTAppContext getAppContext()
		{
			return appContext_;
		}
		public virtual void tick()
		{
		}
		public virtual void render()
		{
		}
		public virtual float getTickIntervalMillisFloat()
		{
			return 1000f / 60;
		}
		public virtual int getCanvasWidth()
		{
			return appContext_.appCore.canvasWidth;
		}
		public virtual int getCanvasHeight()
		{
			return appContext_.appCore.canvasHeight;
		}
		// true once a touch that began in this scene is lifted; the touch info then holds where
		protected bool isTapped()
		{
			var ti = appContext_.getCanvas().getTouchInfo();
			bool tapped = touchBegan_ && !ti.isDown();
			touchBegan_ = ti.isDown() && (touchBegan_ || !touchWasDown_);
			touchWasDown_ = ti.isDown();
			return tapped;
		}
		// a white, shadowed line of text centred on the point it is drawn at
		protected JTTextLabel newLabel(string text, int fontSize)
		{
			var label = appContext_.createTextLabel(appContext_.getCanvas());
			label.setTextStyle(unchecked((int)0xffffffff), fontSize, 1, getCanvasWidth(), fontSize * 2);
			label.setShadowStyle(unchecked((int)0xff000000), 2, 2);
			label.setText(new JTString(text));
			return label;
		}
	}
}
