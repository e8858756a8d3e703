/*
 * Wraps StringBuilder with append overloads that return the builder for chaining, for strings,
 * JTStrings and ints; jtToString copies the current text out as a new JTString.
 */
using System.Text;

namespace JTCore
{
	public class JTStringBuilder
	{
		private StringBuilder sb_ = new StringBuilder();

		public JTStringBuilder append(string s)
		{
			sb_.Append(s);
			return this;
		}
		public JTStringBuilder append(JTString s)
		{
			return append(s.ToString());
		}
		public JTStringBuilder append(int n)
		{
			sb_.Append(n);
			return this;
		}
		public JTString jtToString()
		{
			return new JTString(sb_.ToString());
		}
	}
}
