/*
 * Request tagged BattleAction/showUseDeckStage whose only payload is the integer deckId.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowUseDeckStageDto : RequestTemplate
	{
		public ShowUseDeckStageDto()
		{
			base.className = "BattleAction";
			base.methodName = "showUseDeckStage";
		}
		public int deckId;
	}
}
