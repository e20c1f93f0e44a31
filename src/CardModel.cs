using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	/// <summary>
	/// A card shown face up (its illustration) or face down.
	/// </summary>
	public class CardModel : CustomMonoBehaviour
	{
		public enum Rarity
		{
			Normal,
			Rare,
			Hero,
			Legend,
		}

		[SerializeField]
		Image image;

		internal MCard mCard;

		public void SetCard(UserCardDto card, bool isFront)
		{
			SetCard(card.mCard, isFront);
		}

		/// <summary>
		/// Shows the card; its illustration (the cards asset of its cid) when face up.
		/// </summary>
		public void SetCard(MCard card, bool isFront)
		{
			mCard = card;
			Texture2D texture = isFront ? AssetBundleUtility.GetAsset<Texture2D>(AssetBundleType.cards, "c" + card.strCid) : null;
			image.sprite = texture == null ? null : Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
		}
	}
}
