/*
 * Plays a card reveal's sounds: a voice chosen by the card's rarity, then a flick sound, and it
 * hides the lightning effect. mCard must be set before PlayRaritySound is called.
 * PlaySameFsuionSound plays one separate cue for a duplicate draw.
 */
using UnityEngine;

namespace Galmeza
{
    public class GetCardUi : CustomMonoBehaviour
    {
        /// <summary>
        /// Read only by PlayRaritySound, to find the rarity.
        /// </summary>
        public MCard mCard { get; set; }
        
        /// <summary>
        /// レアリティ別ボイスを流す
        /// </summary>
        public void PlayRaritySound()
        {
			// Rarity is mapped through CardModelManager into the CardModel enum, not taken from
			// the card's raw field.
			var rarity = CardModelManager.GetRarity(mCard);

            switch (rarity)
            {
                // Only Rare, Hero and Legend have a voice; every other rarity plays none.
                case CardModel.Rarity.Rare:
                    AtomSoundManager.PlaySe(SeCue.voice_rare);
                    break;
                case CardModel.Rarity.Hero:
                    AtomSoundManager.PlaySe(SeCue.voice_hero);
                    break;
                case CardModel.Rarity.Legend:
                    AtomSoundManager.PlaySe(SeCue.voice_legend);
                    break;
                default:
                    break;
            }
            // The flick sound plays for every rarity, after any voice.
            AtomSoundManager.PlaySe(SeCue.battle_flick);
            // Hidden on each reveal, whatever the rarity.
            cardUraLightning.SetActive(false);
        }

        public void PlaySameFsuionSound()
        {
            // A single cue, independent of rarity.
            AtomSoundManager.PlaySe(SeCue.gasha_double);
        }

        /// <summary>
        /// lgw専用エフェクト起動
        /// </summary>
        [SerializeField]
        private GameObject cardUraLightning;
    }
}
