using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnitySceneManager = UnityEngine.SceneManagement.SceneManager;

namespace Galmeza
{
	/// <summary>
	/// Scene changes by SceneID (the label is the scene's name): a change replaces every scene, an
	/// additive load keeps the others, and a loaded scene is shown or hidden with SetActive.
	/// </summary>
	public static class SceneManager
	{
		static SceneID currentSceneId = SceneID.None;
		static bool changingScene;

		public static SceneID CurrentSceneId
		{
			get { return currentSceneId; }
		}

		/// <summary>
		/// True from a ChangeScene or LoadAdditive until its scene is loaded.
		/// </summary>
		public static bool ChangingScene
		{
			get { return changingScene; }
		}

		/// <summary>
		/// Replaces every scene with this one (what DontDestroyOnLoad keeps stays), loading it in
		/// the background when isAsync, and calls onLoaded once it is loaded.
		/// </summary>
		public static void ChangeScene(SceneID sceneId, bool isAsync, Action onLoaded)
		{
			Load(sceneId, LoadSceneMode.Single, isAsync, onLoaded);
		}

		public static void LoadAdditive(SceneID sceneId, Action onLoaded)
		{
			Load(sceneId, LoadSceneMode.Additive, true, onLoaded);
		}

		static void Load(SceneID sceneId, LoadSceneMode mode, bool isAsync, Action onLoaded)
		{
			string name = LabelAttribute.GetLabel(sceneId);
			changingScene = true;
			Action loaded = () => {
				UnitySceneManager.SetActiveScene(UnitySceneManager.GetSceneByName(name));
				currentSceneId = sceneId;
				changingScene = false;
				if (onLoaded != null) {
					onLoaded();
				}
			};
			if (isAsync) {
				UnitySceneManager.LoadSceneAsync(name, mode).completed += operation => loaded();
				return;
			}
			UnityEngine.Events.UnityAction<Scene, LoadSceneMode> onSceneLoaded = null;
			onSceneLoaded = (scene, loadMode) => {
				if (scene.name == name) {
					UnitySceneManager.sceneLoaded -= onSceneLoaded;
					loaded();
				}
			};
			UnitySceneManager.sceneLoaded += onSceneLoaded;
			UnitySceneManager.LoadScene(name, mode);
		}

		/// <summary>
		/// Shows or hides a loaded scene's objects; the scene shown becomes the current one.
		/// </summary>
		public static void SetActive(SceneID sceneId, bool active)
		{
			Scene scene = UnitySceneManager.GetSceneByName(LabelAttribute.GetLabel(sceneId));
			foreach (GameObject root in scene.GetRootGameObjects()) {
				root.SetActive(active);
			}
			if (active) {
				UnitySceneManager.SetActiveScene(scene);
				currentSceneId = sceneId;
			}
		}

		public static bool IsLoadedScene(SceneID sceneId)
		{
			return UnitySceneManager.GetSceneByName(LabelAttribute.GetLabel(sceneId)).isLoaded;
		}

		/// <summary>
		/// The root object of the scene of that name: the one that holds its SceneRoot.
		/// </summary>
		public static GameObject FindSceneObject(string sceneName)
		{
			return Array.Find(UnitySceneManager.GetSceneByName(sceneName).GetRootGameObjects(), go => go.GetComponent<SceneRoot>() != null);
		}
	}
}
