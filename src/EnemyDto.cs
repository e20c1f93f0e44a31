/*
 * Serializable record of one enemy that bundles its UserCardDto, a BonusDto drop, flags, ids and
 * an integer list.
 */
using System;
using System.Collections.Generic;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class EnemyDto
	{
		public int bossFlag;
		public int idx;
		public UserCardDto enemyCardDto;
		public BonusDto dropBonusDto;
		public int actionId;
		public int guardBreak;
		public List<int> listGdbkId;
	}
}
