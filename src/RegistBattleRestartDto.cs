/*
 * Request tagged BattleAction/registBattleRestart whose only payload is the integer stageId.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistBattleRestartDto : RequestTemplate
	{
		public RegistBattleRestartDto()
		{
			base.className = "BattleAction";
			base.methodName = "registBattleRestart";
		}
		public int stageId;
	}
}
