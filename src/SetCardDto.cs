/*
 * Request tagged DeckAction/setCard, carrying a deckId plus one addId and one removeId.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class SetCardDto : RequestTemplate
	{
		public SetCardDto()
		{
			base.className = "DeckAction";
			base.methodName = "setCard";
		}
		public int deckId;
		public int addId;
		public int removeId;
	}
}
