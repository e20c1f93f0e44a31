/*
 * Request with no fields; it only sets the inherited names HomeAction and showHomeView.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowHomeViewDto : RequestTemplate
	{
		public ShowHomeViewDto()
		{
			base.className = "HomeAction";
			base.methodName = "showHomeView";
		}
	}
}
