/*
 * Request with no fields; it only sets the inherited names BattleAction and showOpenEventRev1.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowOpenEventRev1Dto : RequestTemplate
	{
		public ShowOpenEventRev1Dto()
		{
			base.className = "BattleAction";
			base.methodName = "showOpenEventRev1";
		}
	}
}
