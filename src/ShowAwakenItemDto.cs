/*
 * Request tagged StrengthAction/showAwakenItem whose only payload is one long cid.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowAwakenItemDto : RequestTemplate
	{
		public ShowAwakenItemDto()
		{
			base.className = "StrengthAction";
			base.methodName = "showAwakenItem";
		}
		public long cid;
	}
}
