/*
 * Request tagged BattleAction/showEventText whose only payload is a single integer eventId.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowEventTextDto : RequestTemplate
	{
		public ShowEventTextDto()
		{
			base.className = "BattleAction";
			base.methodName = "showEventText";
		}
		public int eventId;
	}
}
