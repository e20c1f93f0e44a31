/*
 * Serializable level number paired with its list of BonusDto entries.
 */
using System;
using System.Collections.Generic;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class LvUpBonusDto
	{
		public int level;
		public List<BonusDto> listBonusDto;
	}
}
