/*
 * Request tagged QuestAction/registQuestStart whose only payload is an integer acceptFlag.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistQuestStartDto : RequestTemplate
	{
		public RegistQuestStartDto()
		{
			base.className = "QuestAction";
			base.methodName = "registQuestStart";
		}
		public int acceptFlag;
	}
}
