/*
 * Request with no fields; it only sets the inherited names QuestAction and showInvitedQuest.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowInvitedQuestDto : RequestTemplate
	{
		public ShowInvitedQuestDto()
		{
			base.className = "QuestAction";
			base.methodName = "showInvitedQuest";
		}
	}
}
