/*
 * Serializable view entry with the same fields as GashaViewDto plus a saleId.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class HomeViewDto
	{
		public string fileName;
		public long beginTime;
		public long endTime;
		public int viewFlag;
		public int saleId;
	}
}
