/*
 * Looks up loaded weapon motion rows: by wmid, giving the first match or null, or the whole list.
 */
using System.Collections.Generic;

namespace Galmeza
{
	public class MasterDataWeaponMotion : MsgPackData<MasterDataWeaponMotion, MWeaponMotion>
	{
		private MasterDataWeaponMotion()
		{
		}

		public static MWeaponMotion GetWeaponMotionData(int id)
		{
			return Instance.item.Find(x => x.wmid == id);
		}

		public static List<MWeaponMotion> GetAllWeaponMotionData()
		{
			return Instance.item;
		}
	}
}
