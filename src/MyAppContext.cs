/*
 * Concrete app context types that add nothing to JTAppContext; MyAppCore.newAppContext
 * instantiates the derived one.
 */
using Microsoft.Xna.Framework.Input;
using JTAppBase;
using JTCore;

namespace JTApp
{
	public class MyAppContext : JTAppContext
	{
		public MyAppContext()
			: base()
		{
		}
	}
	public class MyAppContext_WinPhone : MyAppContext
	{
		public MyAppContext_WinPhone()
		{
		}
	}
}
