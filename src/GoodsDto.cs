/*
 * Serializable goods entry: a long shopId, a name and several text fields, and a remaining count.
 * It also holds sales and open flags with their messages, a url and a list order.
 */
using System;
using System.Collections.Generic;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class GoodsDto
	{
		public long shopId;
		public string name;
		public string description;
		public string goodsInfo;
		public string valueInfo;
		public string valueMsg;
		public string limitedInfo;
		public int remainingGoods;
		public int salesGoodsFlag;
		public string salesGoodsMsg;
		public int openFlag;
		public List<string> listOpenMsg;
		public string url;
		public int listOrder;
	}
}
