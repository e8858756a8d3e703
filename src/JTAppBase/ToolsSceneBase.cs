using JTCore;

namespace JTAppBase
{
	// the app's name, version, copyright and web address; a tap goes back to the title
	public class ToolsSceneBase : JTScene
	{
		private JTTextLabel[] labels_;

		public ToolsSceneBase(JTAppContext ctx)
			: base(ctx)
		{
			var core = ctx.appCore;
			labels_ = new JTTextLabel[] { newLabel(core.appDescName, 32), newLabel("Version " + core.appVersionString, 20), newLabel(core.appCopyrightString, 20), newLabel(core.appWebUrl, 20) };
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
			for (int i = 0; i < labels_.Length; i++)
			{
				labels_[i].draw(getCanvasWidth() / 2, 80 + i * 50, 0.5f, 0.5f);
			}
		}
	}
}
