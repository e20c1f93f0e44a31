/*
 * Request that carries one orderId string. Its constructor sets InquiringAction and
 * inquireBillingAndroid as the targets.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class InquireBillingAndroidDto : RequestTemplate
	{
		public string orderId;
		public InquireBillingAndroidDto()
		{
			className = "InquiringAction";
			methodName = "inquireBillingAndroid";
		}
	}
}
