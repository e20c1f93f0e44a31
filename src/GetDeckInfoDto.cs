/*
 * Request that carries one deck id. Its constructor targets DeckAction and getDeckInfo.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class GetDeckInfoDto : RequestTemplate
	{
		public int deckId;
		public GetDeckInfoDto()
		{
			className = "DeckAction";
			methodName = "getDeckInfo";
		}
	}
}
