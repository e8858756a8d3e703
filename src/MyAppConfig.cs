/*
 * Compile-time app settings read by MyAppCore's property overrides.
 */
using JTAppBase;
using JTCore;

namespace JTApp
{
	public class MyAppConfig
	{
		public const string appVersionString = "1.0";

		public const string appCopyrightString = "Copyright (c) Torrilia";

		public const int appGameId = 0;

		public const string appWebSecretKey = "YOUR_WEB_SECRET_KEY";

		public const string appDescName = "PapiBatting";

		/// <summary>
		/// Stored unsigned; MyAppCore casts it to int unchecked, which keeps the bit pattern.
		/// </summary>
		public const uint colorBackground = 0xff1a77ba;
		
		public MyAppConfig()
		{
		}
	}
}
