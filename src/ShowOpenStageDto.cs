/*
 * Request tagged BattleAction/showOpenStage whose only payload is a single integer eventId.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowOpenStageDto : RequestTemplate
	{
		public ShowOpenStageDto()
		{
			base.className = "BattleAction";
			base.methodName = "showOpenStage";
		}
		public int eventId;
	}
}
