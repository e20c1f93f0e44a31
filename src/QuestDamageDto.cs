/*
 * Serializable damage record: a friendId, a bossId, a damage amount, and before and after
 * integers.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class QuestDamageDto
	{
		public string friendId;
		public int bossId;
		public int damage;
		public int before;
		public int after;
	}
}
