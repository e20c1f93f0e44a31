using System;
using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// One asset bundle of the asset list and the assets it holds.
	/// </summary>
	[Serializable]
	public class AssetBundleData
	{
		public string assetBundleName;
		public List<IncludeAssetData> includeAssets = new List<IncludeAssetData>();
		public List<string> dependencies = new List<string>();
	}
}
