using UnityEngine;

namespace Galmeza
{
	/// <summary>
	/// The resident UI: the camera that draws it.
	/// </summary>
	public class UIManager : SingletonMonoBehaviour<UIManager>
	{
		[SerializeField]
		Camera defaultRenderCamera;

		public static Camera DefaultRenderCamera
		{
			get { return Instance.defaultRenderCamera; }
		}
	}
}
