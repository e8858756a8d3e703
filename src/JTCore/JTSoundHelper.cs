/*
 * Plays sound effects by index from the array that setSounds receives; an id outside that array,
 * or an unloaded slot, throws.
 */
using Microsoft.Xna.Framework.Audio;

namespace JTCore
{
	public class JTSoundHelper
	{
		private SoundEffect[] sounds_;

		public void setSounds(SoundEffect[] sounds)
		{
			sounds_ = sounds;
		}
		public void playSE(int soundId)
		{
			sounds_[soundId].Play();
		}
	}
}
