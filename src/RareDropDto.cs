/*
 * Serializable pair of an lgdId and an integer dropFlag, with no other state or logic.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RareDropDto
	{
		public int lgdId;
		public int dropFlag;
	}
}
