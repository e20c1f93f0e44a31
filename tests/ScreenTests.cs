/*
 * Builds screens and UI widgets by hand and checks what they show and do: party selection, a
 * friend's home, reward, mission and stage rows, a carousel, and small button and debug widgets.
 * Roots are mostly kept inactive while Host.SetField wires their serialized fields, then activated
 * so their lifecycle methods find those fields set. Scene tests register a builder with
 * Host.RegisterScene, change to it with TestScenes.ChangeTo and wait on server replies with
 * TestServer.RunUntil. Widget tests step frames with Host.RunFrame. Static or global values a test
 * changes are reset before it ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galmeza;
using Galmeza.Example;
using UnityEngine;
using UnityEngine.UI;
using uTools;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void PartySelectionLoadsRegistersAndLeaves()
	{
		using (new TestData().Sample())
		using (new TestServer())
		{
			TestScenes.LoadUser();
			// The party button prefab sits under an inactive Prefabs object, so the prefab itself
			// is never shown among the party buttons.
			Host.RegisterScene("SelectParty", () =>
			{
				var root = new GameObject("SelectParty");
				root.SetActive(false);
				root.AddComponent<SceneRoot>().SceneInitalizerObject = root;
				SelectPartyUi ui = TestScenes.Widget<SelectPartyUi>(root, "Ui", "titleText", "descriptionText");
				Host.SetField(ui, "buttonArea", TestScenes.Child(ui.gameObject, "Buttons").transform);
				Host.SetField(ui, "scrollRect", ui.gameObject.AddComponent<ScrollRect>());
				GameObject prefabs = TestScenes.Child(root, "Prefabs");
				prefabs.SetActive(false);
				PartyButtonUi button = Scenes.Part<PartyButtonUi>(prefabs, "Party");
				Host.SetField(button, "banner", button.gameObject.AddComponent<Image>());
				Host.SetField(button, "selectImage", Scenes.Part<Image>(button.gameObject, "Select"));
				Host.SetField(ui, "buttonPrefab", button);
				Host.SetField(root.AddComponent<SelectPartyManager>(), "ui", ui);
				root.SetActive(true);
			});
			Assert.True(TestScenes.ChangeTo(SceneID.SelectParty));
			Transform buttons = Galmeza.SceneManager.FindSceneObject("SelectParty").transform.Find("Ui/Buttons");
			Func<PartyButtonUi[]> parties = () => buttons.GetComponentsInChildren<PartyButtonUi>();
			// The user starts in the first of two parties, and the first button's banner has a
			// sprite loaded.
			Assert.Equal(new[] { true, false }, parties().Select(p => p.IsSelected()));
			Assert.NotNull(buttons.GetChild(0).GetComponent<Image>().sprite);

			// Choosing the second party first shows a confirmation dialog; only after its OK is
			// the list rebuilt with the second party selected and the first not.
			parties()[1].OnClick();
			Assert.True(TestServer.RunUntil(() => SystemDialog.IsOpen));
			Assert.Equal("陣営2に参戦しました", ResidentRoot.RootResindentTrans.Find("SystemDialog/Window/Message").GetComponent<Text>().text);
			TestScenes.Click("SystemDialog/Window/Ok");
			Assert.True(TestServer.RunUntil(() => parties().Length == 2 && parties()[1].IsSelected()));
			Assert.False(parties()[0].IsSelected());

			SelectPartyUi ui = buttons.parent.GetComponent<SelectPartyUi>();
			// The first back closes the open web view and stays in the scene. A second back leaves
			// for the wars top scene with the wars type set to ALL.
			ui.OnClickWeb();
			Assert.Equal(Api.WebUrl + "party/info", WebViewManager.Instance.url);
			ui.OnClickBack();
			Assert.False(WebViewManager.Instance.IsOpen);
			Assert.Equal(SceneID.SelectParty, Galmeza.SceneManager.CurrentSceneId);
			ui.OnClickBack();
			Assert.True(TestServer.RunUntil(() => Galmeza.SceneManager.CurrentSceneId == SceneID.WarsTop && !ProgressManager.IsLoading));
			Assert.Equal(Stage.Type.ALL, SceneChangeManager.SelectWarsType);
		}
	}

	[Fact]
	public void FriendHomeShowsTheFormationAndRunsItsButtons()
	{
		using (new TestData().Sample())
		using (new TestServer())
		{
			TestScenes.LoadUser();
			Host.RegisterScene("FriendHome", () =>
			{
				var root = new GameObject("FriendHome");
				root.SetActive(false);
				root.AddComponent<SceneRoot>().SceneInitalizerObject = root;
				FriendHomeUi ui = TestScenes.Widget<FriendHomeUi>(root, "Ui", "nameText", "greetingText", "leaderText");
				Host.SetField(ui, "requestButton", TestScenes.Child(ui.gameObject, "Request"));
				Host.SetField(ui, "cancelButton", TestScenes.Child(ui.gameObject, "Cancel"));
				Host.SetField(root.AddComponent<FriendHomeManager>(), "ui", ui);
				root.SetActive(true);
			});
			var leader = new UserCardDto { mCard = MasterDataCard.GetCardData(1000000002) };
			// The friend to visit is passed through the static VisitFriendData, and its name,
			// greeting and leader card name fill the three texts. It is cleared at the end so
			// other tests start without it.
			SceneChangeManager.VisitFriendData = new FriendDto { friendUid = 5, name = "Rival", greeting = "Hi from Rival", favoriteFormationDto = new FavoriteFormationDto { leaderCard = leader } };
			Assert.True(TestScenes.ChangeTo(SceneID.FriendHome));
			Transform ui = Galmeza.SceneManager.FindSceneObject("FriendHome").transform.Find("Ui");
			Assert.Equal(new[] { "Rival", "Hi from Rival", "Blue Guard" }, new[] { "nameText", "greetingText", "leaderText" }.Select(t => ui.Find(t).GetComponent<Text>().text));

			// Request and Cancel swap visibility once each server reply arrives.
			ui.GetComponent<FriendHomeUi>().OnClickRequest();
			Assert.True(TestServer.RunUntil(() => ui.Find("Cancel").gameObject.activeSelf));
			Assert.False(ui.Find("Request").gameObject.activeSelf);
			ui.GetComponent<FriendHomeUi>().OnClickCancel();
			Assert.True(TestServer.RunUntil(() => ui.Find("Request").gameObject.activeSelf));

			// Editing goes to the favourite team editor and resets CurrentStageIndex from 101 to
			// 0.
			SceneChangeManager.CurrentStageIndex = 101;
			ui.GetComponent<FriendHomeUi>().OnClickEdit();
			Assert.True(TestServer.RunUntil(() => Galmeza.SceneManager.CurrentSceneId == SceneID.EditFavoriteTeam && !ProgressManager.IsLoading));
			Assert.Equal(0, SceneChangeManager.CurrentStageIndex);
			Assert.True(TestScenes.ChangeTo(SceneID.FriendHome));
			// Closing a friend's home goes back to the friend scene.
			Galmeza.SceneManager.FindSceneObject("FriendHome").GetComponentInChildren<FriendHomeUi>().OnClickClose();
			Assert.True(TestServer.RunUntil(() => Galmeza.SceneManager.CurrentSceneId == SceneID.Friend && !ProgressManager.IsLoading));
			SceneChangeManager.VisitFriendData = null;
		}
	}

	[Fact]
	public void RewardMissionAndStageRows()
	{
		using (new TestData().Sample())
		using (new TestServer())
		{
			TestScenes.LoadUser();
			var holder = new GameObject("Rows");
			ReceiveRewardData reward = TestScenes.Widget<ReceiveRewardData>(holder, "Reward", "rewardText", "rewardDiaText");
			Host.SetField(reward, "rewardImg", reward.gameObject.AddComponent<Image>());
			Host.SetField(reward, "get", TestScenes.Child(reward.gameObject, "Get"));
			Host.SetField(reward, "diaButton", TestScenes.Child(reward.gameObject, "Dia"));
			MLegendia clicked = null;
			// Initialises the reward row with one bonus and returns the text of rewardText, or of
			// rewardDiaText when rewardText is hidden.
			Func<string, long, int, string> show = (type, id, quantity) =>
			{
				reward.Initialize(new BonusDto { type = type, id = id, quantity = quantity }, l => clicked = l);
				Text text = reward.transform.Find(reward.transform.Find("rewardText").gameObject.activeSelf ? "rewardText" : "rewardDiaText").GetComponent<Text>();
				return text.text;
			};
			// Items show name × quantity, and cards show their rarity, name and number. An LGD
			// entry shows only its name and brings up the Dia button, which passes the entry with
			// lgdId 7 to the click callback.
			Assert.Equal("Potion × 2", show("ITEM", 3, 2));
			Assert.Equal("Vジェム × 5", show("GEM", 0, 5));
			Assert.Equal("【R】Yellow Scout(No.3) × 1", show("CARD", 1000000003, 1));
			Assert.Equal("Crown", show("LGD", 7, 1));
			Assert.True(reward.transform.Find("Dia").gameObject.activeSelf);
			reward.OnClickDia();
			Assert.Equal(7, clicked.lgdId);

			RewardDiaNodeData mission = TestScenes.Widget<RewardDiaNodeData>(holder, "Mission", "diaNumber", "diaName", "diaGetTerms");
			LegendiaModel model = Scenes.Part<LegendiaModel>(mission.gameObject, "Legendia");
			Host.SetField(model, "image", model.gameObject.AddComponent<Image>());
			Host.SetField(mission, "legendia", model);
			Host.SetField(mission, "termsParent", Scenes.Part<RectTransform>(mission.gameObject, "Terms"));
			TermsDiaNodeData term = TestScenes.Widget<TermsDiaNodeData>(mission.gameObject, "Term", "numberText");
			LegendiaModel termModel = Scenes.Part<LegendiaModel>(term.gameObject, "Legendia");
			Host.SetField(termModel, "image", termModel.gameObject.AddComponent<Image>());
			Host.SetField(term, "legendia", termModel);
			Host.SetField(mission, "termsPrefab", term.gameObject);
			GameObject status = Scenes.Part<Text>(TestScenes.Child(mission.gameObject, "Status"), "Text").transform.parent.gameObject;
			Host.SetField(mission, "missionStatus", status);
			Host.SetField(mission, "getButton", TestScenes.Child(mission.gameObject, "Get"));
			UserMissionDto got = null;
			// Builds a mission whose title names No.60 and No.61, with clearFlag varied per call.
			Func<int, UserMissionDto> missionOf = flag => new UserMissionDto { tUserMission = new TUserMission { clearFlag = flag }, mMission = new MMission { bonusInfo = "{\"id\":\"7\"}" }, title = "【No.60/No.61】を集めて" };

			// After a frame, the title's two numbers become two term rows in order. The first
			// term's image has full red and the second is dimmed to 0.2, and the mission's own
			// number is the first one.
			mission.Initialize(missionOf(1), m => got = m, l => clicked = l);
			Host.RunFrame();
			Transform terms = mission.transform.Find("Terms");
			Assert.Equal(new[] { "No.60", "No.61" }, Enumerable.Range(0, terms.childCount).Select(i => terms.GetChild(i).Find("numberText").GetComponent<Text>().text));
			Assert.Equal(new[] { 1f, 0.2f }, Enumerable.Range(0, 2).Select(i => terms.GetChild(i).Find("Legendia").GetComponent<Image>().color.r));
			Assert.Equal("No.60", mission.transform.Find("diaNumber").GetComponent<Text>().text);
			// clearFlag 1 hides the status and shows Get, whose click hands back the same mission.
			Assert.False(status.activeSelf);
			Assert.True(mission.transform.Find("Get").gameObject.activeSelf);
			mission.OnClickGet();
			Assert.Equal(1, got.tUserMission.clearFlag);

			// clearFlag 0 and 2 show the status panel with different texts, and 2 also hides Get.
			mission.Initialize(missionOf(0), m => got = m, l => clicked = l);
			Assert.True(status.activeSelf);
			Assert.Equal("進行中", status.GetComponentInChildren<Text>().text);
			mission.Initialize(missionOf(2), m => got = m, l => clicked = l);
			Assert.Equal("受取済", status.GetComponentInChildren<Text>().text);
			Assert.False(mission.transform.Find("Get").gameObject.activeSelf);
			// Three initialisations still leave two term rows after a frame, so initialising
			// replaces rows rather than adding to them.
			Host.RunFrame();
			Assert.Equal(2, terms.childCount);

			bool cleared = false;
			// Starting and clearing stage 101 through a queued request pack gives the player a
			// clear record. The clear time of 3725 seconds is shown later as 1:02:05 (3600 + 120 +
			// 5).
			RequestQueuePack pack = Api.CreateReqeustQueuePack(() => cleared = true, null);
			Api.AddReqeustQueueData<BattleForm>(pack, new RegistBattleStartDto { stageId = 101, deckId = 1 }, f => { });
			Api.AddReqeustQueueData<BattleForm>(pack, new RegistBattleClearDto { stageId = 101, battleFlag = 1, battleRecord = "{\"CLEAR_TIME\":3725}" }, f => { });
			WarsManager.RequestShowEvent(pack);
			Api.StartReqeustQueuePack(pack);
			Assert.True(TestServer.RunUntil(() => cleared));
			// Creates a stage row under holder with its icons, reward button and cost image, and
			// pairs it with the stage's master data.
			Func<int, (StageButtonData, MStage)> stageButton = stageId =>
			{
				StageButtonData button = TestScenes.Widget<StageButtonData>(holder, "Stage" + stageId, "stageTitleText", "clearText", "clearTime", "Energy");
				foreach (string icon in new[] { "clearIconObject", "newIconObject" }) Host.SetField(button, icon, TestScenes.Child(button.gameObject, icon));
				Host.SetField(button, "rewardButton", Scenes.Part<Button>(button.gameObject, "Reward"));
				Host.SetField(button, "costIcon", Scenes.Part<Image>(button.gameObject, "Cost"));
				return (button, MasterDataStage.GetStageData(stageId));
			};
			var rewarded = new List<int>();
			// Runs the row's Initialize coroutine to completion through Then; the reward callback
			// records the stage id.
			Action<StageButtonData, MStage> init = (button, stage) =>
			{
				bool done = false;
				button.StartCoroutine(Then(button.Initialize(stage, s => rewarded.Add(s.stageId)), () => done = true));
				Assert.True(TestServer.RunUntil(() => done));
			};
			foreach (int stageId in new[] { 101, 102 })
			{
				var (button, stage) = stageButton(stageId);
				init(button, stage);
			}
			Transform first = holder.transform.Find("Stage101"), second = holder.transform.Find("Stage102");
			// Cleared stage 101 shows its title, energy 5, the recorded time, the clear icon and
			// no new icon, plus a cost sprite. Uncleared 102 shows energy 1, dashes for the time
			// in a dimmed colour, and the new icon.
			Assert.Equal(new[] { "Outpost", "5", "1:02:05" }, new[] { "stageTitleText", "Energy", "clearTime" }.Select(t => first.Find(t).GetComponent<Text>().text));
			Assert.True(first.Find("clearIconObject").gameObject.activeSelf);
			Assert.False(first.Find("newIconObject").gameObject.activeSelf);
			Assert.NotNull(first.Find("Cost").GetComponent<Image>().sprite);
			Assert.Equal(new[] { "1", "--:--:--" }, new[] { "Energy", "clearTime" }.Select(t => second.Find(t).GetComponent<Text>().text));
			Assert.True(second.Find("newIconObject").gameObject.activeSelf);
			Assert.True(second.Find("clearTime").GetComponent<Text>().color.r < 1f);
			second.Find("Reward").GetComponent<Button>().onClick.Invoke();
			Assert.Equal(new[] { 102 }, rewarded);
			// The cleared row, initialised again for the uncleared stage, shows and reports that stage only.
			init(first.GetComponent<StageButtonData>(), MasterDataStage.GetStageData(102));
			Assert.False(first.Find("clearIconObject").gameObject.activeSelf);
			// The reward click adds a single 102, so the listener from the first initialisation no
			// longer fires.
			first.Find("Reward").GetComponent<Button>().onClick.Invoke();
			Assert.Equal(new[] { 102, 102 }, rewarded);
			UnityEngine.Object.DestroyImmediate(holder);
		}
	}

	static System.Collections.IEnumerator Then(System.Collections.IEnumerator routine, Action done)
	{
		yield return routine;
		done();
	}

	[Fact]
	public void CarouselSlidesEachWayOncePerMove()
	{
		var root = new GameObject("Carousel");
		root.SetActive(false);
		CarouselItem carousel = root.AddComponent<CarouselItem>();
		var window = Scenes.Part<RectTransform>(root, "Window");
		uTweenPosition tween = window.gameObject.AddComponent<uTweenPosition>();
		tween.enabled = false;
		Host.SetField(carousel, "tweenPosition", tween);
		// The left, right and window locaters sit at x −500, 500 and 0; the window is moved by a
		// uTweenPosition that starts disabled.
		foreach (var (field, x) in new[] { ("leftLocater", -500f), ("rightLocater", 500f), ("windowLocater", 0f) })
		{
			RectTransform locater = Scenes.Part<RectTransform>(root, field);
			locater.localPosition = new Vector3(x, 0, 0);
			Host.SetField(carousel, field, locater);
		}
		root.SetActive(true);
		var events = new List<string>();
		bool leftOpen = false, rightOpen = false;
		// The arrow callbacks gate each move: a click does nothing while its callback returns
		// false.
		carousel.OnClickLeftArrowEvent = () => leftOpen;
		carousel.OnClickRightArrowEvent = () => rightOpen;
		carousel.OnMoveLeftFinishEvent = () => events.Add("left " + window.localPosition.x);
		carousel.OnMoveRightFinishEvent = () => events.Add("right " + window.localPosition.x);
		carousel.OnMoveFinishEvent = () => events.Add("done " + window.localPosition.x);

		// Left is clicked while closed, then left opens and right is clicked while right is still
		// closed, so ten frames pass with no move.
		carousel.OnClickLeftArrow();
		leftOpen = true;
		carousel.OnClickRightArrow();
		for (int i = 0; i < 10; i++) Host.RunFrame();
		Assert.Empty(events);

		// An open left arrow slides the window to the right locater and fires the left event at x
		// 500, then done with the window back at 0; right mirrors this at −500. Each move fires
		// its side event once and done once.
		carousel.OnClickLeftArrow();
		for (int i = 0; i < 10; i++) Host.RunFrame();
		rightOpen = true;
		carousel.OnClickRightArrow();
		for (int i = 0; i < 10; i++) Host.RunFrame();
		Assert.Equal(new[] { "left 500", "done 0", "right -500", "done 0" }, events);
		UnityEngine.Object.DestroyImmediate(root);
	}

	[Fact]
	public void WidgetsFollowTheirButtonsAndPanels()
	{
		var root = new GameObject("Widgets");
		root.SetActive(false);
		Button button = Scenes.Part<Button>(root, "Button");
		button.colors = new ColorBlock { normalColor = new Color(1, 0, 0), disabledColor = new Color(0.5f, 0.5f, 0.5f) };
		Image child = Scenes.Part<Image>(button.gameObject, "Icon");
		// The icon follows its button's colour block: normal red while interactable, and disabled
		// grey after interactable is turned off and a frame runs.
		child.gameObject.AddComponent<ButtonChildImage>();

		ButtonFlashLightManager flash = root.AddComponent<ButtonFlashLightManager>();
		GameObject prefabs = TestScenes.Child(root, "Prefabs");
		prefabs.SetActive(false);
		// The flash light prefab sits under an inactive Prefabs object, and each flash colour has
		// its own sprite field.
		Host.SetField(flash, "flashLight", Scenes.Part<Image>(prefabs, "Flash").gameObject);
		var sprites = new Dictionary<string, Sprite>();
		foreach (string color in new[] { "blue", "red", "gold" }) Host.SetField(flash, color + "Sprite", sprites[color] = new Sprite());

		DebugButtonList list = root.AddComponent<DebugButtonList>();
		Host.SetField(list, "buttonContent", TestScenes.Child(root, "Content"));
		DebugButtonListItem item = TestScenes.Widget<DebugButtonListItem>(root, "Item", "buttonText");
		Host.SetField(list, "buttonPrefab", item);
		RectTransform drag = Scenes.Part<RectTransform>(root, "Drag");
		drag.gameObject.AddComponent<DebugDragObject>();
		DebugVSyncCount vsync = root.AddComponent<DebugVSyncCount>();
		Host.SetField(vsync, "dropdown", Scenes.Part<Dropdown>(root, "Dropdown"));
		Host.SetField(vsync, "slider", Scenes.Part<Slider>(root, "Slider"));
		Host.SetField(vsync, "frameRateCount", Scenes.Part<Text>(root, "FrameRate"));
		BgTouchSoundUi bg = root.AddComponent<BgTouchSoundUi>();
		root.AddComponent<QualityChanger>();
		root.SetActive(true);
		try
		{
			Host.RunFrame();
			Assert.Equal(new Color(1, 0, 0), child.color);
			button.interactable = false;
			Host.RunFrame();
			Assert.Equal(new Color(0.5f, 0.5f, 0.5f), child.color);

			// GetFlashLight hands back the same object for another type and only swaps its sprite,
			// so it is destroyed once here.
			GameObject light = ButtonFlashLightManager.GetFlashLight(ButtonFlashLightManager.flashType.RED);
			Assert.Same(sprites["red"], light.GetComponent<Image>().sprite);
			Assert.Same(light, ButtonFlashLightManager.GetFlashLight(ButtonFlashLightManager.flashType.GOLD));
			Assert.Same(sprites["gold"], light.GetComponent<Image>().sprite);
			UnityEngine.Object.DestroyImmediate(light);

			// The prefab item is inactive once the list has started. Created buttons appear under
			// Content in order, and each runs only its own action: clicking the second adds 10.
			Assert.False(item.gameObject.activeSelf);
			int clicks = 0;
			list.CreateButton("One", () => clicks++);
			list.CreateButton("Two", () => clicks += 10);
			Transform content = root.transform.Find("Content");
			Assert.Equal(new[] { "One", "Two" }, content.GetComponentsInChildren<Text>().Select(t => t.text));
			content.GetChild(1).GetComponent<DebugButtonListItem>().OnClick();
			Assert.Equal(10, clicks);
			// ClearButton's removal shows only after a frame, so the count is checked after
			// RunFrame.
			list.ClearButton();
			Host.RunFrame();
			Assert.Equal(0, content.childCount);

			// A drag moves the object by the pointer delta, here from the origin to (10, 5).
			drag.GetComponent<DebugDragObject>().OnDrag(new UnityEngine.EventSystems.PointerEventData(null) { delta = new Vector2(10, 5) });
			Assert.Equal(new Vector3(10, 5, 0), drag.position);

			// The dropdown starts at the current vSyncCount, and OnValueChange applies its value.
			// OnValueChangeFrameRate takes the slider's 60 rather than its argument 0, and the
			// label shows it after a frame.
			Assert.Equal(QualitySettings.vSyncCount, root.transform.Find("Dropdown").GetComponent<Dropdown>().value);
			root.transform.Find("Dropdown").GetComponent<Dropdown>().value = 2;
			vsync.OnValueChange(2);
			Assert.Equal(2, QualitySettings.vSyncCount);
			root.transform.Find("Slider").GetComponent<Slider>().value = 60;
			vsync.OnValueChangeFrameRate(0);
			Host.RunFrame();
			Assert.Equal(60, Application.targetFrameRate);
			Assert.Equal("60", root.transform.Find("FrameRate").GetComponent<Text>().text);

			// A background tap plays se_00_03, and QualityChanger's IMGUI buttons step the quality
			// level up by one and back down.
			bg.OnClickBg();
			Assert.Equal("se_00_03", AtomSoundManager.se.Cue);
			int level = QualitySettings.GetQualityLevel();
			Host.ClickGui("Increase");
			Host.RunFrame();
			Assert.Equal(level + 1, QualitySettings.GetQualityLevel());
			Host.ClickGui("Decrease");
			Host.RunFrame();
			Assert.Equal(level, QualitySettings.GetQualityLevel());
		}
		finally
		{
			// Frame rate and vSync are global settings, so they are set back here even when an
			// assertion fails.
			Application.targetFrameRate = -1;
			QualitySettings.vSyncCount = 1;
			UnityEngine.Object.DestroyImmediate(root);
		}
	}
}
