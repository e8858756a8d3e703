/*
 * Appends an integer to a JTStringBuilder through its int overload.
 */
using JTCore;

namespace JTAppBase
{
	public class JTAppUtil
	{
		public static void append(JTStringBuilder buf, int n)
		{
			buf.append(n);
		}
	}
}
