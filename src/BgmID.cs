namespace Galmeza
{
	/// <summary>
	/// The BGM of each screen; the label is its cue.
	/// </summary>
	public enum BgmID
	{
		[Label("bgm_home")]
		Home,
	}
}
