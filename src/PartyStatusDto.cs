/*
 * Serializable party status made of level, exp and a nextLevelUp integer.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class PartyStatusDto
	{
		public int level;
		public int exp;
		public int nextLevelUp;
	}
}
