/*
 * Unity component holding a serialized scene root; its Start does nothing.
 */
using UnityEngine;

namespace Galmeza
{
	public class Battle : CustomMonoBehaviour
	{
		[SerializeField]
		private SceneRoot sceneRoot;

		private void Start()
		{
		}
	}
}
