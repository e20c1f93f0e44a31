using UnityEngine;

namespace Galmeza
{
	/// <summary>
	/// The project's common base of its components.
	/// </summary>
	public class CustomMonoBehaviour : MonoBehaviour
	{
	}
}
