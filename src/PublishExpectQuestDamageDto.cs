/*
 * Request that carries a bossId and a damage value. Its constructor targets QuestAction and
 * publishExpectQuestDamage.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class PublishExpectQuestDamageDto : RequestTemplate
	{
		public int bossId;
		public int damage;
		public PublishExpectQuestDamageDto()
		{
			className = "QuestAction";
			methodName = "publishExpectQuestDamage";
		}
	}
}
