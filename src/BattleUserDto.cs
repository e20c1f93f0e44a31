using System;
using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// The user's cards, legendia and decks as the server holds them.
	/// </summary>
	[Serializable]
	public class BattleUserDto
	{
		public List<UserCardDto> listUserCardDto;
		public List<UserLgdDto> listUserLgdDto;
		public List<UserDeckDto> listUserDeckDto;
	}
}
