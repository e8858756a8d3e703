/*
 * Wraps a List<T> with add, size and get; get throws for an index outside 0 to size minus one.
 */
using System.Collections.Generic;

namespace JTCore
{
	public class JTArrayList<T>
	{
		private List<T> list_ = new List<T>();

		public void add(T o)
		{
			list_.Add(o);
		}
		public int size()
		{
			return list_.Count;
		}
		public T get(int i)
		{
			return list_[i];
		}
	}
}
