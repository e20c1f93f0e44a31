/*
 * Marks the GameObject carrying this component in Awake so it survives scene loads.
 */
using UnityEngine;

namespace Galmeza
{
public class ResidentObject : CustomMonoBehaviour
{
	protected void Awake(){ DontDestroyOnLoad(gameObject); }
}
}
