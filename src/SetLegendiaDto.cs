/*
 * Request tagged DeckAction/setLegendia. It has the same shape as the setCard request but uses
 * addLgdId and removeLgdId.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class SetLegendiaDto : RequestTemplate
	{
		public SetLegendiaDto()
		{
			base.className = "DeckAction";
			base.methodName = "setLegendia";
		}
		public int deckId;
		public int addLgdId;
		public int removeLgdId;
	}
}
