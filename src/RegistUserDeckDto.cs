/*
 * Request tagged DeckAction/registUserDeck whose only payload is the integer deckId.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistUserDeckDto : RequestTemplate
	{
		public RegistUserDeckDto()
		{
			base.className = "DeckAction";
			base.methodName = "registUserDeck";
		}
		public int deckId;
	}
}
