/*
 * Singleton that survives scene loads, caches its own transform when it awakes, and exposes that
 * transform and its GameObject through static properties that read Instance on each access.
 */
using UnityEngine;

namespace Galmeza
{
public class ResidentRoot : SingletonMonoBehaviour<ResidentRoot>
{
	UnityEngine.Transform rootResindentTrans;
	public static UnityEngine.Transform RootResindentTrans { 
		get { return SingletonMonoBehaviour<ResidentRoot>.Instance.rootResindentTrans; }
	}
	public static GameObject RootResindentObj {
		get { return RootResindentTrans.gameObject; }
	}

	protected override void AwakeSingleton(){
		DontDestroyOnLoad(gameObject);
		rootResindentTrans = gameObject.transform;
	}
}
}
