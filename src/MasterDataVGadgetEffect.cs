using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// MasterDataVGadgetEffect.
	/// </summary>
	public class MasterDataVGadgetEffect : MsgPackData<MasterDataVGadgetEffect, MVGadgetEffect>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MasterDataVGadgetEffect"/> class.
		/// </summary>
		private MasterDataVGadgetEffect()
		{
		}
		/// <summary>
		/// idに対応したVギミックエフェクトデータを取得する
		/// </summary>
		/// <returns>The v gadget effect data.</returns>
		/// <param name="id">Identifier.</param>
		public static MVGadgetEffect GetVGadgetEffectData(int id)
		{
			// Matches on effectId and returns the first hit, or the type's default when none does.
			// Throws if CreateInstance has not run.
			return Instance.item.Find(x => x.effectId == id);
		}
		/// <summary>
		/// 存在するＶギミックのエフェクト情報を全て取得
		/// </summary>
		/// <returns>The all vgadget effect data.</returns>
		public static List<MVGadgetEffect> GetAllVGadgetEffectData()
		{
			// Returns the live table list, so changes made by a caller persist for all later
			// lookups.
			return Instance.item;
		}
	}
}
