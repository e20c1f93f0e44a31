/*
 * Fills a deck-acquired dialog with one labelled row per card and per legendia, then runs deck
 * tutorials once the dialog has opened. Initialize must be called before the dialog is shown,
 * because it sets the open-complete event and stores the callback that OnClickOk later hands to
 * the close event. Rows are clones of inactive prefab templates that are tracked in two lists, so
 * DestroyAllObject can remove them before the dialog is filled again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
  public class AddDeckDialog : BaseDialogUi
  {
    [SerializeField]
    private Text titleText = null;
    [SerializeField]
    private Text cardNoneText = null;
    [SerializeField]
    private Text legendiaNoneText = null;
    [SerializeField]
    private GameObject cardArea = null;
    [SerializeField]
    private GameObject cardPrefab = null;
    [SerializeField]
    private ScrollRect cardScrollRect = null;
    [SerializeField]
    private GameObject legendiaArea = null;
    [SerializeField]
    private GameObject legendiaPrefab = null;
    [SerializeField]
    private ScrollRect legendiaScrollRect = null;
    [SerializeField]
    private GameObject cardListView = null;
    [SerializeField]
    private GameObject legendiaListView = null;

    /// <summary>
    /// Holds the card row clones created by Initialize, which are destroyed and cleared in
    /// DestroyAllObject.
    /// </summary>
    private List<GameObject> cardObjectList = new List<GameObject>();
    private List<GameObject> legendiaObjectList = new List<GameObject>();
    private System.Action closeCallback = null;

    public void Initialize(string deckName,List<UserCardDto> cardList,List<UserLgdDto> lgdList, System.Action callback = null)
    {
      if (titleText != null)
      {
        titleText.text = deckName + "　獲得";
      }

      closeCallback = callback;

      // At most one tutorial runs per opening. DeckGet runs while its flag is unset, and DeckGet2
      // runs only after that flag is set, so the two play on separate openings. Each flag is saved
      // before its tutorial starts.
      OnDialogOpenComplateEvent = () =>
      {
        AtomSoundManager.PlaySe(SeCue.button_touch);
        if (!ServerData.Get<bool>("Tutorial_DeckGet",false))
        {
          ServerData.RequestAddData("Tutorial_DeckGet", true, () => { return; });
          /* 初獲得時チュートリアル */
          TutorialManager.SetTutorial(TutorialManager.TutorialType.TutorialDeckGet, () => { return; });
        }
        else if (!ServerData.Get<bool>("Tutorial_DeckGet2", false))
        {
          ServerData.RequestAddData("Tutorial_DeckGet2", true, () => { return; });
          /* 初獲得時チュートリアル2 */
          TutorialManager.SetTutorial(TutorialManager.TutorialType.TutorialDeckGet2, () => { return; });
        }
      };

      // The guard checks DeckManager.NewDackDto rather than the cardList and lgdList parameters.
      // If both of its lists are null or empty, no rows are rebuilt and the scroll positions are
      // not reset.
      bool cardExist = (DeckManager.NewDackDto.listUserCardDto != null && DeckManager.NewDackDto.listUserCardDto.Count > 0);
      bool lagdiaExist = (DeckManager.NewDackDto.listUserLgdDto != null && DeckManager.NewDackDto.listUserLgdDto.Count > 0);
      if (cardExist || lagdiaExist)
      {
        DestroyAllObject();

        /* カード */
        List<UserCardDto> remakeUserCardDtoList = new List<UserCardDto>();
        if (cardList != null)
        {
          for (int i = 0; i < cardList.Count; i++)
          {
            // Each entry is looked up again by cid so that sorting uses the current mCard from
            // DeckManager; an entry with no lookup result or no mCard is left out.
            UserCardDto dto = DeckManager.GetUserCardDataFromId(cardList[i].tUserCard.cid);
            if (dto != null && dto.mCard != null) remakeUserCardDtoList.Add(dto);
          }
        }
        // This sorts ascending by cardNo. Every entry kept above has a non-null mCard.
        remakeUserCardDtoList.Sort((a, b) => a.mCard.cardNo - b.mCard.cardNo);

        // The template is hidden so that only the clones appear. Each clone is switched back on
        // after it is parented.
        cardPrefab.SetActive(false);
        if (remakeUserCardDtoList != null)
        {
          for (int i = 0; i < remakeUserCardDtoList.Count; i++)
          {
            // The lookup below needs tUserCard.cid, so entries without tUserCard are skipped.
            if (remakeUserCardDtoList[i].tUserCard == null) continue;
            /* ここでuserCardDotに含まれているmCardを使用せずにGetUserCardDataFromIdを使っているのは、立ち絵の表示中はuserCardDotに含まれているmCardが変わるため */
            UserCardDto userCardDto = DeckManager.GetUserCardDataFromId(remakeUserCardDtoList[i].tUserCard.cid);
            if (userCardDto == null) continue;
            if (userCardDto.mCard == null) continue;

            GameObject obj = GameObject.Instantiate(cardPrefab);
            obj.transform.SetParent(cardArea.transform);
            obj.transform.localScale = Vector3.one;
            obj.SetActive(true);
            string rarityText = LabelAttribute.GetLabel((Character.Rarity)userCardDto.mCard.rarity);
            // For example, a card with cardNo 12 is labelled as its rarity label plus its name
            // plus "（No.12）".
            string cardName = rarityText + userCardDto.mCard.name + "（No." + userCardDto.mCard.cardNo + "）";
            obj.GetComponentInChildren<Text>(true).text = cardName;
            cardObjectList.Add(obj);
          }
        }
        // The "none" text stays visible only when no card row was created.
        cardNoneText.gameObject.SetActive(true);
        if (cardObjectList.Count > 0)
        {
          cardNoneText.gameObject.SetActive(false);
        }

        /* レジェンディア */
        legendiaPrefab.SetActive(false);
        if (lgdList != null)
        {
          for (int i = 0; i < lgdList.Count; i++)
          {
            GameObject obj = GameObject.Instantiate(legendiaPrefab);
            obj.transform.SetParent(legendiaArea.transform);
            obj.transform.localScale = Vector3.one;
            obj.SetActive(true);
            // This chain assumes the id lookup and its mLegendia are non-null, because nothing
            // here checks them.
            obj.GetComponentInChildren<Text>(true).text = DeckManager.GetUserLegendiaDataFromId(lgdList[i].tUserLegendia.id).mLegendia.name;
            legendiaObjectList.Add(obj);
          }
        }
        // The whole legendia list view is hidden when there are no rows, so legendiaNoneText is
        // only ever turned off here.
        legendiaListView.SetActive(true);
        if (legendiaObjectList.Count > 0)
        {
          legendiaNoneText.gameObject.SetActive(false);
        }
        else
        {
          legendiaListView.SetActive(false);
        }

        // In the Opening scene the legendia list is hidden even when rows exist.
        if (SceneManager.CurrentSceneId == SceneID.Opening)
        {
          legendiaListView.SetActive(false);
        }

        /* スクロールバーを上に */
        cardScrollRect.verticalNormalizedPosition = 1f;
        /* スクロールバーを上に */
        legendiaScrollRect.verticalNormalizedPosition = 1f;
      }
    }

    private void DestroyAllObject()
    {
      int count = cardObjectList.Count;
      for (int i = 0; i < count; ++i)
      {
        // Unity's Destroy takes effect at the end of the frame. Clearing the list straight
        // afterwards keeps Initialize from tracking those objects again.
        GameObject.Destroy(cardObjectList[i]);
      }
      cardObjectList.Clear();
      count = legendiaObjectList.Count;
      for (int i = 0; i < count; ++i)
      {
        GameObject.Destroy(legendiaObjectList[i]);
      }
      legendiaObjectList.Clear();
    }

    /// <summary>
    /// OKボタン押下時.
    /// </summary>
    public void OnClickOk()
    {
      AtomSoundManager.PlaySe(SeCue.button_touch);
      if (closeCallback != null)
      {
        // When no callback was given, whatever close event was already set stays in place.
        OnDialogCloseComplateEvent = closeCallback;
      }
      /* 正規のパスでダイアログを閉じる */
      CloseDialog();
    }
  }
}
