using UnityEngine;

namespace Galmeza
{
	/// <summary>
	/// One component of T in the scene: Instance finds it, or creates an object that holds it.
	/// </summary>
	public class SingletonMonoBehaviour<T> : CustomMonoBehaviour, ISingletonMonoBehaviour where T : MonoBehaviour
	{
		private static T instance;

		public static T Instance
		{
			get
			{
				if (instance == null)
				{
					instance = (T)Object.FindObjectOfType(typeof(T));
					if (instance == null)
					{
						instance = new GameObject(typeof(T).Name).AddComponent<T>();
					}
				}
				return instance;
			}
		}

		/// <summary>
		/// True when an instance is there, without creating one.
		/// </summary>
		public static bool DoesInstanceExist()
		{
			return instance != null || Object.FindObjectOfType(typeof(T)) != null;
		}

		public bool isSingletonObject
		{
			get { return instance == this; }
		}

		protected void Awake()
		{
			if (instance == null)
			{
				instance = this as T;
			}
			if (instance == this)
			{
				AwakeSingleton();
			}
		}

		/// <summary>
		/// Called once, from Awake of the instance.
		/// </summary>
		protected virtual void AwakeSingleton()
		{
		}

	}
}
