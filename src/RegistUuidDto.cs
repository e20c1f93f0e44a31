/*
 * Request tagged UserAction/registUuid, carrying a nonce string and a signature string.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistUuidDto : RequestTemplate
	{
		public RegistUuidDto()
		{
			base.className = "UserAction";
			base.methodName = "registUuid";
		}
		public string nonce;
		public string signature;
	}
}
