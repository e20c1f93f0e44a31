using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// The asset list: every asset bundle and the assets it holds.
	/// </summary>
	public class MasterDataAssetList : JsonData<MasterDataAssetList, List<AssetBundleData>>
	{
		private MasterDataAssetList()
		{
		}

		public static AssetBundleData[] GetAllAssetData()
		{
			return Instance.item.ToArray();
		}

		/// <summary>
		/// One of the card illustration bundles (those named under "cards"), picked at random.
		/// </summary>
		public static AssetBundleData GetRandomCardAssetData()
		{
			List<AssetBundleData> cards = Instance.item.FindAll(x => x.assetBundleName.StartsWith("cards"));
			return cards[UnityEngine.Random.Range(0, cards.Count)];
		}

		/// <summary>
		/// True when the asset is listed for release, in the given bundle or, when it is null, in
		/// any bundle: only those card illustrations may be shown.
		/// </summary>
		public static bool CheckLoadDisplayCardIllust(string assetName, AssetBundleData assetData)
		{
			List<AssetBundleData> bundles = assetData != null ? new List<AssetBundleData> { assetData } : Instance.item;
			return bundles.Exists(bundle => bundle.includeAssets.Exists(x => x.assetName == assetName && x.forRelease));
		}
	}
}
