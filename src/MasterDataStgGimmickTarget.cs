using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// MasterDataStgGimmickTarget.
	/// </summary>
	public class MasterDataStgGimmickTarget : MsgPackData<MasterDataStgGimmickTarget, MStgGimmickTarget>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MasterDataStgGimmickTarget"/> class.
		/// </summary>
		private MasterDataStgGimmickTarget()
		{
		}
		/// <summary>
		/// idに対応したギミックターゲットデータを取得する
		/// </summary>
		/// <returns>The stg gimmick target data.</returns>
		/// <param name="id">Identifier.</param>
		public static MStgGimmickTarget GetStgGimmickTargetData(int id)
		{
			// Returns the first row whose sgTargetId matches, or the type's default when none
			// does. Throws if CreateInstance has not run, since Instance is still null.
			return Instance.item.Find(x => x.sgTargetId == id);
		}
		/// <summary>
		/// 存在するステージターゲット情報を全て取得
		/// </summary>
		/// <returns>The all stargets.</returns>
		public static List<MStgGimmickTarget> GetAllStgGimmickTargetData()
		{
			// Returns the loaded list itself, so changes made by a caller alter the table every
			// later lookup sees.
			return Instance.item;
		}
	}
}
