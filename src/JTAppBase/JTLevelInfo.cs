/*
 * Holds one level's id, fixed at construction and read through getLevelId.
 */
namespace JTAppBase
{
	public class JTLevelInfo
	{
		private int levelId_;

		public JTLevelInfo(int levelId)
		{
			levelId_ = levelId;
		}
		public int getLevelId()
		{
			return levelId_;
		}
	}
}
