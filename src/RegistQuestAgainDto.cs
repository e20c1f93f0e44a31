/*
 * Request with no fields; it only sets the inherited names QuestAction and registQuestAgain.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistQuestAgainDto : RequestTemplate
	{
		public RegistQuestAgainDto()
		{
			base.className = "QuestAction";
			base.methodName = "registQuestAgain";
		}
	}
}
