/*
 * Request with no fields; its constructor only sets the inherited names QuestAction and
 * receiveQuestBonus.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ReceiveQuestBonusDto : RequestTemplate
	{
		public ReceiveQuestBonusDto()
		{
			base.className = "QuestAction";
			base.methodName = "receiveQuestBonus";
		}
	}
}
