/*
 * Base for pooled objects. An enable flag marks a task as active: init sets it and dispose clears
 * it. The static helpers tick or render only enabled entries and hand out the first disabled one
 * for reuse, so objects are allocated once and recycled.
 */
using JTCore;

namespace JTApp
{
	public abstract class TaskBase : JTObject
	{
		private bool enable_;

		public virtual void tick()
		{
		}
		public virtual void render()
		{
		}
		public virtual void init()
		{
			enable_ = true;
		}
		public virtual void dispose()
		{
            enable_ = false;
		}
		public bool isEnable()
		{
			return enable_;
		}
		public static void tickAll(JTArrayList<TaskBase> list)
		{
			// The size is read once, so entries added during the loop are not visited; disposing a
			// task mid-loop only clears its flag.
			int count = list.size();
			for (int i = 0; i < count; i++ )
			{
				var t = list.get(i);
				if (t.enable_)
				{
					t.tick();
				}
			}
		}
		public static void renderAll(JTArrayList<TaskBase> list)
		{
			int count = list.size();
			for (int i = 0; i < count; i++ )
			{
				var t = list.get(i);
				if (t.enable_)
				{
					t.render();
				}
			}
		}
		/// <summary>
		/// Returns null when every task is enabled, so callers must check.
		/// </summary>
		public static TaskBase getIdleTask(JTArrayList<TaskBase> list)
		{
			int count = list.size();
			for (int i = 0; i < count; i++ )
			{
				var t = list.get(i);
				if (!t.enable_)
				{
					return t;
				}
			}
			return null;
		}
	}
}
