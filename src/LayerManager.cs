using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// Which scenes' display layers are shown.
	/// </summary>
	public static class LayerManager
	{
		internal static readonly HashSet<string> activeLayers = new HashSet<string>();

		public static void SetActive(string sceneName, bool active)
		{
			if (active) {
				activeLayers.Add(sceneName);
			}
			else {
				activeLayers.Remove(sceneName);
			}
		}
	}
}
