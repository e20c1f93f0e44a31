/*
 * Serializable ItemAction request that holds a goods id and an iid. Its constructor sets the
 * target to exchangeSelectGoods.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class ExchangeSelectGoodsDto : RequestTemplate
	{
		public int goodsId;
		public int iid;
		public ExchangeSelectGoodsDto()
		{
			className = "ItemAction";
			methodName = "exchangeSelectGoods";
		}
	}
}
