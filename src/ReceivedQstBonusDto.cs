/*
 * Serializable per-player bonus result. It holds identity fields (friend id, name, rank, index,
 * cid, level) and four separate BonusDto lists for clear, damage, all-damage and special bonuses.
 */
using System;
using System.Collections.Generic;

namespace Galmeza
{
	[Serializable]
	public class ReceivedQstBonusDto
	{
		public string friendId;
		public string name;
		public int rank;
		public int index;
		public long cid;
		public int level;
		public List<BonusDto> listClearBonusDto;
		public List<BonusDto> listDamageBonusDto;
		public List<BonusDto> listAllDamageBonusDto;
		public List<BonusDto> listSpecialBonusDto;
	}
}
