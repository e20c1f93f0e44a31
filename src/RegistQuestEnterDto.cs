/*
 * Request tagged QuestAction/registQuestEnter, carrying a long questPk of the same type QuestDto
 * uses.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistQuestEnterDto : RequestTemplate
	{
		public RegistQuestEnterDto()
		{
			base.className = "QuestAction";
			base.methodName = "registQuestEnter";
		}
		public long questPk;
	}
}
