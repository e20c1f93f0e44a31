/*
 * Request with no fields; it only sets the inherited names PresentAction and showPresentBox.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowPresentBoxDto : RequestTemplate
	{
		public ShowPresentBoxDto()
		{
			base.className = "PresentAction";
			base.methodName = "showPresentBox";
		}
	}
}
