using System;
using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// The reply of the deck actions: the user's cards, legendia and decks, a deck just added
	/// (registUserDeck), the favourite formation and the greeting.
	/// </summary>
	[Serializable]
	public class DeckForm
	{
		public List<UserCardDto> listUserCardDto;
		public List<UserLgdDto> listUserLegendiaDto;
		public List<UserDeckDto> listUserDeckDto;
		public NewDeckDto newDeckDto;
		public FavoriteFormationDto favoriteFormationDto;
		public string greeting;
	}
}
