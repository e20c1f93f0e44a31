/*
 * Holds state that carries between scenes and runs the scene transitions. A screen sets the static
 * properties before calling SceneChange, and the destination scene reads them back. Most
 * properties forward to fields on the singleton Instance, while the return-scene and legendia
 * selection values sit in public static fields. SceneChange checks for a login-day rollover, then
 * starts a coroutine that unloads assets, shows loading help, swaps scenes by full load or by
 * additive activation, runs the destination's SceneInitializer Initialize and OnStart, and clears
 * the pending-scene marker. jump turns a link string into either an opened URL or a scene change,
 * with int properties assigned by reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Galmeza
{
	public class SceneChangeManager : SingletonMonoBehaviour<SceneChangeManager>
	{
		public enum ShopMode
		{
			Default,
			Billing,
			Event
		}

		/// <summary>
		/// Selection codes from GALMEZA_ALL upward; FilterGalmezaId treats any SelectGalmeza of 100
		/// or more as a category, not a single galmeza id.
		/// </summary>
		public const int GALMEZA_ALL = 100;
		public const int RECENTLY = 101;
		public const int REGIST = 102;
		public const int FAVORITE = 103;
		public const int SUPERSKILL = 104;
		public const int LIMITBREAK = 105;
		public const int GALMEZA_DECK = 106;

		/// <summary>
		/// Keeps callers from constructing this with new; every static accessor below goes through
		/// Instance.
		/// </summary>
		private SceneChangeManager () {}

		/// <summary>
		/// The deck index starts at 1, while a stage index of 0 means no stage is pending, which is
		/// what PrepareBattle tests.
		/// </summary>
		private int currentDeckIndex = 1;
		private int currentStageIndex = 0;
		private bool tryNextStage = false;
		private bool isFromQuestSelect = false;
		private bool isFromPosessionDeck = false;
		private bool isGashaMode = false;
		private bool isCooperationMode = false;
		private bool isCooperationDeckChange = false;
		private int seriesId = 0;
		private int specialShopId = 0;
		private List<string> specialShopImgList = new List<string>();
		private int itemSetID = 0;
		private int ticketItemID = 0;
		private bool isGetLegendia = false;
		private List<long> rareDropDiaIdList = new List<long>();
		private EventDto rareDropDiaEvent = null;
		private List<RecommendCardDto> recommendCardList = new List<RecommendCardDto>();
		private int missionEventId = -1;
		private bool createMissonHeader = false;
		private int friendSortType = -1;
		/// <summary>
		/// Left at 0 until a wars type is chosen; PrepareStageSelect reads any non-zero underlying
		/// value as a pending selection.
		/// </summary>
		private Stage.Type selectWarsType = 0;
		private int showingWarsEvent = -1;
		private Wars.StageDifficulty selectDifficulty = Wars.StageDifficulty.NORMAL;
		private int selectChapterId = -1;
		private ShopMode selectShopMode = ShopMode.Default;
		private int shopEventId = -1;
		private SceneID shopReturnPage = SceneID.Home;
		private int selectShopTabIndex = 0;
		private bool addDeckFlag = true;
		private bool equipLegendiaFlag = false;
		private List<long> equipSelectLegendiaList = new List<long>();
		private bool fromHomeFlag = false; 
		private bool fromHomeEdit = false; 
		private bool fromMyPageMode = false;
		private List<UserCardDto> favoriteMemberList = null;
		private int selectFavoritMemberIndex = 0;
		private FriendDto visitFriendData = null;
		private bool fromRankingList = false;
		private int selectGalmeza = 0;
		private List<UserCardDto> filterUserCard = null;
		private bool isApplicationQuitDialog = false;
		private bool recoverVEnergyToBoxScene = false;
		private List<ItemDto> battleUpedateItemList = null;
		private bool isQuestSelect = false;

		/// <summary>
		/// Plain static fields, reachable both directly and through the wrapper properties below,
		/// and kept apart from the Instance fields.
		/// </summary>
		public static SceneID filterReturnScene = SceneID.None;
		public static SceneID cardBrowseReturnScene = SceneID.None;
		public static SceneID legendiaBrowseReturnScene = SceneID.None;
		public static SceneID deckCardSelectReturnScene = SceneID.None;
		public static int legendiaBrowseSceneType = 1;
		public static long selectLegendiaId = 1;
		public static List<int> selectGalmezaList = new List<int>();

		public static int CurrentDeckIndex {
			get {
				return Instance.currentDeckIndex;
			}

			set {
				Instance.currentDeckIndex = value;
			}
		}

		public static int CurrentStageIndex {
			get {
				return Instance.currentStageIndex;
					
			}

			set {
				Instance.currentStageIndex = value;
			}
		}

		public static bool TryNextStage {
			get {
				return Instance.tryNextStage;

			}

			set {
				Instance.tryNextStage = value;
			}
		}

		/// <summary>
		/// True only for a stage index of 1 or more, so the default 0 or any negative index reads
		/// as no battle prepared.
		/// </summary>
		public static bool PrepareBattle {
			get {
				return 0 < Instance.currentStageIndex;
			}
		}

		/// <summary>
		/// Compares the enum's underlying int, so any Stage.Type member valued above 0 counts as a
		/// pending stage selection.
		/// </summary>
		public static bool PrepareStageSelect {
			get {
				return 0 < (int)SelectWarsType;
			}
		}

		public static bool IsFromQuestSelect {
			get { return Instance.isFromQuestSelect; }
			set { Instance.isFromQuestSelect = value;}
		}

		public static bool IsFromPosessionDeck {
			get { return Instance.isFromPosessionDeck; }
			set { Instance.isFromPosessionDeck = value;}
		}

		public static bool IsGashaMode {
			get { return Instance.isGashaMode; }
			set { Instance.isGashaMode = value;}
		}

		public static bool IsCooperationMode {
			get { return Instance.isCooperationMode; }
			set { Instance.isCooperationMode = value;}
		}
		public static bool IsCooperationDeckChange {
			get { return Instance.isCooperationDeckChange; }
			set { Instance.isCooperationDeckChange = value;}
		}
		public static int gashaSeriesID {
			get {return Instance.seriesId;}
			set { Instance.seriesId = value;}
		}
		
		public static int SpecialShopId {
			get {return Instance.specialShopId;}
			set { Instance.specialShopId = value;}
		}

		public static List<string> SpecialShopImgList {
			get {return Instance.specialShopImgList;}
			set { Instance.specialShopImgList = value;}
		}

		public static int ItemSetID {
			get {return Instance.itemSetID;}
			set { Instance.itemSetID = value;}
		}

		public static int TicketItemID {
			get {return Instance.ticketItemID;}
			set { Instance.ticketItemID = value;}
		}

		public static bool IsGetLegendia {
			get {return Instance.isGetLegendia;}
			set { Instance.isGetLegendia = value;}
		}

		public static List<long> RareDropDiaIdList {
			get {return Instance.rareDropDiaIdList;}
			set { Instance.rareDropDiaIdList = value;}
		}

		public static EventDto RareDropDiaEvent {
			get {return Instance.rareDropDiaEvent;}
			set { Instance.rareDropDiaEvent = value;}
		}

		public static List<RecommendCardDto> gashaRecommendCardList {
			get {return Instance.recommendCardList;}
			set { Instance.recommendCardList = value;}
		}

		public static int selectMissionEventId {
			get {return Instance.missionEventId;}
			set { Instance.missionEventId = value;}
		}

		public static bool isCreateMissionHeader {
			get {return Instance.createMissonHeader;}
			set { Instance.createMissonHeader = value;}
		}

		public static int FriendSortType {
			get {return Instance.friendSortType;}
			set { Instance.friendSortType = value;}
		}		

		public static Stage.Type SelectWarsType {
			get {return Instance.selectWarsType;}
			set { Instance.selectWarsType = value;}
		}

		public static int ShowingWarsEvent {
			get {return Instance.showingWarsEvent;}
			set { Instance.showingWarsEvent = value;}
		}

		public static Wars.StageDifficulty SelectDifficulty {
			get {return Instance.selectDifficulty;}
			set { Instance.selectDifficulty = value;}
		}

		public static int SelectChapterId {
			get {return Instance.selectChapterId;}
			set { Instance.selectChapterId = value;}
		}

		public static ShopMode SelectShopMode {
			get {return Instance.selectShopMode;}
			set { Instance.selectShopMode = value;}
		}

		public static int ShopEventId {
			get {return Instance.shopEventId;}
			set { Instance.shopEventId = value;}
		}

		public static SceneID ShopReturnPage {
			get {return Instance.shopReturnPage;}
			set { Instance.shopReturnPage = value;}
		}

		public static int SelectShopTabIndex {
			get {return Instance.selectShopTabIndex;}
			set { Instance.selectShopTabIndex = value;}
		}

		public static bool AddDeckFlag {
			get {return Instance.addDeckFlag;}
			set { Instance.addDeckFlag = value;}
		}

		public static bool EquipLegendiaFlag {
			get {return Instance.equipLegendiaFlag;}
			set { Instance.equipLegendiaFlag = value;}
		}

		public static List<long> EquipSelectLegendiaList {
			get {return Instance.equipSelectLegendiaList;}
			set { Instance.equipSelectLegendiaList = value;}
		}
		
		public static bool FromHomeDeckFlag {
			get {return Instance.fromHomeFlag;}
			set { Instance.fromHomeFlag = value;}
		}

		public static bool FromHomeEditFlag {
			get {return Instance.fromHomeEdit;}
			set { Instance.fromHomeEdit = value;}
		}

		public static bool FromMyPageMode {
			get {return Instance.fromMyPageMode;}
			set { Instance.fromMyPageMode = value;}
		}

		public static List<UserCardDto> FavoriteMemberList {
			get {return Instance.favoriteMemberList;}
			set { Instance.favoriteMemberList = value;}
		}

		public static int SelectFavoritMemberIndex {
			get {return Instance.selectFavoritMemberIndex;}
			set { Instance.selectFavoritMemberIndex = value;}
		}

		public static FriendDto VisitFriendData {
			get {return Instance.visitFriendData;}
			set { Instance.visitFriendData = value;}
		}

		public static bool isFromRankingList {
			get {return Instance.fromRankingList;}
			set { Instance.fromRankingList = value; }
		}

		public static SceneID FilterReturnScene {
			get {return filterReturnScene;}
			set { filterReturnScene = value;}
		}

		public static SceneID CardBrowseReturnScene {
			get {return cardBrowseReturnScene;}
			set { cardBrowseReturnScene = value;}
		}

		public static SceneID LegendiaBrowseReturnScene {
			get {return legendiaBrowseReturnScene;}
			set { legendiaBrowseReturnScene = value;}
		}

		public static SceneID DeckCardSelectReturnScene {
			get {return deckCardSelectReturnScene;}
			set { deckCardSelectReturnScene = value;}
		}

		public static int LegendiaBrowseSceneType {
			get {return legendiaBrowseSceneType;}
			set { legendiaBrowseSceneType = value;}
		}

		public static long SelectLegendiaId {
			get {return selectLegendiaId;}
			set { selectLegendiaId = value;}
		}

		public static int SelectGalmeza {
			get {return Instance.selectGalmeza;}
			set { Instance.selectGalmeza = value;}
		}

		public static List<int> SelectGalmezaList {
			get {return selectGalmezaList;}
			set { selectGalmezaList = value;}
		}


		/// 選択シリーズでフィルタしてるよ
		public static int FilterGalmezaId {
			// Returns the single galmeza sid shared by every filtered card, or 0 when there is no
			// filter, a category code is selected, or the cards are mixed. For example, sids 5,5,5
			// give 5, while 5,7 give 0 at the second card.
			get {
				if (Instance.filterUserCard == null || Instance.filterUserCard.Count == 0) {
					return 0;
				}
				if (SelectGalmeza >= GALMEZA_ALL) {
					return 0;
				}
				int galmezaId = Instance.filterUserCard[0].mGalmeza.sid;
				int max = Instance.filterUserCard.Count;

				for (int i = 0; i < max; i++ ) {
					if (galmezaId != Instance.filterUserCard[i].mGalmeza.sid) {
						return 0;
					}
				}
				return galmezaId;
			}
		}

		public static List<UserCardDto> FilterUserCard {
			get {return Instance.filterUserCard;}
			set { Instance.filterUserCard = value;}
		}

		/// <summary>
		/// Backed by bgName, which is declared further down with a default value.
		/// </summary>
		public static string BGName {
			get {return Instance.bgName;}
			set { Instance.bgName = value; }
		}

		/// <summary>
		/// Read-only; only ApplicationQuit and its two dialog callbacks change the flag.
		/// </summary>
		public static bool IsApplicationQuitDialog {
			get { return Instance.isApplicationQuitDialog; }
		}

		public static bool RecoverVEnergyToBoxScene {
			get { return Instance.recoverVEnergyToBoxScene; }
			set { Instance.recoverVEnergyToBoxScene = value; }
		}

		public static List<ItemDto> BattleUpdateItemList {
			get { return Instance.battleUpedateItemList; }
			set { Instance.battleUpedateItemList = value; }
		}

		public static bool IsQuestSelect {
			get {return Instance.isQuestSelect;}
			set { Instance.isQuestSelect = value;}
		}

		/// <summary>
		/// If either the current or the next scene is in this list, the coroutine does a full scene
		/// change; otherwise it toggles additively loaded scenes.
		/// </summary>
		private static List<SceneID> singleLoadSceneIds = new List<SceneID> {SceneID.Battle, SceneID.CutSceneEvent, SceneID.Title, SceneID.TermsOfService, SceneID.Load};

		private string bgName = "haikei01_a";
		/// <summary>
		/// Non-None while a transition is running; SceneChange compares against it to drop repeated
		/// requests for the same target, and the coroutine resets it when it finishes.
		/// </summary>
		private SceneID nextScene = SceneID.None;
		private string playBGM = null;

		/// <summary>
		/// Entry point for every transition. It may refuse the request, or divert it to
		/// TermsOfService when the login day has rolled over; otherwise it starts
		/// SceneChangeCoroutine and returns at once.
		/// </summary>
		public static void SceneChange(SceneID currentScene, SceneID nextScene)
		{
			// A second call for a scene already being loaded is ignored, so double taps do not
			// start two coroutines.
			if (Instance.nextScene == nextScene) return;

			// The rollover check is skipped for the start-up, home and battle scenes, and for
			// TermsOfService itself, so the redirect below cannot catch its own request. A
			// LoginTime of 0 or less also skips it.
			if (nextScene != SceneID.TermsOfService 
			    && nextScene != SceneID.Title 
			    && nextScene != SceneID.Home 
			    && nextScene != SceneID.Opening
			    && nextScene != SceneID.Battle 
			    && 0 < PlayerManager.LoginTime 
			    && TimeUtility.NextLoginTime(PlayerManager.LoginTime) < TimeUtility.FromDateTime(DateTime.Now)
			    ) {
				// The dialog only reroutes, and the recursive call for TermsOfService goes through
				// the normal path because that target is excluded above.
				SystemDialog.OpenDialogOneButton("日付変更", "日付が変わったのでタイトルに戻ります", () => {
					SystemDialog.CloseDialog(() => {
						SceneChange(currentScene, SceneID.TermsOfService);
					});
				});
				return;
			}
			DialogManager.ClearEntry();

			// Set before the coroutine starts, so the duplicate guard already holds during the
			// coroutine's first frame.
			Instance.nextScene = nextScene;
			Instance.StartCoroutine(SceneChangeCoroutine(currentScene, nextScene));

			TutorialUi.SetEnd(false, true);
			
			// Any move to TermsOfService, including the rollover redirect, resets the tutorial
			// flags.
			if (nextScene == SceneID.TermsOfService) {
				TutorialManager.ResetFlags();
			}

		}
		
		/// <summary>
		/// Steps run in order: progress 0, a 0.1 s pause, a wait for async asset loads, 0.1,
		/// unloading, help display, scene swap, 0.9, Initialize, camera mode, 1.0, a 0.05 s pause,
		/// hiding the help, then DecLoadCount, OnStart and clearing the marker. IncLoadCount here
		/// is paired with the DecLoadCount near the end.
		/// </summary>
		static private IEnumerator SceneChangeCoroutine(SceneID currentScene, SceneID nextScene)
		{
			ProgressManager.IncLoadCount();
			ProgressManager.UpdateLoadingProgress(0.0f);

			yield return new WaitForSeconds(0.1f);

			//---- アセットバンドル読み込み完了時まで待機.
			while (ResourceManager.isLoadingAsync) 
			{
				yield return 0;
			}

			ProgressManager.UpdateLoadingProgress(0.1f);

			LogManager.saveLog(currentScene.ToString() + "から" + nextScene.ToString() + "へ移動");

			bool isLoading = true;
			
			// Assets are kept when either side of the move is the Loop scene.
			if (currentScene != SceneID.Loop && nextScene != SceneID.Loop) {
				ResourceManager.UnloadAssets();
			}

			if (nextScene == SceneID.Battle) {
				ProgressManager.DisplayChatButton(true);
			}

			if (nextScene == SceneID.Battle || nextScene == SceneID.Load) {
				// For a battle whose stage lists loading files, only the first comma-separated
				// name is used. For example, "a,b" loads and shows "a" as the help image. Other
				// battles and the Load scene show help from a random card asset set instead.
				if (nextScene == SceneID.Battle && BattleStageManager.mStage != null && !string.IsNullOrEmpty (BattleStageManager.mStage.loadingFile)) {
					List<string> pathList = new List<string>();
					string[] imageNames = BattleStageManager.mStage.loadingFile.Split(',');
					if (imageNames.Length > 0) {
						pathList.Add(AssetBundleUtility.GetAssetBundlePath(AssetBundleType.stageimage, imageNames[0]));
						yield return Instance.StartCoroutine(ResourceManager.LoadAssets(pathList.ToArray())); 
						ProgressManager.SetHelpImage(imageNames[0]);
						ProgressManager.DisplayHelpImage(true);
					}
				} else {
					AssetBundleData assetData = MasterDataAssetList.GetRandomCardAssetData();
					List<string> pathList = new List<string>();
					int max = assetData.includeAssets.Count;
					for(int i=0;i<max;i++){
						pathList.Add(assetData.includeAssets[i].assetName.ToLower());
					}
					yield return Instance.StartCoroutine(ResourceManager.LoadAssets(pathList.ToArray())); 
					ProgressManager.SetHelp(true, assetData.includeAssets);
				}
			}

			// The lambda matches when either scene appears in the list, so leaving Battle, for
			// instance, also takes the full-change path.
			if (singleLoadSceneIds.Exists(x => {return (x == currentScene || x == nextScene);})) {
				SceneManager.ChangeScene(nextScene, true, () => { 
					isLoading = false;
				});
			} else 
			{
				// The outgoing scene and its layer are deactivated but stay loaded, so coming back
				// later skips loading.
				SceneManager.SetActive(currentScene, false);

				string sceneName = LabelAttribute.GetLabel(currentScene);
				LayerManager.SetActive(sceneName, false);

				// An already loaded scene is only switched back on and finishes at once; otherwise
				// isLoading clears in the LoadAdditive callback.
				if (SceneManager.IsLoadedScene(nextScene)) {
					sceneName = LabelAttribute.GetLabel(nextScene);
					LayerManager.SetActive(sceneName, true);
					SceneManager.SetActive(nextScene, true);
					isLoading = false;
				} else {
					SceneManager.LoadAdditive(nextScene, () => {
						isLoading = false; 
					});
				}
			}

			// Both swap paths end by setting isLoading to false; this loop waits a frame at a time
			// until that happens.
			while (isLoading) 
			{
				yield return 0;
			}

			ProgressManager.UpdateLoadingProgress(0.9f);

        	// The scene root is looked up by the scene's label. Initialize runs before the loading
        	// screen finishes, and OnStart runs after DecLoadCount, so OnStart work happens with
        	// the loading screen dismissed.
        	GameObject go = SceneManager.FindSceneObject(LabelAttribute.GetLabel(nextScene));
        	if (go != null) 
			{
				SceneRoot sr = go.GetComponent<SceneRoot>();
				if (sr != null && sr.SceneInitalizerObject != null) 
				{
					SceneInitializer si = sr.SceneInitalizerObject.GetComponent<SceneInitializer>();
					if (si != null) 
					{
						yield return si.Initialize();
					}
				}
			}

			// The UI camera is orthographic only for these card, deck, shop and legendia screens,
			// and perspective for every other scene.
			UIManager.DefaultRenderCamera.orthographic = nextScene == SceneID.CardBrowse 
													  || nextScene == SceneID.MyCardGalmezaSelect 
													  || nextScene == SceneID.DeckBrowse 
													  || nextScene == SceneID.Gasha 
													  || nextScene == SceneID.Shop
													  || nextScene == SceneID.LegendiaBrowse
													  || nextScene == SceneID.LegendiaEquip
													  || nextScene == SceneID.PosessionDeck
													  || nextScene == SceneID.RareDropDia
													  || nextScene == SceneID.DeckGalmezaSelect;

			ProgressManager.UpdateLoadingProgress(1.0f);
			
			yield return new WaitForSeconds(0.05f);

			// This condition repeats the one used when the help was shown, so the same kind of
			// help is hidden; if the two differ, a help display stays up.
			if (nextScene == SceneID.Battle || nextScene == SceneID.Load) {
				if (nextScene == SceneID.Battle && BattleStageManager.mStage != null && !string.IsNullOrEmpty (BattleStageManager.mStage.loadingFile)) {
					ProgressManager.DisplayHelpImage(false);
				} else {
					ProgressManager.SetHelp(false);
				}

			}

			if (nextScene == SceneID.Battle) {
				ProgressManager.DisplayChatButton(false);

			}

			ProgressManager.DecLoadCount();

			if (go != null) {
				SceneRoot sr = go.GetComponent<SceneRoot>();
				if (sr != null && sr.SceneInitalizerObject != null) {
					SceneInitializer si = sr.SceneInitalizerObject.GetComponent<SceneInitializer>();
					if (si != null) {
						yield return si.OnStart();
					}
				}
			}

			// Clearing the marker last lets SceneChange accept a new request for this same scene.
			Instance.nextScene = SceneID.None;
        }
		
		/// <summary>
		/// Returns true only when a scene change was scheduled. Null or empty input returns false,
		/// and so does a key found in the external constant master, after its URL has been opened.
		/// </summary>
		public static bool jump(string msg)
		{
			if (!string.IsNullOrEmpty(msg)) {

				MExternalConst externalConstMaster = MasterDataExternalConst.GetExternalConstData(msg);
				if (externalConstMaster != null) {

					// 外部リンクのURLならば、ブラウザでページを表示する
		    		Application.OpenURL(externalConstMaster.value);
					return false;
				} else {
					// プッシュ通知メッセージからリンク情報抽出
					string[] linkParts = msg.Split('?');

					// ?の後にパラメーターがないかもしれないので、対応
					string sceneName = linkParts[0];
					// Links take the form Scene?Key=Value&Key=Value; with no '?', the list stays
					// empty. For example, "Shop?SelectShopTabIndex=2&ShopEventId=15" sets both
					// ints and then opens Shop.
					List<string> queryParams = 1 < linkParts.Length ? new List<string>(linkParts[1].Split('&')) : new List<string>();
					SceneID sceneId;
					try {
						// Enum.Parse is case-sensitive here, so a name whose case differs from a
						// SceneID member throws and the method returns false.
						sceneId = (SceneID) Enum.Parse(typeof(SceneID), sceneName);
					} catch (ArgumentException) {
						return false;
					}
					if (!Enum.IsDefined(typeof(SceneID), sceneId)) {
						return false;
					}
					int max = queryParams.Count;
					for(int i=0;i<max;i++){
						// Pairs without '=' are skipped, and for "a=1=2" only "1" is used.
						string[] keyValue = queryParams[i].Split('=');
						if (1 < keyValue.Length) {
							Type type = typeof(SceneChangeManager);
							// Only public static properties of type int with a setter, named with
							// matching case, can be set; long, bool and list properties, and
							// values that fail int.TryParse, are silently ignored.
							PropertyInfo prop = type.GetProperty(keyValue[0], BindingFlags.Public | BindingFlags.Static);
							int propValue;
							if (prop != null
							    && prop.PropertyType == typeof(int)
							    && prop.GetSetMethod() != null
							    && int.TryParse(keyValue[1], out propValue)) {
								prop.SetValue(Instance, propValue, null);
							}
						}
					}
					// The properties are assigned before the change is queued, so the target scene
					// can read them during its initialization.
					Instance.StartCoroutine(Instance.NextScene(SceneManager.CurrentSceneId, sceneId));
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Waits until SceneManager reports no change in progress, then hands the request to
		/// SceneChange with its rollover and duplicate checks.
		/// </summary>
		private IEnumerator NextScene(SceneID currentSceneId, SceneID nextSceneId) {
			while (SceneManager.ChangingScene) {
				yield return 0;
			}
			SceneChangeManager.SceneChange(currentSceneId, nextSceneId);
			yield break;
		}

		/// <summary>
		/// Skips the call when the cue is already the one playing and records the cue for
		/// ResumeBgm.
		/// </summary>
		public static void PlayBgm(BgmID id)
		{
			string cue = LabelAttribute.GetLabel(id);
			if (Instance.playBGM != cue) {
				AtomSoundManager.PlayBgm(cue);
				Instance.playBGM = cue;
			}
		}

		/// <summary>
		/// Same as the BgmID overload, but takes a BgmCue label; both share the playBGM cache.
		/// </summary>
		public static void PlayBgm(BgmCue id)
		{
			string cue = LabelAttribute.GetLabel(id);
			if (Instance.playBGM != cue) {
				AtomSoundManager.PlayBgm(cue);
				Instance.playBGM = cue;
			}
		}

		/// <summary>
		/// Replays the last cue recorded by PlayBgm without the same-cue check.
		/// </summary>
		public static void ResumeBgm()
		{
			AtomSoundManager.PlayBgm(Instance.playBGM);
		}

		/// <summary>
		/// The flag is raised after the two-button dialog opens, and only the OK or Cancel
		/// callbacks lower it.
		/// </summary>
		public static void ApplicationQuit()
		{
			SystemDialog.OpenDialogTwoButtons("アプリ終了確認", "アプリを終了してもよろしいですか？",
	                                    OnApplicationQuitOk, OnApplicationQuitCancel);
			Instance.isApplicationQuitDialog = true;
		}

		/// <summary>
		/// The flag is cleared and the dialog closed before Application.Quit is called.
		/// </summary>
		private static void OnApplicationQuitOk()
		{
			Instance.isApplicationQuitDialog = false;
			SystemDialog.CloseDialog();
			Application.Quit();
		}

		/// <summary>
		/// The flag is cleared only once the dialog has finished closing, so
		/// IsApplicationQuitDialog stays true while it closes.
		/// </summary>
		public static void OnApplicationQuitCancel() {
			SystemDialog.CloseDialog(() => {
				SceneChangeManager.Instance.isApplicationQuitDialog = false;
			});
		}
	}
}
