/*
 * Request tagged StrengthAction/showLimitBreakItem whose only payload is one long cid.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowLimitBreakItemDto : RequestTemplate
	{
		public ShowLimitBreakItemDto()
		{
			base.className = "StrengthAction";
			base.methodName = "showLimitBreakItem";
		}
		public long cid;
	}
}
