/*
 * Serializable result that holds a newDeckFlag boolean, a UserDeckDto, and lists of UserLgdDto and
 * UserCardDto entries.
 */
using System;
using System.Collections.Generic;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class NewDeckDto
	{
		public bool newDeckFlag;
		public UserDeckDto userDeckDto;
		public List<UserLgdDto> listUserLgdDto;
		public List<UserCardDto> listUserCardDto;
	}
}
