/*
 * Serializable quest record with public fields: ids, boss, mode, rank, time and entry limits, host
 * details, energy cost, consumed items and quest bonus lists.
 */
using System;
using System.Collections.Generic;

namespace Galmeza
{
	[Serializable]
	public class QuestDto
	{
		public long questPk;
		public int questId;
		public string name;
		public string description;
		public int bossId;
		public int mode;
		public int rank;
		public int limitMinute;
		public string hostFriendId;
		public string hostName;
		public int limitEnterQuantity;
		public int enterQuantity;
		public int consumeEnergy;
		public List<ItemDto> listConsumeItem;
		public List<QuestBonusDto> listQuestBonusDto;
		public string qbDescription;
		public string url;
	}
}
