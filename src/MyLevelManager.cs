using JTCore;
using JTAppBase;
using Microsoft.Xna.Framework.Input;

namespace JTApp
{
	public class MyLevelManager: JTLevelManager
	{
        public MyLevelManager(JTAppContext appContext)
            : base(appContext) { }

	    protected override void setupLevelList(JTArrayList<JTLevelInfo> outLevelList)
        {
            var l = newLevelInfo(MyConstant.LEVEL_NORMAL);
            outLevelList.add(l);
        }

		public override void startLevel(int levelId)
		{
            var ctx = getAppContext();
            JTScene scene = new MyGameScene(ctx);
            ctx.startScene(scene);
        }
	}
}
