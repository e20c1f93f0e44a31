/*
 * Request tagged BattleAction/showOpenStageId. It has the same eventId payload as showOpenStage
 * but a different method name.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowOpenStageIdDto : RequestTemplate
	{
		public ShowOpenStageIdDto()
		{
			base.className = "BattleAction";
			base.methodName = "showOpenStageId";
		}
		public int eventId;
	}
}
