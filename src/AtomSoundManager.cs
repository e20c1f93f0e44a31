using Atom;

namespace Galmeza
{
	/// <summary>
	/// Plays the BGM and the sound effects by cue name through the sound middleware.
	/// </summary>
	public static class AtomSoundManager
	{
		internal static readonly AtomSource bgm = new AtomSource(1);
		internal static readonly AtomSource se = new AtomSource(32);

		/// <summary>
		/// Plays the BGM cue in place of the one playing; no cue stops the BGM.
		/// </summary>
		public static void PlayBgm(string cue)
		{
			bgm.Stop();
			if (!string.IsNullOrEmpty(cue)) {
				bgm.Play(cue);
			}
		}

		/// <summary>
		/// Plays the cue of the sound effect; SeCue.None (no cue) plays nothing.
		/// </summary>
		public static void PlaySe(SeCue cue)
		{
			string name = LabelAttribute.GetLabel(cue);
			if (!string.IsNullOrEmpty(name)) {
				se.Play(name);
			}
		}
	}
}
