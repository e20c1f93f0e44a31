/*
 * Request tagged UserAction/registUserName that carries the chosen userName string.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistUserNameDto : RequestTemplate
	{
		public RegistUserNameDto()
		{
			base.className = "UserAction";
			base.methodName = "registUserName";
		}
		public string userName;
	}
}
