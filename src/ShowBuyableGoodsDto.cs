/*
 * Request with no fields; it only sets the inherited names ShopAction and showBuyableGoods.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowBuyableGoodsDto : RequestTemplate
	{
		public ShowBuyableGoodsDto()
		{
			base.className = "ShopAction";
			base.methodName = "showBuyableGoods";
		}
	}
}
