/*
 * Request that carries a card cid and an iid. Its constructor targets StrengthAction and
 * limitBreakCard.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class LimitBreakCardDto : RequestTemplate
	{
		public long cid;
		public int iid;
		public LimitBreakCardDto()
		{
			className = "StrengthAction";
			methodName = "limitBreakCard";
		}
	}
}
