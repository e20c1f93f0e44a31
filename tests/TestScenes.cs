using Galmeza;
using Galmeza.Example;
using UnityEngine;
using UnityEngine.UI;
using uTools;

/// <summary>
/// The Resident scene as the boot loads it, and dialogs built as a prefab would hold them.
/// </summary>
public static class TestScenes
{
	/// <summary>Loads the Resident scene once, then goes to the title, as the boot does; the
	/// Resident scene stays across scene changes.</summary>
	public static void Resident()
	{
		if (ResidentRoot.DoesInstanceExist()) return;
		Scenes.Register();
		Galmeza.SceneManager.LoadAdditive(SceneID.Resident, null);
		Host.RunFrame();
		SceneChangeManager.SceneChange(SceneID.AppBoot, SceneID.Title);
		Xunit.Assert.True(TestServer.RunUntil(() => Galmeza.SceneManager.CurrentSceneId == SceneID.Title && !ProgressManager.IsLoading));
	}

	/// <summary>Loads the master data, the Resident scene and the user's data from the server, as the boot does.</summary>
	public static void LoadUser()
	{
		Data.LoadMaster();
		Resident();
		bool done = false;
		RequestQueuePack pack = Api.CreateReqeustQueuePack(() => done = true, null);
		DeckManager.LoadDecks(pack);
		PlayerManager.LoadUserInfo(pack);
		ServerData.RequestGetDataPack(pack);
		CooperationQuestManager.ShowUserQuest(pack);
		Api.StartReqeustQueuePack(pack);
		Xunit.Assert.True(TestServer.RunUntil(() => done));
	}

	/// <summary>Changes scene as from the title, which replaces every scene, and waits for the
	/// change to end.</summary>
	public static bool ChangeTo(SceneID next)
	{
		SceneChangeManager.SceneChange(SceneID.Title, next);
		return TestServer.RunUntil(() => Galmeza.SceneManager.CurrentSceneId == next && !ProgressManager.IsLoading && !Galmeza.SceneManager.ChangingScene);
	}

	public static T Dialog<T>(string name) where T : BaseDialogUi
	{
		var go = new GameObject(name, typeof(Image));
		go.SetActive(false);
		T dialog = go.AddComponent<T>();
		Host.SetField(dialog, "tweenScale", go.AddComponent<WindowAnimation>());
		var alpha = go.AddComponent<uTweenAlpha>();
		alpha.enabled = false;
		Host.SetField(dialog, "tweenAlpha", alpha);
		return dialog;
	}

	public static void Click(string path)
	{
		ResidentRoot.RootResindentTrans.Find(path).GetComponent<Button>().OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));
	}

	/// <summary>A component on a new child of parent, with a Text child for each named field.</summary>
	public static T Widget<T>(GameObject parent, string name, params string[] texts) where T : Component
	{
		T widget = Scenes.Part<T>(parent, name);
		foreach (string field in texts) Host.SetField(widget, field, Scenes.Part<Text>(widget.gameObject, field));
		return widget;
	}

	public static GameObject Child(GameObject parent, string name)
	{
		return Scenes.Part<Transform>(parent, name).gameObject;
	}
}
