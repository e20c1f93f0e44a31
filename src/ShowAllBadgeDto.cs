/*
 * Request with no fields; it only sets the inherited names StrengthAction and showAllBadge.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowAllBadgeDto : RequestTemplate
	{
		public ShowAllBadgeDto()
		{
			base.className = "StrengthAction";
			base.methodName = "showAllBadge";
		}
	}
}
