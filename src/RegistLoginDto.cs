/*
 * Request with no fields; it only sets the inherited names LoginAction and registLogin.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistLoginDto : RequestTemplate
	{
		public RegistLoginDto()
		{
			base.className = "LoginAction";
			base.methodName = "registLogin";
		}
	}
}
