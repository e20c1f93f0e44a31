/*
 * Serializable flat record of enemy fields: numeric ids, a name, a level, a string type and a
 * quantity.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class EnemyInfoDto
	{
		public int enemyType;
		public int idx;
		public long cid;
		public string name;
		public int level;
		public int eqIid;
		public int actionId;
		public string type;
		public long id;
		public int quantity;
	}
}
