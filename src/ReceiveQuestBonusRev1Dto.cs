/*
 * Request tagged QuestAction/receiveQuestBonusRev1. Unlike the plain bonus request, it also
 * carries a roomKey string.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ReceiveQuestBonusRev1Dto : RequestTemplate
	{
		public ReceiveQuestBonusRev1Dto()
		{
			base.className = "QuestAction";
			base.methodName = "receiveQuestBonusRev1";
		}
		public string roomKey;
	}
}
