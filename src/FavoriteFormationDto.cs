/*
 * Serializable formation made of a leader UserCardDto and a list of UserCardDto entries.
 */
using System;
using System.Collections.Generic;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class FavoriteFormationDto
	{
		public UserCardDto leaderCard;
		public List<UserCardDto> listUserCardDto;
	}
}
