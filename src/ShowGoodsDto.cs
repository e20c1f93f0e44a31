/*
 * Request with no fields; it only sets the inherited names ShopAction and showGoods.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowGoodsDto : RequestTemplate
	{
		public ShowGoodsDto()
		{
			base.className = "ShopAction";
			base.methodName = "showGoods";
		}
	}
}
