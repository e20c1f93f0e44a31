/*
 * Exercises scene flow around the game's scene manager: booting to the title, scene changes with
 * the loading bar, the day-change return, deep links, background music and quitting. It also
 * covers the loading screen's counters and tips and the asset bundle paths. Test scenes come from
 * builders registered with Host.RegisterScene, whose root carries a SceneRoot pointing at an
 * initializer that records each call. Waits use TestServer.RunUntil on the current scene id and
 * ProgressManager.IsLoading. Static values a test changes are reset before it ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Galmeza;
using Galmeza.Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using UnitySceneManager = UnityEngine.SceneManagement.SceneManager;

public class SceneFlowTests
{
	/// <summary>
	/// Records each SceneInitializer call along with whether loading was still shown at that
	/// moment, so the order of Initialize and OnStart can be checked against the loading bar. The
	/// list is static, so it outlives each scene and must be cleared before a run.
	/// </summary>
	class RecordingInitializer : MonoBehaviour, SceneInitializer
	{
		public static readonly List<string> calls = new List<string>();

		IEnumerator SceneInitializer.Initialize()
		{
			calls.Add("Initialize loading " + ProgressManager.IsLoading);
			// Initialize yields once, so it spans at least one frame.
			yield return null;
		}

		IEnumerator SceneInitializer.OnStart()
		{
			calls.Add("OnStart loading " + ProgressManager.IsLoading);
			yield break;
		}
	}

	/// <summary>
	/// Runs a coroutine to its end, then calls done; Unity runs a yielded IEnumerator as a nested
	/// coroutine, so done fires only after routine finishes.
	/// </summary>
	static IEnumerator Then(IEnumerator routine, Action done)
	{
		yield return routine;
		done();
	}

	static void RegisterHome()
	{
		// The Home root is kept inactive until SceneRoot points its initializer object at the root
		// itself and the recorder is attached, so the scene starts with both in place.
		Host.RegisterScene("Home", () =>
		{
			var root = new GameObject("Home");
			root.SetActive(false);
			root.AddComponent<SceneRoot>().SceneInitalizerObject = root;
			root.AddComponent<RecordingInitializer>();
			root.SetActive(true);
		});
	}

	[Fact]
	public void BootReachesTheTitleWithMasterDataAndRecords()
	{
		using (new TestData().Sample())
		using (TestServer server = new TestServer())
		{
			// The server is down at first: the login error shows, and its OK sends the login again.
			Environment.SetEnvironmentVariable("GALMEZA_SERVER_URL", "http://127.0.0.1:" + TestServer.FreePort() + "/");
			Scenes.Register();
			UnitySceneManager.LoadScene("AppBoot");
			Assert.True(TestServer.RunUntil(() => SystemDialog.IsOpen));
			Assert.Equal("通信エラー", ResidentRoot.RootResindentTrans.Find("SystemDialog/Window/Title").GetComponent<Text>().text);
			// The URL is pointed at the running server before OK, so the retried login reaches the
			// title.
			Environment.SetEnvironmentVariable("GALMEZA_SERVER_URL", server.Server.Url);
			TestScenes.Click("SystemDialog/Window/Ok");
			Assert.True(TestServer.RunUntil(() => Galmeza.SceneManager.CurrentSceneId == SceneID.Title && !ProgressManager.IsLoading));

			// On arrival the master data, server values, player, deck and login time are all
			// loaded, the scene move is logged, and the boot object is gone.
			Assert.Equal("Red Striker", MasterDataCard.GetCardData(1000000001).name);
			Assert.Equal(101, ServerData.Get("stageid_101", 0));
			Assert.Equal("Player", PlayerManager.UserName);
			Assert.Equal("Red Striker", DeckManager.GetUserCardDataFromId(1000000001).mCard.name);
			Assert.True(PlayerManager.LoginTime > 0);
			Assert.Contains("AppBootからTitleへ移動", LogManager.getLog());
			Assert.Null(GameObject.FindObjectOfType(typeof(AppBoot)));
		}
	}

	[Fact]
	public void SceneChangeShowsTheLoadingBarAndRunsTheInitializerThenOnStart()
	{
		using (new TestData().Sample())
		{
			Data.LoadMaster();
			TestScenes.Resident();
			RegisterHome();
			RecordingInitializer.calls.Clear();
			SceneChangeManager.SceneChange(SceneID.Title, SceneID.Home);
			// Loading is shown at once, before the scene change completes.
			Assert.True(ProgressManager.IsLoading);
			Assert.True(TestScenes.ChangeTo(SceneID.Home));

			// Initialize runs while loading is still shown, and OnStart only after it has been
			// hidden.
			Assert.Equal(new[] { "Initialize loading True", "OnStart loading False" }, RecordingInitializer.calls);
			Assert.False(UIManager.DefaultRenderCamera.orthographic);
			Assert.NotNull(Galmeza.SceneManager.FindSceneObject("Home"));
		}
	}

	[Fact]
	public void DayChangeSendsThePlayerToTheTermsWithItsDialog()
	{
		using (new TestData().Sample())
		{
			TestScenes.Resident();
			// A login time one day back makes the next scene change stop: a dialog opens instead
			// of the requested scene, and its OK lands on the terms of service scene.
			PlayerManager.LoginTime = TimeUtility.FromDateTime(DateTime.Now.AddDays(-1));
			try
			{
				SceneChangeManager.SceneChange(SceneID.Home, SceneID.CardBrowse);
				Assert.True(SystemDialog.IsOpen);
				Assert.Equal("日付が変わったのでタイトルに戻ります", ResidentRoot.RootResindentTrans.Find("SystemDialog/Window/Message").GetComponent<Text>().text);
				TestScenes.Click("SystemDialog/Window/Ok");
				Assert.True(TestServer.RunUntil(() => Galmeza.SceneManager.CurrentSceneId == SceneID.TermsOfService && !ProgressManager.IsLoading));
				Assert.False(SystemDialog.IsOpen);
			}
			finally
			{
				// LoginTime is static, so it is reset here to keep other tests from seeing
				// yesterday's login.
				PlayerManager.LoginTime = 0;
			}
		}
	}

	[Fact]
	public void DeepLinkOpensPagesOrSetsPropertiesAndChangesScene()
	{
		using (new TestData().Sample())
		{
			Data.LoadMaster();
			TestScenes.Resident();
			// A help page link opens a URL but returns false; an unknown scene or an empty link
			// also return false.
			Assert.False(SceneChangeManager.jump("HelpPage"));
			Assert.Equal("http://127.0.0.1:8620/help", Application.openedUrl);
			Assert.False(SceneChangeManager.jump("NoSuchScene?CurrentStageIndex=3"));
			Assert.False(SceneChangeManager.jump(""));

			RegisterHome();
			// The query sets matching static properties: CurrentStageIndex becomes 3,
			// IsGashaMode=1 leaves the flag false, and the unknown Missing key does not stop the
			// jump.
			Assert.True(SceneChangeManager.jump("Home?CurrentStageIndex=3&IsGashaMode=1&Missing=2"));
			Assert.True(TestServer.RunUntil(() => Galmeza.SceneManager.CurrentSceneId == SceneID.Home && !ProgressManager.IsLoading));
			Assert.Equal(3, SceneChangeManager.CurrentStageIndex);
			Assert.False(SceneChangeManager.IsGashaMode);
			// Reset because CurrentStageIndex is static.
			SceneChangeManager.CurrentStageIndex = 0;
		}
	}

	[Fact]
	public void BgmPlaysOnceAndQuitAsksFirst()
	{
		TestScenes.Resident();
		SceneChangeManager.PlayBgm(BgmID.Home);
		SceneChangeManager.ResumeBgm();
		Assert.Equal("bgm_home", AtomSoundManager.bgm.Cue);
		AtomSoundManager.PlayBgm("bgm_other");
		// A second request for bgm_home leaves bgm_other playing, while ResumeBgm brings bgm_home
		// back.
		SceneChangeManager.PlayBgm(BgmCue.bgm_home);
		Assert.Equal("bgm_other", AtomSoundManager.bgm.Cue);
		SceneChangeManager.ResumeBgm();
		Assert.Equal("bgm_home", AtomSoundManager.bgm.Cue);

		// Quitting asks first: Cancel closes the dialog without quitting, and OK quits and also
		// closes it.
		SceneChangeManager.ApplicationQuit();
		Assert.True(SceneChangeManager.IsApplicationQuitDialog);
		TestScenes.Click("SystemDialog/Window/Cancel");
		Assert.False(SceneChangeManager.IsApplicationQuitDialog);
		Assert.False(SystemDialog.IsOpen);
		Assert.False(Application.quit);
		SceneChangeManager.ApplicationQuit();
		TestScenes.Click("SystemDialog/Window/Ok");
		Assert.True(Application.quit);
		Assert.False(SystemDialog.IsOpen);
	}

	[Fact]
	public void LoadingScreenCountsAndShowsTipsWithCardArt()
	{
		using (new TestData().Sample())
		{
			Data.LoadMaster();
			TestScenes.Resident();
			Transform resident = ResidentRoot.RootResindentTrans;
			// Load counts nest. With two increments and one decrement, loading stays shown with
			// the bar at 0.5, and only the second decrement hides it.
			ProgressManager.IncLoadCount();
			ProgressManager.IncLoadCount();
			ProgressManager.UpdateLoadingProgress(0.5f);
			ProgressManager.DecLoadCount();
			Assert.True(resident.Find("loading").gameObject.activeSelf);
			Assert.Equal(0.5f, resident.Find("loading/Bar").GetComponent<Slider>().value);
			ProgressManager.DecLoadCount();
			Assert.False(ProgressManager.IsLoading);
			Assert.False(resident.Find("loading").gameObject.activeSelf);
			// The connecting indicator follows its own counter, apart from loading.
			ProgressManager.IncConnectCount();
			Assert.True(ProgressManager.IsConnetcting && resident.Find("connecting").gameObject.activeSelf);
			ProgressManager.DecConnectCount();
			Assert.False(resident.Find("connecting").gameObject.activeSelf);
			// With a maximum of 200 and a current value of 50, the download bar shows (200 − 50) /
			// 200 = 0.75.
			ProgressManager.IncDownloadCount();
			ProgressManager.SetMaxStatusForUpdateDownloadingProgress(200f);
			ProgressManager.UpdateDownloadingProgressFromMaxAndCurrent(50f);
			Assert.Equal(0.75f, resident.Find("downloading/Bar").GetComponent<Slider>().value);
			ProgressManager.DecDownloadCount();
			Assert.False(resident.Find("downloading").gameObject.activeSelf);

			// The first two bundles' included assets are loaded before they are offered to the
			// tips screen.
			var assets = MasterDataAssetList.GetAllAssetData().Take(2).SelectMany(x => x.includeAssets).ToList();
			bool loaded = false;
			ProgressManager.Instance.StartCoroutine(ResourceManager.LoadAssets(assets.Select(x => x.assetName).ToArray(), () => loaded = true));
			Assert.True(TestServer.RunUntil(() => loaded));
			ProgressManager.SetHelp(true, assets);
			Text help = resident.Find("HelpBg/HelpText").GetComponent<Text>();
			Assert.Contains(help.text, new[] { "Cards level up by battling.", "A full team of one colour gains a bonus." });
			// The wait's result is not asserted; the card count below checks that two different
			// illustrations appeared with sprites loaded.
			TestServer.RunUntil(() => resident.Find("HelpBg").childCount == 4);
			ProgressCardIllust[] cards = resident.Find("HelpBg").GetComponentsInChildren<ProgressCardIllust>();
			Assert.Equal(2, cards.Length);
			Assert.NotEqual(cards[0].cardname, cards[1].cardname);
			Assert.NotNull(cards[0].GetComponent<Image>().sprite);
			// Every card is on screen: the frames go on past the next 2 s pick, with no card added.
			float until = Time.time + 3f;
			TestServer.RunUntil(() => Time.time > until);
			Assert.Equal(2, resident.Find("HelpBg").GetComponentsInChildren<ProgressCardIllust>().Length);
			ProgressManager.SetHelp(false);
			Assert.Equal(string.Empty, help.text);
			Assert.False(resident.Find("HelpBg").gameObject.activeSelf);

			// With no card for release the change reaches Load with no card added; with one, one is added.
			foreach (bool forRelease in new[] { false, true })
			{
				int shown = resident.Find("HelpBg").GetComponentsInChildren<ProgressCardIllust>(true).Length;
				MasterDataAssetList.CreateInstance("[{ \"assetBundleName\": \"cards/c13\", \"includeAssets\": [{ \"assetName\": \"cards/c13.png\", \"forRelease\": " + (forRelease ? "true" : "false") + " }] }]");
				Assert.True(TestScenes.ChangeTo(SceneID.Load));
				Assert.Equal(shown + (forRelease ? 1 : 0), resident.Find("HelpBg").GetComponentsInChildren<ProgressCardIllust>(true).Length);
			}
		}
	}

	[Fact]
	public void AssetPathsCountsAndAttributeImages()
	{
		using (new TestData().Sample())
		{
			Data.LoadMaster();
			// Paths are lower-cased under the asset bundle root, with an extension chosen by
			// bundle type: .png, .tga, .anim or .prefab.
			Assert.Equal("assets/galmeza/assetbundles/cards/foo/bar.png", AssetBundleUtility.GetAssetBundlePath(AssetBundleType.cards, "Foo/Bar"));
			Assert.Equal("assets/galmeza/assetbundles/textures/t.tga", AssetBundleUtility.GetAssetBundlePath(AssetBundleType.textures, "T"));
			Assert.Equal("assets/galmeza/assetbundles/animation/a.anim", AssetBundleUtility.GetAssetBundlePath(AssetBundleType.animation, "a"));
			Assert.Equal("assets/galmeza/assetbundles/stageimage/s.prefab", AssetBundleUtility.GetAssetBundlePath(AssetBundleType.stageimage, "s"));
			Assert.Equal(new[] { "cards/c1000000001", "cards/c1000000002", "cards/c1000000003", "stageimage/stage102" }, AssetBundleUtility.GetAllAssetBundleNames());
			// The four bundles hold five files, three of them in the two bundles named.
			Assert.Equal(5, AssetBundleUtility.GetAllAssetBundleFileCount());
			Assert.Equal(3, AssetBundleUtility.GetAssetBundleFileCount(new[] { "stageimage/stage102", "cards/c1000000001" }));

			TestScenes.Resident();
			// Attribute images are null until Init has run. Once loaded, they survive
			// ResourceManager.UnloadAssets, and attribute 6 has no image.
			Assert.Null(AttributeImageManager.GetAttributeImage(1));
			bool done = false;
			AttributeImageManager.Instance.StartCoroutine(Then(AttributeImageManager.Init(), () => done = true));
			Assert.True(TestServer.RunUntil(() => done));
			ResourceManager.UnloadAssets();
			Assert.NotNull(AttributeImageManager.GetAttributeImage(5));
			Assert.NotNull(AttributeImageManager.GetAttributeNumImage(1));
			Assert.Null(AttributeImageManager.GetAttributeImage(6));
		}
	}
}
