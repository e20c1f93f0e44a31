/*
 * Serializable pack holding an id, a name, an iid and its list of SelectGoodsDto choices.
 */
using System;
using System.Collections.Generic;

namespace Galmeza
{
	[Serializable]
	public class SelectPackDto
	{
		public int packId;
		public string name;
		public List<SelectGoodsDto> listSelectGoodsDto;
		public int iid;
	}
}
