/*
 * Value type pairing an asset name string with a forRelease flag.
 */
namespace Galmeza
{
	public struct IncludeAssetData
	{
		public string assetName;
		public bool forRelease;
	}
}
