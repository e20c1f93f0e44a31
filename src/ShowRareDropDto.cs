/*
 * Request tagged BattleAction/showRareDrop whose only payload is a single integer eventId.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowRareDropDto : RequestTemplate
	{
		public ShowRareDropDto()
		{
			base.className = "BattleAction";
			base.methodName = "showRareDrop";
		}
		public int eventId;
	}
}
