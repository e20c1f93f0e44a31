/*
 * Serializable friend profile: a uid and a string id, a name, heroPower, the last login time, the
 * sRank, sPoint and hpRank integers, card ids, a nested favorite formation and a greeting.
 */
using System;
using System.Collections.Generic;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class FriendDto
	{
		public int friendUid;
		public string friendId;
		public string name;
		public int heroPower;
		public long lastLoginTime;
		public int sRank;
		public int sPoint;
		public long cid;
		public List<long> formationCids;
		public FavoriteFormationDto favoriteFormationDto;
		public string greeting;
		public int hpRank;
	}
}
