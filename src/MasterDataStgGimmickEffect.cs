using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// MasterDataStgGimmickEffect.
	/// </summary>
	public class MasterDataStgGimmickEffect : MsgPackData<MasterDataStgGimmickEffect, MStgGimmickEffect>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MasterDataStgGimmickEffect"/> class.
		/// </summary>
		private MasterDataStgGimmickEffect()
		{
		}
		/// <summary>
		/// idに対応したギミックエフェクトデータを取得する
		/// </summary>
		/// <returns>The stg gimmick effect data.</returns>
		/// <param name="id">Identifier.</param>
		public static MStgGimmickEffect GetStgGimmickEffectData(int id)
		{
			// Returns the first row whose sgEffectId matches, or the type's default when none
			// does. Throws if CreateInstance has not run, since Instance is still null.
			return Instance.item.Find(x => x.sgEffectId == id);
		}
		/// <summary>
		/// 存在するステージギミックエフェクトを全て取得
		/// </summary>
		/// <returns>The all stargets.</returns>
		public static List<MStgGimmickEffect> GetAllStgGimmickEffectData()
		{
			// Returns the loaded list itself, so changes made by a caller alter the table every
			// later lookup sees.
			return Instance.item;
		}
	}
}
