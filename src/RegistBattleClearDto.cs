/*
 * Request tagged BattleAction/registBattleClear, carrying the stage id, a battle flag, a battle
 * record string and a continue count.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistBattleClearDto : RequestTemplate
	{
		public RegistBattleClearDto()
		{
			base.className = "BattleAction";
			base.methodName = "registBattleClear";
		}
		public int stageId;
		public int battleFlag;
		public string battleRecord;
		public int continueQuantity;
	}
}
