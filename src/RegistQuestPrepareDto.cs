/*
 * Request tagged QuestAction/registQuestPrepare that carries the chosen bossId and deckId.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistQuestPrepareDto : RequestTemplate
	{
		public RegistQuestPrepareDto()
		{
			base.className = "QuestAction";
			base.methodName = "registQuestPrepare";
		}
		public int bossId;
		public int deckId;
	}
}
