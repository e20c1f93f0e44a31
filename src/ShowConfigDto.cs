/*
 * Request with no fields; it only sets the inherited names ChatAction and showConfig.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowConfigDto : RequestTemplate
	{
		public ShowConfigDto()
		{
			base.className = "ChatAction";
			base.methodName = "showConfig";
		}
	}
}
