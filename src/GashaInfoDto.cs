/*
 * Serializable gasha description: a name, two URL strings, card ids, recommended cards, draw
 * options as GashaDrawInfoDto entries and a gsid. It also carries music and sales file names,
 * sales text, icon messages, a remaining quantity and a list order.
 */
using System;
using System.Collections.Generic;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class GashaInfoDto
	{
		public string name;
		public string descriptionUrl;
		public string gashaRateUrl;
		public List<long> listCid;
		public List<RecommendCardDto> listRecommendCardDto;
		public List<GashaDrawInfoDto> listGashaDrawInfoDto;
		public int gsid;
		public string musicFile;
		public string salesFile;
		public string salesMsg;
		public List<string> listIconMsg;
		public int remainQuantity;
		public int listOrder;
	}
}
