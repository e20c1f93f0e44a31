/*
 * Parameterless request whose constructor sets ShopAction and getRemainingCharge as its class and
 * method names.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class GetRemainingChargeDto : RequestTemplate
	{
		public GetRemainingChargeDto()
		{
			className = "ShopAction";
			methodName = "getRemainingCharge";
		}
	}
}
