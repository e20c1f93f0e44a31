/*
 * Request tagged StrengthAction/showBadge whose only payload is one long cid.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowBadgeDto : RequestTemplate
	{
		public ShowBadgeDto()
		{
			base.className = "StrengthAction";
			base.methodName = "showBadge";
		}
		public long cid;
	}
}
