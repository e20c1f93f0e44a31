/*
 * Request tagged QuestAction/selectQuestBoss whose only payload is the integer bossId.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class SelectQuestBossDto : RequestTemplate
	{
		public SelectQuestBossDto()
		{
			base.className = "QuestAction";
			base.methodName = "selectQuestBoss";
		}
		public int bossId;
	}
}
