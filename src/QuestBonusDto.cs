/*
 * Serializable quest bonus with a name, a description, a BonusDto list, and the userQuantity and
 * needQuantity counts.
 */
using System;
using System.Collections.Generic;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class QuestBonusDto
	{
		public string name;
		public string description;
		public List<BonusDto> listBonusDto;
		public int userQuantity;
		public int needQuantity;
	}
}
