using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// MasterDataWeapon.
	/// </summary>
	public class MasterDataWeapon : JsonData<MasterDataWeapon, MasterWeaponJson>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MasterDataWeapon"/> class.
		/// </summary>
		private MasterDataWeapon()
		{
		}
		/// <summary>
		/// idに対応した武器データを取得する
		/// </summary>
		/// <returns>The weapon data.</returns>
		/// <param name="id">Identifier.</param>
		public static MasterWeapon GetWeaponData(int id)
		{
			// Searches the Weapon list inside the loaded JSON and returns the first matching id,
			// or the type's default when none does.
			return Instance.item.Weapon.Find(x => x.id == id);
		}
		/// <summary>
		/// 存在する武器情報を全て取得
		/// </summary>
		/// <returns>The all weapon data.</returns>
		public static List<MasterWeapon> GetAllWeaponData()
		{
			// Returns the live Weapon list, so changes made by a caller persist in the loaded
			// data.
			return Instance.item.Weapon;
		}
	}
}
