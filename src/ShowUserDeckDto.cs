/*
 * Request tagged DeckAction/showUserDeck whose only payload is the integer deckId.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowUserDeckDto : RequestTemplate
	{
		public ShowUserDeckDto()
		{
			base.className = "DeckAction";
			base.methodName = "showUserDeck";
		}
		public int deckId;
	}
}
