/*
 * Request with no fields; it only sets the inherited names ShopAction and showRemainingCharge.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowRemainingChargeDto : RequestTemplate
	{
		public ShowRemainingChargeDto()
		{
			base.className = "ShopAction";
			base.methodName = "showRemainingCharge";
		}
	}
}
