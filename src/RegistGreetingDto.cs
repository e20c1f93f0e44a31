/*
 * Request tagged DeckAction/registGreeting that carries the greeting text as one string.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistGreetingDto : RequestTemplate
	{
		public RegistGreetingDto()
		{
			base.className = "DeckAction";
			base.methodName = "registGreeting";
		}
		public string greeting;
	}
}
