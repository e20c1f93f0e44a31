/*
 * Request with no fields; it only sets the inherited names QuestAction and showOpenQuest.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowOpenQuestDto : RequestTemplate
	{
		public ShowOpenQuestDto()
		{
			base.className = "QuestAction";
			base.methodName = "showOpenQuest";
		}
	}
}
