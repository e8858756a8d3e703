/*
 * Registers one level and starts a new MyGameScene for it.
 */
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
            outLevelList.add(newLevelInfo(MyConstant.LEVEL_NORMAL));
        }

		/// <summary>
		/// levelId is not read; every start opens the same game scene.
		/// </summary>
		public override void startLevel(int levelId)
		{
            var ctx = getAppContext();
            ctx.startScene(new MyGameScene(ctx));
        }
	}
}
