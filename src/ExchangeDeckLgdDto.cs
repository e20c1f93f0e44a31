/*
 * Serializable request with a deck id and lists of ids to add and remove. Its constructor targets
 * DeckAction and exchangeDeckLgd.
 */
using System;
using System.Collections.Generic;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class ExchangeDeckLgdDto : RequestTemplate
	{
		public int deckId;
		public List<long> addIds;
		public List<long> removeIds;
		public ExchangeDeckLgdDto()
		{
			className = "DeckAction";
			methodName = "exchangeDeckLgd";
		}
	}
}
