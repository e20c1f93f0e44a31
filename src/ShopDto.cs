/*
 * Serializable shop listing for one event: a name, a goods list, product id strings, billing
 * entries, and a sales flag with its message.
 */
using System;
using System.Collections.Generic;

namespace Galmeza
{
	[Serializable]
	public class ShopDto
	{
		public int eventId;
		public string name;
		public List<GoodsDto> listGoodsDto;
		public List<string> listProductId;
		public List<BillingDto> listBillingDto;
		public int salesShopFlag;
		public string salesShopMsg;
	}
}
