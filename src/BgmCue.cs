namespace Galmeza
{
	/// <summary>
	/// The BGM cues by name; the label is the cue.
	/// </summary>
	public enum BgmCue
	{
		[Label("bgm_home")]
		bgm_home,
	}
}
