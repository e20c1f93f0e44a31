using System;
using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// The result of a battle: its bonuses and the deck after a level-up (null without one).
	/// </summary>
	[Serializable]
	public class BattleClearDto
	{
		public List<BonusDto> listBossBonusDto;
		public List<BonusDto> listDropBonusDto;
		public List<BonusDto> listStageClearBonusDto;
		public UserDeckDto levelUpUserDeckDto;
	}
}
