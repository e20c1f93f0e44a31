/*
 * Request tagged DeckAction/setStartCard, carrying a deckId and an addId, with no remove field.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class SetStartCardDto : RequestTemplate
	{
		public SetStartCardDto()
		{
			base.className = "DeckAction";
			base.methodName = "setStartCard";
		}
		public int deckId;
		public int addId;
	}
}
