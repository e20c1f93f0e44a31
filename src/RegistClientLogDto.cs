/*
 * Request tagged UserAction/registClientLog that carries one free-form clientLog string.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistClientLogDto : RequestTemplate
	{
		public RegistClientLogDto()
		{
			base.className = "UserAction";
			base.methodName = "registClientLog";
		}
		public string clientLog;
	}
}
