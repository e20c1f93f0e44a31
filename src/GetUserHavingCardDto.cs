/*
 * Parameterless request whose constructor sets DeckAction and getUserHavingCard as its class and
 * method names.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class GetUserHavingCardDto : RequestTemplate
	{
		public GetUserHavingCardDto()
		{
			className = "DeckAction";
			methodName = "getUserHavingCard";
		}
	}
}
