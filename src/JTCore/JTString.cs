/*
 * Wraps a string; ToString returns it and length gives its character count.
 */
namespace JTCore
{
	public class JTString
	{
		private string s_;

		public JTString(string s)
		{
			s_ = s;
		}
		public int length()
		{
			return s_.Length;
		}
		public override string ToString()
		{
			return s_;
		}
	}
}
