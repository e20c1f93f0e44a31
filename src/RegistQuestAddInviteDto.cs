/*
 * Request tagged QuestAction/registQuestAddInvite, carrying a list of friend code strings and no
 * quest id of its own.
 */
using System;
using System.Collections.Generic;

namespace Galmeza
{
	[Serializable]
	public class RegistQuestAddInviteDto : RequestTemplate
	{
		public RegistQuestAddInviteDto()
		{
			base.className = "QuestAction";
			base.methodName = "registQuestAddInvite";
		}
		public List<string> friendCodes;
	}
}
