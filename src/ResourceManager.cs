using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Galmeza
{
	/// <summary>
	/// The assets the scenes use, by their path (AssetBundleUtility.GetAssetBundlePath): loaded
	/// before use, kept until UnloadAssets unless pinned with DontUnload.
	/// </summary>
	public static class ResourceManager
	{
		static readonly HashSet<string> loaded = new HashSet<string>();
		static readonly HashSet<string> dontUnload = new HashSet<string>();
		static int loadingCount;

		/// <summary>
		/// True while a LoadAssets is under way.
		/// </summary>
		public static bool isLoadingAsync
		{
			get { return 0 < loadingCount; }
		}

		/// <summary>
		/// Loads the assets, one a frame, then calls onDone.
		/// </summary>
		public static IEnumerator LoadAssets(string[] paths, Action onDone = null)
		{
			loadingCount++;
			foreach (string path in paths) {
				loaded.Add(path);
				yield return null;
			}
			loadingCount--;
			if (onDone != null) {
				onDone();
			}
		}

		/// <summary>
		/// The loaded asset at the path, or null when it is not loaded.
		/// </summary>
		public static T GetAsset<T>(string path) where T : UnityEngine.Object
		{
			return loaded.Contains(path) ? Resources.Load<T>(path) : null;
		}

		public static void DontUnload(string path)
		{
			dontUnload.Add(path);
		}

		/// <summary>
		/// Unloads every asset that is not pinned.
		/// </summary>
		public static void UnloadAssets()
		{
			loaded.RemoveWhere(path => !dontUnload.Contains(path));
		}
	}
}
