/*
 * Fills one reward row from a BonusDto. Initialize first restores the default layout, then picks
 * an icon and a label by the bonus type string. Only the LGD type keeps a master-data entry and
 * shows the dia button. OnClickDia, wired to that button, hands that entry to the callback given
 * to Initialize.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

namespace Galmeza
{
    public class ReceiveRewardData : CustomMonoBehaviour
    {
        [SerializeField]
        Image rewardImg;

		[SerializeField]
		Text rewardText;
		
		[SerializeField]
		Text rewardDiaText;
		
		[SerializeField]
		GameObject get;
		
		[SerializeField]
		GameObject diaButton;

        /// <summary>
        /// Assigned, not added to, in Initialize, so each call replaces the previous listener.
        /// </summary>
        event Action<MLegendia> diaButtonClickEvent;
        
        /// <summary>
        /// Only the LGD branch writes this; for other types it keeps whatever an earlier Initialize
        /// stored.
        /// </summary>
        private MLegendia mLgd;

        public void Initialize(BonusDto present, Action<MLegendia> callback) 
		{
        	diaButtonClickEvent = callback;
        	// These four resets come first so a reused row drops the LGD layout from a previous
        	// call; a type string that matches no branch leaves just this layout and the old
        	// sprite.
        	rewardText.gameObject.SetActive(true);
			rewardDiaText.gameObject.SetActive(false);
			diaButton.SetActive(false);
			rewardImg.gameObject.SetActive(true);
			
			string texturePath = string.Empty;
            
            if(present.type == "ITEM") 
            {
                // 道具の画像
            	texturePath = IconManager.largeIconTextureAssetPath(present.type, present.id);
                rewardImg.sprite = IconManager.GetItemIcon(texturePath);
                
                // 名前を取得
                MItem mItem = MasterDataItem.GetItemData(present.id);
                rewardText.text = mItem.name + " × " + present.quantity;
            }
            else if(present.type == "GEM" || present.type == "CARD" ||  present.type=="LGD") 
            {
                // 画像取得
                texturePath = IconManager.largeIconTextureAssetPath(present.type, present.id);
                rewardImg.sprite = IconManager.GetItemIcon(texturePath);

                switch (present.type) {
                    case "GEM":
                        // Gems use a fixed label with no master lookup, so quantity 300 gives
                        // "Vジェム × 300".
                        rewardText.text = "Vジェム" + " × " + present.quantity;
                        break;
                    case "CARD":
                        // 名前を取得
                        MCard mCard = MasterDataCard.GetCardData(present.id);
                        string rarityStr = string.Empty;
                        // A rarity value outside these six cases leaves the prefix empty. For
                        // rarity R, name Foo, cardNo 12 and quantity 2, the label becomes
                        // "【R】Foo(No.12) × 2".
                        switch ((Character.Rarity)mCard.rarity) {
                            case Character.Rarity.N:
                                rarityStr = "【N】";
                                break;
                            case Character.Rarity.N_PLUS:
                                rarityStr = "【N+】";
                                break;
                            case Character.Rarity.R:
                                rarityStr = "【R】";
                                break;
                            case Character.Rarity.H:
                                rarityStr = "【H】";
                                break;
                            case Character.Rarity.L:
                                rarityStr = "【L】";
                                break;
                            case Character.Rarity.V:
                                rarityStr = "【V】";
                                break;
                        }
                        rewardText.text = rarityStr + mCard.name + "(No." + mCard.cardNo + ")" + " × " + present.quantity;
                        break;
                    case "LGD":
                        // Legendia rewards show only the name, with no quantity, and swap in the
                        // dia text and button so OnClickDia can open this entry.
                        rewardText.gameObject.SetActive(false);
                        rewardDiaText.gameObject.SetActive(true);
                        diaButton.SetActive(true);
                        // 名前を取得
                        mLgd = MasterDataLegendia.GetLegendiaData(present.id);
                        rewardDiaText.text = mLgd.name;
                        break;
                }
            }
        }

        public void OnClickDia() {
        	AtomSoundManager.PlaySe(SeCue.button_touch);
			// The sound plays even when no callback was given, and the callback receives mLgd as
			// stored, which only an LGD reward sets.
			if(diaButtonClickEvent != null){
	            diaButtonClickEvent(mLgd);					
			}
        }
    }
}
