/*
 * Holds one int that can be read and changed through the same object by every holder of it.
 */
namespace JTCore
{
	public class ScIntHolder
	{
		private int value_;

		public ScIntHolder(int value)
		{
			value_ = value;
		}
		public int getValue()
		{
			return value_;
		}
		public void setValue(int value)
		{
			value_ = value;
		}
	}
}
