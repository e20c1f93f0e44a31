/*
 * Request with no fields; it only sets the inherited names DeckAction and showGreeting.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowGreetingDto : RequestTemplate
	{
		public ShowGreetingDto()
		{
			base.className = "DeckAction";
			base.methodName = "showGreeting";
		}
	}
}
