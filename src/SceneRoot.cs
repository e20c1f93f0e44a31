using UnityEngine;

namespace Galmeza
{
	/// <summary>
	/// The root object of a scene; SceneInitalizerObject holds the scene's SceneInitializer.
	/// </summary>
	public class SceneRoot : CustomMonoBehaviour
	{
		public GameObject SceneInitalizerObject;
	}
}
