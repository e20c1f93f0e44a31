/*
 * Request with no fields; it only sets the inherited names QuestAction and registQuestRetire.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistQuestRetireDto : RequestTemplate
	{
		public RegistQuestRetireDto()
		{
			base.className = "QuestAction";
			base.methodName = "registQuestRetire";
		}
	}
}
