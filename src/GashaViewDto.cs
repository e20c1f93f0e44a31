/*
 * Serializable view entry: a file name, begin and end times as longs, and a view flag.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class GashaViewDto
	{
		public string fileName;
		public long beginTime;
		public long endTime;
		public int viewFlag;
	}
}
