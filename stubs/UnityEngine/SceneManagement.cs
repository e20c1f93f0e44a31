// Stand-in for the Unity engine (UnityEngine.SceneManagement): scenes by name. Loading happens at
// the start of the next frame, as in the engine: a scene builds the objects the host registered for
// its name (Host.RegisterScene, as the scene file would hold them), or none; a single load first
// destroys every object not kept with DontDestroyOnLoad.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single,
		Additive,
	}

	public struct Scene
	{
		public string name { get; internal set; }
		public bool isLoaded { get { return name != null && SceneManager.loaded.Contains(name); } }

		public GameObject[] GetRootGameObjects()
		{
			string scene = name;
			return Host.objects.Where(go => go.transform.parent == null && go.sceneName == scene).ToArray();
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		public event Action<AsyncOperation> completed;

		internal void Complete()
		{
			if (completed != null) completed(this);
		}
	}

	public static class SceneManager
	{
		internal static readonly List<string> loaded = new List<string>();
		static string active = "";

		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetSceneByName(string name) { return new Scene { name = name }; }

		public static bool SetActiveScene(Scene scene)
		{
			if (!scene.isLoaded) return false;
			active = scene.name;
			return true;
		}

		public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			LoadSceneAsync(sceneName, mode);
		}

		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			var operation = new AsyncOperation();
			Host.nextFrame.Add(() => Load(sceneName, mode, operation));
			return operation;
		}

		static void Load(string sceneName, LoadSceneMode mode, AsyncOperation operation)
		{
			if (mode == LoadSceneMode.Single)
			{
				foreach (GameObject go in Host.objects.Where(go => go.transform.parent == null && !go.dontDestroyOnLoad).ToList()) Host.DestroyNow(go);
				loaded.Clear();
			}
			loaded.Add(sceneName);
			string previous = active;
			active = sceneName;
			Action build;
			if (Host.scenes.TryGetValue(sceneName, out build)) build();
			if (mode == LoadSceneMode.Additive) active = previous;
			if (sceneLoaded != null) sceneLoaded(GetSceneByName(sceneName), mode);
			operation.Complete();
		}

		internal static string Active { get { return active; } }
	}
}
