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
	/// <summary>Loads the Resident scene once: it stays across scene changes.</summary>
	public static void Resident()
	{
		if (ResidentRoot.DoesInstanceExist()) return;
		Scenes.Register();
		Galmeza.SceneManager.LoadAdditive(SceneID.Resident, null);
		Host.RunFrame();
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
}
