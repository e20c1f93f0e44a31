/*
 * Checks the card features on the sample user's cards: owned-card subsets, the browse filter and
 * its count limit, automatic team editing, the deck grant dialogs, the card detail dialog and the
 * scrolling icon list. The UI tests build their dialogs from bare GameObjects and fill each
 * serialized field by name with Host.SetField. They then drive the dialogs with RunUntil and
 * Host.RunFrame. Static scene state changed by a test, such as
 * SceneChangeManager.CurrentStageIndex and the gacha recommendation list, is reset at its end, and
 * the built objects are destroyed.
 */
using System.Collections.Generic;
using System.Linq;
using Galmeza;
using Galmeza.Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CardTests
{
	/// <summary>
	/// Reduces cards to their cids so lists compare in order.
	/// </summary>
	static long[] Cids(IEnumerable<UserCardDto> cards)
	{
		return cards.Select(x => x.tUserCard.cid).ToArray();
	}

	[Fact]
	public void OwnedCardSubsets()
	{
		using (new TestData().Sample())
		using (new TestServer())
		{
			TestScenes.LoadUser();
			// In the sample data, card 1000000001 is the only favorite and the only super-skill
			// card, and 1000000002 is the only limit-break card.
			Assert.Equal(new[] { 1000000001L }, Cids(CardUtility.GetFavoriteCardList()));
			Assert.Equal(new[] { 1000000001L }, Cids(CardUtility.GetSuperSkillCardList()));
			Assert.Equal(new[] { 1000000002L }, Cids(CardUtility.GetLimitBreakCardList()));
		}
	}

	[Fact]
	public void BrowseFilterSetsTheFilteredCards()
	{
		using (new TestData().Sample())
		using (new TestServer())
		{
			TestScenes.LoadUser();
			TestScenes.Resident();
			List<UserCardDto> all = DeckManager.GetAllUserCard();
			var expected = new[] {
				(101, Cids(Enumerable.Reverse(all))), (102, Cids(all)), (103, new[] { 1000000001L }),
				(104, new[] { 1000000001L }), (105, new[] { 1000000002L }), (100, Cids(all)) };
			// Modes 0 to 5 return null and instead set SelectGalmeza and FilterUserCard. Mode 0
			// picks 101 with the cards reversed, mode 1 picks 102 in owned order, modes 2 and 3
			// keep only 1000000001, mode 4 keeps only 1000000002, and mode 5 picks 100 with all
			// cards.
			for (int mode = 0; mode < 6; mode++)
			{
				Assert.Null(CardBrowseFilter.FilterUserCard(all, mode));
				Assert.Equal(expected[mode].Item1, SceneChangeManager.SelectGalmeza);
				Assert.Equal(expected[mode].Item2, Cids(SceneChangeManager.FilterUserCard));
			}
			// Mode 6 leaves SelectGalmeza at the 0 set here.
			SceneChangeManager.SelectGalmeza = 0;
			CardBrowseFilter.FilterUserCard(all, 6);
			Assert.Equal(0, SceneChangeManager.SelectGalmeza);

			// Mode 1 trims 60 cards to 50, while modes 2 and 9 return the very same list. Label 3
			// reads "200" and label 4 reads "ALL".
			List<UserCardDto> many = Enumerable.Repeat(all[0], 60).ToList();
			Assert.Equal(50, CardBrowseFilter.NumFilterUserCard(many, 1).Count);
			Assert.Same(many, CardBrowseFilter.NumFilterUserCard(many, 2));
			Assert.Same(many, CardBrowseFilter.NumFilterUserCard(many, 9));
			Assert.Equal("200", CardBrowseFilter.GetNumFilterText(3));
			Assert.Equal("ALL", CardBrowseFilter.GetNumFilterText(4));
		}
	}

	[Fact]
	public void AutoEditFillsEachTeamWithItsBestCards()
	{
		using (new TestData().Sample())
		using (new TestServer())
		{
			TestScenes.LoadUser();
			// Team 7: the best of 07re and 07res only; team 1: the stage-bonus card first, one card
			// per character, and a card with neither member flag nor bonus is left out.
			Assert.Equal(new[] { 1000000071L, 1000000073L, 1000000002L, 1000000001L }, Cids(AutoEditUtility.Edit(new List<int> { 7, 1 }, 101, 2)));
			// The order of team ids decides the order of the result: with team 1 first, its cards
			// lead.
			Assert.Equal(new[] { 1000000002L, 1000000001L, 1000000071L }, Cids(AutoEditUtility.Edit(new List<int> { 1, 7 }, 101, 3).Take(3)));
			// The last argument is the number of cards per team: two teams with 2 gave four cards,
			// and team 7 with 1 gives only its best.
			Assert.Equal(new[] { 1000000071L }, Cids(AutoEditUtility.Edit(new List<int> { 7 }, 101, 1)));
			// Stage 999 has no bonus card, and for team 1 only 1000000001 is picked even with room
			// for five.
			Assert.Equal(new[] { 1000000001L, 1000000004L }.Take(1), Cids(AutoEditUtility.Edit(new List<int> { 1 }, 999, 5)));
		}
	}

	/// <summary>
	/// Assembles a DeckCheck under a root kept inactive until AddDeckDialog, NonAddDeckDialog and
	/// DeckCheck's own dialog fields are set. The root is activated last.
	/// </summary>
	static DeckCheck BuildDeckCheck()
	{
		var root = new GameObject("DeckCheck");
		root.SetActive(false);
		AddDeckDialog add = TestScenes.Dialog<AddDeckDialog>("AddDeck");
		add.transform.SetParent(root.transform);
		foreach (string text in new[] { "titleText", "cardNoneText", "legendiaNoneText" }) Host.SetField(add, text, Scenes.Part<Text>(add.gameObject, text));
		foreach (string list in new[] { "card", "legendia" })
		{
			GameObject view = Scenes.Part<Transform>(add.gameObject, list + "ListView").gameObject;
			Host.SetField(add, list + "ListView", view);
			// The list view also serves as its own area.
			Host.SetField(add, list + "Area", view);
			Host.SetField(add, list + "ScrollRect", view.AddComponent<ScrollRect>());
			// The row prefab is the parent of the Text part made under Row, that is, the Row
			// object itself.
			Host.SetField(add, list + "Prefab", Scenes.Part<Text>(Scenes.Part<Transform>(view, "Row").gameObject, "Text").transform.parent.gameObject);
		}
		NonAddDeckDialog none = TestScenes.Dialog<NonAddDeckDialog>("NonAddDeck");
		none.transform.SetParent(root.transform);
		Host.SetField(none, "titleText", Scenes.Part<Text>(none.gameObject, "Title"));
		// The dialogs are active and closed in the prefab, so their rows can be built before they open.
		add.gameObject.SetActive(true);
		none.gameObject.SetActive(true);
		DeckCheck check = root.AddComponent<DeckCheck>();
		Host.SetField(check, "addDeckDialog", add);
		Host.SetField(check, "nonAddDeckDialog", none);
		root.SetActive(true);
		return check;
	}

	[Fact]
	public void DeckGrantAddsTheDeckAndShowsWhatCame()
	{
		using (new TestData().Sample().Master("MDeck", new MDeck { deckId = 2, name = "Yellow Pack" }, new MDeck { deckId = 3, name = "Empty Pack" }, new MDeck { deckId = 4, name = "Pink Pack" }, new MDeck { deckId = 5, name = "Halo Pack" }))
		using (var server = new TestServer())
		{
			TestScenes.LoadUser();
			TestScenes.Resident();
			DeckCheck check = BuildDeckCheck();
			AddDeckDialog add = check.GetComponentInChildren<AddDeckDialog>(true);
			int closed = 0;
			// Deck 1 gives false.
			Assert.False(check.CheckAddDeck(1, () => closed++));

			// Deck 2 is granted. Once the dialog is touchable, the deck and its card 1000000003
			// have been added and the title is the master name followed by the suffix.
			Assert.True(check.CheckAddDeck(2, () => closed++));
			Assert.True(TestServer.RunUntil(() => add.EnableTouch));
			Assert.NotNull(DeckManager.GetDeckData(2));
			Assert.NotNull(DeckManager.GetUserCardDataFromId(1000000003));
			Assert.Equal("Yellow Pack　獲得", add.transform.Find("titleText").GetComponent<Text>().text);
			// Collects the texts of built rows under a list view. It skips the Text whose parent
			// is the Row prefab kept under the list.
			System.Func<string, IEnumerable<string>> rows = list => add.transform.Find(list).GetComponentsInChildren<Text>().Where(t => t.gameObject.name == "Text" && t.transform.parent.name != "Row").Select(t => t.text);
			Assert.Equal(new[] { "【R】Yellow Scout（No.3）" }, rows("cardListView"));
			// The first grant starts the deck-get tutorial, and Tutorial_DeckGet reaches the
			// record store.
			Assert.Equal(TutorialManager.TutorialType.TutorialDeckGet, TutorialManager.current);
			Assert.True(TestServer.RunUntil(() => ServerData.Get("Tutorial_DeckGet", false)));
			// OK runs the close callback once, and IsOpen then reports false.
			add.OnClickOk();
			Assert.True(TestServer.RunUntil(() => closed == 1));
			Assert.True(check.IsOpen() == false);

			NonAddDeckDialog none = check.GetComponentInChildren<NonAddDeckDialog>(true);
			// Deck 3 opens NonAddDeckDialog, with its title built the same way.
			Assert.True(check.CheckAddDeck(3, () => closed++));
			Assert.True(TestServer.RunUntil(() => none.EnableTouch));
			Assert.Equal("Empty Pack　獲得", none.transform.Find("Title").GetComponent<Text>().text);
			none.OnClickOk();
			Assert.True(TestServer.RunUntil(() => closed == 2));

			// A second grant opens the closed dialog again with its own rows, one sound and one record request.
			AtomSoundManager.se.Stop();
			server.Server.Routes.Clear();
			Assert.True(check.CheckAddDeck(4, () => closed++));
			Assert.True(TestServer.RunUntil(() => add.EnableTouch));
			Assert.Equal(new[] { "【R】Pink Medic（No.6）" }, rows("cardListView"));
			Assert.Equal(new[] { "katya1" }, AtomSoundManager.se.Cues);
			Assert.Single(server.Server.Routes, "UserAction/addUserRecord");
			// With no legendia rows for deck 4, the legendia list is hidden.
			Assert.False(add.transform.Find("legendiaListView").gameObject.activeSelf);
			add.OnClickOk();
			Assert.True(TestServer.RunUntil(() => closed == 3));
			Assert.True(check.CheckAddDeck(5, () => closed++));
			Assert.True(TestServer.RunUntil(() => add.EnableTouch));
			// Deck 5 brings the legendia Halo and no card rows. The none text shows, and the
			// legendia list is visible again.
			Assert.Equal(new[] { "Halo" }, rows("legendiaListView"));
			Assert.True(add.transform.Find("cardNoneText").gameObject.activeSelf);
			Assert.True(add.transform.Find("legendiaListView").gameObject.activeSelf);
			// A listed card the user does not have gets no row, and the rest still show.
			add.Initialize("Halo Pack", new List<UserCardDto> { new UserCardDto { tUserCard = new TUserCard { cid = 42 } }, DeckManager.GetUserCardDataFromId(1000000006) }, DeckManager.NewDackDto.listUserLgdDto);
			Assert.Equal(new[] { "【R】Pink Medic（No.6）" }, rows("cardListView"));
			// SetEnd ends the tutorial started by the first grant before the objects are
			// destroyed.
			TutorialUi.SetEnd(false, true);
			Object.DestroyImmediate(check.gameObject);
		}
	}

	/// <summary>
	/// Wires CommonCardStatusDialigUi by field name: the card model and its image, three texts, the
	/// Recommend object (parent of its Message), the NotHaving mark, and the info view. The info
	/// view gets a scroll area and five row prefabs kept under an inactive Prefabs object.
	/// </summary>
	static CommonCardStatusDialigUi BuildCardStatusDialog()
	{
		CommonCardStatusDialigUi dialog = TestScenes.Dialog<CommonCardStatusDialigUi>("CardStatus");
		GameObject go = dialog.gameObject;
		Host.SetField(dialog, "cardModel", TestScenes.Widget<CardModel>(go, "Model"));
		Host.SetField(dialog.GetComponentInChildren<CardModel>(true), "image", go.transform.Find("Model").gameObject.AddComponent<Image>());
		foreach (string text in new[] { "nameText", "galmezaText", "cardNoText" }) Host.SetField(dialog, text, Scenes.Part<Text>(go, text));
		GameObject recommend = Scenes.Part<Text>(Scenes.Part<Transform>(go, "Recommend").gameObject, "Message").transform.parent.gameObject;
		Host.SetField(dialog, "recommendField", recommend);
		Host.SetField(dialog, "notHaving", Scenes.Part<Transform>(go, "NotHaving").gameObject);
		CardStatusInfoView view = Scenes.Part<CardStatusInfoView>(go, "Info");
		Host.SetField(dialog, "infoView", view);
		GameObject area = Scenes.Part<Transform>(view.gameObject, "Area").gameObject;
		Host.SetField(view, "cardInfoArea", area);
		Host.SetField(view, "cardInfoScrollRect", area.AddComponent<ScrollRect>());
		GameObject prefabs = Scenes.Part<Transform>(go, "Prefabs").gameObject;
		prefabs.SetActive(false);
		string[] param = { "levelText", "hpText", "atkText", "defText", "spdText" };
		Host.SetField(view, "baseParamPrefab", TestScenes.Widget<FriendHomeCardParam>(prefabs, "Param", param).gameObject);
		Host.SetField(view, "baseParamMCardPrefab", TestScenes.Widget<GashaCardBaseParam>(prefabs, "MasterParam", param).gameObject);
		Host.SetField(view, "abilityPrefab", TestScenes.Widget<AbilityViewDataUi>(prefabs, "Ability", "nameText", "descriptionText").gameObject);
		Host.SetField(view, "commonSkillPrefab", TestScenes.Widget<GashaSkillVewDataUi>(prefabs, "Skill", "nameText", "descriptionText", "levelText").gameObject);
		Host.SetField(view, "superSkillPrefab", TestScenes.Widget<GashaSkillVewDataUi>(prefabs, "SuperSkill", "nameText", "descriptionText", "levelText").gameObject);
		return dialog;
	}

	[Fact]
	public void CardDetailShowsParametersAbilitiesAndSkills()
	{
		using (new TestData().Sample())
		using (new TestServer())
		{
			TestScenes.LoadUser();
			TestScenes.Resident();
			CommonCardStatusDialigUi dialog = BuildCardStatusDialog();
			Transform area = dialog.transform.Find("Info/Area");
			UserCardDto red = DeckManager.GetUserCardDataFromId(1000000001);
			// An owned card opened with false gets a parameter row, an ability row and a super
			// skill row, in that order.
			dialog.Initialize(red, false);
			dialog.OpenDialog();
			Assert.True(TestServer.RunUntil(() => dialog.EnableTouch));

			Assert.Equal("Red Striker(Red of team 1) No.1", dialog.transform.Find("nameText").GetComponent<Text>().text);
			Assert.Equal("Team One", dialog.transform.Find("galmezaText").GetComponent<Text>().text);
			Assert.Equal(new[] { "Param(Clone)", "Ability(Clone)", "SuperSkill(Clone)" }, Enumerable.Range(0, area.childCount).Select(i => area.GetChild(i).name));
			Assert.Equal("10/50", area.GetChild(0).Find("levelText").GetComponent<Text>().text);
			// Attack is interpolated from level 1 to level 50: level 10 gives 80 + 160 × 9 / 49 ≈
			// 109.39, truncated to 109.
			Assert.Equal(((int)(80 + 160 * 9 / 49f)).ToString(), area.GetChild(0).Find("atkText").GetComponent<Text>().text);
			Assert.Equal("Vanguard", area.GetChild(1).Find("nameText").GetComponent<Text>().text);
			Assert.Equal("Lv.2", area.GetChild(2).Find("levelText").GetComponent<Text>().text);
			Assert.False(dialog.transform.Find("NotHaving").gameObject.activeSelf);

			bool closed = false;
			// A card the user does not own, shown with true, gets a single master parameter row
			// with an hp range, the NotHaving mark and its recommendation message.
			UserCardDto unowned = new UserCardDto { tUserCard = new TUserCard { cid = 1000000003 }, mCard = MasterDataCard.GetCardData(1000000003), mCharacter = red.mCharacter, mGalmeza = red.mGalmeza };
			SceneChangeManager.gashaRecommendCardList = new List<RecommendCardDto> { new RecommendCardDto { cid = 1000000003, msg = "Fast scout" } };
			// The third argument is the close callback that OnClickClose runs.
			dialog.Initialize(unowned, true, () => closed = true);
			Host.RunFrame();
			Assert.Equal(new[] { "MasterParam(Clone)" }, Enumerable.Range(0, area.childCount).Select(i => area.GetChild(i).name));
			Assert.Equal("450～1300", area.GetChild(0).Find("hpText").GetComponent<Text>().text);
			Assert.True(dialog.transform.Find("NotHaving").gameObject.activeSelf);
			Assert.Equal("Fast scout", dialog.transform.Find("Recommend/Message").GetComponent<Text>().text);
			dialog.OnClickClose();
			Assert.True(closed);
			// In the gacha scene a card with no user record is not owned, and its recommendation shows.
			dialog.Initialize(new UserCardDto { mCard = unowned.mCard, mCharacter = red.mCharacter, mGalmeza = red.mGalmeza }, true);
			Assert.True(dialog.transform.Find("NotHaving").gameObject.activeSelf);
			Assert.True(dialog.transform.Find("Recommend").gameObject.activeSelf);
			// A card with no user record, shown with false, reads level 1 of 50 and hp 700.
			dialog.Initialize(new UserCardDto { mCard = MasterDataCard.GetCardData(1000000002), mCharacter = red.mCharacter, mGalmeza = red.mGalmeza }, false);
			Host.RunFrame();
			Assert.Equal(new[] { "1/50", "700" }, new[] { "levelText", "hpText" }.Select(t => area.GetChild(0).Find(t).GetComponent<Text>().text));
			// Resets the static recommendation list before the dialog is destroyed.
			SceneChangeManager.gashaRecommendCardList = new List<RecommendCardDto>();
			Object.DestroyImmediate(dialog.gameObject);
		}
	}

	[Fact]
	public void CardListFillsIconsWithLabelsAndStageBonus()
	{
		using (new TestData().Sample())
		using (new TestServer())
		{
			TestScenes.LoadUser();
			TestScenes.Resident();
			// Stage 101 decides which cards show the bonus effect. It is reset to 0 at the end.
			SceneChangeManager.CurrentStageIndex = 101;
			var scroll = new GameObject("Scroll", typeof(ScrollRect));
			var content = new GameObject("Content", typeof(RectTransform));
			// Content stays inactive until the pool, the prefab and the controller are wired.
			content.SetActive(false);
			content.transform.SetParent(scroll.transform);
			ItemScrollContent items = content.AddComponent<ItemScrollContent>();
			// With three columns and cells of 100, item 4 sits at row 1, column 1, giving (100,
			// -100). Seven cards make three rows, so the content is 300 high.
			items.colNum = 3;
			GameObject prefabs = Scenes.Part<Transform>(scroll, "Prefabs").gameObject;
			prefabs.SetActive(false);
			var item = new GameObject("Item", typeof(RectTransform));
			item.transform.SetParent(prefabs.transform);
			CardIcon icon = TestScenes.Widget<CardIcon>(item, "Icon", "nameText", "setText");
			foreach (string mark in new[] { "favoriteMark", "specialEffect", "setLabel" }) Host.SetField(icon, mark, Scenes.Part<Transform>(icon.gameObject, mark).gameObject);
			Host.SetField(items, "itemPrefab", item.GetComponent<RectTransform>());
			// The pool holds nine item objects, and those past the card count are hidden.
			Host.SetField(items, "instantiateItemCount", 9);
			CardBrowseIconManager manager = content.AddComponent<CardBrowseIconManager>();
			CardBrowseItemScrollController controller = content.AddComponent<CardBrowseItemScrollController>();
			Host.SetField(controller, "iconManager", manager);
			content.SetActive(true);

			List<UserCardDto> cards = DeckManager.GetAllUserCard();
			// Favorite mode with cards[3] then cards[0] selected. The set labels follow that
			// order: number 1 on cards[3] and number 2 on cards[0].
			manager.Initialize(CardBrowseManager.Mode.Favorite, cards, new List<UserCardDto> { cards[3], cards[0] });
			controller.Initialize(cards.Count);
			CardIcon[] icons = items.itemRectList.Select(r => r.GetComponentInChildren<CardIcon>(true)).ToArray();
			Assert.Equal(cards.Select(c => c.mCard.strCid), icons.Take(cards.Count).Select(i => i.gameObject.name));
			Assert.All(icons.Skip(cards.Count), i => Assert.False(i.transform.parent.gameObject.activeSelf));
			Assert.Equal("公開設定2", icons[0].transform.Find("setText").GetComponent<Text>().text);
			Assert.Equal("公開設定1", icons[3].transform.Find("setText").GetComponent<Text>().text);
			Assert.False(icons[1].transform.Find("setLabel").gameObject.activeSelf);
			// Only icons 1 and 3 carry the stage 101 bonus effect.
			Assert.Equal(new[] { 1, 3 }, Enumerable.Range(0, cards.Count).Where(i => icons[i].transform.Find("specialEffect").gameObject.activeSelf));
			Assert.True(icons[0].transform.Find("favoriteMark").gameObject.activeSelf);
			Assert.Equal(new Vector2(100, -100), items.itemRectList[4].anchoredPosition);
			Assert.Equal(300f, content.GetComponent<RectTransform>().sizeDelta.y);

			// With the selection cleared, UpdateSetStateAllActive hides the set label on the
			// icons.
			manager.selectedCardList.Clear();
			controller.UpdateSetStateAllActive();
			Assert.False(icons[0].transform.Find("setLabel").gameObject.activeSelf);

			// More cards than the pool: scrolled to the end, the pool shows the 14th card on the fifth line.
			manager.Initialize(CardBrowseManager.Mode.Favorite, cards.Concat(cards).ToList(), manager.selectedCardList);
			// Fourteen items make five rows. Scrolled by 300, index 13 sits at row 4, column 1,
			// which is (100, -400), and index 13 of the doubled seven-card list is cards[6].
			controller.Initialize(14);
			content.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 300);
			Host.RunFrame();
			RectTransform last = items.itemRectList.Single(r => r.anchoredPosition.Equals(new Vector2(100, -400)));
			Assert.True(last.gameObject.activeSelf);
			Assert.Equal(cards[6].mCard.strCid, last.GetComponentInChildren<CardIcon>().gameObject.name);
			controller.UpdateSetStateAllActive();
			// Puts the stage index back and destroys the scroll tree.
			SceneChangeManager.CurrentStageIndex = 0;
			Object.DestroyImmediate(scroll);
		}
	}
}
