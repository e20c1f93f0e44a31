/*
 * Gives every row of the special effect master as one list, with no lookup by id.
 */
using System.Collections.Generic;

namespace Galmeza
{
	public class MasterDataSpecialEffect : MsgPackData<MasterDataSpecialEffect, MSpecialEffect>
	{
		private MasterDataSpecialEffect()
		{
		}

		public static List<MSpecialEffect> GetAllSpecialEffectData()
		{
			return Instance.item;
		}
	}
}
