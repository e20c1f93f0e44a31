/*
 * Request with no fields; it only sets the inherited names StrengthAction and showCostDownItem.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowCostDownItemDto : RequestTemplate
	{
		public ShowCostDownItemDto()
		{
			base.className = "StrengthAction";
			base.methodName = "showCostDownItem";
		}
	}
}
