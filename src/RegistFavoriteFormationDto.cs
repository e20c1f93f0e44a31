/*
 * Request tagged DeckAction/registFavoriteFormation, carrying a list of long formationCids;
 * nothing here checks their order or count.
 */
using System;
using System.Collections.Generic;

namespace Galmeza
{
	[Serializable]
	public class RegistFavoriteFormationDto : RequestTemplate
	{
		public RegistFavoriteFormationDto()
		{
			base.className = "DeckAction";
			base.methodName = "registFavoriteFormation";
		}
		public List<long> formationCids;
	}
}
