using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	/// <summary>
	/// A legendia shown by its picture, tinted by color.
	/// </summary>
	public class LegendiaModel : CustomMonoBehaviour
	{
		[SerializeField]
		Image image;

		internal MLegendia legendia;

		public Color color
		{
			set { image.color = value; }
		}

		/// <summary>
		/// Shows the legendia: its loaded picture (the emblem asset legendia_lgdId).
		/// </summary>
		public void SetLegendia(MLegendia legendia)
		{
			this.legendia = legendia;
			Texture2D texture = AssetBundleUtility.GetAsset<Texture2D>(AssetBundleType.emblem, "legendia_" + legendia.lgdId);
			image.sprite = texture == null ? null : Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
		}
	}
}
