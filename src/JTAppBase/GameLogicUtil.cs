using System;

namespace JTAppBase
{
	public class GameLogicUtil
	{
		private static Random random_ = new Random();

		// 0 to n-1
		public static int random(int n)
		{
			return random_.Next(n);
		}
		// a when t is 0, falling towards 0 as t grows: a half of a when t is b
		public static int zenkin(int a, int b, int t)
		{
			return a * b / (b + t);
		}
		public static float fzenkin(float a, float b, float t)
		{
			return a * b / (b + t);
		}
	}
}
