/*
 * Request with no fields; it only sets the inherited names UserAction and registNonce.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistNonceDto : RequestTemplate
	{
		public RegistNonceDto()
		{
			base.className = "UserAction";
			base.methodName = "registNonce";
		}
	}
}
