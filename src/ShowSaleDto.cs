/*
 * Request tagged SaleAction/showSale whose only payload is the integer saleId.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowSaleDto : RequestTemplate
	{
		public ShowSaleDto()
		{
			base.className = "SaleAction";
			base.methodName = "showSale";
		}
		public int saleId;
	}
}
