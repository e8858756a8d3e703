/*
 * Tools scene with no behaviour beyond its base; MyAppCore.startTools creates it.
 */
using JTAppBase;
using JTCore;

namespace JTApp
{
	public class MyToolsScene : ToolsSceneBase
	{
		public MyToolsScene(MyAppContext myAppContext)
			: base(myAppContext)
		{
		}
	}
}
