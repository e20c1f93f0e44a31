/*
 * Request tagged QuestAction/registQuestInvite, carrying an integer questId together with a list
 * of friend code strings.
 */
using System;
using System.Collections.Generic;

namespace Galmeza
{
	[Serializable]
	public class RegistQuestInviteDto : RequestTemplate
	{
		public RegistQuestInviteDto()
		{
			base.className = "QuestAction";
			base.methodName = "registQuestInvite";
		}
		public int questId;
		public List<string> friendCodes;
	}
}
