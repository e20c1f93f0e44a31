using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// 武器経験値テーブルJSONクラス
	/// </summary>
	public class MasterWeaponExpTableJson
	{
		/// <summary>
		/// 武器経験値テーブルリスト
		/// </summary>
		public List<MasterWeaponExpTable> WeaponExpTable = new List<MasterWeaponExpTable>();
	}

	/// <summary>
	/// 武器成長テーブルデータクラス
	/// </summary>
	public class MasterDataWeaponExpTable : JsonData<MasterDataWeaponExpTable, MasterWeaponExpTableJson>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MasterDataWeaponExpTable"/> class.
		/// </summary>
		private MasterDataWeaponExpTable()
		{
		}

		/// <summary>
		/// レベル取得
		/// </summary>
		/// <returns>The weapon level.</returns>
		/// <param name="exp">Exp.</param>
		/// <param name="growthType">Growth type.</param>
		public static int GetWeaponLevel(int exp, int growthType)
		{
			int baseLevel = 1;
			// Keeps the table's file order. The loop below assumes rows of one type are sorted by
			// ascending experience.
			List<MasterWeaponExpTable> levelTable = Instance.item.WeaponExpTable.FindAll(x => x.type == growthType);
			if (levelTable.Count == 0) {
				return baseLevel;
			}
			int length = levelTable.Count;
			for (int i = 0; i < length; i++) {
				// Stops at the first threshold above exp, so the level is that of the last row
				// reached. With rows (2,100) and (3,250): exp 50 gives 1, 180 gives 2, 250 gives
				// 3.
				if (exp < levelTable[i].experience) {
					break;
				}
				baseLevel = levelTable[i].level;
			}
			return baseLevel;
		}

		public static int GetWeaponNeedExperience(int exp, int growthType)
		{
			// Takes the first row of this type whose threshold is above exp, which relies on
			// ascending order. For exp 180 with the next threshold at 250, it returns 70; at or past
			// the top level no row is left, and it returns 0.
			MasterWeaponExpTable nextRow = Instance.item.WeaponExpTable.Find(x => x.type == growthType && x.experience > exp);
			return nextRow == null ? 0 : nextRow.experience - exp;
		}
	}
}
