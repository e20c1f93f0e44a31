/*
 * Serializable day number paired with the BonusDto list for that day.
 */
using System;
using System.Collections.Generic;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class LoginBonusViewDto
	{
		public int day;
		public List<BonusDto> listBonusDto;
	}
}
