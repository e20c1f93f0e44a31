/*
 * Serializable selectable goods entry with two descriptions, a single BonusDto for viewing and a
 * BonusDto list.
 */
using System;
using System.Collections.Generic;

namespace Galmeza
{
	[Serializable]
	public class SelectGoodsDto
	{
		public int goodsId;
		public string name;
		public string description1;
		public string description2;
		public BonusDto viewGoods;
		public List<BonusDto> listGoods;
	}
}
