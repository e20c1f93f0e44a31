/*
 * Serializable record for one quest ranking entry: friend id, name, rank, points, flags, cid and
 * level.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class QuestRankingDto
	{
		public string friendId;
		public int rank;
		public string name;
		public int point;
		public int prepareFlag;
		public int bossId;
		public int index;
		public long cid;
		public int level;
	}
}
