/*
 * Title scene with no behaviour beyond its base; MyAppCore.startTitle creates it.
 */
using JTCore;
using JTAppBase;
using Microsoft.Xna.Framework.Input;

namespace JTApp
{
	class MyTitleScene : TitleSceneBase
	{
		public MyTitleScene(MyAppContext myAppContext) : base(myAppContext)
		{
		}
	}
}
