using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// MasterDataVGadget.
	/// </summary>
	public class MasterDataVGadget : MsgPackData<MasterDataVGadget, MVGadget>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MasterDataVGadget"/> class.
		/// </summary>
		private MasterDataVGadget()
		{
		}
		/// <summary>
		/// idに対応したVギミックデータを取得する
		/// </summary>
		/// <returns>The v gadget data.</returns>
		/// <param name="id">Identifier.</param>
		public static MVGadget GetVGadgetData(int id)
		{
			// Returns the first row with a matching vgId, or the type's default when none does.
			// Instance must already be created.
			return Instance.item.Find(x => x.vgId == id);
		}
		/// <summary>
		/// 存在するＶギミック情報を全て取得
		/// </summary>
		/// <returns>The all vgadget data.</returns>
		public static List<MVGadget> GetAllVGadgetData()
		{
			// Returns the live table list, so changes made by a caller persist for all later
			// lookups.
			return Instance.item;
		}
	}
}
