using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	/// <summary>
	/// A card illustration on the loading screen.
	/// </summary>
	public class ProgressCardIllust : CustomMonoBehaviour
	{
		[SerializeField]
		Image image;

		public string cardname;

		/// <summary>
		/// Shows the loaded illustration of the asset.
		/// </summary>
		public void Init(string assetName)
		{
			cardname = assetName;
			Texture2D texture = ResourceManager.GetAsset<Texture2D>(assetName.ToLower());
			image.sprite = texture == null ? null : Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
		}
	}
}
