using UnityEngine;

namespace Galmeza
{
	/// <summary>
	/// The icons of rewards and costs by type (ITEM, GEM, CARD, LGD) and id: itemicon assets named
	/// type_l_id (large) and type_s_id (small).
	/// </summary>
	public static class IconManager
	{
		public static string largeIconTextureAssetPath(string type, long id)
		{
			return AssetBundleUtility.GetAssetBundlePath(AssetBundleType.itemicon, type + "_l_" + id);
		}

		public static string smallIconTextureAssetPath(string type, int id)
		{
			return AssetBundleUtility.GetAssetBundlePath(AssetBundleType.itemicon, type + "_s_" + id);
		}

		/// <summary>
		/// The loaded icon at the path, or null when it is not loaded.
		/// </summary>
		public static Sprite GetItemIcon(string path)
		{
			Texture2D texture = ResourceManager.GetAsset<Texture2D>(path);
			return texture == null ? null : Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
		}
	}
}
