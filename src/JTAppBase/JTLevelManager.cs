/*
 * Keeps the level list that a subclass fills in setupLevelList. playLevel picks an entry by index,
 * stores it in the shared context, and then has the subclass start that level's id. The list
 * starts empty, so rebuildLevelList must run before playLevel or get throws.
 */
using JTCore;

namespace JTAppBase
{
	public abstract class JTLevelManager
	{
		private JTAppContext appContext_;
		private JTArrayList<JTLevelInfo> levelList_ = new JTArrayList<JTLevelInfo>();

		public JTLevelManager(JTAppContext appContext)
		{
			appContext_ = appContext;
		}
		public JTAppContext getAppContext()
		{
			return appContext_;
		}
		protected abstract void setupLevelList(JTArrayList<JTLevelInfo> outLevelList);

		protected JTLevelInfo newLevelInfo(int levelId)
		{
			return new JTLevelInfo(levelId);
		}
		public void rebuildLevelList()
		{
			// Starts from a fresh list, so calling this again does not duplicate entries.
			levelList_ = new JTArrayList<JTLevelInfo>();
			setupLevelList(levelList_);
		}
		public abstract void startLevel(int levelId);

		// plays the level at index of the list: its scene reads the level info from the context
		public void playLevel(int index)
		{
			var levelInfo = levelList_.get(index);
			// Stored before startLevel so the new scene can read it from the context.
			appContext_.setLevelInfo(levelInfo);
			startLevel(levelInfo.getLevelId());
		}
	}
}
