/*
 * Request tagged DeckAction/registFavoriteCard, carrying a long id and an integer favoriteFlag.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistFavoriteCardDto : RequestTemplate
	{
		public RegistFavoriteCardDto()
		{
			base.className = "DeckAction";
			base.methodName = "registFavoriteCard";
		}
		public long id;
		public int favoriteFlag;
	}
}
