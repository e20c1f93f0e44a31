using System;
using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// The user's cards, legendia and decks.
	/// </summary>
	[Serializable]
	public class DeckForm
	{
		public List<UserCardDto> listUserCardDto;
		public List<UserLgdDto> listUserLegendiaDto;
		public List<UserDeckDto> listUserDeckDto;
	}
}
