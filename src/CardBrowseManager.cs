namespace Galmeza
{
	public class CardBrowseManager
	{
		/// <summary>
		/// What the card list chooses cards for: a deck, or the favourites shown to others.
		/// </summary>
		public enum Mode
		{
			Deck,
			Favorite,
		}
	}
}
