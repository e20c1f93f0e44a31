/*
 * Request with no fields; it sets PresentAction and showReceivedHistroy, with the method name
 * spelled as in the class name.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowReceivedHistroyDto : RequestTemplate
	{
		public ShowReceivedHistroyDto()
		{
			base.className = "PresentAction";
			base.methodName = "showReceivedHistroy";
		}
	}
}
