/*
 * Serializable request that names a deck and lists the long ids to add and remove. Its constructor
 * sets the inherited target strings to DeckAction and exchangeDeckCard.
 */
using System;
using System.Collections.Generic;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class ExchangeDeckCardDto : RequestTemplate
	{
		public int deckId;
		public List<long> addIds;
		public List<long> removeIds;
		public ExchangeDeckCardDto()
		{
			className = "DeckAction";
			methodName = "exchangeDeckCard";
		}
	}
}
