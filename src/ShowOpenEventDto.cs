/*
 * Request with no fields; it only sets the inherited names BattleAction and showOpenEvent.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowOpenEventDto : RequestTemplate
	{
		public ShowOpenEventDto()
		{
			base.className = "BattleAction";
			base.methodName = "showOpenEvent";
		}
	}
}
