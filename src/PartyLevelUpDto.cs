/*
 * Serializable level-up notice: a title, a message, a BonusDto list and a listNextLvUpBonusDto
 * list of LvUpBonusDto entries.
 */
using System;
using System.Collections.Generic;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class PartyLevelUpDto
	{
		public string title;
		public string message;
		public List<BonusDto> listBonusDto;
		public List<LvUpBonusDto> listNextLvUpBonusDto;
	}
}
