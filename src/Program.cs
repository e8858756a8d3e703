/*
 * Entry point: creates the app's MyAppCore and runs its MonoGame loop until it exits.
 */
namespace JTApp
{
	public static class Program
	{
		public static void Main()
		{
			new MyAppCore().Run();
		}
	}
}
