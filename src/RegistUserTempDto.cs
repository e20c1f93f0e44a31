/*
 * Request with no fields; it only sets the inherited names UserAction and registUserTemp.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistUserTempDto : RequestTemplate
	{
		public RegistUserTempDto()
		{
			base.className = "UserAction";
			base.methodName = "registUserTemp";
		}
	}
}
