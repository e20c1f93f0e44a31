/*
 * Request with no fields; it only sets the inherited names DeckAction and showFavoriteFormation.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowFavoriteFormationDto : RequestTemplate
	{
		public ShowFavoriteFormationDto()
		{
			base.className = "DeckAction";
			base.methodName = "showFavoriteFormation";
		}
	}
}
