/*
 * Request that carries one transactionId string. Its constructor sets InquiringAction and
 * inquireBillingIos as the targets.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class InquireBillingIosDto : RequestTemplate
	{
		public string transactionId;
		public InquireBillingIosDto()
		{
			className = "InquiringAction";
			methodName = "inquireBillingIos";
		}
	}
}
