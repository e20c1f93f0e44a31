/*
 * Serializable boss state: an id, a name, hpMax and hp, a bossFlag, and the listRestrictSid
 * integer list.
 */
using System;
using System.Collections.Generic;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class QuestBossDto
	{
		public int bossId;
		public string name;
		public int hpMax;
		public int hp;
		public int bossFlag;
		public List<int> listRestrictSid;
	}
}
