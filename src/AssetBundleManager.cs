using Galmeza;

namespace AssetBundles
{
	public static class AssetBundleManager
	{
		/// <summary>
		/// How many bundles the bundle depends on, from the asset list; none for a bundle it lacks.
		/// </summary>
		public static int GetDependenciesNum(string assetBundleName)
		{
			AssetBundleData data = System.Array.Find(MasterDataAssetList.GetAllAssetData(), x => x.assetBundleName == assetBundleName);
			return data == null ? 0 : data.dependencies.Count;
		}
	}
}
