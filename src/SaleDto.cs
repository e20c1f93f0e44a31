/*
 * Serializable sale description: id, name and text, a BonusDto list of goods, one BonusDto value,
 * an image file, a url and a value message.
 */
using System;
using System.Collections.Generic;

namespace Galmeza
{
	[Serializable]
	public class SaleDto
	{
		public int saleId;
		public string name;
		public string description;
		public List<BonusDto> listGoods;
		public BonusDto value;
		public string imgFile;
		public string url;
		public string valueMsg;
	}
}
