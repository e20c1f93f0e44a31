/*
 * Request tagged BattleAction/registBattleStart, carrying stage and deck ids plus an integer
 * retryFlag.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistBattleStartDto : RequestTemplate
	{
		public RegistBattleStartDto()
		{
			base.className = "BattleAction";
			base.methodName = "registBattleStart";
		}
		public int stageId;
		public int deckId;
		public int retryFlag;
	}
}
