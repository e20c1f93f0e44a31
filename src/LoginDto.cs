/*
 * Request that carries a quantity. Its constructor targets ActivateAction and login.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class LoginDto : RequestTemplate
	{
		public int quantity;
		public LoginDto()
		{
			className = "ActivateAction";
			methodName = "login";
		}
	}
}
