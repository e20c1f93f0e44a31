/*
 * Serializable draw option identified by gdid. It holds a value type, id and quantity, the
 * havingValueQuantity and drawableQuantity counts, a BonusDto list and a description.
 */
using System;
using System.Collections.Generic;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class GashaDrawInfoDto
	{
		public int gdid;
		public string valueType;
		public int valueId;
		public int valueQuantity;
		public int havingValueQuantity;
		public int drawableQuantity;
		public List<BonusDto> listBonusDto;
		public string description;
	}
}
