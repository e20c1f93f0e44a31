namespace Galmeza
{
	/// <summary>
	/// Shows what a deck's level-up after a battle gave.
	/// </summary>
	public class DeckLvUpDialog : BaseDialogUi
	{
		/// <summary>
		/// The current deck's level limits from before the battle, to compare with the result.
		/// </summary>
		public static MDeckLevelUp prevDeck;
	}
}
