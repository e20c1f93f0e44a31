/*
 * Request with no fields; it only sets the inherited names DeckAction and showHavingUserDeck.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowHavingUserDeckDto : RequestTemplate
	{
		public ShowHavingUserDeckDto()
		{
			base.className = "DeckAction";
			base.methodName = "showHavingUserDeck";
		}
	}
}
