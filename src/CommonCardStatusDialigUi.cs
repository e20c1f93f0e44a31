/*
 * Fills the card status dialog for one card: the card model, the name and galmeza labels, the info
 * view rows and, in a gasha scene, the not-owned marker and any recommendation message. Initialize
 * subscribes a scroll-to-top reset to OnDialogOpenComplateEvent. OnClickClose removes that reset
 * again before closing the dialog.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Galmeza;

namespace Galmeza
{
    public class CommonCardStatusDialigUi : BaseDialogUi
    {
        [SerializeField]
        private CardModel cardModel;
        [SerializeField]
        private Text nameText;
        [SerializeField]
        private Text galmezaText;
        [SerializeField]
        private CardStatusInfoView infoView;
        [SerializeField]
        private GameObject recommendField;
        [SerializeField]
        private GameObject notHaving;

        [SerializeField]
        private Text cardNoText;

        public event Action OnClickCloseEvent;

        public void Initialize(UserCardDto cardData, bool isGashaScene, Action callback = null)
        {
            // Assignment replaces any callback from an earlier Initialize rather than adding to
            // it.
            OnClickCloseEvent = callback;


            if (recommendField != null)
            {
                recommendField.SetActive(false);
            }
            if (notHaving != null)
            {
                notHaving.SetActive(false);
            }

            if (cardModel != null)
            {
                // A card with a user record is shown through the user card data; otherwise the
                // master card alone is shown.
                if (cardData.tUserCard != null)
                {
                    cardModel.SetCard(cardData, true);
                }
                else
                {
                    cardModel.SetCard(cardData.mCard, true);
                }
            }
            // For a card named A, with person B and card number 12, this reads "A(B) No.12".
            nameText.text = cardData.mCard.name + "(" + cardData.mCharacter.person + ") No." + cardData.mCard.cardNo;
            galmezaText.text = cardData.mGalmeza.name;

            if (cardNoText != null)
            {
                cardNoText.gameObject.SetActive(false);
            }

            infoView.Initialize(cardData, isGashaScene);
            // Resets the info scroll to the top once the open animation finishes, after the rows
            // have been built.
            OnDialogOpenComplateEvent += initScroll;


            if (isGashaScene)
            {
                if (recommendField != null)
                {
                    recommendField.SetActive(false);
                }
                if (notHaving != null)
                {
                    // A card with no user record, or a uid of zero or less, is not owned.
                    notHaving.SetActive(cardData.tUserCard == null || 0 >= cardData.tUserCard.uid);
                }
                if (SceneChangeManager.gashaRecommendCardList != null)
                {
                    List<RecommendCardDto> data = SceneChangeManager.gashaRecommendCardList;
                    for (int i = 0, max = data.Count; i < max; i++)
                    {
                        // Every entry with a matching cid is checked. One with a message shows it,
                        // while one without a message, or a missing recommendField, ends the
                        // search.
                        if (data[i].cid == cardData.mCard.cid)
                        {
                            if (recommendField != null && data[i].msg != null)
                            {
                                recommendField.SetActive(true);
                                recommendField.GetComponentInChildren<Text>().text = data[i].msg;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }


        }

        public void OnClickClose()
        {
            AtomSoundManager.PlaySe(SeCue.button_touch);

            if (OnClickCloseEvent != null)
            {
                OnClickCloseEvent();
            }

            // Unsubscribing keeps the next Initialize from adding a second scroll reset.
            OnDialogOpenComplateEvent -= initScroll;
            CloseDialog();
        }

        private void initScroll()
        {
            infoView.InitScroll();
        }
    }
}
