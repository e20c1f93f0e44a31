using System.Collections.Generic;

namespace Galmeza
{
	public static class PartyManager
	{
		/// <summary>
		/// The cards the user obtained last, newest first, at most count (the server lists them in
		/// the order they were obtained).
		/// </summary>
		public static List<UserCardDto> GetRecentlyCardList(int count)
		{
			List<UserCardDto> cards = new List<UserCardDto>(DeckManager.GetAllUserCard());
			cards.Reverse();
			return cards.GetRange(0, System.Math.Min(count, cards.Count));
		}
	}
}
