/*
 * Request tagged ShopAction/showEventGoods. It carries a list of event ids rather than the single
 * eventId that other requests use.
 */
using System;
using System.Collections.Generic;

namespace Galmeza
{
	[Serializable]
	public class ShowEventGoodsDto : RequestTemplate
	{
		public ShowEventGoodsDto()
		{
			base.className = "ShopAction";
			base.methodName = "showEventGoods";
		}
		public List<int> eventIds;
	}
}
